// Stand-in for the FiveM client runtime: the host sets the game's state in public fields, runs the
// Tick handlers once a frame, and reads the screen natives' calls instead of seeing them drawn.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CitizenFX.Core
{
    public abstract class BaseScript
    {
        public event Func<Task> Tick;

        /// <summary>
        /// Runs the Tick handlers once, as the host does each frame.
        /// </summary>
        public void RunFrame()
        {
            foreach (Func<Task> handler in Tick.GetInvocationList())
            {
                handler().Wait();
            }
        }

        protected static Task Delay(int ms) => Task.Delay(ms);
    }

    public class Ped
    {
        public bool Exists() => Game.PlayerPedExists;
    }

    public static class Game
    {
        public static bool PlayerPedExists = true;
        public static Ped PlayerPed => new Ped();
    }
}

namespace CitizenFX.Core.Native
{
    public static class API
    {
        public static int FollowPedCamViewMode;
        public static readonly List<string> Calls = new List<string>();

        public static int GetFollowPedCamViewMode() => FollowPedCamViewMode;
        public static void DoScreenFadeIn(int duration) => Calls.Add($"DoScreenFadeIn({duration})");
        public static void DoScreenFadeOut(int duration) => Calls.Add($"DoScreenFadeOut({duration})");
        public static void AnimpostfxPlay(string effectName, int duration, bool looped) => Calls.Add($"AnimpostfxPlay({effectName}, {duration}, {looped})");
        public static void AnimpostfxStop(string effectName) => Calls.Add($"AnimpostfxStop({effectName})");
    }
}
