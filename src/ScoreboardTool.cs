/*
 * Display_Scoreboard is an iterator, so nothing runs until it is first advanced. It then activates
 * OBJ_SCOREBOARD and finishes.
 */
using System.Collections;
using UnityEngine;
[System.Serializable]
public class ScoreboardTool : MonoBehaviour
{
    public GameObject OBJ_SCOREBOARD;
    public virtual IEnumerator Display_Scoreboard()
    {
        OBJ_SCOREBOARD.SetActive(true);
        yield break;
    }
}
