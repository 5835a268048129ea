// The host's part: what each scene holds, as the scene files would, then the stand-in's frame loop.
using System;
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        Host.RegisterScene("InitLoadingScene", () =>
        {
            new GameObject("Main").AddComponent<Main>();
        });
    }
}

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = -1;
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--frames") frames = int.Parse(args[i + 1]);
        Scenes.Register();
        Host.Run(Console.In, frames);
        return 0;
    }
}
