// Stands in for the Unity engine, which can't run here: only the members that src/ calls,
// plus the scene list, components and input state that the console player in example/ drives.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject.name; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class GUITexture : Behaviour
	{
	}

	/// <summary>
	/// A box around center, size wide on each axis.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 center;

		public Vector3 size;
	}

	public class GameObject : Object
	{
		/// <summary>
		/// The objects of the loaded scene.
		/// </summary>
		public static List<GameObject> scene = new List<GameObject>();

		public List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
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
	}

	/// <summary>
	/// A ray from origin straight ahead, along +z.
	/// </summary>
	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;

		public float distance;
	}

	/// <summary>
	/// A camera at z = 0 looking along +z, one world unit a screen pixel.
	/// </summary>
	public class Camera
	{
		public static Camera main = new Camera();

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = new Vector3(position.x, position.y, 0) };
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			foreach (Collider c in GameObject.scene.Where(o => o.active).SelectMany(o => o.components.OfType<Collider>()))
			{
				float distance = c.center.z - c.size.z / 2 - ray.origin.z;
				if (Math.Abs(ray.origin.x - c.center.x) <= c.size.x / 2 && Math.Abs(ray.origin.y - c.center.y) <= c.size.y / 2
					&& distance >= 0 && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
				{
					hitInfo = new RaycastHit { collider = c, distance = distance };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		/// <summary>
		/// The mouse button pressed this frame, or -1.
		/// </summary>
		public static int buttonDown = -1;

		public static bool GetMouseButtonDown(int button)
		{
			return button == buttonDown;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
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

	public static class Application
	{
		/// <summary>
		/// The scene to load at the end of this frame, or null.
		/// </summary>
		public static string levelToLoad;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}
	}
}
