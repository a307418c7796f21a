/*
 * Keeps the game's progress in public static fields: an array of 100 int flags, an int counter per
 * item, two bools, three GameObject slots and a start position. Any script reads and writes these
 * directly, and no instance is needed.
 */
using System;
using UnityEngine;

/// <summary>
/// The game's shared state, which every script reads and writes.
/// </summary>
[Serializable]
public class INICIO : MonoBehaviour {
	public static int[] INTER = new int[100];
	
	public static int Llave1, Llave2, Llave3, Llave4, Llave5;
	public static int BarraHierro, Carbon, Lapida, Azufre, Sal, Trapo, Polvora, Fuse, Cables, Cables2;
	public static int Medicina, Medicina2, Medicina3, Medicina4, Linterna, LinternaBateria, Tape, Mechero;
	public static int GarrafaF, GarrafaTrapo, Mascara, Cuchillo, Guantes, Tijeras, Pilas, Dinamita, Palo;
	public static int Cristal, Barra, Tubo, TuboCar, woodplank, Wrench, Sierra;
	
	public static bool Eliminar, Agua;
	public static GameObject Suma1, Suma2, Equipo1;
	public static float PosIniX, PosIniY;
}
