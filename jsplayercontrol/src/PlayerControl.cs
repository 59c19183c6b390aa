using System;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace jsplayercontrol
{
    public partial class PlayerControl : UserControl
    {
        public delegate void PlayEventHandler(object sender, int eventcode);
        /// <summary>
        /// Raised with code 0 on the UI thread when a file has played to its end and Repeat is off.
        /// </summary>
        public event PlayEventHandler PlayEvent;

        private bool mAGC = false;
        private double mZoomValue = 1.0;
        private string mFilename = "";
        private SoundPlayer mPlayer;
        private Stopwatch mClock = new Stopwatch();
        private int mTempCount = 0;
        // The file's format and its samples, interleaved, as signed values.
        private short mChannels;
        private int mRate;
        private short mBits;
        private int[] mSamples;
        private int mPeak;
        // The frame that playback started from; after Pause, the frame where it paused.
        private int mStartFrame = 0;

        public PlayerControl()
        {
            InitializeComponent();
        }

        public bool AGC
        {
            get { return mAGC; }
            set { mAGC = value; this.Replay(); }
        }

        public double ZoomValue
        {
            get { return mZoomValue; }
            set { mZoomValue = value; this.Replay(); }
        }

        public string Filename
        {
            get { return mFilename; }
            set { mFilename = value; this.InitControl(); }
        }

        public string OKText { get; set; }

        public string CancelText { get; set; }

        public void SetPlayToolTip(string text) { this.toolTip.SetToolTip(this.btnPlay, text); }
        public void SetPauseToolTip(string text) { this.toolTip.SetToolTip(this.btnPause, text); }
        public void SetStopToolTip(string text) { this.toolTip.SetToolTip(this.btnStop, text); }
        public void SetVolumeToolTip(string text) { this.toolTip.SetToolTip(this.trkVolume, text); }
        public void SetRepeatToolTip(string text) { this.toolTip.SetToolTip(this.chkRepeat, text); }
        public void SetRepeatText(string text) { this.chkRepeat.Text = text; }

        /// <summary>
        /// Readies the control for the next file: playback stops, and the file is read again at the
        /// next Play.
        /// </summary>
        public void InitControl()
        {
            this.Stop();
            mSamples = null;
        }

        /// <summary>
        /// Stops and lets go of the sound player, so that nothing holds the files in playtemp.
        /// </summary>
        public void CloseControl()
        {
            this.Stop();
            if (mPlayer != null)
            {
                mPlayer.Dispose();
                mPlayer = null;
            }
        }

        public void Play()
        {
            if (!this.tmrPlay.Enabled)
            {
                this.PlayFrom(mStartFrame);
            }
        }

        public void Stop()
        {
            this.tmrPlay.Stop();
            if (mPlayer != null)
            {
                mPlayer.Stop();
            }
            mStartFrame = 0;
        }

        private void Pause()
        {
            if (this.tmrPlay.Enabled)
            {
                int frame = this.CurrentFrame();
                this.Stop();
                mStartFrame = frame;
            }
        }

        private int CurrentFrame()
        {
            return mStartFrame + (int)(mClock.Elapsed.TotalSeconds * mRate);
        }

        /// <summary>
        /// A change of AGC, zoom or volume applies to what is still to play.
        /// </summary>
        private void Replay()
        {
            if (this.tmrPlay.Enabled)
            {
                this.PlayFrom(this.CurrentFrame());
            }
        }

        /// <summary>
        /// SoundPlayer has neither pause nor volume: the frames from frame on are written with the
        /// gain applied as a WAV into playtemp, and that file is played.
        /// </summary>
        private void PlayFrom(int frame)
        {
            try
            {
                if (mSamples == null)
                {
                    this.LoadFile();
                }
                mStartFrame = frame < mSamples.Length / mChannels ? frame : 0;
                int full = mBits == 8 ? 127 : 32767;
                double gain = mZoomValue * this.trkVolume.Value / this.trkVolume.Maximum;
                if (mAGC && mPeak > 0)
                {
                    gain = gain * full / mPeak;
                }
                byte[] data = new byte[(mSamples.Length - mStartFrame * mChannels) * mBits / 8];
                for (int i = mStartFrame * mChannels, j = 0; i < mSamples.Length; i++)
                {
                    int value = (int)Math.Max(-full - 1, Math.Min(full, Math.Round(mSamples[i] * gain)));
                    if (mBits == 8)
                    {
                        data[j++] = (byte)(value + 128);
                    }
                    else
                    {
                        data[j++] = (byte)value;
                        data[j++] = (byte)(value >> 8);
                    }
                }
                // A new name each time, so that a player still reading the last file never sees
                // this one half written.
                string wavFile = Application.StartupPath + "\\playtemp\\play" + (++mTempCount) + ".wav";
                WriteWave(wavFile, mChannels, mRate, mBits, data);
                // A player of its own for each file: Mono's SoundPlayer loads on a worker thread, and
                // two loads on one player clash there. Load here, so that a load error is caught below.
                if (mPlayer != null)
                {
                    mPlayer.Stop();
                    mPlayer.Dispose();
                }
                mPlayer = new SoundPlayer(wavFile);
                mPlayer.Load();
                mPlayer.Play();
                mClock.Reset();
                mClock.Start();
                this.tmrPlay.Start();
            }
            catch (Exception ex)
            {
                this.Stop();
                brarilia.MainClass.RecordErrlog(ex.Message, this.Name, "Play", mFilename);
            }
        }

        /// <summary>
        /// Reads Filename, a RIFF WAVE file of 8 or 16 bit PCM; a .jsa or .jsb file is first
        /// decoded into a WAV in playtemp.
        /// </summary>
        private void LoadFile()
        {
            string wavFile = mFilename;
            string extension = Path.GetExtension(mFilename).ToLower();
            if (extension == ".jsa" || extension == ".jsb")
            {
                wavFile = Application.StartupPath + "\\playtemp\\" + Path.GetFileName(mFilename) + ".wav";
                JsDecoder.ToWave(mFilename, wavFile);
            }
            byte[] file = File.ReadAllBytes(wavFile);
            if (file.Length < 12 || Encoding.ASCII.GetString(file, 0, 4) != "RIFF" || Encoding.ASCII.GetString(file, 8, 4) != "WAVE")
            {
                throw new InvalidDataException("Not a RIFF WAVE file");
            }
            byte[] data = null;
            mBits = 0;
            for (int pos = 12, size; pos + 8 <= file.Length; pos += 8 + size + (size & 1))
            {
                size = BitConverter.ToInt32(file, pos + 4);
                string chunk = Encoding.ASCII.GetString(file, pos, 4);
                if (chunk == "fmt " && BitConverter.ToInt16(file, pos + 8) == 1)
                {
                    mChannels = BitConverter.ToInt16(file, pos + 10);
                    mRate = BitConverter.ToInt32(file, pos + 12);
                    mBits = BitConverter.ToInt16(file, pos + 22);
                }
                else if (chunk == "data")
                {
                    data = new byte[Math.Min(size, file.Length - pos - 8)];
                    Array.Copy(file, pos + 8, data, 0, data.Length);
                }
            }
            if (data == null || (mBits != 8 && mBits != 16) || mChannels < 1 || mChannels > 2)
            {
                throw new InvalidDataException("Not a PCM file of 8 or 16 bits, mono or stereo");
            }
            int[] samples = new int[data.Length * 8 / mBits / mChannels * mChannels];
            mPeak = 0;
            for (int i = 0; i < samples.Length; i++)
            {
                samples[i] = mBits == 8 ? data[i] - 128 : BitConverter.ToInt16(data, i * 2);
                mPeak = Math.Max(mPeak, Math.Abs(samples[i]));
            }
            mSamples = samples;
        }

        internal static void WriteWave(string filename, short channels, int rate, short bits, byte[] data)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(filename)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write(36 + data.Length);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                writer.Write((short)1);
                writer.Write(channels);
                writer.Write(rate);
                writer.Write(rate * channels * bits / 8);
                writer.Write((short)(channels * bits / 8));
                writer.Write(bits);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(data.Length);
                writer.Write(data);
            }
        }

        private void tmrPlay_Tick(object sender, EventArgs e)
        {
            if (this.CurrentFrame() < mSamples.Length / mChannels)
            {
                return;
            }
            if (this.chkRepeat.Checked)
            {
                this.PlayFrom(0);
                return;
            }
            this.Stop();
            if (PlayEvent != null)
            {
                PlayEvent(this, 0);
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            this.Play();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            this.Pause();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.Stop();
        }

        private void trkVolume_ValueChanged(object sender, EventArgs e)
        {
            this.Replay();
        }
    }
}
