/*
 * Property attribute carrying source and target names, each with an extra string.
 */
using System.Linq;
using UnityEngine;

namespace Prirarix.Collections
{
	public class FixedSizeStringMigrateAttribute : PropertyAttribute
	{
		public string from;
		public string fromExtra;
		public string to;
		public string toExtra;
	}
}
