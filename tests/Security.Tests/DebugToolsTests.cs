/*
 * Boots the program with BootTests.Boot and checks the skill executer on MainBase. The tests run
 * an item's skill group to its end, run a chained skill and a conditional check, and call methods
 * through the command console.
 */
using Prirarix.Base;
using Prirarix.Skills;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

public class DebugToolsTests
{
    // Starts the boot's item on Main's executer, acting on a new object.
    static Transform StartSuperPowers()
    {
        var target = new GameObject("Target").transform;
        var item = ResLoad.instance.FindItemAsset(GLOBALTYPE.Skill_SuperPowers);
        MainBase._instance.skillExecuter.ActivateNewItemAssetSkills(item, ITEMACTION.OnActivate, new SkillActivation { Instance = target });
        return target;
    }

    [Fact]
    public void AnItemsSkillGroupRunsOnMainsExecuterToItsEndAndChangesItsTarget()
    {
        BootTests.Boot(120);
        var target = StartSuperPowers();
        // The activation is still listed after 12 frames and gone after 60 more, so the group ends
        // on its own. The item's Damage stat and the target's position and rotation are then read.
        Host.Step(12);
        Assert.NotEmpty(MainBase._instance.skillExecuter.itemAssetActivations);
        Host.Step(60);
        Assert.Empty(MainBase._instance.skillExecuter.itemAssetActivations);
        Assert.Equal(1f, ResLoad.instance.FindItemAsset(GLOBALTYPE.Skill_SuperPowers).stats[(int)STATTYPE.Damage].value.runtimeValueFlat);
        Assert.Equal(2f, target.position.z, 3);
        Assert.Equal(90f, target.eulerAngles.y, 1);
    }

    [Fact]
    public void AChainedSkillRunsInItsTurnAndAConditionHoldsWhenItsComparisonDoes()
    {
        BootTests.Boot(120);
        var item = ScriptableObject.CreateInstance<ItemAsset>();
        item.stats = new ItemAssetBase.ItemStat[2];
        var add = ScriptableObject.CreateInstance<ModifyStatSkill>();
        add.statType = STATTYPE.Damage;
        add.value = 1;
        // The chained copy comes first and the plain one second, and each adds 1 to Damage. Damage
        // reaching 2 within 10 frames shows that both ran.
        var chained = Object.Instantiate(add);
        chained.executionMode = BaseSkill.ExecutionModeType.NextSkillChained;
        item.SkillGroups = new() { new SkillGroup { Action = ITEMACTION.OnActivate, Skills = new() { chained, add } } };
        MainBase._instance.skillExecuter.ActivateNewItemAssetSkills(item);
        Host.Step(10);
        Assert.Equal(2f, item.stats[(int)STATTYPE.Damage].value.runtimeValueFlat);

        var group = new SkillGroupActivation(null, 0); // skill 2 of it ran, skill 3 is current
        group.SkillIndex = 3;
        // executed has bit 2 set to mark skill 2 as run. The Greater check with value 1 and depth
        // 1, made at skill 2, must then succeed.
        group.executed = 1u << 2;
        Assert.True(new BaseSkill.ConditionalCheck { compareFunction = CompareFunction.Greater, maxDepth = 1, value = 1 }.Check(group, 2));
    }

    [Fact]
    public void ConsoleCallRunsItsMethodAndAnUnknownNameSaysWhyNot()
    {
        BootTests.Boot(120);
        StartSuperPowers();
        var console = new CommandConsole(MainBase._instance.skillExecuter);
        // The name list for "Kill" must include KillAllSkills. Invoking a name with no parameters
        // runs it, while an unknown name and a name that needs arguments both return false with
        // the message shown.
        Assert.Contains("KillAllSkills", console.GetMethodNames("Kill"));
        Assert.True(console.Invoke("KillAllSkills", out string message), message);
        Assert.Empty(MainBase._instance.skillExecuter.itemAssetActivations);
        Assert.False(console.Invoke("Fly", out message));
        Assert.Equal("Unknown command: Fly", message);
        Assert.False(console.Invoke("KillItemAssetActivation", out message));
        Assert.Equal("Needs arguments: KillItemAssetActivation(Int32 itemAssetActivationsListIndex)", message);
        Assert.True(console.OpenConsole().gameObject.activeInHierarchy);
    }
}
