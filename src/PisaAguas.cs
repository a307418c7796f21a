using System;
using UnityEngine;

[Serializable]
public class PisaAguas : MonoBehaviour
{
	public AudioClip Normal;

	public AudioClip Agua;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Each frame, the shared INICIO.Agua flag picks the clip. The inequality checks mean the clip
	/// is only assigned when it differs from the wanted one.
	/// </summary>
	public virtual void Update()
	{
		if (!INICIO.Agua && GetComponent<AudioSource>().clip != Normal)
		{
			GetComponent<AudioSource>().clip = Normal;
		}
		if (INICIO.Agua && GetComponent<AudioSource>().clip != Agua)
		{
			GetComponent<AudioSource>().clip = Agua;
		}
	}

	public virtual void Main()
	{
	}
}
