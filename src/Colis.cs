/*
 * Trigger zones that act on colliders tagged Objeto according to the zone's own name. Trash shows
 * its sprite and sets INICIO.Eliminar while an item stays inside. Suma1 and Suma2 store the
 * staying item, and Equipo1 holds the first item to enter. OnTriggerExit undoes each of these.
 */
using System;
using UnityEngine;

[Serializable]
public class Colis : MonoBehaviour {
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnTriggerStay ( Collider Col ) {
		if(Col.tag == ("Objeto") && gameObject.name == ("Trash")){
			GetComponent<SpriteRenderer>().enabled = true;
			INICIO.Eliminar = true;
		}
		if(Col.tag == ("Objeto") && gameObject.name == ("Suma1")){
			INICIO.Suma1 = Col.gameObject;
		}else
		if(Col.tag == ("Objeto") && gameObject.name == ("Suma2")){
			INICIO.Suma2 = Col.gameObject;
		}else
		if(INICIO.Equipo1 == null) {
			if(Col.tag == ("Objeto") && gameObject.name == ("Equipo1")){
				INICIO.Equipo1 = Col.gameObject;
			}
		}else{
			// A different item entering Equipo1 while it is occupied is sent back to
			// PosIniX/PosIniY; the slot keeps its item.
			if(Col.tag == ("Objeto") && gameObject.name == ("Equipo1") && Col.name != INICIO.Equipo1.name){
				var position = Col.transform.position; position.x = INICIO.PosIniX; Col.transform.position = position;
				
				position = Col.transform.position; position.y = INICIO.PosIniY; Col.transform.position = position;
			}
		}
	}
	
	public virtual void OnTriggerExit ( Collider Col ) {
		if(Col.tag == ("Objeto") && gameObject.name == ("Trash")){
			INICIO.Eliminar = false;
			GetComponent<SpriteRenderer>().enabled = false;
		}
		// The slot is cleared only when the leaving collider is the stored one, so it stays filled
		// while a different item passes out.
		if(gameObject.name == ("Suma1") && Col.gameObject == INICIO.Suma1){
			INICIO.Suma1 = null;
		}
		
		if(gameObject.name == ("Suma2") && Col.gameObject == INICIO.Suma2){
			INICIO.Suma2 = null;
		}
		
		if(gameObject.name == ("Equipo1") && Col.gameObject == INICIO.Equipo1){
			INICIO.Equipo1 = null;
		}
	}
	
	public virtual void Main () {
		
	}
}
