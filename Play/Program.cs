using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// The start: builds the scene, runs the first frame and prints the screen; then, for one button a line from
/// the input, runs the frame for the time waited, clicks it, runs that frame and one more, and prints the screen again.
/// </summary>
public static class Program
{
    public static void Main() => Run(new Scene(), Console.In, Console.Out);

    public static void Run(Scene scene, TextReader input, TextWriter output)
    {
        var clock = Stopwatch.StartNew();
        float Elapsed()
        {
            float seconds = (float)clock.Elapsed.TotalSeconds;
            clock.Restart();
            return seconds;
        }

        scene.Frame(Elapsed());
        output.WriteLine(scene.Screen());
        string line;
        while ((line = input.ReadLine()) != null)
        {
            string name = line.Trim();
            scene.Frame(Elapsed());
            if (!scene.Click(name))
            {
                output.WriteLine(name + " is not a button on screen");
                continue;
            }
            scene.Frame(Elapsed());
            scene.Frame(Elapsed());
            output.WriteLine(scene.Screen());
        }
    }
}
