/*
 * Serializable wrapper around one String_4, marked with the FixedSizeString attribute.
 */
using UnityEngine;

namespace Prirarix.Collections
{
	[System.Serializable]
	public struct String_4_Array
	{
		[SerializeField][FixedSizeString]public String_4 value;
	}
}
