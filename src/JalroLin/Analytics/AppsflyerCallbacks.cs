/*
 * An empty component in the analytics namespace with no callbacks of its own.
 */
using UnityEngine;

namespace JalroLin.Analytics
{
	public class AppsflyerCallbacks : MonoBehaviour
	{
	}
}
