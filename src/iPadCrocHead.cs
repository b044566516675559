/*
 * A trigger on a crocodile head reacts to balls in two ways, chosen by the linked player button's
 * m_munching flag. When not munching, the ball bounces back slightly faster. When munching, the
 * ball is eaten: it is marked destroyed, the shared ball count drops, a chomp plays, the score
 * rises in modes 2 and 3, and game over is checked. OnTriggerStay repeats the eating path, so a
 * ball already inside the trigger when munching starts is still eaten.
 */
using UnityEngine;

[System.Serializable]
public class iPadCrocHead : MonoBehaviour {


public iPadScoreboard		S_MY_SCOREBOARD;
public iPadPlayerButton		m_button_script;

//Timers:
private float				m_last_time_hit_duck;

public virtual void  OnTriggerEnter ( Collider other_collider  ){

		GameObject the_other = other_collider.gameObject;
		
		Ball				ball_script;
		ball_script			= the_other.GetComponent ( typeof(Ball) ) as Ball;		

		if ( ball_script ) {		
			if ( m_button_script.m_munching == false ){
	
				// One timer covers all balls, so after a bounce at 1.00 s, any ball touching at
				// 1.15 s passes through without bouncing.
				if ( ( Time.time - m_last_time_hit_duck ) > 0.2f ){
					m_last_time_hit_duck = Time.time;
					// A velocity of (3, 0, 4) becomes (-3.03, 0, -4.04).
					ball_script.rigidbody.velocity = ball_script.rigidbody.velocity * -1.01f;
				}
			
			}
			else {
				// Destroy takes effect later in the frame, so this flag stops Enter and Stay from
				// counting the same ball twice.
				if ( ball_script.m_destroyed == true ){
					return;
				}
				
				ball_script.m_destroyed = true;

		
				// The count drops before Check_For_Game_Over, so that check sees this ball gone.
				State.balls_in_the_game -= 1;
				Destroy ( the_other );

				State.sound_script.play_character_sfx ( "chomp" );

				if ( State.game_mode == 2 || State.game_mode == 3 ){
					S_MY_SCOREBOARD.Increase_Scores ( 1 );
				}

				State.ipad_game_script.Check_For_Game_Over ( );
			}
		}
	}


public virtual void  OnTriggerStay ( Collider other_collider  ){

		// Non-munching contact is handled only by the bounce in OnTriggerEnter.
		if ( m_button_script.m_munching == false ){
			return;
		}

		GameObject the_other = other_collider.gameObject;
		
		Ball				ball_script;
		ball_script			= the_other.GetComponent ( typeof(Ball) ) as Ball;		

		
		if ( ball_script ) {
		
			if ( ball_script.m_destroyed == true ){
				return;
			}

			ball_script.m_destroyed = true;

		
			State.balls_in_the_game -= 1;
			Destroy ( the_other );

			State.sound_script.play_character_sfx ( "chomp" );

			if ( State.game_mode == 2 || State.game_mode == 3 ){
				S_MY_SCOREBOARD.Increase_Scores ( 1 );
			}
				
				State.ipad_game_script.Check_For_Game_Over ( );
			

		}
		
	
	}

public virtual void  Main (){
	}

}
