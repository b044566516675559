using UnityEngine;
[System.Serializable]
public class TBState : MonoBehaviour
{
    public static TB_MainMenu tb_main_menu_script;
    public static TB_Game tb_game_script;
    public static TB_SelectionScreen TB_selection_screen_script;
    public static string game_type = "";
    public static int number_of_players;
    /// <summary>
    /// Leaves the scripts registered: some may wake before the menu.
    /// </summary>
    public static void Reset_Static_Vars()
    {
        game_type = "";
        number_of_players = 0;
    }
}
