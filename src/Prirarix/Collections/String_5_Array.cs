/*
 * Serializable wrapper around one String_5, marked with the FixedSizeString attribute.
 */
using UnityEngine;

namespace Prirarix.Collections
{
	[System.Serializable]
	public struct String_5_Array
	{
		[SerializeField][FixedSizeString]public String_5 value;
	}
}
