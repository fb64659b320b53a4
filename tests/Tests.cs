/*
 * Drives Loader and BPM through the stubbed engine, stepping frames by hand. Time.time,
 * Application.loadedLevel and the coroutine list are static and never reset, so each test inherits
 * the time and running coroutines left by earlier ones.
 */
using UnityEngine;
using Xunit;

public class Tests {
    [Fact]
    public void MenuShowsAndHidesThePanelAndLoadsTheGame() {
        Loader loader = new GameObject().AddComponent<Loader>();
        GameObject panel = new GameObject();
        loader.setScale(panel);
        Assert.Equal(new Vector3(1f, 1f, 0f), panel.transform.localScale);
        loader.setScale(panel);
        Assert.Equal(new Vector3(0f, 0f, 0f), panel.transform.localScale);
        loader.loadLevel();
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>
    /// A is pressed only on the given frame, and every frame is 0.02 s apart; song 1 judges frame
    /// 20 as SUPER HIT where song 2 gives FAILURE.
    /// </summary>
    [Theory]
    [InlineData(2, "FAILURE")]
    [InlineData(3, "GOOD")]
    [InlineData(9, "SUPER HIT")]
    [InlineData(14, "GOOD")]
    [InlineData(20, "FAILURE")]
    [InlineData(20, "SUPER HIT", 1)]
    public void PressIsJudgedByItsWindowOfTheBeat(int frame, string state, int song = 2) {
        BPM bpm = Program.Game(song);
        for (int i = 1; i <= frame; i++) MonoBehaviour.Frame(i == frame ? KeyCode.A : null);
        Assert.Equal(state, bpm.stateText.text);
    }

    [Fact]
    public void SongLoopsAndEndsTheBeatAfter25Frames() {
        BPM bpm = Program.Game();
        AudioSource audio = bpm.GetComponent<AudioSource>();
        Assert.Equal("3 s", bpm.bpmtext.text);
        Assert.True(audio.isPlaying && audio.loop);
        for (int i = 1; i <= 25; i++) MonoBehaviour.Frame(null);
        Assert.Equal(" --- ", bpm.stateText.text);
        // Compared with the current Time.time rather than a fixed value, because time carries over
        // between tests.
        Assert.Equal(Time.time.ToString(), bpm.logtext.text);
    }
}
