/*
 * Keeps a fixed set of 15 pooled ground segments spaced 20 units apart under this object. As the
 * player moves forward, segments left more than one spacing behind are recycled to just past the
 * front; when accel is negative the front segment is moved behind the rear one instead.
 * FixedUpdate also places a destination flag once per level id near the level's end distance,
 * except in Endless and Gold levels.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public class RoadSpawner : MonoBehaviour
{
	public const int ROAD_NODE_COUNT = 15;
	public const int NODE_OFFSET_X = 20;
	public const float Y_POS = 0f;

	private Transform _playerTrans;
	[HideInInspector]
	public BikeControlEx playerControl;

	public string groundTrans;
	public Transform destinationFlag;
	public Transform groundTransPrefab;
	private SpawnPool spawnPool;

	private List<Transform> _nodes = new List<Transform>();
	private bool _spawnDestination;

	private List<int> _spawnDestinationFlags = new List<int>();

	void Start ()
	{
		playerControl = BikeControlEx.instance;
		_playerTrans = playerControl.transform;
		spawnPool = GetComponent<SpawnPool> ();
		for (int i = 0; i < ROAD_NODE_COUNT; ++i)
		{
			var trans = spawnPool.Spawn(groundTrans);
			trans.parent = this.transform;
			// Index 0 sits at z = -20 and index 14 at z = 260, so one segment starts behind the
			// origin.
			trans.localPosition = new Vector3(0f,0f,(i - 1)*NODE_OFFSET_X);
			trans.localRotation = Quaternion.Euler(new Vector3(0f,90f,0f));
			_nodes.Add(trans);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameStateManager.state == GameState.Finished) {
			return;
		}
	}

	void FixedUpdate()
	{
		var curLevel = LevelManager.instance.curLevel;
		if (curLevel.levelType != LevelType.Endless && curLevel.levelType != LevelType.Gold) {
			var curDist = LevelManager.instance.subDistance;
			if (!_spawnDestinationFlags.Contains (curLevel.id)) {
				// The flag appears once the player is within 250 units of subDistance, placed 5
				// units before it at height 6; recording the level id keeps it from being placed
				// again.
				if (_playerTrans.position.z + 250 > curDist) {
					var flag = Instantiate (destinationFlag);
					flag.parent = this.transform;
					flag.localPosition = new Vector3 (0, 6, curDist - 5);
					flag.localRotation = Quaternion.Euler (new Vector3 (0, 90, 0));
					_spawnDestination = true;
					_spawnDestinationFlags.Add (curLevel.id);
				}
			}
		}
	}

	void LateUpdate()
	{
		if (playerControl.accel < 0) {
			// While reversing, if the player is within 20 units of the rear segment and that
			// segment is still above -20, the frontmost segment is moved to 20 behind it.
			if (minOffset > -NODE_OFFSET_X) {
				var sub = _playerTrans.position.z - minOffset;
				if (Mathf.Abs (sub) < NODE_OFFSET_X) {
					maxOffsetTrans.localPosition = new Vector3 (0, 0, minOffset - NODE_OFFSET_X);
				}
			}

		} else {
			for (int i = 0; i < _nodes.Count; ++i) {
				var curZ = _nodes [i].localPosition.z;

				// maxOffset is recomputed on each pass, so several segments recycled in the same
				// frame line up 20 units apart behind one another.
				if (_playerTrans.position.z - curZ > NODE_OFFSET_X) {
					spawnPool.Despawn (_nodes [i]);
					var trans = spawnPool.Spawn (groundTrans);
					trans.parent = this.transform;
					trans.localPosition = new Vector3 (0, 0, maxOffset + NODE_OFFSET_X);
					trans.localRotation = Quaternion.Euler (new Vector3 (0, 90, 0));
					_nodes [i] = trans;
				}
			}
		}
	}

	Transform maxOffsetTrans
	{
		get{
			// Starting at -21 lets a segment at -20 still count; returns null if no active segment
			// is above -21.
			float fMax = -21;
			Transform retObj = null;
			for(int i = 0; i < _nodes.Count;++i)
			{
				var node = _nodes [i];
				if (node.gameObject.activeSelf) {
					if (node.localPosition.z > fMax) {
						fMax = node.localPosition.z;
						retObj = node;
					}
				}

			}	
			return retObj;
		}
	}

	float maxOffset
	{
		get{
			// Falls back to 0 when there is no front segment.
			return maxOffsetTrans == null?0:maxOffsetTrans.localPosition.z;
		}
	}

	float minOffset
	{
		get{
			// Stays float.MaxValue when no segment is active.
			float min = float.MaxValue;
			for(int i = 0; i < _nodes.Count;++i)
			{
				var node = _nodes [i];
				if (node.gameObject.activeSelf) {
					if (node.localPosition.z < min) {
						min = node.localPosition.z;
					}
				}
			}	
			return min;
		}
	}

	public void Reset()
	{
		// Reactivates each segment and restores the starting layout from Start.
		for (int i = 0; i < _nodes.Count; ++i)
		{
			var node = _nodes [i];
			node.gameObject.SetActive (true);
			node.localPosition = new Vector3(0f,0f,(i - 1)*NODE_OFFSET_X);
		}
	}
}
