// The start: plays the engine's and the plug-in's part.
using System;
using RAIN.Core;
using UnityEngine;

/// <summary>
/// Simulates 120 frames as text: two marker paths are built from the command-line x values (or 2,
/// -1, 3), a walker and a jumper each get an Animator, and every frame runs the actions, prints
/// each body's x, target and animator floats, then moves each body by those floats.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Each argument goes through float.Parse, so one that is not a number throws
        // FormatException before anything is built.
        float[] xs = args.Length > 0 ? Array.ConvertAll(args, float.Parse) : new float[] { 2, -1, 3 };
        MakePath("Path", xs);
        MakePath("JumperPath", xs);
        AI walker = MakeBody("Walker");
        AI jumper = MakeBody("Jumper");
        AIPath path = new();
        AIMove move = new();
        JumperPathing pathing = new();
        path.Start(walker);
        move.Start(walker);
        pathing.Start(jumper);
        for (int frame = 1; frame <= 120; frame++)
        {
            path.Execute(walker);
            move.Execute(walker);
            pathing.Execute(jumper);
            Console.WriteLine($"{frame}: Walker {Report(walker)} Rotation {Animated(walker, "Rotation")} Speed {Animated(walker, "Speed")}; Jumper {Report(jumper)} Direction {Animated(jumper, "Direction")}");
            // As the animation would; Direction 0 is left.
            walker.Body.transform.position.x += Animated(walker, "Speed") / 10;
            // Maps Direction 1 to +0.1 and Direction 0 to -0.1 of x per frame, while the walker
            // moves a tenth of its Speed.
            jumper.Body.transform.position.x += (Animated(jumper, "Direction") * 2 - 1) / 10;
        }
    }

    public static void MakePath(string name, params float[] xs)
    {
        GameObject path = new(name);
        foreach (float x in xs)
        {
            GameObject marker = new(name + x);
            marker.transform.position.x = x;
            marker.transform.SetParent(path.transform);
        }
    }

    public static AI MakeBody(string name)
    {
        GameObject body = new(name);
        body.AddComponent<Animator>();
        return new AI { Body = body };
    }

    public static float Animated(AI ai, string name) => ai.Body.GetComponent<Animator>().GetFloat(name);

    private static string Report(AI ai) => $"x {ai.Body.transform.position.x:0.0} Target {ai.WorkingMemory.GetItem<Vector3>("Target").x}";
}
