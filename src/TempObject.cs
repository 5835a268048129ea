/*
 * Component exposing one inspector flag, destroyAfterPlayerPasses, alongside a per-frame Update
 * method.
 */
using UnityEngine;

public class TempObject : MonoBehaviour
{
	public bool destroyAfterPlayerPasses;

	private void Update()
	{
	}
}
