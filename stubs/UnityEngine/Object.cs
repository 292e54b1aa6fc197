// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Transform,
// MonoBehaviour), the host engine that cannot run here. Plain objects kept in memory; only the
// members that the project calls.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace UnityEngine
{
	public class Object
	{
		[JsonProperty] internal string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>As in Unity, a destroyed object compares equal to null and is false.</summary>
		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return o is Object other ? this == other : (o == null && IsNull(this));
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		/// <summary>
		/// Destroy acts at once in this stub, marking and detaching the object, whereas Unity
		/// delays destruction until after the current frame's Update loop.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (IsNull(o)) return;
			o.OnDestroyed();
		}

		internal virtual void OnDestroyed()
		{
			destroyed = true;
		}

		/// <summary>
		/// Does nothing in this stub; in Unity it keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object o)
		{
		}

		/// <summary>A deep copy, made through the same serialization as assets.</summary>
		public static Object Instantiate(Object original)
		{
			Object copy = AssetSerializer.Read(AssetSerializer.Write(original));
			if (copy is GameObject go) go.Register();
			return copy;
		}
	}

	public class Component : Object
	{
		[JsonProperty] internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}

		internal override void OnDestroyed()
		{
			base.OnDestroyed();
			if (owner != null) owner.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>The frame step calls Awake, Start and Update on these by reflection.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
	}

	public class Transform : Component
	{
		[JsonProperty] internal Transform parentTransform;
		[JsonProperty] internal List<Transform> children = new List<Transform>();

		public Vector3 position;

		public Transform parent
		{
			get { return parentTransform; }
		}

		public void SetParent(Transform p)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p ? p : null;
			if (parentTransform != null) parentTransform.children.Add(this);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();

		[JsonProperty] internal List<Component> components = new List<Component>();
		[JsonProperty] internal bool activeSelf = true;
		[JsonProperty] Transform ownTransform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			objectName = name;
			ownTransform = new Transform();
			ownTransform.owner = this;
			components.Add(ownTransform);
			Register();
		}

		internal void Register()
		{
			if (!all.Contains(this)) all.Add(this);
			foreach (Transform child in ownTransform.children) child.gameObject.Register();
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = ownTransform.parent;
				return activeSelf && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.owner = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T t && c) return t;
			}
			return null;
		}

		/// <summary>
		/// Only sets the flag here; Unity also runs OnEnable or OnDisable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in all)
			{
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		internal override void OnDestroyed()
		{
			base.OnDestroyed();
			all.Remove(this);
			foreach (Transform child in ownTransform.children.ToArray()) Destroy(child.gameObject);
			foreach (Component c in components.ToArray()) c.destroyed = true;
			if (ownTransform.parent != null) ownTransform.parent.children.Remove(ownTransform);
		}
	}

	public class ScriptableObject : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}
}
