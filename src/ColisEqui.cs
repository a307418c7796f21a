using System;
using UnityEngine;

[Serializable]
public class ColisEqui : MonoBehaviour {
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnTriggerStay ( Collider Col ) {
		// An empty slot takes the collider. Else the old equipped item goes back to the start
		// position first, and only then does the new collider take the slot.
		if(INICIO.Equipo1 == null){
			INICIO.Equipo1 = Col.gameObject;
		}else
		if(Col.name != INICIO.Equipo1.name){
			var position = INICIO.Equipo1.transform.position; position.x = INICIO.PosIniX; INICIO.Equipo1.transform.position = position;
			
			position = INICIO.Equipo1.transform.position; position.y = INICIO.PosIniY; INICIO.Equipo1.transform.position = position;
			INICIO.Equipo1 = Col.gameObject;
		}
	}
	
	public virtual void OnTriggerExit ( Collider Col ) {
	
	}
	
	public virtual void Main () {
		
	}
}
