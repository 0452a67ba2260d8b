// Stands in for the Unity engine: ParticleSystem. It emits for one second of game time from its creation.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		private readonly float mStart = Time.time;

		public float duration { get { return 1f; } }

		public bool IsAlive()
		{
			return Time.time - mStart < duration;
		}
	}
}
