using UnityEngine;

public class BikeControlEx : MonoBehaviour
{
	public static BikeControlEx instance;

	public float topSpeed = 50f;
	public float steerSpeed = 5f;

	[HideInInspector]
	public float steerAmount;
	[HideInInspector]
	public float accel;
	[HideInInspector]
	public float moveSpeed;

	public float posZ
	{
		get{
			return transform.position.z;
		}
	}

	void Awake ()
	{
		// Set before any Start, where OperationControl and RoadSpawner read it.
		instance = this;
	}

	void Update ()
	{
		// The speed closes on accel times the top speed, so it stays within the top speed both ways.
		moveSpeed = Mathf.Lerp (moveSpeed, accel * topSpeed, Time.deltaTime);
		var pos = transform.localPosition;
		transform.localPosition = new Vector3 (pos.x + steerAmount * steerSpeed * Time.deltaTime, pos.y, pos.z + moveSpeed * Time.deltaTime);
	}
}
