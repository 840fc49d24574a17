/*
 * Spawns a pooled bridge each time the bike has moved more than repeatDistance along z since the
 * last spawn, picking a short or long bridge at random and placing it at the bike's current z.
 */
using UnityEngine;
using PathologicalGames;

public class RepeatSpawner : MonoBehaviour
{
	public SpawnPool spawnPool;
	public int repeatDistance = 500;
	private bool _created;
	private float _lastSpawnPosZ;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (BikeControlEx.instance.posZ - _lastSpawnPosZ > repeatDistance) {
			// The integer overload excludes the upper bound, so this is 0 or 1.
			var randB = Random.Range (0, 2);
			var trans = spawnPool.Spawn (randB == 0 ? "ShortBridge" : "LongBridge");
			_lastSpawnPosZ = BikeControlEx.instance.posZ;
			trans.position = new Vector3 (0f, 0f, _lastSpawnPosZ);
			trans.localRotation = Quaternion.Euler(new Vector3(0f,90f,0f));
			// The long bridge keeps full x scale, the short one is halved.
			trans.localScale = randB == 1 ? new Vector3 (1f, .7f, 1) : new Vector3 (0.5f, .7f, 1f);
		}
	}
}
