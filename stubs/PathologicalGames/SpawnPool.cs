// Stand-in for the object-pool add-on's SpawnPool: objects by name, despawned ones kept for reuse.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		List<Transform> _despawned = new List<Transform>();

		/// <summary>
		/// An active object of that name: a despawned one again, else a new one.
		/// </summary>
		public Transform Spawn(string prefabName)
		{
			var trans = _despawned.Find(t => t.gameObject.name == prefabName);
			if (trans == null)
				return new GameObject(prefabName).transform;
			_despawned.Remove(trans);
			trans.gameObject.SetActive(true);
			return trans;
		}

		public void Despawn(Transform instance)
		{
			instance.gameObject.SetActive(false);
			_despawned.Add(instance);
		}
	}
}
