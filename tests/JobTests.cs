/*
 * Drives each game script through Scene frames and direct trigger or collision calls, then checks
 * the INICIO values and positions it leaves. xUnit builds a new instance for every test, so the
 * constructor runs first each time and clears the scene and all INICIO statics. Add, Run and
 * AssertAt are the shared setup, frame and position helpers.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// One class, so the tests that share INICIO and the scene never run in parallel.
public class JobTests {
	public JobTests () {
		// Drops the objects, pending destroys and coroutines left by an earlier test, and resets
		// time to 0.
		Scene.Clear();
		foreach (var field in typeof(INICIO).GetFields(BindingFlags.Public | BindingFlags.Static))
			field.SetValue(null, field.FieldType.IsArray ? new int[INICIO.INTER.Length] : field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		// These are reset after the loop zeroed them, because an item sent back lands here and the
		// tests expect (-5, -3).
		INICIO.PosIniX = -5;
		INICIO.PosIniY = -3;
	}

	/// <summary>
	/// Passing "Untagged" gives an object that the trash ignores, as in the trash test.
	/// </summary>
	static T Add<T> (string name, string tag = "Objeto") where T : Component, new() {
		return new GameObject(name) { tag = tag }.AddComponent<T>();
	}

	/// <summary>
	/// Each frame starts new scripts, calls Update, advances time by 0.02, resumes due coroutines
	/// and removes destroyed objects.
	/// </summary>
	static void Run (int frames) {
		for (var i = 0; i < frames; i++) Scene.Frame(0.02f);
	}

	static void AssertAt (float x, float y, Component item) {
		Assert.Equal((x, y), (item.transform.position.x, item.transform.position.y));
	}

	[Fact]
	public void Cogido_TakenItemsLeaveTheSceneAndTheRestStay () {
		INICIO.Carbon = 1;
		INICIO.INTER[47] = 1;
		var carbon = Add<Cogido>("Carbon").gameObject;
		var lapida = Add<Cogido>("Lapida").gameObject;
		var tapa = Add<Cogido>("TapaCerra").gameObject;
		var tapa2 = Add<Cogido>("TapaCerra2").gameObject;
		// After 3 frames Carbon sits at y 9999 but is still in the scene. After 4 more frames only
		// Lapida and TapaCerra2 remain, in creation order.
		Run(3);
		Assert.Equal(9999, carbon.transform.position.y);
		Assert.Contains(carbon, Scene.objects);
		Run(4);
		Assert.Equal(new[] { lapida, tapa2 }, Scene.objects);
		Assert.Equal(0, lapida.transform.position.y);
	}

	[Fact]
	public void Cogido_ClampsInter38OnlyOnce () {
		INICIO.INTER[38] = 2;
		INICIO.Llave2 = 1;
		Add<Cogido>("Lapida");
		// One frame takes INTER[38] from 2 to 1, Llave2 to 0 and INTER[70] to 1. Setting 2 again
		// and running another frame shows that this change happens only once.
		Run(1);
		Assert.Equal((1, 0, 1), (INICIO.INTER[38], INICIO.Llave2, INICIO.INTER[70]));
		INICIO.INTER[38] = 2;
		Run(1);
		Assert.Equal(2, INICIO.INTER[38]);
	}

	[Fact]
	public void Colis_TrashShowsItsSpriteWhileAnItemStays () {
		var trash = Add<Colis>("Trash");
		var sprite = trash.gameObject.AddComponent<SpriteRenderer>();
		sprite.enabled = false;
		trash.OnTriggerStay(Add<Collider>("Player", "Untagged"));
		Assert.False(sprite.enabled || INICIO.Eliminar);
		var item = Add<Collider>("Sal");
		trash.OnTriggerStay(item);
		Assert.True(sprite.enabled && INICIO.Eliminar);
		trash.OnTriggerExit(item);
		Assert.False(sprite.enabled || INICIO.Eliminar);
	}

	[Fact]
	public void Colis_CombineSlotsHoldTheItemsThatStay () {
		var suma1 = Add<Colis>("Suma1");
		var suma2 = Add<Colis>("Suma2");
		var sal = Add<Collider>("Sal");
		var trapo = Add<Collider>("Trapo");
		suma1.OnTriggerStay(sal);
		suma2.OnTriggerStay(trapo);
		Assert.Equal((sal.gameObject, trapo.gameObject), (INICIO.Suma1, INICIO.Suma2));
		suma1.OnTriggerExit(sal);
		suma2.OnTriggerExit(trapo);
		Assert.Equal((null, null), (INICIO.Suma1, INICIO.Suma2));
	}

	[Fact]
	public void Colis_EquipSlotTakesAnItemAndSendsAnotherBack () {
		var equipo1 = Add<Colis>("Equipo1");
		var trash = Add<Colis>("Trash");
		trash.gameObject.AddComponent<SpriteRenderer>();
		var sal = Add<Collider>("Sal");
		var trapo = Add<Collider>("Trapo");
		equipo1.OnTriggerStay(sal);
		// A repeat stay by the item already held does not move it from (0, 0).
		equipo1.OnTriggerStay(sal);
		Assert.Same(sal.gameObject, INICIO.Equipo1);
		AssertAt(0, 0, sal);
		trash.OnTriggerStay(trapo);
		AssertAt(0, 0, trapo);
		// A second item arriving while Sal is held is sent to the start position, and Sal stays
		// equipped.
		equipo1.OnTriggerStay(trapo);
		Assert.Same(sal.gameObject, INICIO.Equipo1);
		AssertAt(-5, -3, trapo);
		// Exit by the held item empties the slot.
		equipo1.OnTriggerExit(sal);
		Assert.Null(INICIO.Equipo1);
	}

	[Fact]
	public void ColisEqui_SendsTheEquippedItemBackAndTakesTheNewOne () {
		var equip = Add<ColisEqui>("Equip");
		var sal = Add<Collider>("Sal");
		var trapo = Add<Collider>("Trapo");
		equip.OnTriggerStay(sal);
		Assert.Same(sal.gameObject, INICIO.Equipo1);
		equip.OnTriggerStay(sal);
		AssertAt(0, 0, sal);
		equip.OnTriggerStay(trapo);
		AssertAt(-5, -3, sal);
		AssertAt(0, 0, trapo);
		Assert.Same(trapo.gameObject, INICIO.Equipo1);
	}

	[Fact]
	public void ColisionAudio_PlaysAtARandomPitchButNotOverItself () {
		var crate = Add<ColisionAudio>("Crate");
		var sound = crate.gameObject.AddComponent<AudioSource>();
		crate.OnCollisionEnter();
		Assert.True(sound.isPlaying);
		Assert.InRange(sound.pitch, 0.7f, 0.99f);
		// Resetting the pitch makes a second re-pitch visible. The sound is still playing, so the
		// pitch must stay at 1.
		sound.pitch = 1;
		crate.OnCollisionEnter();
		Assert.Equal(1, sound.pitch);
	}

	[Fact]
	public void PisaAguas_ClipFollowsAgua () {
		var steps = Add<PisaAguas>("Steps");
		var sound = steps.gameObject.AddComponent<AudioSource>();
		steps.Normal = new AudioClip();
		steps.Agua = new AudioClip();
		// One frame is enough for Update to pick the clip from INICIO.Agua.
		Run(1);
		Assert.Same(steps.Normal, sound.clip);
		INICIO.Agua = true;
		Run(1);
		Assert.Same(steps.Agua, sound.clip);
	}

	[Fact]
	public void Placa_SignFollowsInter18 () {
		var placa = Add<Placa>("Placa");
		placa.ge = new GameObject("Sign");
		placa.ge.SetActive(false);
		INICIO.INTER[18] = 1;
		Run(1);
		Assert.True(placa.ge.activeSelf);
		INICIO.INTER[18] = 2;
		Run(1);
		Assert.True(placa.ge.activeSelf);
		INICIO.INTER[18] = 0;
		Run(1);
		Assert.False(placa.ge.activeSelf);
	}
}
