/*
 * A serializable MonoBehaviour that declares no members of its own.
 */
using UnityEngine;

[System.Serializable]
public class iPadMainMenu : MonoBehaviour {
}
