// Stand-in for the game: keeps where the player was sent.
using UnityEngine;

namespace FistVR
{
	public static class GM
	{
		public static MovementManager CurrentMovementManager = new MovementManager();
	}
	public class FVRPlayerHitbox : MonoBehaviour { }
	public class MovementManager
	{
		public Vector3 position, forward;
		public void TeleportToPoint(Vector3 point, bool isAbsolute, Vector3 lookDir) { position = point; forward = lookDir; }
	}
}
