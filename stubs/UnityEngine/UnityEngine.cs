// A plain stand-in for the Unity engine, which can't run here: only the members that the scripts,
// the example and the tests use. Scene is the part of Unity that runs the frames; the host passes
// the physics messages by calling the scripts' OnTriggerStay, OnTriggerExit and OnCollisionEnter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		// The object leaves the scene at the end of the frame.
		public static void Destroy (Object obj) { Scene.destroyed.Add(obj); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component { return gameObject.components.OfType<T>().FirstOrDefault(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Scene.Resume(this, routine); }
	}

	public struct Vector3 {
		public float x, y, z;
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Collider : Component { }

	public class SpriteRenderer : Component {
		public bool enabled = true;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public float pitch = 1;
		// With no audio device, a sound plays until the host sets isPlaying back to false.
		public bool isPlaying;

		public void Play () { isPlaying = true; }
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Random {
		static System.Random draw = new System.Random();

		public static float Range (float min, float max) { return min + (float)draw.NextDouble() * (max - min); }
	}

	public static class Scene {
		public static List<GameObject> objects = new List<GameObject>();
		public static float time;
		internal static HashSet<Object> destroyed = new HashSet<Object>();
		static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		public static void Clear () {
			objects.Clear();
			destroyed.Clear();
			routines.Clear();
			time = 0;
		}

		// Runs the routine to its next yield; a WaitForSeconds puts it off by that much scene time.
		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext())
				routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static void Call (MonoBehaviour script, string message) {
			script.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(script, null);
		}

		public static void Frame (float deltaTime) {
			var scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var script in scripts.Where(s => !s.started)) {
				script.started = true;
				Call(script, "Start");
			}
			foreach (var script in scripts)
				Call(script, "Update");
			time += deltaTime;
			foreach (var due in routines.Where(r => r.due <= time).ToList()) {
				routines.Remove(due);
				Resume(due.owner, due.routine);
			}
			objects.RemoveAll(destroyed.Contains);
			routines.RemoveAll(r => destroyed.Contains(r.owner.gameObject));
			destroyed.Clear();
		}
	}
}
