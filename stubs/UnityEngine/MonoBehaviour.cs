// Stand-in for the Unity engine's Behaviour, MonoBehaviour (coroutines, Invoke), yield instructions and Time, with Frames: the host's runner that plays the engine's frames and hands on plugins' answers on the next frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		[SerializeField] internal bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value)
				{
					return;
				}
				m_enabled = value;
				if (m_awoken && gameObject.activeInHierarchy)
				{
					Send(value ? "OnEnable" : "OnDisable");
				}
			}
		}

		public bool isActiveAndEnabled { get { return m_enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal static readonly List<(MonoBehaviour owner, string method, double at)> s_invokes = new List<(MonoBehaviour, string, double)>();
		internal bool m_started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			return Run(routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Call(methodName));
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Coroutine.s_running)
			{
				if (c.m_owner == this)
				{
					c.m_done = true;
				}
			}
		}

		public void Invoke(string methodName, float time)
		{
			s_invokes.Add((this, methodName, Time.s_now + time));
		}

		public void CancelInvoke()
		{
			s_invokes.RemoveAll(call => call.owner == this);
		}

		internal Coroutine Run(IEnumerator routine)
		{
			var coroutine = new Coroutine(this, routine);
			Coroutine.s_running.Add(coroutine);
			coroutine.Advance();
			return coroutine;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds)
		{
			m_seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> s_running = new List<Coroutine>();

		internal readonly MonoBehaviour m_owner;
		internal bool m_done;
		private readonly IEnumerator m_routine;
		private object m_wait;
		private int m_frame;
		private double m_resumeAt;
		private Coroutine m_parent;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_owner = owner;
			m_routine = routine;
		}

		internal bool Ready
		{
			get
			{
				switch (m_wait)
				{
					case Coroutine child: return child.m_done;
					// Resumes on Time.s_now, which Frames.Step advances by the unscaled step, so
					// timeScale never stretches the wait here, unlike Unity, where WaitForSeconds
					// counts scaled time.
					case WaitForSeconds _: return Time.s_now >= m_resumeAt - 1e-6;
					case WWW www: return www.isDone && Frames.s_frame > m_frame;
					default: return Frames.s_frame > m_frame;
				}
			}
		}

		internal void Advance()
		{
			for (;;)
			{
				m_wait = null;
				bool more;
				try
				{
					more = m_routine.MoveNext();
				}
				catch
				{
					m_done = true;
					throw;
				}
				if (m_done)
				{
					return;
				}
				if (!more)
				{
					m_done = true;
					if (m_parent != null && !m_parent.m_done && m_parent.m_wait == this)
					{
						m_parent.Advance();
					}
					return;
				}
				object current = m_routine.Current;
				if (current is IEnumerator nested)
				{
					current = m_owner.Run(nested);
				}
				if (current is Coroutine child)
				{
					if (child.m_done)
					{
						continue;
					}
					child.m_parent = this;
				}
				m_wait = current;
				m_frame = Frames.s_frame;
				m_resumeAt = Time.s_now + ((current as WaitForSeconds)?.m_seconds ?? 0f);
				return;
			}
		}
	}

	public static class Time
	{
		internal static double s_now;

		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Moves only when Frames.Step adds to Time.s_now, unlike Unity, where it follows the real
		/// clock whether or not frames run.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)s_now; } }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Frames
	{
		internal static int s_frame;
		internal static readonly List<System.Action> s_later = new List<System.Action>();

		public static void Step(float seconds)
		{
			++s_frame;
			Time.s_now += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			System.Action[] later = s_later.ToArray();
			s_later.Clear();
			foreach (System.Action action in later)
			{
				action();
			}
			MonoBehaviour[] behaviours = GameObject.s_scene.ToArray().SelectMany(go => go.m_components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour b in behaviours)
			{
				if (b && !b.m_started && b.isActiveAndEnabled)
				{
					b.m_started = true;
					b.Send("Start");
				}
			}
			// FixedUpdate runs exactly once per step whatever its length, unlike Unity, which runs
			// it zero or more times per frame on a fixed timestep.
			Run(behaviours, "FixedUpdate");
			Run(behaviours, "Update");
			foreach (var call in MonoBehaviour.s_invokes.Where(call => call.at <= Time.s_now + 1e-6).ToArray())
			{
				if (MonoBehaviour.s_invokes.Remove(call) && call.owner)
				{
					call.owner.Send(call.method);
				}
			}
			foreach (Coroutine c in Coroutine.s_running.ToArray())
			{
				if (!c.m_done && c.Ready)
				{
					c.Advance();
				}
			}
			Coroutine.s_running.RemoveAll(c => c.m_done);
		}

		public static void Reset()
		{
			try
			{
				foreach (GameObject go in GameObject.s_scene.ToArray())
				{
					if (go.transform.m_parent is null)
					{
						Object.Destroy(go);
					}
				}
			}
			finally
			{
				GameObject.s_scene.Clear();
				Coroutine.s_running.Clear();
				MonoBehaviour.s_invokes.Clear();
				s_later.Clear();
				PlayerPrefs.s_ints.Clear();
				Application.quitRequested = false;
				Time.timeScale = 1f;
			}
		}

		private static void Run(MonoBehaviour[] behaviours, string message)
		{
			foreach (MonoBehaviour b in behaviours)
			{
				if (b && b.m_started && b.isActiveAndEnabled)
				{
					b.Send(message);
				}
			}
		}
	}
}
