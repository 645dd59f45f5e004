// Stand-in for the Unity engine: only the members the scripts, the example and the tests call.
// A scene is a list of GameObjects; the host (example/) builds it and sends Awake, Start and taps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only a GameObject leaves the scene, and at once; a component passed here stays, while
		/// Unity's Destroy also removes components and acts at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject.Scene.Remove(obj as GameObject);
		}

		// Копия объекта названа как клон Unity, с тем же тегом, активна и в сцене
		public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
		{
			// The clone has the original's name and tag but no components and ignores position,
			// unlike Unity's Instantiate, which copies every component.
			return new GameObject(original.name + "(Clone)") { tag = original.tag };
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return GameObject.Scene.Where(item => item.activeSelf).Select(item => item.GetComponent<T>()).FirstOrDefault(found => found != null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class GameObject : Object
	{
		// Объекты текущей сцены по порядку
		public static readonly List<GameObject> Scene = new List<GameObject>();

		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		readonly List<Component> Components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Scene.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return Components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			Components.Add(component);
			return component;
		}

		// Вызывает метод с этим именем у каждого скрипта объекта
		public void SendMessage(string methodName)
		{
			// A method that no component has is skipped silently, while Unity's SendMessage logs
			// an error when nothing receives it.
			foreach (Component component in Components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null)
					method.Invoke(component, null);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.Where(item => item.activeSelf && item.tag == tag).ToArray();
		}
	}

	public enum SystemLanguage { English, Russian }

	public static class Application
	{
		public static string loadedLevelName;

		public static SystemLanguage systemLanguage
		{
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.English; }
		}

		// Объекты прежней сцены уходят вместе с ней
		public static void LoadLevel(string name)
		{
			GameObject.Scene.Clear();
			loadedLevelName = name;
		}
	}

	// Сохранения в файле PlayerPrefs.txt рабочей папки: строка "ключ<TAB>значение"
	public static class PlayerPrefs
	{
		/// <summary>
		/// Saves go to a text file in the working directory on every SetString, while Unity writes
		/// them on Save or on quit.
		/// </summary>
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> Values;

		static Dictionary<string, string> Saved
		{
			get
			{
				if (Values == null)
				{
					Values = new Dictionary<string, string>();
					if (File.Exists(FileName))
						foreach (string[] pair in File.ReadAllLines(FileName).Select(line => line.Split('\t')))
							Values[pair[0]] = pair[1];
				}
				return Values;
			}
		}

		static void Save()
		{
			File.WriteAllLines(FileName, Saved.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static bool HasKey(string key)
		{
			return Saved.ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return Saved.TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Saved[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Saved.Clear();
			Save();
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	// Resources/<path>.txt рядом с программой
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } as T : null;
		}
	}

	public class Animator : Behaviour
	{
		static readonly Dictionary<int, string> Names = new Dictionary<int, string>();
		public readonly List<string> Triggers = new List<string>();

		public static int StringToHash(string name)
		{
			int hash = StringComparer.Ordinal.GetHashCode(name);
			Names[hash] = name;
			return hash;
		}

		public void SetTrigger(int hash)
		{
			Triggers.Add(Names[hash]);
			Debug.Log("Animation: " + Names[hash]);
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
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

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Social
	{
		public static SocialPlatforms.ISocialPlatform Active;

		public static SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }

		public static void ShowAchievementsUI()
		{
			Active.ShowAchievementsUI();
		}

		public static void ShowLeaderboardUI()
		{
			Active.ShowLeaderboardUI();
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent<T>
	{
		Action<T> Listeners;

		public void AddListener(Action<T> call)
		{
			Listeners += call;
		}

		public void RemoveAllListeners()
		{
			Listeners = null;
		}

		public void Invoke(T value)
		{
			Listeners?.Invoke(value);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
