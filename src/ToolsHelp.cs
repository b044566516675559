/*
 * Get_Pref reads an integer player pref and gives default_value when the key is absent.
 */
using UnityEngine;

public class ToolsHelp {

public static int  Get_Pref ( string key, int default_value ){
		return PlayerPrefs.GetInt ( key, default_value );
	}

}
