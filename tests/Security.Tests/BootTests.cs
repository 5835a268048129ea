using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BootTests
{
    internal static void Start(string input, int frames)
    {
        Host.Reset();
        Scenes.Register();
        Host.Run(new StringReader(input), frames);
    }

    [Fact]
    public void MainBootSetsItsInstancesAndServices()
    {
        Start("wait 5\nquit\n", 10);
        Assert.NotNull(Main.instance);
        Assert.Same(Main.instance, MainBase._instance);
        Assert.NotNull(Main.instance.RandomGenerator);
        Assert.IsType<RuntimeStatistics>(Main.instance.RuntimeStatisticsBaseValues);
    }
}
