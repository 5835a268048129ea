/*
 * Names camera shake kinds as byte values in declaration order, from Default_Shake at 0 to COUNT
 * at 19. COUNT equals the number of entries declared before it.
 */
using Il2CppDummyDll;

namespace Enums
{
	[Token(Token = "0x20003BA")]
	public enum CameraShakeType : byte
	{
		[Token(Token = "0x40022C7")]
		Default_Shake,
		[Token(Token = "0x40022C8")]
		Full_Collision_Shake,
		[Token(Token = "0x40022C9")]
		Side_Collision_Shake,
		[Token(Token = "0x40022CA")]
		Superhero_Landing_Shake,
		[Token(Token = "0x40022CB")]
		Superhero_Cannon_Shoot_Shake,
		[Token(Token = "0x40022CC")]
		Weak_Looping_Shake,
		[Token(Token = "0x40022CD")]
		Character_Power_Boom_Shake,
		[Token(Token = "0x40022CE")]
		Collision_Shake,
		/// <summary>
		/// SCREEN_MOVE to GOT_POWER_ITEM take 8 to 18 and sit before COUNT, so COUNT includes them.
		/// </summary>
		SCREEN_MOVE,
		CHARACTER_HIT,
		PLAYER_GROUND_HIT,
		BARREL_HIT,
		OBJECT_BROKEN,
		ALIEN_DEAD,
		CHARACTER_DEAD,
		PLAYER_HIT,
		PLAYER_DEAD,
		GOT_ITEM,
		GOT_POWER_ITEM,
		[Token(Token = "0x40022CF")]
		COUNT
	}
}
