/*
 * Shared game state lives in static fields, so any script can reach the active game, sound and
 * menu scripts and the current mode without holding references. The four-slot arrays describe each
 * player's team, whether the slot is active and whether it is CPU or human. Save_Prefs writes
 * those arrays to PlayerPrefs under keys made by appending the slot index, and Load_Prefs reads
 * them back.
 */
using UnityEngine;

[System.Serializable]


public class State : MonoBehaviour {

	public static iPadGame ipad_game_script;
	public static iPadMonkey ipad_monkey_script;
	public static iPadMainMenu ipad_main_menu_script;
	public static  int vs_mode_state;
	public static  bool all_cpu_game;
	public static Monkey monkey_script;
	public static  int balls_in_the_game;
	public static  int game_mode = 1;
	public static Game game_script;
	public static Sound sound_script;
	public static bool game_in_progress;
	public static bool game_over;
	public static Vector3 two_player_camera_position;
	public static int play_again_mode;
	public static int full_version;
	public static TR_Game TR_game_script;
	public static TR_Menu TR_menu_script;
	public static string this_game = "iPhone";
	/// <summary>
	/// Each array is indexed by player slot 0 to 3; the save and load loops assume exactly four
	/// entries.
	/// </summary>
	public static int[] ipad_player_team_numbers = new int[]{1, 2, 0, 0};
	public static int[] ipad_players_active = new int[]{1, 1, 1, 1};
	public static int[] ipad_cpu_or_player = new int[]{1, 0, 0, 0};
	public static int[] duck_win_icons_per_player = new int[4];

public static void  Reset_Duck_Win_Icons (){
		// A fresh zero-filled array replaces the old one, so code still holding the old array
		// reference keeps the old counts.
		duck_win_icons_per_player = new int[4];
	}

/// <summary>
/// Script references, player-slot arrays and duck icons are left untouched here.
/// </summary>
public static void  Reset_Static_Vars (){
		balls_in_the_game = 0;
		game_mode = 1;
		game_in_progress = false;
		game_over = false;
		play_again_mode = 0;
	}

public static void  Save_Prefs (){

		for ( int x = 0; x < 4; x += 1) {
			// Slot 2 is stored under "ipad_player_team_numbers2".
			PlayerPrefs.SetInt ( "ipad_player_team_numbers" + x , ipad_player_team_numbers[x] );
			PlayerPrefs.SetInt ( "ipad_players_active" + x , ipad_players_active[x] );
			PlayerPrefs.SetInt ( "ipad_cpu_or_player" + x , ipad_cpu_or_player[x] );
		}

	}

public static void  Load_Prefs (){
		// Only the slot-1 team key is checked as the sign that prefs were ever saved; without it,
		// the field initializer defaults stay.
		if ( PlayerPrefs.HasKey ( "ipad_player_team_numbers1" )){
			for ( int x = 0; x < 4; x += 1) {
				ipad_player_team_numbers[x] = ToolsHelp.Get_Pref ( ( "ipad_player_team_numbers" + x ),0 );
				ipad_players_active[x] = ToolsHelp.Get_Pref ( ( "ipad_players_active" + x ),0 );
				ipad_cpu_or_player[x] = ToolsHelp.Get_Pref ( ( "ipad_cpu_or_player" + x ),0 );
			}
		}

	}

public virtual void  Update (){

	}

public virtual void  Main (){
	}

}
