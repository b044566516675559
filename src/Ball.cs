/*
 * Holds one public flag, m_destroyed, on each ball object Program makes.
 */
using UnityEngine;

[System.Serializable]
public class Ball : MonoBehaviour {


public bool			m_destroyed;

}
