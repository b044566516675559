/*
 * Awake registers the component as TBState.TB_selection_screen_script. Start_Selection_Screen
 * activates OBJ_SELECTION_SCREEN, which must be assigned before it is called.
 */
using UnityEngine;
[System.Serializable]
public class TB_SelectionScreen : MonoBehaviour
{
    public GameObject OBJ_SELECTION_SCREEN;
    public virtual void Awake()
    {
        TBState.TB_selection_screen_script = this;
    }
    public virtual void Start_Selection_Screen()
    {
        OBJ_SELECTION_SCREEN.SetActive(true);
    }
}
