/*
 * Runs the blink script outside the game. With "codes" first, it prints version info and the error
 * text for each later number. Otherwise it drives FirstPersonBlink frame by frame and prints each
 * frame's screen calls with elapsed milliseconds.
 */
using CitizenFX.Core.Native;
using ObdaTo.Checker;
using System;
using System.Diagnostics;
using System.Threading;

if (args.Length > 0 && args[0] == "codes")
{
    Console.WriteLine($"{VersionInfo.Author} {VersionInfo.OldVersion} -> {VersionInfo.NewVersion}{VersionInfo.VersionTag}");
    for (int i = 1; i < args.Length; i++)
    {
        Console.WriteLine($"{args[i]}: {ErrorCodes.GetErrorCode(int.Parse(args[i]))}");
    }
    return;
}

// Plays the host: each argument mode:ms sets the view mode and runs a frame about every 16 ms.
FirstPersonBlink script = new FirstPersonBlink();
Stopwatch clock = Stopwatch.StartNew();
foreach (string arg in args)
{
    string[] parts = arg.Split(':');
    API.FollowPedCamViewMode = int.Parse(parts[0]);
    // Each phase ends relative to the same clock, so "4:500 1:200" runs mode 4 for 500 ms and then
    // mode 1 for 200 ms.
    long end = clock.ElapsedMilliseconds + long.Parse(parts[1]);
    while (clock.ElapsedMilliseconds < end)
    {
        script.RunFrame();
        long now = clock.ElapsedMilliseconds;
        foreach (string call in API.Calls)
        {
            Console.WriteLine($"{now} ms: {call}");
        }
        // Clearing makes each recorded call print once, at the frame that made it.
        API.Calls.Clear();
        Thread.Sleep(16);
    }
}
