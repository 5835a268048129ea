/*
 * Exercises several runtime asset helpers and the chest reward roll by building scene objects
 * directly and advancing frames with Host.Step. Each test first calls Host.Reset, either through
 * Make or directly. It then checks transforms, materials, meshes or returned data after a set
 * number of frames. The chest test changes ResourcesManager's shared maxAmounts dictionary, so it
 * clears it in a finally block.
 */
using System.Diagnostics;
using System.Linq;
using Bezier;
using UnityEngine;
using Xunit;

public class AssetsTests
{
    /// <summary>
    /// Resets the host before creating the GameObject, so any other objects a test makes after
    /// calling this come after the reset.
    /// </summary>
    static T Make<T>(string name) where T : Component
    {
        Host.Reset();
        return new GameObject(name).AddComponent<T>();
    }

    [Fact]
    public void ObjectAnimatorMovesFadesAndScalesToTheEndAndPoolsTheAction()
    {
        var animator = Make<ObjectAnimator>("Animator");
        var target = new GameObject("Target");
        target.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard"));
        // After 5 frames the move must be partway, with x strictly inside 0.01 to 0.99. After 65
        // frames in total all three actions must have reached their ends: x at 1, alpha at 0 and
        // scale from 1 to 2.
        var move = animator.add_moveToPosLinear(target.transform, new Vector3(1, 0, 0), 6f);
        animator.add_fade(target.transform, 1, 0, 0.5f);
        animator.add_scale(target.transform, 1, 2, 0.5f);
        Host.Step(5);
        Assert.InRange(target.transform.position.x, 0.01f, 0.99f);
        Host.Step(60);
        Assert.True(move.done);
        Assert.Equal(new Vector3(1, 0, 0), target.transform.position);
        Assert.Equal(0f, target.GetComponent<MeshRenderer>().material.color.a);
        Assert.Equal(new Vector3(2, 2, 2), target.transform.localScale);
        // Assert.Same requires the finished move object to be handed out again for the next
        // request, rather than a new action being made.
        Assert.Same(move, animator.add_moveToPosLinear(target.transform, Vector3.zero, 1f));
    }

    [Fact]
    public void BezierCurveGivesPointsByPercentAndByDistance()
    {
        Host.Reset();
        var curve = ScriptableObject.CreateInstance<BezierCurveData>();
        // Three points with no handles make two straight legs of 10 each, so the length is 20.
        // Distance 5 lands halfway along the first leg at (5,0,0), and percent 0.75 is 15 units
        // along, halfway up the second leg at (10,0,5).
        curve.AddPoint(new BezierPointData { position = Vector3.zero, handleStyle = HandleStyle.None });
        curve.AddPoint(new BezierPointData { position = new Vector3(10, 0, 0), handleStyle = HandleStyle.None });
        curve.AddPoint(new BezierPointData { position = new Vector3(10, 0, 10), handleStyle = HandleStyle.None });
        curve.RecalculateLength();
        // The length is compared to two decimal places, read after RecalculateLength.
        Assert.Equal(20f, curve.length, 2);
        Assert.Equal(new Vector3(5, 0, 0), curve.GetPointAtDistance(5));
        Assert.Equal(new Vector3(10, 0, 5), curve.GetPointAtPercent(0.75f));
        Assert.Equal(new Vector3(10, 0, 10), curve.GetPointAtPercent(1f));
    }

