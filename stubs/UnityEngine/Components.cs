// Stand-in for the Unity engine (not Unity itself): the built-in components the scripts use. Nothing
// is drawn or heard; cameras, colliders and navigation agents do the work the scripts rely on.
using System.Collections.Generic;

namespace UnityEngine {

	// An orthographic camera looking along +z.
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		float unit { get { return orthographicSize * 2 / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Ray(new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z), new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3((position.x - p.x) / unit + Screen.width / 2f, (position.y - p.y) / unit + Screen.height / 2f, position.z - p.z);
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			int value;
			return integers.TryGetValue(name, out value) ? value : 0;
		}
	}

	// Walks a straight line to its destination, speed units a second.
	public class NavMeshAgent : Behaviour {
		public float speed = 3.5f;
		public bool hasPath { get; private set; }
		bool stopped;
		Vector3 target;

		public Vector3 destination {
			get { return target; }
			set { target = value; hasPath = true; }
		}

		public void Stop()
		{
			stopped = true;
		}

		public void Resume()
		{
			stopped = false;
		}

		void Update()
		{
			if (stopped || !hasPath)
				return;
			transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
			hasPath = (target - transform.position).magnitude > 0;
		}
	}
}
