/*
 * Gives every block identifier an int value in declaration order, from None at 0 to
 * NOMV_B102_M_A092 at 108, 109 entries in all with no trailing count entry. The three-digit number
 * inside a name is not its value. Unnumbered entries placed in between make the offset between
 * them grow from 1 to 5 to 6, so a value cannot be computed from a name's digits alone. No value
 * is set explicitly, so inserting or reordering an entry shifts every entry after it.
 */
using Il2CppDummyDll;

namespace Enums
{
	[Token(Token = "0x20003C1")]
	public enum BlockIdentifier
	{
		[Token(Token = "0x4002311")]
		None,
		/// <summary>
		/// Through NOMV_A040_M_A020 each value is the three-digit number in the name plus 1, e.g.
		/// NOMV_A000_S is 1 and NOMV_A020_O is 21.
		/// </summary>
		[Token(Token = "0x4002312")]
		NOMV_A000_S,
		[Token(Token = "0x4002313")]
		NOMV_A001_O,
		[Token(Token = "0x4002314")]
		NOMV_A002_O,
		[Token(Token = "0x4002315")]
		NOMV_A003_O,
		[Token(Token = "0x4002316")]
		NOMV_A004_O,
		[Token(Token = "0x4002317")]
		NOMV_A005_O,
		[Token(Token = "0x4002318")]
		NOMV_A006_O,
		[Token(Token = "0x4002319")]
		NOMV_A007_O,
		[Token(Token = "0x400231A")]
		NOMV_A008_O,
		[Token(Token = "0x400231B")]
		NOMV_A009_O,
		[Token(Token = "0x400231C")]
		NOMV_A010_O,
		[Token(Token = "0x400231D")]
		NOMV_A011_O,
		[Token(Token = "0x400231E")]
		NOMV_A012_O,
		[Token(Token = "0x400231F")]
		NOMV_A013_O,
		[Token(Token = "0x4002320")]
		NOMV_A014_O,
		[Token(Token = "0x4002321")]
		NOMV_A015_O,
		[Token(Token = "0x4002322")]
		NOMV_A016_O,
		[Token(Token = "0x4002323")]
		NOMV_A017_O,
		[Token(Token = "0x4002324")]
		NOMV_A018_O,
		[Token(Token = "0x4002325")]
		NOMV_A019_O,
		[Token(Token = "0x4002326")]
		NOMV_A020_O,
		[Token(Token = "0x4002327")]
		NOMV_A021_M_A001,
		[Token(Token = "0x4002328")]
		NOMV_A022_M_A002,
		[Token(Token = "0x4002329")]
		NOMV_A023_M_A003,
		[Token(Token = "0x400232A")]
		NOMV_A024_M_A004,
		[Token(Token = "0x400232B")]
		NOMV_A025_M_A005,
		[Token(Token = "0x400232C")]
		NOMV_A026_M_A006,
		[Token(Token = "0x400232D")]
		NOMV_A027_M_A007,
		[Token(Token = "0x400232E")]
		NOMV_A028_M_A008,
		[Token(Token = "0x400232F")]
		NOMV_A029_M_A009,
		[Token(Token = "0x4002330")]
		NOMV_A030_M_A010,
		[Token(Token = "0x4002331")]
		NOMV_A031_M_A011,
		[Token(Token = "0x4002332")]
		NOMV_A032_M_A012,
		[Token(Token = "0x4002333")]
		NOMV_A033_M_A013,
		[Token(Token = "0x4002334")]
		NOMV_A034_M_A014,
		[Token(Token = "0x4002335")]
		NOMV_A035_M_A015,
		[Token(Token = "0x4002336")]
		NOMV_A036_M_A016,
		[Token(Token = "0x4002337")]
		NOMV_A037_M_A017,
		[Token(Token = "0x4002338")]
		NOMV_A038_M_A018,
		[Token(Token = "0x4002339")]
		NOMV_A039_M_A019,
		[Token(Token = "0x400233A")]
		NOMV_A040_M_A020,
		/// <summary>
		/// These four entries take 42 to 45, between the A040 and B041 entries. From NOMV_B041_S
		/// (46) on, each value is its three-digit number plus 5 instead of plus 1, e.g.
		/// NOMV_B062_C_A020 is 67.
		/// </summary>
		[Token(Token = "0x400233B")]
		NOMV_A_START,
		[Token(Token = "0x400233C")]
		NOMV_A_FINISH,
		[Token(Token = "0x400233D")]
		NOMV_B_START,
		[Token(Token = "0x400233E")]
		NOMV_B_FINISH,
		[Token(Token = "0x400233F")]
		NOMV_B041_S,
		[Token(Token = "0x4002340")]
		NOMV_B042_C_A000,
		[Token(Token = "0x4002341")]
		NOMV_B043_C_A001,
		[Token(Token = "0x4002342")]
		NOMV_B044_C_A002,
		[Token(Token = "0x4002343")]
		NOMV_B045_C_A003,
		[Token(Token = "0x4002344")]
		NOMV_B046_C_A004,
		[Token(Token = "0x4002345")]
		NOMV_B047_C_A005,
		[Token(Token = "0x4002346")]
		NOMV_B048_C_A006,
		[Token(Token = "0x4002347")]
		NOMV_B049_C_A007,
		[Token(Token = "0x4002348")]
		NOMV_B050_C_A008,
		[Token(Token = "0x4002349")]
		NOMV_B051_C_A009,
		[Token(Token = "0x400234A")]
		NOMV_B052_C_A010,
		[Token(Token = "0x400234B")]
		NOMV_B053_C_A011,
		[Token(Token = "0x400234C")]
		NOMV_B054_C_A012,
		[Token(Token = "0x400234D")]
		NOMV_B055_C_A013,
		[Token(Token = "0x400234E")]
		NOMV_B056_C_A014,
		[Token(Token = "0x400234F")]
		NOMV_B057_C_A015,
		[Token(Token = "0x4002350")]
		NOMV_B058_C_A016,
		[Token(Token = "0x4002351")]
		NOMV_B059_C_A017,
		[Token(Token = "0x4002352")]
		NOMV_B060_C_A018,
		[Token(Token = "0x4002353")]
		NOMV_B061_C_A019,
		[Token(Token = "0x4002354")]
		NOMV_B062_C_A020,
		[Token(Token = "0x4002355")]
		NOMV_B063_M_A021,
		[Token(Token = "0x4002356")]
		NOMV_B064_M_A022,
		[Token(Token = "0x4002357")]
		NOMV_B065_M_A023,
		[Token(Token = "0x4002358")]
		NOMV_B066_M_A024,
		[Token(Token = "0x4002359")]
		NOMV_B067_M_A025,
		[Token(Token = "0x400235A")]
		NOMV_B068_M_A026,
		[Token(Token = "0x400235B")]
		NOMV_B069_M_A027,
		[Token(Token = "0x400235C")]
		NOMV_B070_M_A028,
		[Token(Token = "0x400235D")]
		NOMV_B071_M_A029,
		[Token(Token = "0x400235E")]
		NOMV_B072_M_A030,
		[Token(Token = "0x400235F")]
		NOMV_B073_M_A031,
		[Token(Token = "0x4002360")]
		NOMV_B074_M_A032,
		[Token(Token = "0x4002361")]
		NOMV_B075_M_A033,
		[Token(Token = "0x4002362")]
		NOMV_B076_M_A034,
		[Token(Token = "0x4002363")]
		NOMV_B077_M_A035,
		[Token(Token = "0x4002364")]
		NOMV_B078_M_A036,
		/// <summary>
		/// Under_Construction takes 84, between NOMV_B078_M_A036 (83) and NOMV_B079_M_A037 (85).
		/// This raises the offset for every later entry to plus 6, e.g. NOMV_B082_M_A040 is 88.
		/// </summary>
		[Token(Token = "0x4002365")]
		Under_Construction,
		[Token(Token = "0x4002366")]
		NOMV_B079_M_A037,
		[Token(Token = "0x4002367")]
		NOMV_B080_M_A038,
		[Token(Token = "0x4002368")]
		NOMV_B081_M_A039,
		[Token(Token = "0x4002369")]
		NOMV_B082_M_A040,
		/// <summary>
		/// NOMV_A083_O continues at 89 right after NOMV_B082_M_A040. The entries from here follow
		/// in four runs of five and keep the plus 6 offset.
		/// </summary>
		[Token(Token = "0x400236A")]
		NOMV_A083_O,
		[Token(Token = "0x400236B")]
		NOMV_A084_O,
		[Token(Token = "0x400236C")]
		NOMV_A085_O,
		[Token(Token = "0x400236D")]
		NOMV_A086_O,
		[Token(Token = "0x400236E")]
		NOMV_A087_O,
		[Token(Token = "0x400236F")]
		NOMV_A088_M_A083,
		[Token(Token = "0x4002370")]
		NOMV_A089_M_A084,
		[Token(Token = "0x4002371")]
		NOMV_A090_M_A085,
		[Token(Token = "0x4002372")]
		NOMV_A091_M_A086,
		[Token(Token = "0x4002373")]
		NOMV_A092_M_A087,
		[Token(Token = "0x4002374")]
		NOMV_B093_C_A083,
		[Token(Token = "0x4002375")]
		NOMV_B094_C_A084,
		[Token(Token = "0x4002376")]
		NOMV_B095_C_A085,
		[Token(Token = "0x4002377")]
		NOMV_B096_C_A086,
		[Token(Token = "0x4002378")]
		NOMV_B097_C_A087,
		[Token(Token = "0x4002379")]
		NOMV_B098_M_A088,
		[Token(Token = "0x400237A")]
		NOMV_B099_M_A089,
		[Token(Token = "0x400237B")]
		NOMV_B100_M_A090,
		[Token(Token = "0x400237C")]
		NOMV_B101_M_A091,
		/// <summary>
		/// The last entry is 108, which is its number 102 plus 6.
		/// </summary>
		[Token(Token = "0x400237D")]
		NOMV_B102_M_A092
	}
}
