using CitizenFX.Core;
using CitizenFX.Core.Native;
using System;
using System.Threading.Tasks;

/// <summary>
/// Runs every frame: when the follow camera reports view mode 4, it fades the screen out, then back
/// in, once per interval.
/// </summary>
public class FirstPersonBlink : BaseScript
{
    private bool isBlinking = false;
    private DateTime nextBlinkTime;
    private readonly int BlinkFadeOutDuration = 150; // Time for the blink fade-out in milliseconds
    private readonly int BlinkFadeInDuration = 150; // Time for the blink fade-in in milliseconds
    private readonly int BlinkInterval = 10000; // Time between blinks in milliseconds

    public FirstPersonBlink()
    {
        Tick += OnTick;
        nextBlinkTime = DateTime.Now.AddMilliseconds(BlinkInterval);
    }

    private async Task OnTick()
    {
        if (!Game.PlayerPed.Exists())
            return;

        int viewMode = API.GetFollowPedCamViewMode();
        // A blink starts only after a full interval has passed since the previous blink ended, so
        // the gap is 10000 ms plus the blink length.
        if (viewMode == 4 && !isBlinking && DateTime.Now >= nextBlinkTime)
        {
            StartBlink();
        }

        if (isBlinking)
        {
            HandleBlink();
        }

        // Leaving view mode 4 mid-blink restores the screen at once and clears the flag, leaving
        // the schedule unchanged.
        if (viewMode != 4)
        {
            // Stop blinking when not in first-person view mode
            if (isBlinking)
            {
                API.DoScreenFadeIn(BlinkFadeInDuration);
                API.AnimpostfxStop("SwitchShortMichaelIn");
            }
            isBlinking = false;
        }

        await Delay(0); // Check every frame
    }

    private void StartBlink()
    {
        isBlinking = true;
        // While blinking, nextBlinkTime holds the start time; HandleBlink fades back in
        // BlinkFadeOutDuration after it.
        nextBlinkTime = DateTime.Now; // Mark when the blink started
        API.AnimpostfxPlay("SwitchShortMichaelIn", 0, true); // Start the blink post-effect
        API.DoScreenFadeOut(BlinkFadeOutDuration); // Fade out
    }

    private void HandleBlink()
    {
        if (DateTime.Now >= nextBlinkTime.AddMilliseconds(BlinkFadeOutDuration))
        {
            API.DoScreenFadeIn(BlinkFadeInDuration); // Fade back in
            API.AnimpostfxStop("SwitchShortMichaelIn"); // Stop the post-effect
            isBlinking = false;
            nextBlinkTime = DateTime.Now.AddMilliseconds(BlinkInterval); // Set the next blink time
        }
    }
}
