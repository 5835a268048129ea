/*
 * Exposes one Transform through a Get and Set pair that an implementing type stores and returns.
 */
using UnityEngine;

namespace Prirarix.Skills;

[Il2CppDummyDll.TokenAttribute(Token = "0x20004D0")]
public interface ISkillData_Parent
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x6001CFF")]
	public Transform Get();

	[Il2CppDummyDll.TokenAttribute(Token = "0x6001D00")]
	public void Set(Transform value);
}
