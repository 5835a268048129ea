/*
 * Lists the long value slots: a mission timer, two plugin user id parts and two nickname parts,
 * with MAX ending the list.
 */
using Il2CppDummyDll;

namespace Prirarix.UserDataHandling
{
	[Token(Token = "0x2000443")]
	public enum LongValues
	{
		[Token(Token = "0x40029CD")]
		None,
		[Token(Token = "0x40029CE")]
		Mission_Timer,
		[Token(Token = "0x40029CF")]
		PluginUserId1,
		[Token(Token = "0x40029D0")]
		PluginUserId2,
		[Token(Token = "0x40029D1")]
		UserNickname_FirstPart,
		[Token(Token = "0x40029D2")]
		UserNickname_SecondPart,
		[Token(Token = "0x40029D3")]
		MAX
	}
}
