/*
 * Serializable wrapper around one String_16, marked with the FixedSizeString attribute.
 */
using UnityEngine;

namespace Prirarix.Collections
{
	[System.Serializable]
	public struct String_16_Array
	{
		[SerializeField][FixedSizeString]public String_16 value;
	}
}
