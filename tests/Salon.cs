using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program as a player would: a fresh start of the salon scene (static state as at launch,
// as Unity's domain reload gives), with its saved data in a folder of the test's.
public static class Salon
{
    /// <summary>
    /// Every writable static field's value just after class constructors ran; taken once and
    /// written back on each relaunch.
    /// </summary>
    private static Dictionary<FieldInfo, object> s_launch;
    public static readonly List<string> Logs = new List<string>();

    public static string NewFolder()
    {
        // A new GUID folder for each call, so saved data only carries over when a test passes the
        // same folder again.
        string folder = Path.Combine(Path.GetTempPath(), "salon-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    public static void Relaunch()
    {
        EngineLoop.Clear();
        if (s_launch == null)
        {
            s_launch = new Dictionary<FieldInfo, object>();
            foreach (Type type in typeof(SalonScene).Assembly.GetTypes())
            {
                // An open generic type's statics cannot be read or initialised, so such types are
                // skipped.
                if (type.ContainsGenericParameters)
                {
                    continue;
                }
                // The static constructor runs before the snapshot, so what is saved is the
                // initialised value, not the default.
                RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Constants cannot be set through reflection and readonly fields are left as
                    // they are, so only plain statics are saved.
                    if (!field.IsLiteral && !field.IsInitOnly)
                    {
                        s_launch[field] = field.GetValue(null);
                    }
                }
            }
        }
        foreach (KeyValuePair<FieldInfo, object> pair in s_launch)
        {
            pair.Key.SetValue(null, pair.Value);
        }
        Logs.Clear();
        Application.logMessageReceived += (message, stack, type) => Logs.Add(message);
    }

    // The program started on its scene; the menu has slid in.
    public static SalonScene Start(string folder = null)
    {
        Relaunch();
        SalonScene scene = SalonScene.Build(folder ?? NewFolder());
        // One second lets the menu finish sliding in before any assert.
        scene.Wait(1f);
        return scene;
    }

    // Only the SDK's object, for the ad calls and their timing.
    public static CytarenSdk StartSdk(AdSdkType channel, int serviceAdStatus)
    {
        Relaunch();
        CytarenSdk sdk = new GameObject("CytarenSdk").AddComponent<CytarenSdk>();
        sdk.sdkInfo = new SdkInfo(channel, false);
        sdk.serviceAdStatus = serviceAdStatus;
        EngineLoop.Load();
        return sdk;
    }

    public static SalonScene Seat(int client)
    {
        SalonScene scene = Start();
        scene.Click("Player_" + client);
        // Half a second lets the clicked client be seated before the test acts on the scene.
        scene.Wait(0.5f);
        return scene;
    }

    public static Transform Strand(SalonScene scene, int index)
    {
        return scene.Find("Hair_" + index + "_Strand").transform;
    }

    public static int Count(string line)
    {
        return Logs.FindAll(l => l == line).Count;
    }
}
