// Stand-in for the Unity engine's physics and rendering components: values kept as set, and a ray cast against the scene's sphere colliders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		[field: SerializeField] public Vector3 center { get; set; }
		[field: SerializeField] public float radius { get; set; } = 0.5f;
	}

	public class WheelCollider : Collider
	{
		[field: SerializeField] public float mass { get; set; }
		[field: SerializeField] public float wheelDampingRate { get; set; }
		[field: SerializeField] public float suspensionDistance { get; set; }
		[field: SerializeField] public float forceAppPointDistance { get; set; }
		[field: SerializeField] public JointSpring suspensionSpring { get; set; }
		[field: SerializeField] public WheelFrictionCurve forwardFriction { get; set; }
		[field: SerializeField] public WheelFrictionCurve sidewaysFriction { get; set; }
	}

	[Serializable]
	public struct JointSpring
	{
		public float spring;
		public float damper;
		public float targetPosition;
	}

	[Serializable]
	public struct WheelFrictionCurve
	{
		public float extremumSlip { get; set; }
		public float extremumValue { get; set; }
		public float asymptoteSlip { get; set; }
		public float asymptoteValue { get; set; }
	}

	public class Rigidbody : Component
	{
		[field: SerializeField] public float mass { get; set; } = 1f;
		[field: SerializeField] public float angularDrag { get; set; } = 0.05f;
		[field: SerializeField] public float maxAngularVelocity { get; set; } = 7f;
	}

	public struct RaycastHit
	{
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			Vector3 d = direction.normalized;
			float nearest = float.PositiveInfinity;
			// Only the sphere colliders of active objects are tested, so colliders of any other
			// type are never hit, unlike Unity, whose Raycast tests every collider type.
			foreach (SphereCollider sphere in GameObject.s_scene.Where(go => go.activeInHierarchy).SelectMany(go => go.m_components.OfType<SphereCollider>()))
			{
				Vector3 offset = origin - (sphere.transform.position + sphere.center);
				float b = Vector3.Dot(offset, d);
				float t = -b - MathF.Sqrt(b * b - Vector3.Dot(offset, offset) + sphere.radius * sphere.radius);
				if (t >= 0f && t < nearest)
				{
					nearest = t;
				}
			}
			hitInfo = new RaycastHit { distance = nearest };
			return nearest < float.PositiveInfinity;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Projector : Behaviour
	{
		[field: SerializeField] public Material material { get; set; }
	}

	public class Material : Object
	{
		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Shader shader { get; set; }
	}

	public class Shader : Object
	{
		private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

		/// <summary>
		/// An unknown name makes and caches a new shader, unlike Unity, where Shader.Find returns
		/// null when no shader has that name.
		/// </summary>
		public static Shader Find(string name)
		{
			if (!s_shaders.TryGetValue(name, out Shader shader))
			{
				s_shaders[name] = shader = new Shader { name = name };
			}
			return shader;
		}
	}
}
