/*
 * Formats integers with spaces between thousands groups, for example 1234567 as 1 234 567.
 */
using System.Globalization;

namespace motorsport.norrarex.prirarix.com
{
	public static class Converter
	{
		public static string NumberWithSpaces(int number)
		{
			NumberFormatInfo format = new NumberFormatInfo { NumberGroupSeparator = " " };
			return number.ToString("#,0", format);
		}
	}
}
