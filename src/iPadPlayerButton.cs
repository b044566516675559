/*
 * Holds the m_munching flag that Program's munch command sets on the game object.
 */
using UnityEngine;

[System.Serializable]
public class iPadPlayerButton : MonoBehaviour {


public bool			m_munching;

}
