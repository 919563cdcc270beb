using UnityEngine;

// A sound object, such as the thunder of the lightning.
public class sound_s : MonoBehaviour {
	public virtual void set_volume (float volume) {
		audio.volume = volume;
	}
}
