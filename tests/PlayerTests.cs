/*
 * Writes 16-bit mono WAV files at 8 kHz, plays them through the window's list and checks the
 * player control. Each check reads back the samples of the temporary WAV that the control last
 * gave its sound player. Pump drives the timing, and files of 80 frames end within a few ticks.
 */
using System;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using jsplayercontrol;
using Xunit;

public class PlayerTests : FormTest
{
    private readonly string mFolder = TempFolder();

    private PlayerControl Player { get { return Get<PlayerControl>(Form, "playerControl"); } }

    /// <summary>
    /// The control's timer runs from PlayFrom until Stop, so its Enabled flag stands for playing.
    /// </summary>
    private bool Playing { get { return Get<Timer>(Player, "tmrPlay").Enabled; } }

    /// <summary>
    /// A 16-bit mono WAV at 8 kHz: the pattern repeated to the given number of frames.
    /// </summary>
    private string Wave(string name, int frames, params short[] pattern)
    {
        byte[] data = new byte[frames * 2];
        for (int i = 0; i < frames; i++)
        {
            // The pattern repeats: 5 frames of pattern 1, 2 give 1, 2, 1, 2, 1. An empty pattern
            // throws.
            BitConverter.GetBytes(pattern[i % pattern.Length]).CopyTo(data, i * 2);
        }
        string file = Path.Combine(mFolder, name);
        typeof(PlayerControl).GetMethod("WriteWave", BindingFlags.NonPublic | BindingFlags.Static)
            .Invoke(null, new object[] { file, (short)1, 8000, (short)16, data });
        return file;
    }

    /// <summary>
    /// The samples of the file that the sound player was last handed.
    /// </summary>
    private short[] Played()
    {
        // The control builds its temp path with backslashes; turning them into slashes lets the
        // path open where slash is the separator.
        byte[] file = File.ReadAllBytes(Get<SoundPlayer>(Player, "mPlayer").SoundLocation.Replace('\\', '/'));
        // Skips the 44-byte header that WriteWave writes before the data.
        return Enumerable.Range(0, (file.Length - 44) / 2).Select(i => BitConverter.ToInt16(file, 44 + i * 2)).ToArray();
    }

    private void PlayRow(int row)
    {
        List.Items[row].Selected = true;
        Click("lstVoice_DoubleClick");
    }

    [Fact]
    public void StartWithAFilePlaysItAtOnceWithTheListFolded()
    {
        string file = Wave("start.wav", 8000, 1000, -2000);
        Start(file);
        Assert.Equal(file, List.Items[0].SubItems[1].Text);
        Assert.False(List.Visible);
        Assert.True(Playing);
        Assert.Equal(new short[] { 1000, -2000 }, Played().Take(2));
    }

    [Fact]
    public void ZoomAgcAndVolumeChangeWhatIsPlayed()
    {
        Start();
        Call(Form, "AddFilename", Wave("gain.wav", 16000, 1000, -20000, 30000));
        Get<ToolStripComboBox>(Form, "cmbZoomvalue").SelectedItem = "2.0";
        PlayRow(0);
        // Zoom 2.0 with the volume at 10 of 10 gives a gain of 2: 1000 becomes 2000, while -40000
        // and 60000 are clamped to -32768 and 32767.
        Assert.Equal(new short[] { 2000, -32768, 32767 }, Played().Take(3));
        Get<ToolStripComboBox>(Form, "cmbZoomvalue").SelectedItem = "1.0";
        Get<ToolStripMenuItem>(Form, "mnuAGC").Checked = true;
        // With AGC and a peak of 30000 the gain is 32767/30000, about 1.0922, so -20000 becomes
        // -21845 and 1000 becomes 1092. The new render starts at the current frame, so only the
        // distinct values are compared.
        Assert.Equal(new short[] { -21845, 1092, 32767 }, Played().Distinct().OrderBy(s => s));
        Get<ToolStripMenuItem>(Form, "mnuAGC").Checked = false;
        Get<TrackBar>(Player, "trkVolume").Value = 5;
        Assert.Equal(new short[] { -10000, 500, 15000 }, Played().Distinct().OrderBy(s => s));
        // Changes in quick succession: each render's player loads on its own.
        for (int i = 0; i < 200; i++)
        {
            Get<TrackBar>(Player, "trkVolume").Value = i % 10 + 1;
        }
        // Playing still holds only if no render failed, because PlayFrom stops on any error.
        Pump(500);
        Assert.True(Playing);
    }

