/*
 * These tests check error-code lookup and the blink script against the stubbed runtime. The stub
 * keeps ped existence, view mode and recorded calls in static fields, so each test resets them
 * first.
 */
using CitizenFX.Core;
using CitizenFX.Core.Native;
using ObdaTo.Checker;
using System.Diagnostics;
using System.Threading;
using Xunit;

public class ErrorCodesTests
{
    [Fact]
    public void IconsForZeroToFourElseUnknown()
    {
        Assert.Equal("✅", ErrorCodes.GetErrorCode(3));
        Assert.Equal("Unknown Error", ErrorCodes.GetErrorCode(9));
    }
}

public class FirstPersonBlinkTests
{
    private static readonly string[] started = { "AnimpostfxPlay(SwitchShortMichaelIn, 0, True)", "DoScreenFadeOut(150)" };
    private static readonly string[] ended = { "DoScreenFadeIn(150)", "AnimpostfxStop(SwitchShortMichaelIn)" };

    [Fact]
    public void NoPedNoCallThenBlinksAndFadesBackIn()
    {
        API.Calls.Clear();
        API.FollowPedCamViewMode = 4;
        Game.PlayerPedExists = false;
        FirstPersonBlink script = new FirstPersonBlink();
        Stopwatch clock = Stopwatch.StartNew();
        // Over 10.1 s of frames without a ped, the script must make no screen call. Once the ped
        // exists, the next frame is expected to start a blink.
        while (clock.ElapsedMilliseconds < 10100)
        {
            script.RunFrame();
            Thread.Sleep(16);
        }
        Assert.Empty(API.Calls);

        Game.PlayerPedExists = true;
        script.RunFrame();
        Assert.Equal(started, API.Calls);
        // Waiting 200 ms is longer than the 150 ms fade-out, so the next frame is expected to fade
        // in and stop the effect.
        Thread.Sleep(200);
        script.RunFrame();
        Assert.Equal(new[] { started[0], started[1], ended[0], ended[1] }, API.Calls);
    }

    [Fact]
    public void LeavingViewModeFourMidBlinkFadesInOnNextFrame()
    {
        API.Calls.Clear();
        API.FollowPedCamViewMode = 4;
        Game.PlayerPedExists = true;
        FirstPersonBlink script = new FirstPersonBlink();
        Thread.Sleep(10050);
        script.RunFrame();
        // Dropping the start calls leaves only the ending pair to compare.
        API.Calls.Clear();
        API.FollowPedCamViewMode = 1;
        script.RunFrame();
        Assert.Equal(ended, API.Calls);
    }
}
