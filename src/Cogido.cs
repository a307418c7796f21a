/*
 * Removes a pickup from the scene once the shared static state in INICIO records it as taken.
 * Every frame, Update compares this object's name with a fixed list of item names and reads the
 * INICIO counter or flag tied to that name. When that value shows the item, Update starts space,
 * which hides the object and then destroys it. A one-time adjustment to INTER[38], INTER[70] and
 * Llave2 runs before the name checks, so its Llave2 reset is already seen by them in the same
 * frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Cogido : MonoBehaviour {
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		// Runs once across the game, because setting INTER[70] to 1 closes the gate. For example,
		// INTER[38] = 3 with INTER[70] = 0 becomes INTER[38] = 1, Llave2 = 0 and INTER[70] = 1,
		// and later frames skip this block.
		if(INICIO.INTER[38] >= 1 && INICIO.INTER[70] == 0){
			INICIO.INTER[38] = 1;
			INICIO.Llave2 = 0;
			INICIO.INTER[70] = 1;
		}
			
		
		
		// Tape is removed under either of two conditions: BarraHierro equal to 1 here, or Tape
		// above 0 further down.
		if (gameObject.name == ("Tape") && INICIO.BarraHierro == 1){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Carbon") && INICIO.Carbon > 0){
			StartCoroutine(space());
		}
		
		// Some items test for exactly 1 rather than above 0, so a value of 2 or more leaves
		// Lapida, Tubo and the wood planks in place.
		if (gameObject.name == ("Lapida") && INICIO.Lapida == 1){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Azufre") && INICIO.Azufre > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Sal") && INICIO.Sal > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Trapo") && INICIO.Trapo > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Polvora") && INICIO.Polvora > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Fuse") && INICIO.Fuse > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Cables") && INICIO.Cables > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Sal") && INICIO.Sal == 1){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Llave1") && INICIO.Llave1 > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Llave2") && INICIO.Llave2 > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Llave3") && INICIO.Llave3 > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Llave4") && INICIO.Llave4 > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Llave5") && INICIO.Llave5 > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Medicina") && INICIO.Medicina > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Medicina2") && INICIO.Medicina2 > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Medicina3") && INICIO.Medicina3 > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Medicina4") && INICIO.Medicina4 > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Linterna") && INICIO.Linterna > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("LinternaBateria") && INICIO.LinternaBateria > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Tape") && INICIO.Tape > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Mechero") && INICIO.Mechero > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("GarrafaF") && INICIO.GarrafaF > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("GarrafaTrapo") && INICIO.GarrafaTrapo > 0){
			StartCoroutine(space());
		}
		
		// The object name and the INICIO field differ here: Mask reads Mascara, and woodplanks
		// below reads woodplank.
		if (gameObject.name == ("Mask") && INICIO.Mascara > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Cuchillo") && INICIO.Cuchillo > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Guantes") && INICIO.Guantes > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Tijeras") && INICIO.Tijeras > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Pilas") && INICIO.Pilas > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Dinamita") && INICIO.Dinamita > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Palo") && INICIO.Palo > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Cables2") && INICIO.Cables2 > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Cristal") && INICIO.Cristal > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Barra") && INICIO.Barra > 0){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("Tubo") && INICIO.Tubo == 1){
			StartCoroutine(space());
		}
		
		if (gameObject.name == ("TuboCar") && INICIO.TuboCar > 0){
			StartCoroutine(space());
		}

		if (gameObject.name == ("woodplank") && INICIO.woodplank == 1){
			StartCoroutine(space());
		}

		if (gameObject.name == ("woodplanks") && INICIO.woodplank == 1){
			StartCoroutine(space());
		}

		// The lids read flags in INTER rather than named fields, and only the value 1 removes
		// them.
		if (gameObject.name == ("TapaCerra") && INICIO.INTER[47] == 1){
			StartCoroutine(space());
		}

		if (gameObject.name == ("TapaCerra2") && INICIO.INTER[48] == 1){
			StartCoroutine(space());
		}

		if (gameObject.name == ("Wrench") && INICIO.Wrench > 0){
			StartCoroutine(space());
		}

		if (gameObject.name == ("Sierra") && INICIO.Sierra > 0){
			StartCoroutine(space());
		}
	}
	
	public virtual IEnumerator space () {
		// Only y changes while x and z stay the same, so the object drops out of view at once and
		// is destroyed 0.1 s of scaled game time later.
		var position = gameObject.transform.position; position.y = 9999; gameObject.transform.position = position;
		yield return new WaitForSeconds(0.1f);
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Main () {
		
	}
}