    [Fact]
    public void PlaysThroughTheListThenNothingMore()
    {
        Start();
        string[] files = { Wave("1.wav", 80, 1), Wave("2.wav", 80, 2), Wave("3.wav", 80, 3) };
        foreach (string file in files)
        {
            Call(Form, "AddFilename", file);
        }
        System.Collections.Generic.List<string> order = new System.Collections.Generic.List<string>();
        PlayRow(0);
        // Each file lasts 10 ms. The callback always returns false, so Pump runs the full 1.5 s
        // and records each change of Filename.
        Pump(1500, delegate
        {
            if (order.LastOrDefault() != Player.Filename)
            {
                order.Add(Player.Filename);
            }
            return false;
        });
        Assert.Equal(files, order);
        Assert.False(Playing);
        Assert.True(List.Items[2].Selected);
    }

    [Fact]
    public void RepeatPlaysTheSameFileAgain()
    {
        Start();
        Call(Form, "AddFilename", Wave("1.wav", 80, 1));
        Call(Form, "AddFilename", Wave("2.wav", 80, 2));
        Get<CheckBox>(Player, "chkRepeat").Checked = true;
        PlayRow(0);
        string first = Get<SoundPlayer>(Player, "mPlayer").SoundLocation;
        // At the end, repeat renders frame 0 again into a new temp file, so the player's location
        // changes while Filename stays on 1.wav.
        Assert.True(Pump(1000, () => Get<SoundPlayer>(Player, "mPlayer").SoundLocation != first));
        Assert.True(Playing);
        Assert.EndsWith("1.wav", Player.Filename);
    }

    [Fact]
    public void PauseGoesOnFromThePausedPointAndStopRaisesNoEvent()
    {
        Start();
        Call(Form, "AddFilename", Wave("long.wav", 8000, 7));
        Call(Form, "AddFilename", Wave("next.wav", 80, 8));
        PlayRow(0);
        Pump(300);
        Call(Player, "btnPause_Click", Player, EventArgs.Empty);
        Assert.False(Playing);
        int paused = Get<int>(Player, "mStartFrame");
        // 300 ms at 8000 frames a second is about 2400 frames; the bounds allow for timing and
        // require the pause to come before the end.
        Assert.InRange(paused, 1600, 7999);
        Pump(200);
        Call(Player, "btnPlay_Click", Player, EventArgs.Empty);
        Assert.Equal(8000 - paused, Played().Length);
        Call(Player, "btnStop_Click", Player, EventArgs.Empty);
        // Stop resets to frame 0 and stops the timer, so no tick reaches the end, no PlayEvent is
        // raised, and next.wav never starts.
        Assert.False(Pump(1500, () => Player.Filename.EndsWith("next.wav") || Playing));
    }

    [Fact]
    public void AJsaFilePlaysThroughTheDecoder()
    {
        string file = Path.Combine(mFolder, "voice.jsa");
        File.WriteAllBytes(file, new byte[] { 0xE8, 0x03, 0x18, 0xFC, 0x01 });
        Start();
        Call(Form, "AddFilename", file);
        PlayRow(0);
        // ToWave drops the odd last of the five bytes, and the remaining four make the two 16-bit
        // samples expected.
        Assert.Equal(new short[] { 1000, -1000 }, Played());
    }

    [Fact]
    public void AnUnreadableFileIsLoggedAndNothingPlays()
    {
        string file = Path.Combine(mFolder, "bad.wav");
        File.WriteAllText(file, "not a wave");
        Start();
        Call(Form, "AddFilename", file);
        PlayRow(0);
        Assert.False(Playing);
        // Ten bytes are too short for a RIFF header, so loading throws; PlayFrom then stops and
        // logs, with the file name as the entry's last field.
        Assert.EndsWith(";" + file, File.ReadAllLines(Dir + "errorlog/errorLog.txt").Last());
    }
}
