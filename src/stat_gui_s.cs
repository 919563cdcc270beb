using UnityEngine;

// The end-of-level screen: keeps the next level as the player's progress.
public class stat_gui_s : MonoBehaviour {
	public int next_level;
	
	public virtual void Start () {
		PlayerPrefs.SetInt("level",next_level);
	}
}
