/*
 * Serializes analytics parameters to a JSON string with Json.NET, and passes null through as null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalroLin.Analytics
{
	public static class Encoding
	{
		public static string Serialize(Dictionary<string, object> data)
		{
			return data == null ? null : JsonConvert.SerializeObject(data);
		}
	}
}
