using System;
using UnityEngine;

[Serializable]
public class Placa : MonoBehaviour
{
	public GameObject ge;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Each frame, slot 18 of INICIO.INTER sets ge's visibility: 0 hides it, 1 shows it, and
		// other values leave it unchanged.
		if (INICIO.INTER[18] == 0)
		{
			ge.SetActive(false);
		}
		if (INICIO.INTER[18] == 1)
		{
			ge.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
