/*
 * Drives frmMain through its private handlers and fields and checks what the window shows:
 * settings read from player.xml, files and folders added to the numbered list, rows deleted, the
 * list folded and unfolded, hover images, language and skin switches, and what closing saves.
 * PartsTests checks the error log, the language pack and the settings file on their own, with no
 * window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests : FormTest
{
    private void WriteConfig(string language, string agc, string zoom)
    {
        // Overwrites the whole file with one option node; FormTest.Dispose puts the saved text
        // back.
        File.WriteAllText(Dir + "player.xml", "<option><language>" + language + "</language><agc>" + agc + "</agc><zoom>" + zoom + "</zoom></option>");
    }

    private string Config(string element)
    {
        // Reads the file afresh on each call, so it sees what the form wrote on closing.
        return new brasara.MainClass(Dir + "player.xml").GetElement("option", element);
    }

    [Fact]
    public void StartAppliesPlayerXmlAndFillsTheMenus()
    {
        WriteConfig("eng", "1", "2.0");
        Start();
        // The language is written as eng and expected back as ENG, and 1 in agc shows as a checked
        // AGC item.
        Assert.Equal("ENG", Get<ToolStripComboBox>(Form, "cmbLanguage").Text);
        Assert.True(Get<ToolStripMenuItem>(Form, "mnuAGC").Checked);
        Assert.Equal("2.0", Get<ToolStripComboBox>(Form, "cmbZoomvalue").Text);
        Assert.Equal("Voice Player", Form.Text);
        Assert.Equal("File name", List.Columns[1].Text);
        Assert.Equal("OneBlue", Get<ToolStripComboBox>(Form, "cmbSkin").Text);
        jsplayercontrol.PlayerControl player = Get<jsplayercontrol.PlayerControl>(Form, "playerControl");
        Assert.True(player.AGC);
        Assert.Equal(2.0, player.ZoomValue);
    }

    [Fact]
    public void AddFileThroughTheOpenDialog()
    {
        string file = Path.Combine(TempFolder(), "voice.jsb");
        File.WriteAllBytes(file, new byte[2]);
        Start();
        // Click does not return while the dialog is up, so a form timer answers it, because its
        // ticks still arrive during that time; every 200 ms it looks for a form other than Form.
        Timer answer = new Timer { Interval = 200 };
        answer.Tick += delegate
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form);
            if (dialog == null)
            {
                return;
            }
            answer.Stop();
            Control[] controls = Descendants(dialog).ToArray();
            // The file name box is taken to be the one combo box that accepts typed text, and the
            // Open button is found by its text with the mnemonic ampersand removed.
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        };
        answer.Start();
        Click("picAddFile_Click");
        Assert.Equal(file, List.Items[0].SubItems[1].Text);
    }

    private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }

    [Fact]
    public void AddFolderTakesVoiceFilesInAnyCaseThenSubfolders()
    {
        string folder = TempFolder();
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        foreach (string name in new[] { "a.WAV", "b.txt", "c.Jsa", "sub/d.jsb" })
        {
            File.WriteAllText(Path.Combine(folder, name), "");
        }
        Start();
        Call(Form, "AddFolder", folder);
        string[] rows = List.Items.Cast<ListViewItem>().Select(i => i.Text + " " + Path.GetFileName(i.SubItems[1].Text)).ToArray();
        // The folder does not fix the order of the two top-level files, so their rows are sorted
        // by file name and renumbered by position before the comparison: 1 c.Jsa and 2 a.WAV
        // become 1 a.WAV and 2 c.Jsa. b.txt must be left out, and the subfolder's file must come
        // after both.
        Assert.Equal(new[] { "1 a.WAV", "2 c.Jsa" }, rows.Take(2).OrderBy(r => r.Substring(2)).Select((r, i) => (i + 1) + r.Substring(1)));
        Assert.Equal("3 d.jsb", rows[2]);
        Assert.Equal(3, rows.Length);
    }

    [Fact]
    public void DeleteTheSelectedRowAndRenumber()
    {
        Start();
        foreach (string name in new[] { "a.wav", "b.wav", "c.wav" })
        {
            Call(Form, "AddFilename", name);
        }
        List.Items[1].Selected = true;
        Click("picDel_Click");
        Assert.Equal(new[] { "1 a.wav", "2 c.wav" }, List.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
    }

    [Fact]
    public void SwitchHidesAndShowsTheList()
    {
        Start();
        ToolStripStatusLabel label = Get<ToolStripStatusLabel>(Form, "lblSwitch");
        Click("lblSwitch_Click");
        Assert.False(List.Visible);
        // Folding shrinks the window to 145 pixels high, and unfolding brings it back to 375.
        Assert.Equal(145, Form.Height);
        Assert.Equal("Show list", label.ToolTipText);
        Click("lblSwitch_Click");
        Assert.True(List.Visible);
        Assert.Equal(375, Form.Height);
        Assert.Equal("Hide list", label.ToolTipText);
    }

    [Fact]
    public void HoverChangesImagesAndBorder()
    {
        Start();
        foreach (string name in new[] { "picAddFile", "picAddFolder", "picDel" })
        {
            PictureBox picture = Get<PictureBox>(Form, name);
            System.Drawing.Image image = picture.Image;
            Click(name + "_MouseEnter");
            // NotSame compares references, so each enter and each leave must put in a different
            // Image object.
            Assert.NotSame(image, picture.Image);
            image = picture.Image;
            Click(name + "_MouseLeave");
            Assert.NotSame(image, picture.Image);
        }
        Click("lblSwitch_MouseEnter");
        Assert.Equal(Border3DStyle.Raised, Get<ToolStripStatusLabel>(Form, "lblSwitch").BorderStyle);
        Click("lblSwitch_MouseLeave");
        Assert.Equal(Border3DStyle.Flat, Get<ToolStripStatusLabel>(Form, "lblSwitch").BorderStyle);
    }

    [Fact]
    public void SwitchLanguageAndFallBackToTheBackupPack()
    {
        string pack = Dir + "Language/TST.xml";
        // The pack defines only the title, L0, and the file name column, L16.
        File.WriteAllText(pack, "<content><L0>Test player</L0><L16>Test file</L16></content>");
        try
        {
            Start();
            ToolStripComboBox languages = Get<ToolStripComboBox>(Form, "cmbLanguage");
            languages.SelectedItem = "TST";
            Assert.Equal("Test player", Form.Text);
            Assert.Equal("Test file", List.Columns[1].Text);
            // The pack has no tag for column 0, so that header reads as empty.
            Assert.Equal("", List.Columns[0].Text);
            File.Delete(pack);
            // Going to ENG first makes the next TST a real change of selection; by then TST's file
            // is gone, so the window falls back to English.
            languages.SelectedItem = "ENG";
            languages.SelectedItem = "TST";
            Assert.Equal("Voice Player", Form.Text);
            Assert.Equal("ENG", jslang.LanPack.Instance().CurrentLanguage);
        }
        finally
        {
            // File.Delete does not throw when the file is already gone.
            File.Delete(pack);
        }
    }

    [Fact]
    public void SwitchSkinKeepsAFoldedListFolded()
    {
        string skin = Dir + "Test.skn";
        File.WriteAllText(skin, "");
        try
        {
            Start();
            Click("lblSwitch_Click");
            Sunisoft.IrisSkin.SkinEngine engine = Get<Sunisoft.IrisSkin.SkinEngine>(Form, "skinEngine");
            // Cleared so that the assertion below shows that the switch set SkinFile, not an
            // earlier value.
            engine.SkinFile = null;
            ToolStripComboBox skins = Get<ToolStripComboBox>(Form, "cmbSkin");
            // Picks whichever skin is not current, so the selection really changes.
            skins.SelectedItem = skins.Text == "Test" ? "OneBlue" : "Test";
            Assert.Equal(skins.Text + ".skn", engine.SkinFile);
            Assert.False(List.Visible);
            Assert.Equal(145, Form.Height);
        }
        finally
        {
            File.Delete(skin);
        }
    }

    [Fact]
    public void CloseSavesTheSettingsAndEmptiesPlaytemp()
    {
        WriteConfig("ENG", "0", "1.0");
        Start();
        // A leftover file in playtemp, which closing must remove.
        File.WriteAllText(Dir + "playtemp/left.wav", "");
        Get<ToolStripMenuItem>(Form, "mnuAGC").Checked = true;
        Get<ToolStripComboBox>(Form, "cmbZoomvalue").SelectedItem = "3.5";
        Form.Close();
        Assert.Equal("ENG", Config("language"));
        Assert.Equal("1", Config("agc"));
        Assert.Equal("3.5", Config("zoom"));
        Assert.Empty(Directory.GetFileSystemEntries(Dir + "playtemp"));
    }
}

/// <summary>
/// Checks parts outside the window; there is no form here, and player.xml is not restored.
/// </summary>
public class PartsTests
{
    private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

    [Fact]
    public void ErrorLogStampsEachEntryAndMovesAFullLogIntoHistory()
    {
        string log = Dir + "errorlog/errorLog.txt";
        string history = Dir + "errorlog/history";
        if (Directory.Exists(history))
        {
            // Cleared so that Single finds only the file this test moves into history.
            Directory.Delete(history, true);
        }
        brarilia.MainClass.RecordErrlog(" failed ", "mod", "proc", "info");
        string last = File.ReadAllLines(log).Last();
        // The message is trimmed and stamped with date and time; module and procedure do not
        // appear, and info follows a semicolon.
        Assert.Matches(@"^\[\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\] failed;info$", last);
        // Padding the log by a megabyte makes it full, so the next entry moves the log, with that
        // entry, into history.
        File.AppendAllText(log, new string('x', 1024 * 1024));
        brarilia.MainClass.RecordErrlog("full", "mod", "proc", "");
        Assert.False(File.Exists(log));
        Assert.EndsWith("full;\r\n", File.ReadAllText(Directory.GetFiles(history, "errLog*.txt").Single()));
    }

    [Fact]
    public void LanPackReadsAMissingTagAsEmptyAndReturnsAnUnknownKey()
    {
        jslang.LanPack pack = new jslang.LanPack();
        pack.CurrentLanguage = "ENG";
        pack.GetLangPack(20);
        Assert.Equal("Play", pack.GetLanguage("L3"));
        // A tag missing from the pack reads as empty, while a key the pack does not know comes
        // back unchanged.
        Assert.Equal("", pack.GetLanguage("L20"));
        Assert.Equal("X1", pack.GetLanguage("X1"));
        Assert.Equal(20, pack.GetLanguageCount());
    }

    [Fact]
    public void SettingsCreateAMissingElementAndRefuseAMissingNode()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "<option><zoom>1.0</zoom></option>");
        brasara.MainClass settings = new brasara.MainClass(file);
        // Asking for a missing element adds it to the file and returns empty.
        Assert.Equal("", settings.GetElement("option", "agc"));
        Assert.Contains("<agc", File.ReadAllText(file));
        Assert.True(settings.SaveElement("option", "zoom", "2.5"));
        Assert.Equal("2.5", new brasara.MainClass(file).GetElement("option", "zoom"));
        // A missing parent node is not created, and SaveElement reports false.
        Assert.False(settings.SaveElement("missing", "zoom", "3.0"));
    }
}
