/*
 * Lists the kinds of stored value: none, int, long, float, double and task progress.
 */
using Il2CppDummyDll;

namespace enums
{
	[Token(Token = "0x200037C")]
	public enum SaveValueType
	{
		[Token(Token = "0x4001EAC")]
		None,
		[Token(Token = "0x4001EAD")]
		Int,
		[Token(Token = "0x4001EAE")]
		Long,
		[Token(Token = "0x4001EAF")]
		Float,
		[Token(Token = "0x4001EB0")]
		Double,
		[Token(Token = "0x4001EB1")]
		TaskProgress
	}
}
