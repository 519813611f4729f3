// Stand-in for ThinksquirrelSoftware.Utilities.CameraShake: moves and turns every camera of the
// scene at random, one shake a frame, and puts each back after the last shake.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities
{
	public class CameraShake
	{
		static readonly Dictionary<Camera, (Vector3 pos, Quaternion rot)> rest = new Dictionary<Camera, (Vector3, Quaternion)>();

		public static void Shake() => Shake(5, Vector3.one, Vector3.one, 0.25f, 50, 0.2f, 1, true);

		/// <summary>
		/// This stub never reads speed or guiShakeModifier. The library uses speed to move toward
		/// each shake and guiShakeModifier to shake GUI drawing too.
		/// </summary>
		public static void Shake(int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float guiShakeModifier, bool multiplyByTimeScale)
		{
			foreach (var cam in Engine.Live.Select(g => g.GetComponent<Camera>()).Where(c => c != null).ToList())
			{
				if (!rest.ContainsKey(cam)) rest[cam] = (cam.transform.localPosition, cam.transform.localRotation);
				var (pos, rot) = rest[cam];
				int left = numberOfShakes;
				float strength = distance;
				Engine.Animate(cam, "shake", !multiplyByTimeScale, dt =>
				{
					if (!cam) { rest.Remove(cam); return false; }
					if (left-- <= 0)
					{
						cam.transform.localPosition = pos;
						cam.transform.localRotation = rot;
						rest.Remove(cam);
						return false;
					}
					cam.transform.localPosition = pos + Vector3.Scale(shakeAmount, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f))) * strength;
					cam.transform.localRotation = rot * Quaternion.Euler(rotationAmount.x * Random.Range(-1f, 1f), rotationAmount.y * Random.Range(-1f, 1f), rotationAmount.z * Random.Range(-1f, 1f));
					strength *= 1 - decay;
					return true;
				});
			}
		}
	}
}
