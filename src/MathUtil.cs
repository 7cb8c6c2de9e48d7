/*
 * Float, vector and quaternion helpers for range mapping, random values, angle wrapping and
 * unclamped linear interpolation.
 */
using System;
using UnityEngine;

public class MathUtil
{
	/// <summary>
	/// Clamps ratio into the input range, whichever end is larger, then maps it linearly onto
	/// startb..endb: 5 in 0..10 onto 0..100 gives 50.
	/// </summary>
	public static float ClampScale(float ratio, float starta, float enda, float startb, float endb) {
		if (starta < enda) {
			ratio = Mathf.Clamp(ratio, starta, enda);
		} else {
			ratio = Mathf.Clamp(ratio, enda, starta);
		}
		ratio = (ratio - starta) / (enda - starta);
		return startb + ratio * (endb - startb);
	}

	public static float RandomRange(float min, float max) {
		return min + UnityEngine.Random.value * (max-min);
	}
	
	/// <summary>
	/// Blends component by component; the result is not normalized, and a ratio outside 0..1
	/// extrapolates.
	/// </summary>
	public static Quaternion LerpX(Quaternion aa, Quaternion bb, float ratio) {
		return new Quaternion {
			 x = aa.x + (bb.x - aa.x) * ratio,
			 y = aa.y + (bb.y - aa.y) * ratio,
			 z = aa.z + (bb.z - aa.z) * ratio,
			 w = aa.w + (bb.w - aa.w) * ratio
		};
	}
	
	/// <summary>
	/// Shifts by whole turns of 360, so 370 with range -180..180 becomes 10.
	/// </summary>
	public static float ClampAngle(float angle, float angleMin, float angleMax) {
		while(angle > angleMax) {
			angle -= 360.0f;
		}
		while(angle < angleMin) {
			angle += 360.0f;
		}
		return angle;
	}
	
	public static Vector3 LerpX(Vector3 aa, Vector3 bb, float ratio) {
		return new Vector3 {
			 x = aa.x + (bb.x - aa.x) * ratio,
			 y = aa.y + (bb.y - aa.y) * ratio,
			 z = aa.z + (bb.z - aa.z) * ratio
		};
	}
	
	
	public static float LerpX(float a, float b, float ratio) {
		return a + (b - a) * ratio;
	}
}
