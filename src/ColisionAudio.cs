/*
 * Plays the attached AudioSource on collision unless it is already playing, and gives it a random
 * pitch from 0.7 to 0.99.
 */
using System;
using UnityEngine;

[Serializable]
public class ColisionAudio : MonoBehaviour {
	public virtual void Start () {
		
	}

	public virtual void OnCollisionEnter () {
		if(GetComponent<AudioSource>().isPlaying)
			return;

		GetComponent<AudioSource>().Play();
		GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.7f, 0.99f);
	}
	
	public virtual void Main () {
		
	}
}
