/*
 * Bundles a set of bit flags with cooldown, hold and partial-use settings into one value type.
 * Flag combinations can be written as SkillData values and merged with the | operator.
 */
using System;
using UnityEngine;

namespace Prirarix.Skills;

[Il2CppDummyDll.TokenAttribute(Token = "0x20004CC")]
public struct SkillData
{
	public Flag flags;
	public float MinCooldown, MaxTimeCanStayInUse, MinimumHoldForUseSkill;
	public bool CanHavePartialUse, ShouldSkillBeCanceledOnResume;

	/// <summary>
	/// Each preset is built through the implicit conversion below, so it sets only the flags and
	/// leaves the floats at 0 and the bools false.
	/// </summary>
	public static readonly SkillData Source = Flag.Source, ActivationPosition = Flag.ActivationPosition,
		TargetInstance = Flag.TargetInstance, Instance = Flag.Instance;

	public static implicit operator SkillData(Flag flags) => new SkillData { flags = flags };
	/// <summary>
	/// Example: Source | Instance gives flags 0x1 | 0x100 = 0x101. Every other field comes from the
	/// left operand, because a is a copy that the operator returns.
	/// </summary>
	public static SkillData operator |(SkillData a, SkillData b) { a.flags |= b.flags; return a; }

[Flags]
public enum Flag : int
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CAA")]
	None = 0x0,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CAB")]
	Source = 0x1,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CAC")]
	ActivationPosition = 0x2,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CAD")]
	TargetInstance = 0x4,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CAE")]
	TargetInstanceList = 0x8,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CAF")]
	TargetPosition = 0x10,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CB0")]
	TargetPositionList = 0x20,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CB1")]
	Parent = 0x40,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CB2")]
	Coroutine = 0x80,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CB3")]
	Instance = 0x100,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CB4")]
	Instance_Projectile = 0x200,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002CB5")]
	Instance_ParticleSystem = 0x400
}
}
