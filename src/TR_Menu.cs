/*
 * A serializable MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;

[System.Serializable]
public class TR_Menu : MonoBehaviour {
}
