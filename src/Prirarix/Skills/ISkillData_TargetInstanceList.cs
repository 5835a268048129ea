/*
 * Declares a Get and Set pair over a List of Transform, so an implementer holds several transforms
 * rather than a single one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Prirarix.Skills;

[Il2CppDummyDll.TokenAttribute(Token = "0x20004D1")]
public interface ISkillData_TargetInstanceList
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x6001D01")]
	public List<Transform> Get();

	[Il2CppDummyDll.TokenAttribute(Token = "0x6001D02")]
	public void Set(List<Transform> value);
}
