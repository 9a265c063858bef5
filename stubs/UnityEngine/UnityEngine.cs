// Stands in for the Unity engine: only the members that the scripts under src/Assets call,
// and Engine, the host's part (the scene, the frame, the keys held).
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Casts to GameObject, so a Component passed here throws, while Unity's Destroy also
		/// accepts components.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Engine.dying[(GameObject)obj] = Engine.time + t;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = (GameObject)original;
			var copy = new GameObject(from.name) { tag = from.tag };
			copy.components.Clear();
			foreach (var c in from.components)
			{
				var made = (Component)c.MemberwiseClone();
				made.gameObject = copy;
				copy.components.Add(made);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => GetComponent<Transform>();

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var added = new T { gameObject = this };
			components.Add(added);
			return added;
		}

		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(g => g.tag == tag);

		/// <summary>
		/// Here a component without the method is skipped silently, whereas Unity's SendMessage by
		/// default logs an error when no component receives it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
				Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 TransformDirection(Vector3 d)
		{
			var turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(d.x, d.y, d.z), new System.Numerics.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w));
			return new Vector3(turned.X, turned.Y, turned.Z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object { }

	public class Collider : Component
	{
		public Rigidbody attachedRigidbody => rigidbody;
	}

	public class ControllerColliderHit
	{
		public Collider collider;
		public Vector3 moveDirection;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => new Quaternion { w = 1 };
	}

	public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow, Space, B, C, K }

	[Flags]
	public enum RigidbodyConstraints { FreezePositionZ = 1, FreezeRotationX = 2, FreezeRotationY = 4, FreezeRotationZ = 8 }

	public enum ForceMode { VelocityChange }

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class HideInInspector : Attribute { }

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Input
	{
		public static HashSet<KeyCode> held = new();

		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Engine
	{
		public static List<GameObject> scene = new();
		public static Dictionary<GameObject, float> dying = new();
		public static float time;
		static HashSet<Component> started = new();
		static List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new();

		public static void Play(float dt)
		{
			Time.deltaTime = dt;
			time += dt;
			var live = scene.ToArray();
			foreach (var c in live.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray())
				if (started.Add(c))
					Call(c, "Start", null);
			foreach (var g in live)
				g.SendMessage("FixedUpdate");
			// Bodies only move by velocity × dt: no gravity or collisions are applied, unlike
			// Unity physics, even when useGravity is true.
			foreach (var body in live.Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null))
				body.transform.position += body.velocity * dt;
			foreach (var g in live)
				g.SendMessage("Update");
			foreach (var r in routines.ToArray())
			{
				if (!scene.Contains(r.owner.gameObject))
					routines.Remove(r);
				else if (r.wake <= time)
				{
					routines.Remove(r);
					Step(r.owner, r.routine);
				}
			}
			foreach (var g in live)
				if (dying.TryGetValue(g, out var at) && at <= time)
					scene.Remove(g);
		}

		public static void Call(Component c, string methodName, object value)
		{
			var method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		public static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
