// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI): only the members that the scripts in src/
// and the host in example/ call. It keeps the objects' state; the host in example/ runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine
		{
			public IEnumerator body;
			public float wait;
		}

		readonly List<Routine> routines = new List<Routine> ();
		readonly List<Routine> started = new List<Routine> ();

		// Runs the routine to its first yield at once; the host resumes it from the next frame on.
		public void StartCoroutine (IEnumerator routine)
		{
			var r = new Routine { body = routine };
			if (Advance (r))
				started.Add (r);
		}

		// Host: called once a frame; resumes each routine whose wait has run out in game time.
		public void ResumeCoroutines ()
		{
			foreach (var r in routines.ToArray ()) {
				r.wait -= Time.deltaTime;
				if (r.wait <= 0.0001f && !Advance (r))
					routines.Remove (r);
			}
			routines.AddRange (started);
			started.Clear ();
		}

		static bool Advance (Routine r)
		{
			if (!r.body.MoveNext ())
				return false;
			var wait = r.body.Current as WaitForSeconds;
			r.wait = wait == null ? 0f : wait.seconds;
			return true;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class GameObject : Object
	{
		public readonly Transform transform = new RectTransform ();
		readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform.gameObject = this;
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return default (T);
		}

		public T[] GetComponents<T> ()
		{
			var found = new List<T> ();
			foreach (var component in components)
				if (component is T c)
					found.Add (c);
			return found.ToArray ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Transform parent;

		public Vector3 TransformPoint (Vector3 point)
		{
			return position + point;
		}
	}

	public class RectTransform : Transform
	{
	}

	public static class RectTransformUtility
	{
		// The point relative to the rectangle's position, which TransformPoint adds back.
		public static bool ScreenPointToLocalPointInRectangle (RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = screenPoint - (Vector2)rect.position;
			return true;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator - (Vector2 a, Vector2 b)
		{
			return new Vector2 (a.x - b.x, a.y - b.y);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0f);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		// Hermite easing from `from` to `to`, t clamped to 0..1; exactly `to` at t = 1.
		public static float SmoothStep (float from, float to, float t)
		{
			t = Math.Clamp (t, 0f, 1f);
			t = t * t * (3f - 2f * t);
			return to * t + from * (1f - t);
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.1f;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		// Host: the key held, the key pressed down, and whether the finger is down at mousePosition, for this frame.
		public static KeyCode heldKey, downKey;
		public static bool fingerDown;
		public static Vector3 mousePosition;

		public static bool GetKey (KeyCode key)
		{
			return key != KeyCode.None && key == heldKey;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return key != KeyCode.None && key == downKey;
		}

		public static bool GetMouseButton (int button)
		{
			return button == 0 && fingerDown;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		// Host: the scene asked for, loaded at the end of the frame; and whether Quit was called.
		public static string levelToLoad;
		public static bool quit;

		public static void LoadLevel (string name)
		{
			levelToLoad = name;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open url: " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			quit = true;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void Save ()
		{
		}
	}

	public class Animator : Behaviour
	{
		// Host: the controller, the state each clip rests in once it has played (a clip lasts 1 s).
		public readonly Dictionary<string, string> restStates = new Dictionary<string, string> ();
		public string state { get; private set; } = "";
		string pending;
		float played;

		// Takes effect at the next animator update; the last Play in a frame wins.
		public void Play (string stateName)
		{
			pending = stateName;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo (state);
		}

		// Host: called once a frame while the animator is enabled on an active object.
		public void Advance ()
		{
			string rest;
			if (pending != null) {
				state = pending;
				pending = null;
				played = 0f;
			} else if ((played += Time.deltaTime) >= 0.9999f && restStates.TryGetValue (state, out rest)) {
				state = rest;
			}
		}
	}

	public struct AnimatorStateInfo
	{
		readonly string state;

		public AnimatorStateInfo (string state)
		{
			this.state = state;
		}

		public bool IsName (string name)
		{
			return state == name;
		}
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Console.WriteLine ("sound: " + clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Camera : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
		public Camera worldCamera;
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color (1f, 1f, 1f, 1f);
	}
}
