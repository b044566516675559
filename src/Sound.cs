/*
 * Awake registers the component as State.sound_script. play_character_sfx plays each clip in
 * m_character_sfx whose name matches, once per match, through the object's AudioSource.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour {


public AudioClip[]		m_character_sfx;

public virtual void  Awake (){
		State.sound_script = this;
	}

public virtual void  play_character_sfx ( string sfx_name  ){
		foreach ( AudioClip clip in m_character_sfx ){
			if ( clip.name == sfx_name ){
				audio.PlayOneShot ( clip );
			}
		}
	}

}
