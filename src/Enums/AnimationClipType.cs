/*
 * Assigns each named clip entry a byte value in declaration order, from None at 0 up to COUNT at
 * 62, so the list must stay under 256 entries to fit the byte type. No entry sets an explicit
 * value, so inserting or moving an entry renumbers every entry after it. COUNT always equals the
 * number of entries declared before it. None is 0, which is the value a field of this type holds
 * before anything is assigned.
 */
using Il2CppDummyDll;

namespace Enums
{
	[Token(Token = "0x2000395")]
	public enum AnimationClipType : byte
	{
		[Token(Token = "0x4001FAD")]
		None,
		[Token(Token = "0x4001FAE")]
		Run_Loop,
		/// <summary>
		/// The three jump phases are consecutive, 2 to 4, and the high-jump phases follow at 5 to
		/// 7. While this order is kept, phase n of a jump is Jump_Phase_1 plus n minus 1.
		/// </summary>
		[Token(Token = "0x4001FAF")]
		Jump_Phase_1,
		[Token(Token = "0x4001FB0")]
		Jump_Phase_2,
		[Token(Token = "0x4001FB1")]
		Jump_Phase_3,
		[Token(Token = "0x4001FB2")]
		Hi_Jump_Phase_1,
		[Token(Token = "0x4001FB3")]
		Hi_Jump_Phase_2,
		[Token(Token = "0x4001FB4")]
		Hi_Jump_Phase_3,
		/// <summary>
		/// Each left variant here directly precedes its right one, so Change_Lane_R (9) is
		/// Change_Lane_L (8) plus 1. The same holds for the air pair (10, 11) and the
		/// Side_Collision pair (12, 13).
		/// </summary>
		[Token(Token = "0x4001FB5")]
		Change_Lane_L,
		[Token(Token = "0x4001FB6")]
		Change_Lane_R,
		[Token(Token = "0x4001FB7")]
		Change_Lane_Air_L,
		[Token(Token = "0x4001FB8")]
		Change_Lane_Air_R,
		[Token(Token = "0x4001FB9")]
		Side_Collision_L,
		[Token(Token = "0x4001FBA")]
		Side_Collision_R,
		[Token(Token = "0x4001FBB")]
		Death_Phase_1_Spin,
		[Token(Token = "0x4001FBC")]
		Death_Phase_2_Stun_Loop,
		[Token(Token = "0x4001FBD")]
		Death_Phase_3_B_To_Game,
		[Token(Token = "0x4001FBE")]
		Death_Phase_3_End,
		[Token(Token = "0x4001FBF")]
		Slide,
		[Token(Token = "0x4001FC0")]
		Hit,
		[Token(Token = "0x4001FC1")]
		MM_Idle_Loop,
		[Token(Token = "0x4001FC2")]
		MM_Fidget,
		[Token(Token = "0x4001FC3")]
		MM_Move_To_Position,
		[Token(Token = "0x4001FC4")]
		MM_Prepare_Loop,
		[Token(Token = "0x4001FC5")]
		Quick_Land,
		[Token(Token = "0x4001FC6")]
		Quick_Roll,
		/// <summary>
		/// The SHL entries run from 26 to 34 in part and phase order.
		/// </summary>
		[Token(Token = "0x4001FC7")]
		SHL_Part_1_Phase_1_Into_Cannon,
		[Token(Token = "0x4001FC8")]
		SHL_Part_1_Phase_2_In_the_Cannon,
		[Token(Token = "0x4001FC9")]
		SHL_Part_2_Phase_1_Fly_to_Camera,
		[Token(Token = "0x4001FCA")]
		SHL_Part_2_Phase_2_Drop_to_World_Pivot,
		[Token(Token = "0x4001FCB")]
		SHL_Part_2_Phase_3_Fly_Loop,
		[Token(Token = "0x4001FCC")]
		SHL_Part_2_Phase_3_Lane_Change_L,
		[Token(Token = "0x4001FCD")]
		SHL_Part_2_Phase_3_Lane_Change_R,
		[Token(Token = "0x4001FCE")]
		SHL_Part_3_Phase_1_Landing,
		[Token(Token = "0x4001FCF")]
		SHL_Part_3_Phase_2_Landing,
		[Token(Token = "0x4001FD0")]
		Wall_Run_L,
		[Token(Token = "0x4001FD1")]
		Wall_Run_R,
		[Token(Token = "0x4001FD2")]
		Comp_Mission_General_Phase_1,
		[Token(Token = "0x4001FD3")]
		Comp_Mission_General_Phase_2_Dance_Loop,
		[Token(Token = "0x4001FD4")]
		Comp_Mission_Item_Phase_1,
		[Token(Token = "0x4001FD5")]
		Comp_Mission_Item_Phase_2_Loop,
		[Token(Token = "0x4001FD6")]
		Comp_Mission_Item_Phase_2_Drink_Loop,
		[Token(Token = "0x4001FD7")]
		Comp_Mission_Idea_Phase_1,
		[Token(Token = "0x4001FD8")]
		Comp_Mission_Idea_Phase_2_Loop,
		[Token(Token = "0x4001FD9")]
		Mission_1_Phase_1,
		[Token(Token = "0x4001FDA")]
		Mission_1_Phase_2_Hang_Loop,
		[Token(Token = "0x4001FDB")]
		Mission_1_Phase_3_Fall,
		[Token(Token = "0x4001FDC")]
		Vehicle_Scooter_Drive,
		[Token(Token = "0x4001FDD")]
		Vehicle_Scooter_Kick,
		[Token(Token = "0x4001FDE")]
		Vehicle_Scooter_Jump_Phase_1,
		[Token(Token = "0x4001FDF")]
		Vehicle_Scooter_Jump_Phase_2,
		[Token(Token = "0x4001FE0")]
		Vehicle_Scooter_Jump_Phase_3,
		[Token(Token = "0x4001FE1")]
		Vehicle_Scooter_Turn_L,
		[Token(Token = "0x4001FE2")]
		Vehicle_Scooter_Turn_R,
		[Token(Token = "0x4001FE3")]
		Nommies_Wall_Climb_Collide,
		[Token(Token = "0x4001FE4")]
		Nommies_Wall_Climb_end,
		[Token(Token = "0x4001FE5")]
		Nommies_Wall_Climb_Lane_Change_L,
		[Token(Token = "0x4001FE6")]
		Nommies_Wall_Climb_Lane_Change_R,
		[Token(Token = "0x4001FE7")]
		Nommies_Wall_Climb_Enter_Left,
		[Token(Token = "0x4001FE8")]
		Nommies_Wall_Climb_Enter_Right,
		[Token(Token = "0x4001FE9")]
		Nommies_Lift_Phase_3_Bounce,
		[Token(Token = "0x4001FEA")]
		Nommies_Stumble,
		/// <summary>
		/// COUNT is 62: entries 1 to 61 plus None.
		/// </summary>
		[Token(Token = "0x4001FEB")]
		COUNT
	}
}
