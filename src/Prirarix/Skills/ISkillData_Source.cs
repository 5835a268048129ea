/*
 * Declares a Get and Set pair over a single ObjectGlobalInfo value, for types that carry it as
 * skill data.
 */
using UnityEngine;

namespace Prirarix.Skills;

[Il2CppDummyDll.TokenAttribute(Token = "0x20004CD")]
public interface ISkillData_Source
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x6001CF7")]
	public ObjectGlobalInfo Get();

	[Il2CppDummyDll.TokenAttribute(Token = "0x6001CF8")]
	public void Set(ObjectGlobalInfo value);
}
