using System;
using UnityEngine;

[Serializable]
public class ColisionAudio : MonoBehaviour {
	public virtual void Start () {
		
	}

	public virtual void OnCollisionEnter () {
		var isPlaying = true;


		// Ignores collisions while a sound is still playing, so the sounds never overlap.
		if(((AudioSource)GetComponent(typeof(AudioSource))).isPlaying == isPlaying)
			return;

		((AudioSource)GetComponent(typeof(AudioSource))).Play();
		((AudioSource)GetComponent(typeof(AudioSource))).pitch = UnityEngine.Random.Range(0.7f, 0.99f);
	}
	
	public virtual void Main () {
		
	}
}