    [Fact]
    public void MeshCombinerMergesChildMeshesThatShareAMaterial()
    {
        var combiner = Make<MeshCombiner>("Root");
        var root = combiner.transform;
        var shared = new Material(Shader.Find("Standard"));
        // Each child gets the same triangle; parts 0 and 1 share one material and part 2 has its
        // own, so grouping by material must give exactly 2 groups.
        for (int i = 0; i < 3; i++)
        {
            var child = new GameObject("Part" + i);
            child.transform.SetParent(root);
            child.transform.localPosition = new Vector3(i, 0, 0);
            var mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, Vector3.right }, triangles = new[] { 0, 1, 2 } };
            child.AddComponent<MeshFilter>().sharedMesh = mesh;
            child.AddComponent<MeshRenderer>().sharedMaterial = i < 2 ? shared : new Material(Shader.Find("Standard"));
        }
        var list = new MeshCombiner.CombineGroupList { Parent = root };
        MeshCombiner.AddMeshesToCombineList(list, root);
        var groups = list.listGroups.ToList();
        Assert.Equal(2, groups.Count);
        combiner.CombineMeshes(list);
        // Combining is finished over frames: the loop steps one frame with a 1 ms sleep until the
        // list reports Done, and stops after 20 seconds so a hang fails the assert instead of
        // blocking.
        var clock = Stopwatch.StartNew();
        while (!list.Done && clock.Elapsed.TotalSeconds < 20) { Host.Step(1); System.Threading.Thread.Sleep(1); }
        Assert.True(list.Done);
        // The shared-material group merges two 3-vertex triangles into one mesh of 6 vertices and
        // 6 triangle indices; Single fails unless exactly one group has that count.
        var big = groups.Single(g => g.ListOutput[0].GeneratedMesh.vertexCount == 6).ListOutput[0].GeneratedMesh;
        Assert.Equal(6, big.triangles.Length);
        // Each of the 2 groups is expected to add one child named CombinedMesh under the root.
        Assert.Equal(2, root.Cast<Transform>().Count(t => t.name == "CombinedMesh"));
    }

    [Fact]
    public void TextureAtlaserPacksTexturesAndFindsThem()
    {
        var atlaser = Make<RuntimeTextureAtlaser>("Atlaser");
        // The atlas size is set before the first frame is stepped and before any texture is added.
        atlaser.atlasWidth = atlaser.atlasHeight = 256;
        Host.Step(1);
        var wide = new Texture2D(64, 32);
        var first = atlaser.AddTexture(wide);
        var second = atlaser.AddTexture(new Texture2D(16, 16));
        // The 64 by 32 texture goes at the origin and the 16 by 16 one is placed above it at y 33,
        // not beside it at x 64.
        Assert.Equal((0, 0), (first.pixelOffsetX, first.pixelOffsetY));
        Assert.Equal((0, 33), (second.pixelOffsetX, second.pixelOffsetY));
        Assert.Same(first, atlaser.FindTexture(wide));
        // An 8 by 8 texture that was never added is not found, and a 300-pixel-wide texture, wider
        // than the 256-pixel atlas, is refused with null.
        Assert.Null(atlaser.FindTexture(new Texture2D(8, 8)));
        Assert.Null(atlaser.AddTexture(new Texture2D(300, 8)));
    }

    // Far below the camera a billboard turns over once and stays turned over as it spins on.
    [Fact]
    public void ABillboardFarBelowTheCameraStaysFlipped()
    {
        // MainCamera is the tag Camera.main looks up; the sprite below sits 300 units under the
        // camera with a particle child and a plane child.
        Make<Camera>("Camera").tag = "MainCamera";
        var sprite = new GameObject("Sprite");
        sprite.transform.position = new Vector3(0, -300, 0);
        new GameObject("Particles").AddComponent<ParticleSystem>().transform.SetParent(sprite.transform);
        new GameObject("Plane").AddComponent<MeshRenderer>().transform.SetParent(sprite.transform);
        sprite.AddComponent<BillboardSprite>();
        // z must stay within 10 degrees of 180 on each of three frames, so the flip happens on the
        // first frame and is not undone on later ones.
        for (int i = 0; i < 3; i++)
        {
            Host.Step(1);
            Assert.InRange(sprite.transform.eulerAngles.z, 170f, 190f);
        }
    }
}

public class ChestRewardTests
{
    /// <summary>
    /// A single amount entry with Propability 100 means that whenever this currency is rolled, its
    /// amount can only be the given one.
    /// </summary>
    static CurrenciesAsset.Currency Currency(Prirarix.Base.GLOBALTYPE type, int amount) =>
        new CurrenciesAsset.Currency { CurrencyType = type, CurrencyAmounts = new[] { new CurrenciesAsset.CurrencyAmount { Propability = 100, Amount = amount } } };

    [Fact]
    public void ChestRewardsAreThePredefinedThenTheTierRollsAndSkipACappedCurrency()
    {
        Host.Reset();
        var crystal = Prirarix.Base.GLOBALTYPE.Currency_Crystal;
        var energy = Prirarix.Base.GLOBALTYPE.Currency_Energy;
        var asset = ScriptableObject.CreateInstance<CurrenciesAsset>();
        asset.CurrencyTiers = new[] { new CurrenciesAsset.CurrencyTier { Tier = CurrenciesAsset.Tier.Tier_1, Currencies = new[] { Currency(crystal, 10), Currency(energy, 3) } } };
        asset.Chests = new[] { new CurrenciesAsset.Chest
        {
            ChestType = Prirarix.Base.GLOBALTYPE.Chest_Good,
            ChestPredefinedRewards = new[] { new Structs.Value(crystal, 5) },
            ChestGuaranteedRewards = new[] { new CurrenciesAsset.ChestGuaranteedReward { CurrencyTier = CurrenciesAsset.Tier.Tier_1, Count = 1 } },
            ChestRandomRewards = new CurrenciesAsset.ChestRandomReward { RandomMinCount = 1, RandomMaxCount = 1,
                RandomRewards = new[] { new CurrenciesAsset.RandomReward { CurrencyTier = CurrenciesAsset.Tier.Tier_1, Propability = 1 } } },
        } };
        // No chest of type Chest_Best is defined in the asset, so the call returns null.
        Assert.Null(asset.CreateChestRewards(Prirarix.Base.GLOBALTYPE.Chest_Best));
        // A cap of 0 on crystal is meant to keep it out of the rolled rewards; the finally block
        // clears the shared dictionary again.
        ResourcesManager.Instance.maxAmounts[crystal] = 0;
        try
        {
            bool gotEnergy = false;
            // Across 20 seeds the result is always 3 rewards: the predefined crystal 5 first, then
            // one guaranteed and one random Tier_1 roll, neither of which may be crystal. At least
            // one seed must put energy 3 in slot 1.
            for (int seed = 0; seed < 20; seed++)
            {
                Random.InitState(seed);
                var rewards = asset.CreateChestRewards(Prirarix.Base.GLOBALTYPE.Chest_Good);
                Assert.Equal(3, rewards.Length);
                Assert.Equal(new Structs.Value(crystal, 5), rewards[0]);
                Assert.All(rewards.Skip(1), r => Assert.NotEqual(crystal, r.Type));
                gotEnergy |= rewards[1].Type == energy && rewards[1].Amount == 3;
            }
            Assert.True(gotEnergy);
        }
        finally { ResourcesManager.Instance.maxAmounts.Clear(); }
    }
}
