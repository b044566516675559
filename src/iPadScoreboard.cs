/*
 * Keeps m_score; Increase_Scores adds the given amount, which may be negative.
 */
using UnityEngine;

[System.Serializable]
public class iPadScoreboard : MonoBehaviour {


public int			m_score;

public virtual void  Increase_Scores ( int amount  ){
		m_score += amount;
	}

}
