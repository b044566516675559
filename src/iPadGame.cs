/*
 * Awake registers the script in State. Check_For_Game_Over ends the game once
 * State.balls_in_the_game is zero or below.
 */
using UnityEngine;

[System.Serializable]
public class iPadGame : MonoBehaviour {

public virtual void  Awake (){
		State.ipad_game_script = this;
	}

public virtual void  Check_For_Game_Over (){
		if ( State.balls_in_the_game <= 0 ){
			State.game_in_progress = false;
			State.game_over = true;
		}
	}

}
