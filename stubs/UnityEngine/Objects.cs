// A stand-in for the Unity engine: game objects, their components and the assets they point at.
// No rendering, sound output or rigid-body physics: components hold the values the scripts set.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static void Destroy(Object obj) => Engine.Destroy(obj, 0);

		public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Engine.Instantiate(original, position, rotation);
	}

	public class Texture : Object { }
	public class AudioClip : Object { }
	public class Font : Object { }

	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
		public Texture mainTexture { get; set; }
		public void SetTextureOffset(string property, Vector2 offset) => offsets[property] = offset;
		public void SetTextureScale(string property, Vector2 scale) => scales[property] = scale;
		public Vector2 GetTextureOffset(string property) => offsets.TryGetValue(property, out var v) ? v : new Vector2(0, 0);
		public Vector2 GetTextureScale(string property) => scales.TryGetValue(property, out var v) ? v : new Vector2(1, 1);
		internal Material Copy() => new Material { name = name, mainTexture = mainTexture, offsets = new Dictionary<string, Vector2>(offsets), scales = new Dictionary<string, Vector2>(scales) };
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Join(this);
		}

		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();

		/// <summary>
		/// Only an exact whole-name match is found here, unlike Unity, where a name with "/" is
		/// also read as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => g.name == name && !g.destroyed);

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is Renderer r) r.material = new Material { name = name };
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Collider collider => gameObject.collider;
		public AudioSource audio => gameObject.audio;
		public GUIText guiText => GetComponent<GUIText>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => _parent;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// Parent scale is ignored here, unlike Unity, where a parent's scale also scales the
			// child's local offset in world space.
			get => _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition;
			set => localPosition = _parent == null ? value : _parent.rotation.Inverse() * (value - _parent.position);
		}

		public Quaternion rotation
		{
			get => _parent == null ? localRotation : _parent.rotation * localRotation;
			set
			{
				Quaternion q = Quaternion.Normalized(value);
				localRotation = _parent == null ? q : _parent.rotation.Inverse() * q;
			}
		}

		public void Translate(Vector3 v) => position = position + rotation * v;
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		internal void CopyPose(Transform from)
		{
			localPosition = from.localPosition;
			localRotation = from.localRotation;
			localScale = from.localScale;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material { get; set; }
		/// <summary>
		/// Only the main camera and the object's pivot point count here, unlike Unity, where the
		/// renderer's bounds seen by any camera, the scene view included, make it visible.
		/// </summary>
		public bool isVisible => enabled && Camera.main != null && Camera.main.Sees(transform.position);
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class BoxCollider : Collider { }
	public class Rigidbody : Component { }
	public class ParticleSystem : Component { }

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public void Play() => Engine.Event("sound " + clip?.name);
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>
		/// Any enabled camera qualifies here, the first found, unlike Unity, where main takes only
		/// a camera tagged "MainCamera".
		/// </summary>
		public static Camera main => Engine.Objects.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled && !c.gameObject.destroyed);
		public static Camera mainCamera => main;

		/// <summary>
		/// Every camera projects orthographically here, unlike Unity, where a camera uses
		/// perspective unless it is set to orthographic.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float k = 2 * orthographicSize / Screen.height;
			Vector3 offset = new Vector3((p.x - Screen.width / 2f) * k, (p.y - Screen.height / 2f) * k, 0);
			return new Ray(transform.position + transform.rotation * offset, transform.rotation * Vector3.forward);
		}

		internal bool Sees(Vector3 point)
		{
			Vector3 local = transform.rotation.Inverse() * (point - transform.position);
			return Math.Abs(local.y) <= orthographicSize && Math.Abs(local.x) <= orthographicSize * Screen.width / Screen.height;
		}
	}
}
