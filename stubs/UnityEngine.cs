// Stand-in for the Unity engine (UnityEngine): the types the scripts use, and Engine, a small frame loop that does the Unity player's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The player's loop: scenes are built by the host's builders; each thing a player would see or hear is printed and kept in log.
	public static class Engine
	{
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static List<string> log = new List<string>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> fresh = new List<MonoBehaviour>();
		internal static string nextLevel;
		internal static bool clicked;
		static List<Timer> timers = new List<Timer>();
		static double time;

		class Timer
		{
			public double due;
			public Object owner;
			public Action action;
		}

		internal static void Show(string line)
		{
			Console.WriteLine(line);
			log.Add(line);
		}

		internal static void Later(Object owner, float delay, Action action)
		{
			timers.Add(new Timer { due = time + delay, owner = owner, action = action });
		}

		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(o => o.name == name);
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => !fresh.Contains(s)).ToList();
		}

		internal static void Send(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Show(script.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		// One frame of 1/60 s: Awake then Start for new scripts, Update, OnGUI, the Invokes that are due, then a level that was asked for.
		public static void Frame()
		{
			time += 1.0 / 60.0;
			List<MonoBehaviour> starting = fresh.Where(s => s.gameObject.activeInHierarchy).ToList();
			fresh.RemoveAll(starting.Contains);
			// Awake runs here, in the object's first active frame and just before Start; Unity
			// calls Awake as soon as the component is added or instantiated.
			starting.ForEach(s => Send(s, "Awake"));
			starting.ForEach(s => Send(s, "Start"));
			Scripts().ForEach(s => Send(s, "Update"));
			// OnGUI is sent once a frame and with no event; Unity calls it several times a frame,
			// for layout, for repaint and for each input event.
			Scripts().ForEach(s => Send(s, "OnGUI"));
			foreach (Timer timer in timers.Where(t => t.due < time + 0.001).OrderBy(t => t.due).ToList())
			{
				timers.Remove(timer);
				if (timer.owner == null || timer.owner)
				{
					timer.action();
				}
			}
			clicked = false;
			if (nextLevel != null)
			{
				string level = nextLevel;
				nextLevel = null;
				Scripts().ForEach(s => Send(s, "OnDisable"));
				objects.ForEach(o => o.Remove());
				objects.Clear();
				fresh.Clear();
				Show("level loaded: " + level);
				levels[level]();
			}
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60f); i++)
			{
				Frame();
			}
		}

		// The mouse goes down at pixel x, y (from the bottom left) for one frame.
		public static void Click(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0f);
			clicked = true;
			Frame();
		}

		// A body tagged tag and named name collides with target, or enters its trigger.
		public static GameObject Touch(GameObject target, string tag, string name, bool trigger)
		{
			GameObject body = new GameObject(name);
			body.tag = tag;
			Collider collider = body.AddComponent<Collider>();
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
			{
				Send(script, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)collider : new Collision { gameObject = body });
			}
			return body;
		}
	}

	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}

		/// <summary>
		/// Only the name, tag, position and rotation are copied, and original must be a GameObject;
		/// Unity clones the whole object with its components and children.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Show(copy.name + ": instantiated at " + position);
			return copy;
		}

		/// <summary>
		/// The cast throws for a component, which Unity would remove on its own from its object.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Engine.Later(obj, t, () =>
			{
				((GameObject)obj).Remove();
				Engine.objects.Remove((GameObject)obj);
				Engine.Show(obj.name + ": destroyed");
			});
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is taken as a tag here; Unity throws when the tag is not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		/// <summary>
		/// Only the object's own flag counts; Unity also treats an object as inactive when a parent
		/// is inactive.
		/// </summary>
		public bool activeInHierarchy => active;

		public AudioSource audio => GetComponent<AudioSource>();

		public Renderer renderer => GetComponent<Renderer>();

		public void SetActive(bool value)
		{
			// No OnEnable or OnDisable is sent here, as Unity would send to the object's scripts.
			active = value;
			Engine.Show(name + (value ? ": shown" : ": hidden"));
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script)
			{
				Engine.fresh.Add(script);
			}
			return component;
		}

		internal void Remove()
		{
			destroyed = true;
			components.ForEach(c => c.destroyed = true);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Transform transform => gameObject.transform;

		public AudioSource audio => gameObject.audio;

		public Animation animation => gameObject.GetComponent<Animation>();
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Engine.Later(this, time, () => Engine.Send(this, methodName));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Action repeat = null;
			repeat = () =>
			{
				Engine.Send(this, methodName);
				Engine.Later(this, repeatRate, repeat);
			};
			Engine.Later(this, time, repeat);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		// Moves along its own axes.
		public void Translate(float x, float y, float z)
		{
			Vector3 step = rotation * new Vector3(x, y, z);
			position = new Vector3(position.x + step.x, position.y + step.y, position.z + step.z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 back => new Vector3(0f, 0f, -1f);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		// Degrees about z, then x, then y, as Unity turns them.
		public static Quaternion Euler(float x, float y, float z) => Turn(0f, 1f, 0f, y) * Turn(1f, 0f, 0f, x) * Turn(0f, 0f, 1f, z);

		static Quaternion Turn(float ax, float ay, float az, float degrees)
		{
			float s = (float)Math.Sin(degrees * Math.PI / 360.0);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(degrees * Math.PI / 360.0));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0f) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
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

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "(x:{0:F0}, y:{1:F0}, width:{2:F0}, height:{3:F0})", x, y, width, height);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 1/60 s; Unity reports the measured duration of the last frame.
		/// </summary>
		public static float deltaTime => 1f / 60f;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.clicked;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800 by 1280 screen; Unity reports the real size of the display.
		/// </summary>
		public static int width => 800;

		public static int height => 1280;
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			if (!Engine.levels.ContainsKey(name))
			{
				Engine.Show("level " + name + " is not in the build");
				return;
			}
			Engine.nextLevel = name;
		}

		public static void OpenURL(string url)
		{
			Engine.Show("URL opened: " + url);
		}

		public static float GetStreamProgressForLevel(string levelName) => Engine.levels.ContainsKey(levelName) ? 1f : 0f;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) => prefs.TryGetValue(key, out object value) && value is int number ? number : 0;

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key) => prefs.TryGetValue(key, out object value) && value is string text ? text : "";

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Show(message.ToString());
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class GUI
	{
		// True in the frame of a click inside position; GUI y counts from the top.
		public static bool Button(Rect position, string text) => Engine.clicked && position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0f));
	}

	public class GUIStyle
	{
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color;

		// Where Unity draws it: transform.position in screen units, plus pixelInset.
		public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
		Texture texture;
		public Color color = new Color(1f, 1f, 1f, 1f);

		public Texture mainTexture
		{
			get => texture;
			set
			{
				texture = value;
				// A null texture throws here on value.name; Unity accepts null.
				Engine.Show(name + ": texture " + value.name);
			}
		}
	}

	public class Renderer : Component
	{
		Material own;

		public Material material => own ?? (own = new Material { name = gameObject.name });
	}

	public class SpriteRenderer : Renderer
	{
		Sprite shown;

		public Sprite sprite
		{
			get => shown;
			set
			{
				shown = value;
				// A null sprite throws here on value.name; Unity accepts null and draws no sprite.
				Engine.Show(name + ": sprite " + value.name);
			}
		}
	}

	public class TextMesh : Component
	{
		string shown;

		public string text
		{
			get => shown;
			set
			{
				shown = value;
				Engine.Show(name + ": text " + value);
			}
		}
	}

	public class Animator : Component
	{
		// The state the scene gave it.
		public string state = "";

		public void SetTrigger(string name)
		{
			// Triggers and parameters are only printed and state never changes; a real Animator's
			// state machine acts on them.
			Engine.Show(this.name + ": trigger " + name);
		}

		public void SetBool(string name, bool value)
		{
			Engine.Show(this.name + ": bool " + name + " " + value);
		}

		public void SetInteger(string name, int value)
		{
			Engine.Show(this.name + ": int " + name + " " + value);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state };
	}

	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName(string name) => name == state;
	}

	public class Animation : Component
	{
		public void CrossFade(string animation)
		{
			Engine.Show(name + ": cross-fade " + animation);
		}
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Engine.Show(name + ": sound played");
		}

		public void Stop()
		{
			Engine.Show(name + ": sound stopped");
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Collider : Component
	{
	}

	// The Android side is not here: a static call is printed.
	public class AndroidJavaClass
	{
		string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Engine.Show("Android: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
