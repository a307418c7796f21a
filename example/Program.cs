// Plays Unity's part: builds a scene with the game's scripts on it, sets INICIO as the rest of the
// game would, runs frames and passes the physics messages, then prints what each script did.
using System;
using UnityEngine;

// The GameObject constructor adds the item to Scene.objects, so each Scene.Frame calls its
// Cogido's Start and Update. The "Objeto" tag is the one the Colis trash responds to.
GameObject Item (string name, float x, float y) {
	var item = new GameObject(name) { tag = "Objeto" };
	item.transform.position = new Vector3 { x = x, y = y };
	item.AddComponent<Cogido>();
	return item;
}
// The object keeps the default "Untagged" tag. It still joins Scene.objects, so frames call the
// script's Start and Update.
T Script<T> (string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }
// Steps are 0.02 s each, so Run(0.02f) is exactly one frame: t starts at 0, which is below 0.02,
// and after one step t equals 0.02 and the loop stops. With float sums, Run(0.2f) gives about ten
// frames.
void Run (float seconds) { for (var t = 0f; t < seconds; t += 0.02f) Scene.Frame(0.02f); }
string Where (GameObject item) { return $"{item.name} at ({item.transform.position.x}, {item.transform.position.y})"; }

// These are set before the first Run, so the first frame's Start and Update calls already see
// them.
INICIO.Carbon = 1; INICIO.Mascara = 1; INICIO.INTER[47] = 1;
INICIO.INTER[38] = 3; INICIO.Llave2 = 1;
INICIO.INTER[18] = 1;
// Colis and ColisEqui send a displaced item back to this point, which the tests check as (-5, -3).
INICIO.PosIniX = -5; INICIO.PosIniY = -3;

var items = new[] { Item("Carbon", 1, 1), Item("Mask", 2, 1), Item("TapaCerra", 3, 1), Item("Lapida", 4, 1), Item("Llave2", 5, 1) };
var trash = Script<Colis>("Trash");
// The sprite starts hidden so step 3 can show Colis turning it on while a tagged item stays.
var sprite = trash.gameObject.AddComponent<SpriteRenderer>();
sprite.enabled = false;
var suma1 = Script<Colis>("Suma1");
var suma2 = Script<Colis>("Suma2");
var equipo1 = Script<Colis>("Equipo1");
var equip = Script<ColisEqui>("Equip");
var crate = Script<ColisionAudio>("Crate");
var sound = crate.gameObject.AddComponent<AudioSource>();
var steps = Script<PisaAguas>("Steps");
var footsteps = steps.gameObject.AddComponent<AudioSource>();
steps.Normal = new AudioClip { name = "Normal" };
steps.Agua = new AudioClip { name = "Agua" };
var placa = Script<Placa>("Placa");
// The sign starts inactive so step 9 shows Placa switching it on from INTER[18].
placa.ge = new GameObject("Sign");
placa.ge.SetActive(false);

// Destroyed objects leave Scene.objects at the end of a frame, so Contains tells which items
// Cogido removed.
Run(0.2f);
Console.WriteLine("1. Cogido, after 0.2 s:");
foreach (var item in items)
	Console.WriteLine($"   {item.name}: {(Scene.objects.Contains(item) ? "stays, at y = " + item.transform.position.y : "left the scene")}");
Console.WriteLine($"2. Clamp: INTER[38] = {INICIO.INTER[38]}, INTER[70] = {INICIO.INTER[70]}, Llave2 = {INICIO.Llave2}");

// These pieces have no script, so frames never touch them. They only take part through the trigger
// calls made below, which play the physics engine's role.
Collider Piece (string name, float x, float y) { var c = new GameObject(name) { tag = "Objeto" }.AddComponent<Collider>(); c.transform.position = new Vector3 { x = x, y = y }; return c; }
var knife = Piece("Cuchillo", 6, 2);
var rope = Piece("Cuerda", 7, 2);
var torch = Piece("Linterna", 8, 2);

trash.OnTriggerStay(knife);
Console.WriteLine($"3. Trash, Cuchillo staying: sprite shown = {sprite.enabled}, Eliminar = {INICIO.Eliminar}");
trash.OnTriggerExit(knife);
Console.WriteLine($"   after the exit: sprite shown = {sprite.enabled}, Eliminar = {INICIO.Eliminar}");

suma1.OnTriggerStay(knife); suma2.OnTriggerStay(rope);
Console.WriteLine($"4. Staying: Suma1 = {INICIO.Suma1?.name}, Suma2 = {INICIO.Suma2?.name}");
suma1.OnTriggerExit(knife); suma2.OnTriggerExit(rope);
Console.WriteLine($"   after the exits: Suma1 = {INICIO.Suma1?.name ?? "empty"}, Suma2 = {INICIO.Suma2?.name ?? "empty"}");

equipo1.OnTriggerStay(knife);
Console.WriteLine($"5. Equipo1 takes {INICIO.Equipo1.name}");
// While Equipo1 holds Cuchillo, a second item does not replace it. It is moved to PosIniX and
// PosIniY instead.
equipo1.OnTriggerStay(rope);
Console.WriteLine($"   Cuerda while it is taken: Equipo1 = {INICIO.Equipo1.name}, {Where(rope.gameObject)}");

equipo1.OnTriggerExit(rope);
equipo1.OnTriggerStay(knife);
Console.WriteLine($"6. Equipo1 = {Where(knife.gameObject)}; ColisEqui with Linterna:");
// ColisEqui sends the held Cuchillo back to the start position and takes Linterna.
equip.OnTriggerStay(torch);
Console.WriteLine($"   {Where(knife.gameObject)}, Equipo1 = {INICIO.Equipo1.name}");

crate.OnCollisionEnter();
Console.WriteLine($"7. Collision: isPlaying = {sound.isPlaying}, pitch = {sound.pitch}");
// isPlaying stays true until something sets it back, so this second hit finds the sound still
// playing and leaves the pitch as it was.
crate.OnCollisionEnter();
Console.WriteLine($"   second collision while it plays: pitch = {sound.pitch}");

// One frame lets PisaAguas's Update choose the clip from INICIO.Agua.
Run(0.02f);
Console.WriteLine($"8. Footsteps, Agua = {INICIO.Agua}: clip = {footsteps.clip.name}");
INICIO.Agua = true;
Run(0.02f);
Console.WriteLine($"   Agua = {INICIO.Agua}: clip = {footsteps.clip.name}");

Run(0.02f);
Console.WriteLine($"9. Sign, INTER[18] = 1: shown = {placa.ge.activeSelf}");
// In the tests, 1 and 2 both show the sign and 0 hides it.
INICIO.INTER[18] = 0;
Run(0.02f);
Console.WriteLine($"   INTER[18] = 0: shown = {placa.ge.activeSelf}");
