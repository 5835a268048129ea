using UnityEngine;

public class RuntimeStaticBatchingForChildren : MonoBehaviour
{
	//
	//   This class static batches an object and its children at runtime
	//

	private Transform MyTransform;

	private void Awake()
	{
	}
	/// <summary>
	/// Public, so other scripts can start batching on demand.
	/// </summary>
	public void StaticBatchObjects()
	{
	}

	public void StaticBatchObjectsAdvanced()
	{
	}
}
