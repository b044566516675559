/*
 * Awake registers this component as TBState.tb_game_script; it also carries the scoreboard tool
 * reference.
 */
using UnityEngine;
[System.Serializable]
public class TB_Game : MonoBehaviour
{
    public ScoreboardTool S_SCOREBOARD_TOOL;
    public virtual void Awake()
    {
        TBState.tb_game_script = this;
    }
}
