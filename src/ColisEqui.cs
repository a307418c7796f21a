using System;
using UnityEngine;

[Serializable]
public class ColisEqui : MonoBehaviour {
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnTriggerStay ( Collider Col ) {
		// Expects INICIO.Equipo1 to be non-null. The old equipped item goes back to the start
		// position first, and only then does the new collider take the slot.
		if(Col.name != INICIO.Equipo1.name){
				var valor = INICIO.PosIniX;
				var position = INICIO.Equipo1.transform.position; position.x = valor; INICIO.Equipo1.transform.position = position;
				
				valor = INICIO.PosIniY;
				position = INICIO.Equipo1.transform.position; position.y = valor; INICIO.Equipo1.transform.position = position;
				INICIO.Equipo1 = Col.gameObject;
			}
	}
	
	public virtual void OnTriggerExit ( Collider Col ) {
	
	}
	
	public virtual void Main () {
		
	}
}
