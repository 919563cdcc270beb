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
		Vector2 left_cliff_pos;
		Vector2 right_cliff_pos;
		left_cliff_pos = default(Vector2);
		right_cliff_pos = default(Vector2);
		left_cliff_pos.x = pos1.x;
		left_cliff_pos.y = pos1.y;
		right_cliff_pos.x = pos1.x;
		right_cliff_pos.y = pos1.y;
		// Bearing from pos1 to pos2 in degrees plus 90, converted to radians.
		float k = (Mathf.Atan2(pos2.x - pos1.x, pos2.y - pos1.y) * Mathf.Rad2Deg + 90) * Mathf.Deg2Rad;
		Vector2 back_cliff_pos;
		back_cliff_pos = default(Vector2);
		back_cliff_pos.x = pos1.x;
		back_cliff_pos.y = pos1.y;
		back_cliff_pos.x = back_cliff_pos.x - Mathf.Cos(k) * 30;
		back_cliff_pos.y = back_cliff_pos.y + Mathf.Sin(k) * 30;
		rot_k = (rot + 10) * Mathf.Deg2Rad;
		left_cliff_pos.x = left_cliff_pos.x - Mathf.Cos(rot_k) * 10;
		left_cliff_pos.y = left_cliff_pos.y + Mathf.Sin(rot_k) * 10;
		rot_k = (rot - 10) * Mathf.Deg2Rad;
		right_cliff_pos.x = right_cliff_pos.x - Mathf.Cos(rot_k) * 10;
		right_cliff_pos.y = right_cliff_pos.y + Mathf.Sin(rot_k) * 10;
		Vector2 nose_cliff_pos;
		nose_cliff_pos = default(Vector2);
		nose_cliff_pos.x = pos1.x;
		nose_cliff_pos.y = pos1.y;
		rot_k = (rot + 180) * Mathf.Deg2Rad;
		nose_cliff_pos.x = nose_cliff_pos.x - Mathf.Cos(rot_k) * 30;
		nose_cliff_pos.y = nose_cliff_pos.y + Mathf.Sin(rot_k) * 30;
		// Distances from pos2 to probe points 10 units from pos1 at rot plus 10 and rot minus 10
		// degrees show which way to turn. When the two are equal, rot stays the same.
		float left_cliff_field = Vector2.Distance(left_cliff_pos, pos2);
		float right_cliff_field = Vector2.Distance(right_cliff_pos, pos2);
		if (!(left_cliff_field <= right_cliff_field))
			rot += Vector2.Distance(back_cliff_pos, nose_cliff_pos) / rot_speed;
		if (!(left_cliff_field >= right_cliff_field))
			rot -= Vector2.Distance(back_cliff_pos, nose_cliff_pos) / rot_speed;
		return rot;
	}
}
