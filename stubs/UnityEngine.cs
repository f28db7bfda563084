// Stand-in for Unity's engine (UnityEngine), not Unity's code: the members that the game's scripts
// call, written from those calls, plus the few that start/Program.cs needs to build a scene. The
// frames that drive it are run by Player (Player.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a null reference converts to false in this stub; in Unity, an object that has been
		/// destroyed converts to false as well.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o != null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>
		/// Calls the method of that name, of any visibility, on every script of this object; a method
		/// that returns IEnumerator is started as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				received |= Call(script, methodName, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		/// <summary>
		/// An exception from the script is logged and the caller goes on, as in Unity.
		/// </summary>
		internal static bool Call(MonoBehaviour script, string methodName, object value)
		{
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return false;
			}
			try
			{
				object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
				if (method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				{
					Player.StartCoroutine(routine);
				}
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
			return true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Animation animation { get { return gameObject.animation; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage(methodName, value, options);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			gameObject.SendMessage(methodName, null, options);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
		internal static double now;

		public static float time { get { return (float)now; } }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			// The message goes to standard error in this stub, not to Unity's console or player
			// log.
			Console.Error.WriteLine(message);
		}
	}

	public enum SystemLanguage
	{
		English,
		Japanese
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage;

		public static void OpenURL(string url)
		{
			Player.Print("open " + url);
		}

		/// <summary>
		/// The player ends after this frame.
		/// </summary>
		public static void Quit()
		{
			Player.Print("quit");
			Player.quit = true;
		}
	}

	public static class SystemInfo
	{
		public static string operatingSystem;
	}

	public static class Screen
	{
		public static int width, height;
	}

	/// <summary>
	/// Kept in a small text file, a line a key, so that they last from one launch to the next.
	/// </summary>
	public static class PlayerPrefs
	{
		static string path;
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static void Open(string file)
		{
			path = file;
			values = new Dictionary<string, object>();
			foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
			{
				string[] parts = line.Split('\t', 3);
				values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[1] == "float" ? float.Parse(parts[2]) : (object)parts[2];
			}
		}

		/// <summary>
		/// Each Set writes the whole file at once in this stub. Unity keeps changes in memory until
		/// PlayerPrefs.Save or quitting.
		/// </summary>
		static void Set(string key, object value)
		{
			values[key] = value;
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(path, values.Select(v => v.Key + "\t" + (v.Value is int ? "int" : v.Value is float ? "float" : "string") + "\t" + v.Value));
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object value) && value is float f ? f : 0f;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object value) && value is string s ? s : "";
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}
	}

	public static class Resources
	{
		/// <summary>
		/// A Texture2D named after the file when Resources/PATH.png lies beside the program, else null.
		/// </summary>
		public static Object Load(string path)
		{
			// Unity returns the asset as its imported type from the build's Resources folders.
			// This stub gives only a Texture2D named after the path, or null.
			return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D(Path.GetFileName(path)) : null;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(string name)
		{
			this.name = name;
		}
	}

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		/// <summary>
		/// The property name is ignored in this stub, so any name moves mainTextureOffset. In
		/// Unity, only the main texture's property does that.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			mainTextureOffset = offset;
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			mainTextureScale = scale;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Player.Print("sound " + clip.name + " on " + name + " volume " + AudioListener.volume.ToString("0.##"));
		}
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length;
		public bool loop;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();

		/// <summary>
		/// Kept in time order; events at the same time fire in the order they were added.
		/// </summary>
		public void AddEvent(AnimationEvent evt)
		{
			events.Insert(events.FindLastIndex(e => e.time <= evt.time) + 1, evt);
		}
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f;
		public float time;
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal AnimationState playing;

		/// <summary>
		/// A name with no clip throws KeyNotFoundException here, both in this indexer and in Play.
		/// In Unity, the indexer gives null and Play returns false.
		/// </summary>
		public AnimationState this[string name] { get { return states[name]; } }

		public void AddClip(AnimationClip clip, string newName)
		{
			clip.name = newName;
			states[newName] = new AnimationState { name = newName, clip = clip };
		}

		/// <summary>
		/// Switches to the named state, from time 0 unless it is the one already playing.
		/// </summary>
		public void Play(string name)
		{
			if (playing != states[name])
			{
				playing = states[name];
				playing.time = 0f;
			}
		}

		/// <summary>
		/// The fade length is ignored, so the switch is immediate. Unity blends the two clips over
		/// fadeLength seconds.
		/// </summary>
		public void CrossFade(string name, float fadeLength)
		{
			Play(name);
		}

		/// <summary>
		/// Advances the playing state by this frame's time and sends each event that its time
		/// passes; a once clip stops at its end, a looping one wraps.
		/// </summary>
		internal void Step()
		{
			AnimationState state = playing;
			if (state == null)
			{
				return;
			}
			float to = state.time + Time.deltaTime * state.speed;
			Fire(state, state.time, to);
			while (to >= state.clip.length && playing == state)
			{
				if (!state.clip.loop)
				{
					playing = null;
					return;
				}
				to -= state.clip.length;
				Fire(state, 0f, to);
			}
			state.time = to;
		}

		void Fire(AnimationState state, float from, float to)
		{
			foreach (AnimationEvent e in state.clip.events.ToList())
			{
				if (e.time >= from && e.time < to && playing == state)
				{
					gameObject.SendMessage(e.functionName);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class GUISkin : Object
	{
	}
}
