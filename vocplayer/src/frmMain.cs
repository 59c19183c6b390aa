/*
 * Keeps a playlist of .wav, .jsa and .jsb paths in lstVoice and plays them one after another
 * through playerControl. On load it reads language, AGC and zoom from player.xml in the startup
 * folder, fills the language and skin lists, applies the texts, initialises the player, and plays
 * the file passed to the constructor if one was given. mCurrentRow holds the row being played;
 * when the player raises event code 0 the next row plays, until the list runs out. On close the
 * player is shut down, the settings are written back and the playtemp folder is emptied. The
 * mLoadLanguage and mLoadSkin flags make the combo handlers ignore selection changes made while
 * those lists are being filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jslang;
using System.IO;
using brarilia;
using brasara;

namespace vocplayer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Zoom factor, 1.0 until InitConfig reads one. ShowZoomValue selects a combo entry only if
        /// this equals one of the listed numbers exactly.
        /// </summary>
        private double mZoomValue = 1.0;
        /// <summary>
        /// Language code, falling back to "ENG" when the config value is blank. LoadLanguage
        /// matches it against the language file names without regard to case.
        /// </summary>
        private string mLanguage = "ENG";
        /// <summary>
        /// Path from the constructor. InitLoadFile adds and plays it only when it is not blank.
        /// </summary>
        private string mDefaultPlayFilename = "";
        /// <summary>
        /// Index of the playing row, -1 before anything plays. It is set by double-click and
        /// PlayFileByIndex, moved on by the play event, and moved up by DeleteFile.
        /// </summary>
        private int mCurrentRow = -1;
        /// <summary>
        /// InitializeComponent runs first so that skinEngine exists before its skin file is set.
        /// The filename is only stored here and is used in frmMain_Load.
        /// </summary>
        public frmMain(string filename)
        {
            InitializeComponent();
            this.skinEngine.SkinFile = "OneBlue.skn";
            this.mDefaultPlayFilename = filename;
        }
        /// <summary>
        /// Reads the language, agc and zoom entries of the option element. If any step throws, the
        /// exception is logged, and values already read are kept while the rest stay at their
        /// defaults.
        /// </summary>
        private void InitConfig()
        {
            string filename = Application.StartupPath + "\\player.xml";
            string tempvalue = "";
            try
            {
                brasara.MainClass myXmlConfig = new brasara.MainClass(filename);
                tempvalue = myXmlConfig.GetElement("option", "language");
                if (tempvalue.Trim() == "")
                {
                    mLanguage = "ENG";
                }
                else
                {
                    mLanguage = tempvalue;
                }
                tempvalue = myXmlConfig.GetElement("option", "agc");
                // mAGC gets the result first, then the menu. Changing Checked raises
                // mnuAGC_CheckedChanged, which also copies the value into playerControl.
                this.mnuAGC.Checked = this.mAGC = tempvalue.Trim() == "1";
                tempvalue = myXmlConfig.GetElement("option", "zoom");
                if (tempvalue.Trim() == "")
                {
                    mZoomValue = 1.0;
                }
                else
                {
                    // A value that is not a number throws here. The catch then logs it and
                    // ShowZoomValue is skipped, so mZoomValue stays 1.0.
                    mZoomValue = double.Parse(tempvalue);
                }
                // Selecting the entry raises cmbZoomvalue_SelectedIndexChanged, which copies the
                // value to playerControl.ZoomValue.
                this.ShowZoomValue();
                myXmlConfig = null;
            }
            catch (Exception ex)
            {
                brarilia.MainClass.RecordErrlog(ex.Message, this.Name, "InitConfig", "");
            }
        }
        /// <summary>
        /// Scans the combo items and compares each parsed value with mZoomValue. For example, 2.5
        /// selects index 4. A value not in the list, such as 1.2, leaves the selection as it was.
        /// </summary>
        private void ShowZoomValue()
        {
            for (int i = 0; i < this.cmbZoomvalue.Items.Count; i++)
            {
                if (double.Parse(this.cmbZoomvalue.Items[i].ToString()) == mZoomValue)
                {
                    this.cmbZoomvalue.SelectedIndex = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Saves the combo texts rather than the fields. If no language or zoom is selected, an
        /// empty text is written, which InitConfig reads back as "ENG" or 1.0.
        /// </summary>
        private void SaveConfig()
        {
            string filename = Application.StartupPath + "\\player.xml";
            try
            {
                brasara.MainClass myXmlConfig = new brasara.MainClass(filename);
                myXmlConfig.SaveElement("option", "language", this.cmbLanguage.Text.Trim());
                myXmlConfig.SaveElement("option", "agc", mAGC ? "1" : "0");
                myXmlConfig.SaveElement("option", "zoom", this.cmbZoomvalue.Text.Trim());
                myXmlConfig = null;
            }
            catch (Exception ex)
            {
                brarilia.MainClass.RecordErrlog(ex.Message, this.Name, "SaveConfig", "");
            }
        }
        /// <summary>
        /// The order matters. InitConfig sets mLanguage, mAGC and mZoomValue. LoadLanguage needs
        /// mLanguage to preselect an entry, and SetLanguage applies the texts. InitPlayer copies
        /// the settings into the player before InitControl. The startup file is played last, once
        /// the player is initialised.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.InitConfig();
            this.LoadLanguage();
            this.SetLanguage();
            this.InitPlayer();
            this.LoadSkin();
            this.InitLoadFile();
        }
        /// <summary>
        /// The startup file becomes row 0 of the still empty list. SwitchView toggles the view, and
        /// the file then plays as the current row.
        /// </summary>
        private void InitLoadFile()
        {
            if (this.mDefaultPlayFilename.Trim() != "")
            {
                this.AddFilename(this.mDefaultPlayFilename);
                this.SwitchView();
                this.mCurrentRow = 0;
                this.PlayFileByIndex(0);
            }
        }
        /// <summary>
        /// Lists every *.skn file in the startup folder with its 4-character ".skn" suffix cut off,
        /// so "OneBlue.skn" becomes "OneBlue". While mLoadSkin is set, selecting index 0 does not
        /// apply a skin, so the skin set in the constructor stays. The finally block clears the
        /// flag even after an exception.
        /// </summary>
        private void LoadSkin()
        {
            try
            {
                mLoadSkin = true;
                DirectoryInfo folder = new DirectoryInfo(Application.StartupPath);
                FileInfo[] files = folder.GetFiles("*.skn");
                this.cmbSkin.Items.Clear();
                for (int i = 0; i < files.Length; i++)
                {
                    this.cmbSkin.Items.Add(files[i].Name.Substring(0,files[i].Name.Length - 4));
                }
                if (this.cmbSkin.Items.Count > 0)
                {
                    this.cmbSkin.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                brarilia.MainClass.RecordErrlog(ex.Message, this.Name, "LoadSkin", "");
            }
            finally
            {
                mLoadSkin = false;
            }
        }
        /// <summary>
        /// Closing the form runs frmMain_FormClosed.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Each picture button shows its "1" image while the mouse is over it and goes back to its
        /// "0" image on leave.
        /// </summary>
        private void picAddFile_MouseEnter(object sender, EventArgs e)
        {
            this.picAddFile.Image = global::vocplayer.Properties.Resources.addfile1;
        }
        private void picAddFile_MouseLeave(object sender, EventArgs e)
        {
            this.picAddFile.Image = global::vocplayer.Properties.Resources.addfile0;
        }
        private void picAddFolder_MouseEnter(object sender, EventArgs e)
        {
            this.picAddFolder.Image = global::vocplayer.Properties.Resources.addfolder1;
        }
        private void picDel_MouseEnter(object sender, EventArgs e)
        {
            this.picDel.Image = global::vocplayer.Properties.Resources.del1;
        }
        private void picAddFolder_MouseLeave(object sender, EventArgs e)
        {
            this.picAddFolder.Image = global::vocplayer.Properties.Resources.addfolder0;
        }
        private void picDel_MouseLeave(object sender, EventArgs e)
        {
            this.picDel.Image = global::vocplayer.Properties.Resources.del0;
        }
        /// <summary>
        /// The switch label gets a raised border while hovered and a flat one on leave.
        /// </summary>
        private void lblSwitch_MouseEnter(object sender, EventArgs e)
        {
            this.lblSwitch.BorderStyle = Border3DStyle.Raised;
        }
        private void lblSwitch_MouseLeave(object sender, EventArgs e)
        {
            this.lblSwitch.BorderStyle = Border3DStyle.Flat;
        }
        /// <summary>
        /// Toggles between the full view and the compact view. The full view shows the list, is 375
        /// high, uses the up image, has Tag "0" and tooltip L12. The compact view hides the list,
        /// is 145 high, uses the down image, has Tag "1" and tooltip L11. Tag records the view for
        /// SetLanguage and cmbSkin_SelectedIndexChanged.
        /// </summary>
        private void SwitchView()
        {
            if (this.lstVoice.Visible == false)
            {
                this.lstVoice.Visible = true;
                this.Height = 375;
                this.lblSwitch.Image = global::vocplayer.Properties.Resources.up;
                this.lblSwitch.Tag = "0";
                this.lblSwitch.ToolTipText = LanPack.Instance().GetLanguage("L12");
            }
            else
            {
                this.lstVoice.Visible = false;
                this.Height = 145;
                this.lblSwitch.Image = global::vocplayer.Properties.Resources.down;
                this.lblSwitch.Tag = "1";
                this.lblSwitch.ToolTipText = LanPack.Instance().GetLanguage("L11");
            }
        }
        private void lblSwitch_Click(object sender, EventArgs e)
        {
            this.SwitchView();
        }
        /// <summary>
        /// 初始化播放器
        /// </summary>
        private void InitPlayer()
        {
            // AGC and zoom come from the fields InitConfig filled. An exception is logged and the
            // form carries on without a running player.
            try
            {
                this.playerControl.AGC = this.mAGC;
                this.playerControl.ZoomValue = this.mZoomValue;
                this.playerControl.InitControl();
            }
            catch (Exception ex)
            {
                brarilia.MainClass.RecordErrlog(ex.Message, this.Name, "InitPlayer", "");
            }
        }
        /// <summary>
        /// 设置语言包
        /// </summary>
        private void SetLanguage()
        {
            // CurrentLanguage is set before GetLangPack is called, and every text after that is
            // looked up by key in that pack. If any lookup throws, the texts after it keep their
            // old values and the error is logged.
            try
            {
                LanPack.Instance().CurrentLanguage = this.mLanguage;
                LanPack.Instance().GetLangPack(20);
                //Form
                this.Text = LanPack.Instance().GetLanguage("L0");
                //Tooltip
                this.toolTip.SetToolTip(this.picAddFile, LanPack.Instance().GetLanguage("L8"));
                this.toolTip.SetToolTip(this.picAddFolder, LanPack.Instance().GetLanguage("L9"));
                this.toolTip.SetToolTip(this.picDel, LanPack.Instance().GetLanguage("L10"));
                //menu
                this.mnuAGC.Text = LanPack.Instance().GetLanguage("L1");
                this.cmbZoomvalue.ToolTipText = LanPack.Instance().GetLanguage("L2");
                this.toolTip.SetToolTip(this.lstVoice, LanPack.Instance().GetLanguage("L13"));
                this.cmbLanguage.ToolTipText = LanPack.Instance().GetLanguage("L14");
                //Player
                this.playerControl.SetPlayToolTip(LanPack.Instance().GetLanguage("L3"));
                this.playerControl.SetRepeatText(LanPack.Instance().GetLanguage("L7"));
                this.playerControl.SetRepeatToolTip(LanPack.Instance().GetLanguage("L7"));
                this.playerControl.SetStopToolTip(LanPack.Instance().GetLanguage("L5"));
                this.playerControl.SetVolumeToolTip(LanPack.Instance().GetLanguage("L6"));
                this.playerControl.SetPauseToolTip(LanPack.Instance().GetLanguage("L4"));
                // The tooltip follows the current view, read from Tag. NullToStr turns a missing
                // Tag into "", which takes the else branch.
                if (this.NullToStr(lblSwitch.Tag) == "0")
                {
                    this.lblSwitch.ToolTipText = LanPack.Instance().GetLanguage("L12");
                }
                else
                {
                    this.lblSwitch.ToolTipText = LanPack.Instance().GetLanguage("L11");
                }
                //ListViewHeader
                this.lstVoice.Columns[0].Text = LanPack.Instance().GetLanguage("L15");
                this.lstVoice.Columns[1].Text = LanPack.Instance().GetLanguage("L16");
            }
            catch (Exception ex)
            {
                brarilia.MainClass.RecordErrlog(ex.Message, this.Name, "SetLanguage", "");
            }
        }
        /// <summary>
        /// Keeps mAGC and the player in step. mAGC is later saved as "1" or "0".
        /// </summary>
        private void mnuAGC_CheckedChanged(object sender, EventArgs e)
        {
            this.playerControl.AGC = this.mAGC = this.mnuAGC.Checked;
        }
        /// <summary>
        /// With DropDownList style the text is always one of the listed numbers. This also runs
        /// when ShowZoomValue selects an entry.
        /// </summary>
        private void cmbZoomvalue_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.playerControl.ZoomValue = this.mZoomValue = double.Parse(this.cmbZoomvalue.Text);
        }

        /// <summary>
        /// Other event codes are ignored. Past the last row the method returns and leaves
        /// mCurrentRow one beyond the end. For example, with 3 rows, playing index 2 becomes 3, and
        /// nothing more plays.
        /// </summary>
        private void playerControl_PlayEvent(object sender, int eventcode)
        {
            if (eventcode == 0)
            {
                mCurrentRow++;
                if (mCurrentRow > this.lstVoice.Items.Count - 1)
                {
                    return;
                }
                // Selecting the row keeps the list highlight on the file now playing.
                this.lstVoice.Items[mCurrentRow].Selected = true;
                this.PlayFileByIndex(mCurrentRow);
            }
        }
        /// <summary>
        /// The flag stops cmbLanguage_SelectedIndexChanged from calling SetLanguage while the list
        /// is cleared and refilled. frmMain_Load calls SetLanguage itself afterwards. If the
        /// Language folder is missing, GetFiles throws, the error is logged, and the list stays
        /// empty.
        /// </summary>
        private void LoadLanguage()
        {
            try
            {
                this.mLoadLanguage = true;
                this.cmbLanguage.Items.Clear();
                DirectoryInfo folder = new DirectoryInfo(Application.StartupPath + "\\Language");
                FileInfo[] files = folder.GetFiles("*.xml");
                for (int i = 0; i < files.Length; i++)
                {
                    // Language names are the file names under "Language" without ".xml". The match
                    // against the saved language ignores case, so "eng.xml" selects when mLanguage
                    // is "ENG".
                    string tempLanguage = files[i].Name.Substring(0, files[i].Name.Length - 4);
                    this.cmbLanguage.Items.Add(tempLanguage);
                    if (tempLanguage.ToUpper() == this.mLanguage.ToUpper())
                    {
                        // Items are added in file order, so i is also the item's index here.
                        this.cmbLanguage.SelectedIndex = i;
                    }
                }
            }
            catch (Exception ex)
            {
                brarilia.MainClass.RecordErrlog(ex.Message, this.Name, "LoadLanguage", "");
            }
            finally
            {
                this.mLoadLanguage = false;
            }
        }

        /// <summary>
        /// The player is closed before the settings are saved and the temp folder is reset.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.playerControl.CloseControl();
            this.SaveConfig();
            this.DelTempFile();
        }
        /// <summary>
        /// Deletes playtemp with all its contents and creates it again empty. Any I/O error is
        /// ignored.
        /// </summary>
        private void DelTempFile()
        {
            try
            {
                if (Directory.Exists(Application.StartupPath + "\\playtemp"))
                {
                    Directory.Delete(Application.StartupPath + "\\playtemp", true);
                }
                Directory.CreateDirectory(Application.StartupPath + "\\playtemp");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns "" for null, otherwise the object's ToString result.
        /// </summary>
        private string NullToStr(object obj)
        {
            string tempvalue = "";
            if (obj != null)
            {
                tempvalue = obj.ToString();
            }
            return tempvalue;
        }

        /// <summary>
        /// Reacts only to changes made outside LoadLanguage. The combo text becomes the new
        /// language and all texts are applied again.
        /// </summary>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.mLoadLanguage)
            {
                return;
            }
            this.mLanguage = this.cmbLanguage.Text.Trim();
            this.SetLanguage();
        }

        private void picAddFile_Click(object sender, EventArgs e)
        {
            this.AddSingleFile();
        }
        /// <summary>
        /// 添加单个文件
        /// </summary>
        private void AddSingleFile()
        {
            // If the dialog is cancelled, nothing is added. The chosen path goes into the error
            // log entry as context.
            string filename = "";
            try
            {
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
                {
                    openFileDialog1.Filter = "Wav File(*.wav)|*.wav|JSA File(*.jsa)|*.jsa|JSB File(*.jsb)|*.jsb";
                    openFileDialog1.FilterIndex = 0;
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        filename = openFileDialog1.FileName;
                        this.AddFilename(filename);
                    }
                }
            }
            catch (Exception ex)
            {
                brarilia.MainClass.RecordErrlog(ex.Message, this.Name, "AddSingleFile", filename);
            }
        }
        /// <summary>
        /// The SN is the count before adding plus one, so a list of 2 rows gives "3". The path goes
        /// in sub-item 1, which PlayFileByIndex reads. Duplicate paths are added again.
        /// </summary>
        private void AddFilename(string filename)
        {
            ListViewItem item = new ListViewItem("" + (this.lstVoice.Items.Count + 1));
            item.SubItems.Add(filename);
            this.lstVoice.Items.Add(item);
        }

        private void picDel_Click(object sender, EventArgs e)
        {
            this.DeleteFile();
        }

        /// <summary>
        /// With MultiSelect off, at most one row is selected. After removal the rows are
        /// renumbered. If the playing row itself is deleted, mCurrentRow drops by one, so the next
        /// advance plays the row that moved into its place. For example, playing row 2, then
        /// deleting row 2, gives mCurrentRow 1, and the next row played is the former row 3. Errors
        /// are swallowed.
        /// </summary>
        private void DeleteFile()
        {
            try
            {
                if (this.lstVoice.SelectedItems.Count > 0)
                {
                    // The end of play advances from mCurrentRow, so it moves up with the rows below it.
                    if (this.lstVoice.SelectedItems[0].Index <= this.mCurrentRow)
                    {
                        this.mCurrentRow--;
                    }
                    this.lstVoice.Items.Remove(this.lstVoice.SelectedItems[0]);
                    this.ResetSN();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rewrites the SN column as 1 to n in list order.
        /// </summary>
        private void ResetSN()
        {
            try
            {
                for (int i = 0; i < this.lstVoice.Items.Count; i++)
                {
                    this.lstVoice.Items[i].Text = "" + (i + 1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// If the dialog is cancelled, nothing is added. Errors are ignored.
        /// </summary>
        private void picAddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog fd = new FolderBrowserDialog())
                {
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        this.AddFolder(fd.SelectedPath);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds files whose extension is .wav, .jsa or .jsb, without regard to case. Each folder's
        /// files come before its subfolders, depth first. A blank or missing path adds nothing. An
        /// exception in one folder is logged and skips the rest of that folder, but its caller goes
        /// on with the next sibling folder.
        /// </summary>
        private void AddFolder(string path)
        {
            try
            {
                if (path.Trim() == "")
                {
                    return;
                }
                if (!Directory.Exists(path))
                {
                    return;
                }
                DirectoryInfo folder = new DirectoryInfo(path);
                FileInfo[] files = folder.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    switch (files[i].Extension.ToLower().Trim())
                    {
                        case ".wav":
                        case ".jsa":
                        case ".jsb":
                            this.AddFilename(files[i].FullName);
                            break;
                    }
                }
                DirectoryInfo[] dirs = folder.GetDirectories();
                if (dirs.Length > 0)
                {
                    for (int j = 0; j < dirs.Length; j++)
                    {
                        this.AddFolder(dirs[j].FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                brarilia.MainClass.RecordErrlog(ex.Message, this.Name, "AddFolder", path);
            }
        }

        /// <summary>
        /// Makes the selected row current and plays it. It does nothing when the list is empty or
        /// no row is selected.
        /// </summary>
        private void lstVoice_DoubleClick(object sender, EventArgs e)
        {
            if (this.lstVoice.Items.Count < 1)
            {
                return;
            }
            if (this.lstVoice.SelectedItems.Count > 0)
            {
                this.mCurrentRow = this.lstVoice.SelectedItems[0].Index;
                this.PlayFileByIndex(this.mCurrentRow);
            }
        }

        /// <summary>
        /// An index past the last row is ignored. The player is stopped, closed and initialised
        /// again before the new filename is set and played. Application.DoEvents between the steps
        /// handles pending window messages.
        /// </summary>
        private void PlayFileByIndex(int rowindex)
        {
            if (rowindex > this.lstVoice.Items.Count - 1)
            {
                return;
            }
            this.mCurrentRow = rowindex;
            string filename = this.lstVoice.Items[rowindex].SubItems[1].Text;
            this.playerControl.Stop();
            Application.DoEvents();
            this.playerControl.CloseControl();
            Application.DoEvents();
            this.playerControl.InitControl();
            Application.DoEvents();
            this.playerControl.Filename = filename;
            this.playerControl.Play();
        }

        /// <summary>
        /// Ignored while LoadSkin fills the list. The skin file is the selected name plus ".skn".
        /// When Tag says the compact view is active, the compact layout, image and tooltip are set
        /// again.
        /// </summary>
        private void cmbSkin_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.mLoadSkin)
                {
                    return;
                }
                this.skinEngine.SkinFile = this.cmbSkin.Text + ".skn";
                if (this.lblSwitch.Tag.ToString() == "1")
                {
                    this.lstVoice.Visible = false;
                    this.Height = 145;
                    this.lblSwitch.Image = global::vocplayer.Properties.Resources.down;
                    this.lblSwitch.ToolTipText = LanPack.Instance().GetLanguage("L11");
                }
            }
            catch
            { 
            }
        }
    }
}
