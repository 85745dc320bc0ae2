// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): not the engine, only the
// members that src/ and example/ call. What a player would see or hear is printed once when it changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		// Set when a scene load destroys the object; as in Unity, it then equals null.
		internal bool destroyed;

		public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null) && !exists.destroyed;
		public static bool operator ==(Object x, Object y) => x ? ReferenceEquals(x, y) : !y;
		public static bool operator !=(Object x, Object y) => !(x == y);
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => base.GetHashCode();

		public static Object[] FindObjectsOfType(Type type) =>
			SceneManager.objects.Where(o => o.activeSelf).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();

		public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();

		// There is one scene here, and loading it again empties it: nothing to keep.
		public static void DontDestroyOnLoad(Object target) { }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			SceneManager.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { name = name, gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (activeSelf != value) Console.WriteLine(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component { }

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Debug.Log(message);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	// Kept in PlayerPrefs.txt beside the running program, so a later start reads what an earlier one saved.
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, int> keys = File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => keys.GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			keys[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			keys.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(file, keys.Select(key => key.Key + "=" + key.Value));
	}

	public static class AudioListener
	{
		static float _volume = 1;

		public static float volume
		{
			get => _volume;
			set
			{
				if (_volume != value) Console.WriteLine("volume " + value);
				_volume = value;
			}
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (!isPlaying) Console.WriteLine(name + " plays");
			isPlaying = true;
		}

		public void Stop()
		{
			if (isPlaying) Console.WriteLine(name + " stops");
			isPlaying = false;
		}
	}

	public class Texture : Object { }

	public class Material : Object
	{
		Texture _mainTexture;

		public Texture mainTexture
		{
			get => _mainTexture;
			set
			{
				if (_mainTexture != value) Console.WriteLine("texture " + value.name + " on material " + name);
				_mainTexture = value;
			}
		}
	}

	public class SkinnedMeshRenderer : Component
	{
		public Material[] materials;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string _text;

		public string text
		{
			get => _text;
			set
			{
				if (_text != value) Console.WriteLine(name + " text " + value);
				_text = value;
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		// There are no scene files here: loading destroys the scene's objects, and the caller builds new ones.
		public static void LoadScene(string sceneName)
		{
			foreach (var destroyed in objects.Concat<Object>(objects.SelectMany(o => o.components))) destroyed.destroyed = true;
			objects.Clear();
		}
	}
}
