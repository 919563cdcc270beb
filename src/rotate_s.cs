/*
 * Turns this object about its x axis so that, in the z-y plane, it eases toward the object named
 * "gg". smooth_rotate keeps the angle in the rot field, in degrees, and changes it a little each
 * frame instead of snapping.
 */
using UnityEngine;

[System.Serializable]
public class rotate_s : MonoBehaviour
{
	
	private gg_s gg;
	private float rot;
	private int rel;
	
	public virtual void Start()
	{
		// Found once by name, so the object named "gg" must exist when Start runs.
		gg = GameObject.Find("gg").GetComponent<gg_s>();
	}
	
	public virtual void Update()
	{
		transform.rotation = Quaternion.Euler(smooth_rotate(new Vector2(transform.position.z, transform.position.y), new Vector2(gg.transform.position.z, gg.transform.position.y), 10), 0, 0);
	}
	
	public virtual float smooth_rotate(Vector2 pos1, Vector2 pos2, float rot_speed)
	{
		float rot_k = 0;
		Vector2 left_probe_pos = pos1;
		Vector2 right_probe_pos = pos1;
		// Bearing from pos1 to pos2 in degrees plus 90, converted to radians.
		float k = (Mathf.Atan2(pos2.x - pos1.x, pos2.y - pos1.y) * Mathf.Rad2Deg + 90) * Mathf.Deg2Rad;
		Vector2 back_probe_pos = pos1;
		back_probe_pos.x = back_probe_pos.x - Mathf.Cos(k) * 30;
		back_probe_pos.y = back_probe_pos.y + Mathf.Sin(k) * 30;
		rot_k = (rot + 10) * Mathf.Deg2Rad;
		left_probe_pos.x = left_probe_pos.x - Mathf.Cos(rot_k) * 10;
		left_probe_pos.y = left_probe_pos.y + Mathf.Sin(rot_k) * 10;
		rot_k = (rot - 10) * Mathf.Deg2Rad;
		right_probe_pos.x = right_probe_pos.x - Mathf.Cos(rot_k) * 10;
		right_probe_pos.y = right_probe_pos.y + Mathf.Sin(rot_k) * 10;
		Vector2 nose_probe_pos = pos1;
		rot_k = (rot + 180) * Mathf.Deg2Rad;
		nose_probe_pos.x = nose_probe_pos.x - Mathf.Cos(rot_k) * 30;
		nose_probe_pos.y = nose_probe_pos.y + Mathf.Sin(rot_k) * 30;
		// Distances from pos2 to probe points 10 units from pos1 at rot plus 10 and rot minus 10
		// degrees show which way to turn. When the two are equal, rot stays the same.
		float left_probe_distance = Vector2.Distance(left_probe_pos, pos2);
		float right_probe_distance = Vector2.Distance(right_probe_pos, pos2);
		if (!(left_probe_distance <= right_probe_distance))
			rot += Vector2.Distance(back_probe_pos, nose_probe_pos) / rot_speed;
		if (!(left_probe_distance >= right_probe_distance))
			rot -= Vector2.Distance(back_probe_pos, nose_probe_pos) / rot_speed;
		return rot;
	}
}
