// Stand-in for the Unity engine, not a rebuild: the components the scripts use, holding their
// values. Nothing is drawn or played; physics is the Rigidbody's velocity, moved by Engine.Step.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Rotate(Vector3 axis, float angle)
		{
			rotation = Quaternion.Euler(rotation.eulerAngles + axis.normalized * angle);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			position = point + Quaternion.Turn(position - point, axis, angle);
			Rotate(axis, angle);
		}
	}

	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class Collider2D : Component
	{
	}

	public class AudioSource : Component
	{
		public float volume;

		/// <summary>Plays no sound.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class MeshRenderer : Component
	{
		public Material material;
		public Material[] materials;
	}

	public class Material : Object
	{
		public Color color;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
		public Color color = new Color(0, 0, 0, 1);
	}
}
