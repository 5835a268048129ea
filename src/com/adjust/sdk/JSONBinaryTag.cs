/*
 * Tags for the kinds of JSON node, numbered 1 to 7: array, class, plain value, and int, double,
 * bool and float values.
 */
using Il2CppDummyDll;

namespace com.adjust.sdk
{
	[Token(Token = "0x2000539")]
	public enum JSONBinaryTag
	{
		[Token(Token = "0x4003054")]
		Array = 1,
		[Token(Token = "0x4003055")]
		Class,
		[Token(Token = "0x4003056")]
		Value,
		[Token(Token = "0x4003057")]
		IntValue,
		[Token(Token = "0x4003058")]
		DoubleValue,
		[Token(Token = "0x4003059")]
		BoolValue,
		[Token(Token = "0x400305A")]
		FloatValue
	}
}
