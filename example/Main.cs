// The host's part: starts the salon scene and runs it from commands typed one a line.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Reads one command a line and hands each to Run, which returns false for anything it cannot carry
/// out so the loop can print the line back.
/// </summary>
public static class ExampleMain
{
    public static void Main()
    {
        string data = Environment.GetEnvironmentVariable("SALON_DATA");
        // The data folder comes from SALON_DATA; when that is unset or empty, the SalonData folder
        // under the current directory is used.
        SalonScene scene = SalonScene.Build(string.IsNullOrEmpty(data) ? Path.Combine(Directory.GetCurrentDirectory(), "SalonData") : data);
        // This is the same call a typed "wait 1" makes, issued once before the title is printed.
        scene.Wait(1f);
        Console.WriteLine("Hair salon: the title screen is up. Commands: click NAME, drag X1 Y1 X2 Y2, wait SECONDS, show [PREFIX], quit.");
        Console.Write(scene.Show("Title"));
        string line;
        // The loop ends when EngineLoop.quitRequested becomes true, when input ends (ReadLine
        // returns null), or on the quit command.
        while (!EngineLoop.quitRequested && (line = Console.ReadLine()) != null)
        {
            // Splitting on spaces and tabs with RemoveEmptyEntries lets runs of blanks separate
            // words, so a blank line gives zero words and is skipped.
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "quit")
            {
                break;
            }
            if (!Run(scene, words))
            {
                Console.WriteLine("Unknown command or name: " + line.Trim());
            }
        }
    }

    private static bool Run(SalonScene scene, string[] words)
    {
        float[] numbers = new float[words.Length - 1];
        for (int i = 1; i < words.Length; i++)
        {
            // Every argument is parsed as a float in the invariant culture, so "1.5" parses and
            // "1,5" does not. A word that fails fails the whole command, except after click or
            // show, whose arguments are names and whose numbers are never read. For example, "drag
            // 0 0 a 1" returns false.
            if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i - 1]) && words[0] != "click" && words[0] != "show")
            {
                return false;
            }
        }
        switch (words[0])
        {
            case "click":
                // Click takes exactly one name, and a false result from Click is reported the same
                // way as an unknown command.
                return words.Length == 2 && scene.Click(words[1]);
            case "drag":
                if (numbers.Length != 4)
                {
                    return false;
                }
                scene.Drag(new Vector2(numbers[0], numbers[1]), new Vector2(numbers[2], numbers[3]));
                return true;
            case "wait":
                if (numbers.Length != 1)
                {
                    return false;
                }
                scene.Wait(numbers[0]);
                return true;
            case "show":
                // Without a prefix, Show receives the empty string.
                Console.Write(scene.Show(words.Length > 1 ? words[1] : ""));
                return true;
        }
        return false;
    }
}
