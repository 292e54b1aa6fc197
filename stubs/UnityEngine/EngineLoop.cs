// Stand-in for Unity's player loop: the part of the host engine that runs a frame. The start
// example and the tests call RunFrame where Unity would run one.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<AsyncOperation> pending = new List<AsyncOperation>();

		static BoxCollider hovered;
		static BoxCollider pressed;

		/// <summary>
		/// Unity's own part, one frame: Time moves on by deltaTime (seconds), pending loads
		/// complete, Input takes the host's state, audio plays on, mouse events reach the collider
		/// under the mouse, then Awake and Start once and Update on every active MonoBehaviour.
		/// </summary>
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;

			AsyncOperation[] due = pending.ToArray();
			pending.Clear();
			foreach (AsyncOperation op in due) op.Complete();

			Input.BeginFrame();
			foreach (AudioSource source in Active<AudioSource>()) source.Advance(deltaTime);
			SendMouseEvents();

			foreach (MonoBehaviour b in Active<MonoBehaviour>().Where(b => !b.awoken))
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			foreach (MonoBehaviour b in Active<MonoBehaviour>())
			{
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
				if (b) Send(b, "Update");
			}
		}

		static List<T> Active<T>() where T : Behaviour
		{
			return GameObject.all.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components.OfType<T>())
				.Where(b => b.enabled && b).ToList();
		}

		static void SendMouseEvents()
		{
			BoxCollider now = Physics.ColliderAt(Input.mousePosition);
			if (hovered && hovered != now) SendAll(hovered, "OnMouseExit");
			hovered = now;
			if (now) SendAll(now, "OnMouseOver");
			if (Input.GetMouseButtonDown(0) && now)
			{
				pressed = now;
				SendAll(now, "OnMouseDown");
			}
			if (Input.GetMouseButtonUp(0) && pressed)
			{
				SendAll(pressed, "OnMouseUp");
				pressed = null;
			}
		}

		static void SendAll(Component target, string message)
		{
			foreach (MonoBehaviour b in target.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(b, message);
		}

		static void Send(MonoBehaviour b, string message)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (m != null) m.Invoke(b, null);
		}
	}
}
