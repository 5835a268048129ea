/*
 * Sets the alpha of the required CanvasGroup, looking up the component again on each call.
 */
using UnityEngine;

namespace Drarofen
{
	[RequireComponent(typeof(CanvasGroup))]
	public class AlphaController : MonoBehaviour
	{
		public void setAlpha(float alpha)
		{
			GetComponent<CanvasGroup>().alpha = alpha;
		}
	}
}
