/*
 * Provides a window that opens an audio file, plays it through Windows Media Player, converts it
 * into a compressed wave for the station, trims it and passes the extracted data to
 * TWriteSoundForm. OpenFile is the hub: it loads the file into the player, reads WAV files into
 * WaveFileArray, and fills AtsArray when the WAV is already in the station format, then sets which
 * buttons are enabled. Converting and cutting both write a new wave file and then call OpenFile on
 * it. The position bar works in milliseconds: a timer copies the player position into it, and a
 * mouse release seeks the player from it. When Windows Media Player cannot be created, Player
 * stays null and the playback paths return early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WMPLib;

namespace WinConf500_CSharp
{
    public class TSoundWorkerForm : Form
    {
        /// <summary>
        /// Working folder for the temporary conversion output and the cut copies. ClearDirectory
        /// empties it after each conversion and when the form closes.
        /// </summary>
        private static readonly string audioDataFolder = TCONST.APP_DATA_FOLDER + "\\Audio";

        /// <summary>
        /// Must be assigned before the form loads, because TSoundWorkerForm_Load reads startDir
        /// from it. It is also passed on to TWriteSoundForm.
        /// </summary>
        private TOptions _options;
        private WMPLib.WindowsMediaPlayer Player;
        /// <summary>
        /// True from a mouse press on trackBar1 until its release. While it is set, the timer
        /// leaves the thumb where the user is dragging it.
        /// </summary>
        private bool Scrolling;
        /// <summary>
        /// Set when the media reaches its end and cleared once the Stopped state has restarted
        /// playback. It lets a Stopped state caused by reaching the end be told apart from one
        /// caused by the Stop button.
        /// </summary>
        private bool MediaEnded;
        /// <summary>
        /// Holds the raw bytes of the loaded WAV file. It is empty for other file types and after a
        /// failed load. Cut crops from it, and SetCutButtons needs it to be non-empty.
        /// </summary>
        private byte[] WaveFileArray;
        /// <summary>
        /// Holds the data sent to the station. It stays empty unless the loaded WAV is already in
        /// the compressed format and its extracted data is under 512000 bytes.
        /// </summary>
        private byte[] AtsArray;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton openFileButton;
        private System.Windows.Forms.ToolStripButton convertButton;
        private System.Windows.Forms.ToolStripButton pausePlayButton;
        private System.Windows.Forms.ToolStripButton stopButton;
        private System.Windows.Forms.ToolStripButton writeInATSButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer TrackBarTimer;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TrackBar volumeTrackBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.ToolStripButton cutBeginButton;
        private System.Windows.Forms.ToolStripButton cutEndButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.CheckBox repeatCheckBox;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;

        public TSoundWorkerForm()
        {
            InitializeComponent();
            // The timer's Tick handler is attached here rather than in InitializeComponent.
            this.TrackBarTimer.Tick += new System.EventHandler(this.TrackBarTimer_Tick);

            // Without Windows Media Player the player cannot be made: Player stays null and the
            // form works in the limited mode that TSoundWorkerForm_Load announces.
            try
            {
                Player = new WMPLib.WindowsMediaPlayer();
                Player.PlayStateChange += new WMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.Player_PlayStateChange);
            }
            catch (Exception)
            {
                Player = null;
            }
        }

        public TOptions Options
        {
            get
            {
                return _options;
            }
            set
            {
                _options = value;
            }
        }

        /// <summary>
        /// Shared KeyUp handler for the form, the tool strip and both track bars. Space toggles
        /// between play and pause, but only once the player has a file loaded (URL is not empty).
        /// </summary>
        private void ctrl_KeyUp(object sender, KeyEventArgs e)
        {
            if (Player != null)
            {
                if ((Player.URL != "") && (e.KeyCode == Keys.Space))
                {
                    WMPPlayState pState = Player.playState;
                    if (pState == WMPPlayState.wmppsPlaying)
                        Pause();
                    else
                        Play();
                }
            }
        }

        /// <summary>
        /// Reads Player.playState and ignores NewState. For looping, MediaEnded sets the flag and
        /// calls Stop. When the player then reports Stopped with the flag set and repeat checked,
        /// playback restarts and the flag is cleared. A stop from the Stop button leaves the flag
        /// false, so it does not restart.
        /// </summary>
        private void Player_PlayStateChange(int NewState)
        {
            switch (Player.playState)
            {
                case WMPPlayState.wmppsMediaEnded:
                    {
                        MediaEnded = true;
                        Stop();
                        break;
                    }

                case WMPPlayState.wmppsStopped:
                    {
                        if (repeatCheckBox.Checked == true)
                            if (MediaEnded == true)
                            {
                                Play();
                                MediaEnded = false;
                            }
                        break;
                    }

            }

        }

        /// <summary>
        /// trackBar1 works in milliseconds, and its Maximum is recomputed from the duration on
        /// every tick. For example, a 210.4 s track gives a Maximum of 210400. Before playback
        /// starts, the position string is empty, so the label falls back to 00:00.
        /// </summary>
        private void TrackBarTimer_Tick(object sender, EventArgs e)
        {
            if (Player == null)
                return;

            trackBar1.Maximum = (int) (Player.controls.currentItem.duration * 1000);
            
            if (Player.controls.currentPositionString != "")
                timeLabel.Text = Player.controls.currentPositionString + "/" + Player.controls.currentItem.durationString;
            else
                timeLabel.Text = "00:00/" + Player.controls.currentItem.durationString;

            // Setting Value outside the range Minimum..Maximum throws. That exception is
            // swallowed, so a tick whose position is out of range leaves the thumb where it is.
            if (Scrolling == false)

                 try
                 {
                     trackBar1.Value = (int)(Player.controls.currentPosition * 1000);
                 }

                 catch (System.Exception exception)
                 {}
        }

        //--- Обработчики контролов ---

        private void openFileButton_Click(object sender, EventArgs e)
        {
            //--- Выбор файла ---
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Stopping first halts the timer and resets the bar before the new file replaces
                // the old one.
                Stop();

                Cursor.Current = Cursors.WaitCursor;
                // Disabling the form blocks input while the file loads. Input is enabled again
                // below, whether or not OpenFile succeeds, because OpenFile catches its own
                // errors.
                this.Enabled = false;
                Select();
                
                //--- Открытие файла ---
                if (Player == null || openFileDialog1.FileName != Player.URL)
                    OpenFile(openFileDialog1.FileName);
                
                Cursor.Current = Cursors.Default;
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Lower-cases each character. For example, ".WAV" becomes ".wav", which lets it match the
        /// lower-case filter text and the ".wav" comparison in OpenFile.
        /// </summary>
        private string NormalizeExpansion(string expansion)
        {
            string result = "";
            foreach(char ch in expansion)
                result += Char.ToLower(ch);

            return result;
        }

        /// <summary>
        /// Returns false after showing one error message for any failure, and leaves the form with
        /// no file and with its buttons disabled. The checks run in this order: the file must be
        /// available, its metadata is read through the player, and its extension must appear in the
        /// open dialog's filter. The extension test is a plain substring search of the filter text.
        /// </summary>
        private bool OpenFile(string path)
        {
            bool converted = false;
            bool loped = false;

            // Cleared first so data from an earlier file can never be sent for a file that failed
            // to load.
            AtsArray = new byte[0];

            try
            {
                if (!AudioConverter.IsAvaliable(path))
                    throw new Exception("Файл поврежден или недоступен");

                FileInfo info = new FileInfo(path);
                string author = "";
                string title = info.Name;

                timeLabel.Text = "00:00/00:00";

                if (Player != null)
                {
                    // Setting URL makes the player load the file. Author and Title come from its
                    // metadata. Empty values fall back to the placeholder names below, and the
                    // file name is used as the title when there is no player.
                    Player.URL = path;
                    author = Player.currentMedia.getItemInfo("Author");
                    title = Player.currentMedia.getItemInfo("Title");

                    timeLabel.Text = "00:00/" + Player.controls.currentItem.durationString;
                }

                if (author == "") author = "Неизвестный исполнитель";
                if (title == "") title = "Неизвестная композиция";

                nameLabel.Text = author + " - " + title;



                //--- Открытие файла ---
                string expansion = NormalizeExpansion(info.Extension);

                if (!openFileDialog1.Filter.Contains(expansion))
                    throw new Exception("Недопустимый тип файла");

                // Only WAV files are read into memory. Other types leave WaveFileArray empty, so
                // cutting stays unavailable and converting is the only way forward.
                if (expansion == ".wav")
                {
                    WaveFileArray = File.ReadAllBytes(path);

                    // A WAV already in the station format marks the file as converted, which
                    // disables the convert button. The write button is enabled only if
                    // FillATSArray produced data.
                    if (AudioConverter.IsNormalizedCompressedFile(WaveFileArray))
                    {
                        converted = true;

                        FillATSArray();

                        loped = (AtsArray.Length > 0);
                    }

                }
                else
                {
                        WaveFileArray = new byte[0];
                }

            }
            catch (Exception e)
            {
                // Clearing URL, the bytes and the name leaves no half-loaded file behind.
                MessageBox.Show("Файл не был загружен", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (Player != null)
                    Player.URL = "";
                WaveFileArray = new byte[0];
                SetButtonsEnabled(false);
                nameLabel.Text = "";
                return false;
            }


            SetButtonsEnabled(true, converted, loped);

            // The bar stays disabled until Play enables it.
            trackBar1.Value = 0;

            trackBar1.Enabled = false;
            
            return true;
        }

        private void SetButtonsEnabled(bool fileOpened)
        {
            SetButtonsEnabled(fileOpened, false, false);
        }

        /// <summary>
        /// If fileOpened is false, every button is disabled whatever the other flags say. For
        /// example, (true, true, true) disables convert and enables write, play and stop, with play
        /// and stop enabled only when a player exists. Cut and save are always disabled here:
        /// SetCutButtons and Cut re-enable them.
        /// </summary>
        private void SetButtonsEnabled(bool fileOpened, bool fileConverted, bool fileLopped)
        {
            if (fileConverted)
            {
                convertButton.Enabled = false;
                if (fileLopped)
                    writeInATSButton.Enabled = true;
                else
                    writeInATSButton.Enabled = false;
            }
            else
            {
                writeInATSButton.Enabled = false;
                convertButton.Enabled = true;
            }

            if (fileOpened)
            {
                if (Player != null)
                {
                    pausePlayButton.Enabled = true;
                    stopButton.Enabled = true;
                }
                else
                {
                    pausePlayButton.Enabled = false;
                    stopButton.Enabled = false;
                }
            }
            else
            {
                convertButton.Enabled = false;
                pausePlayButton.Enabled = false;
                stopButton.Enabled = false;
                writeInATSButton.Enabled = false;
            }

            cutBeginButton.Enabled = false;
            cutEndButton.Enabled = false;
            saveButton.Enabled = false;
        }

        /// <summary>
        /// Starts the timer that moves the position bar and switches the button icon to Pause.
        /// </summary>
        private void Play()
        {
            if (Player == null)
                return;

            trackBar1.Enabled = true;
            Player.controls.play();
            trackBar1.Enabled = true;

            TrackBarTimer.Start();

            pausePlayButton.Image = imageList1.Images["Pause"];
            pausePlayButton.ToolTipText = "Приостановить";
        }

        /// <summary>
        /// Stopping the timer freezes the bar at the paused position, which SetCutButtons then uses
        /// as the cut point.
        /// </summary>
        private void Pause()
        {
            if (Player == null)
                return;

            Player.controls.pause();

            TrackBarTimer.Stop();

            pausePlayButton.Image = imageList1.Images["Play"];
            pausePlayButton.ToolTipText = "Воспроизвести";
        }

        private void Stop()
        {
            if (Player == null)
                return;

            // The bar is reset before SetCutButtons runs. Because the stopped position is 0, the
            // cut buttons end up disabled.
            trackBar1.Value = 0;

            Player.controls.stop();

            TrackBarTimer.Stop();
            
            SetCutButtons();

            pausePlayButton.Image = imageList1.Images["Play"];
            pausePlayButton.ToolTipText = "Воспроизвести";

            if (Player.controls.currentItem != null)
                timeLabel.Text = "00:00/" + Player.controls.currentItem.durationString;
            else
                timeLabel.Text = "00:00/00:00";
        }

        private void pausePlayButton_Click(object sender, EventArgs e)
        {
            if (Player == null)
                return;

            if (Player.playState == WMPPlayState.wmppsPlaying)
                Pause();
            else
            {
                try
                {
                    Play();
                }
                catch (Exception playException)
                {
                    MessageBox.Show(playException.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            SetCutButtons();
        }

        /// <summary>
        /// Cutting is allowed only when paused or stopped, with WAV bytes loaded and the position
        /// strictly inside the track. Maximum/1000 is integer division: a Maximum of 12345 gives
        /// 12, so a position of 12.2 s counts as the end.
        /// </summary>
        private void SetCutButtons()
        {
            if (Player == null)
                return;

            double currentTime = Player.controls.currentPosition;
            bool stop_pause = (Player.playState == WMPPlayState.wmppsPaused) || (Player.playState == WMPPlayState.wmppsStopped);
            if (stop_pause && (WaveFileArray.Length > 0) && (currentTime > 0) && (currentTime < trackBar1.Maximum / 1000))
            {
                cutBeginButton.Enabled = true;
                cutEndButton.Enabled = true;
            }
            else
            {
                cutBeginButton.Enabled = false;
                cutEndButton.Enabled = false;
            }

        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// Deletes the temporary files, including any unsaved cut copy, before the player is
        /// closed.
        /// </summary>
        private void TSoundWorkerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClearDirectory(audioDataFolder);

            if (Player != null)
                Player.close();
        }

        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            if (Player == null)
                return;

            Scrolling = false;
            // Converts the bar's milliseconds to seconds for the seek. For example, 83500 becomes
            // 83.5 s. Clearing Scrolling lets the timer drive the thumb again.
            Player.controls.currentPosition = trackBar1.Value / 1000.0;
            toolTip1.SetToolTip(trackBar1, "");
            SetCutButtons();
        }

        private void trackBar1_MouseDown(object sender, MouseEventArgs e)
        {
            if (Player == null)
                return;

            Scrolling = true;
        }

        /// <summary>
        /// Marks every key except Space as handled, so the keyboard cannot move the thumb. Space
        /// still reaches ctrl_KeyUp.
        /// </summary>
        private void trackBar1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                return;
            e.Handled = true;
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            string seconds;
            int minutes = trackBar1.Value / 60000;
            // Formats the milliseconds as m:ss. For example, 83500 gives 1 minute and 23500 %
            // 60000 / 1000 = 23, shown as "1:23".
            seconds = minutes.ToString() + ":" + (trackBar1.Value % 60000 / 1000).ToString("D2");
            toolTip1.SetToolTip(trackBar1, seconds);
        }

        private void volumeTrackBar_Scroll(object sender, EventArgs e)
        {
            if (Player == null)
                return;

            // volumeTrackBar runs from 0 to 100, and its value is passed straight to the player's
            // volume.
            Player.settings.volume = volumeTrackBar.Value;
            toolTip1.SetToolTip(volumeTrackBar, volumeTrackBar.Value.ToString());
        }

        private void convertButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stop();
                    Cursor.Current = Cursors.WaitCursor;
                    this.Enabled = false;

                    // On success, WaveFileArray holds the converted temporary copy. Its samples
                    // pass through ReduceDTMF, Normalize and A_LawCompress and are written to the
                    // chosen path. Reopening that file lets OpenFile's format check decide whether
                    // writing is enabled.
                    if(ConvertIntoAtsMusicFile())       
                    {
                        short[] wordData = AudioConverter.GetWordData(WaveFileArray);
                        wordData = AudioConverter.ReduceDTMF(wordData);
                        byte[] logData = AudioConverter.A_LawCompress(AudioConverter.Normalize(wordData));
                        AudioConverter.CreateWaveFile(saveFileDialog1.FileName, true, logData);

                        OpenFile(saveFileDialog1.FileName);
                    }
                    else
                        MessageBox.Show("Файл не был сконвертирован", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Cursor.Current = Cursors.Default;
                    this.Enabled = true;
                }
                catch (Exception convertException)
                {
                    MessageBox.Show(convertException.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cursor.Current = Cursors.Default;
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Keeps the extracted data only if it is non-empty and under 512000 bytes. Otherwise
        /// AtsArray stays empty and writing stays disabled.
        /// </summary>
        private void FillATSArray()
        {
            AtsArray = new byte[0];

            byte[] ATSWavData = AudioConverter.GetByteData(WaveFileArray);

            if (ATSWavData.Length >= 512000)
                return;

            if (ATSWavData.Length == 0)
                return;

            AtsArray = ATSWavData;
        }

        /// <summary>
        /// Converts the current source into a fixed temporary file, reads it back into
        /// WaveFileArray, and then empties the working folder. It returns false on any error or if
        /// the converter reports failure. In every case it leaves no temporary files behind.
        /// </summary>
        private bool ConvertIntoAtsMusicFile()
        {
            string tempFile;

            try
            {
                if (!Directory.Exists(audioDataFolder))
                    Directory.CreateDirectory(audioDataFolder);

                tempFile = audioDataFolder + "\\" + "tempConverted.wav";

                // The source is the file the player has open, or the last path picked in the open
                // dialog when there is no player.
                string sourceFile = (Player != null && Player.URL != "") ? Player.URL : openFileDialog1.FileName;
                if (!AudioConverter.ConvertAudioFile(sourceFile, tempFile, 8000, 128, 1))
                    return false;

                WaveFileArray = File.ReadAllBytes(tempFile);
            }
            catch (System.Exception ex)
            {
                ClearDirectory(audioDataFolder);
                return false;
            }
            
            ClearDirectory(audioDataFolder);
            return true;
        }

        /// <summary>
        /// Deletes only the files directly inside the folder. Any error, such as a missing folder,
        /// is ignored, so closing the form or converting does not fail because of it.
        /// </summary>
        private void ClearDirectory(string directory)
        {
            try
            {
                string[] filenames = Directory.GetFiles(directory);
                foreach (string fName in filenames)
                    File.Delete(fName);
            }
            catch
            { }
        }

        private void writeInATSButton_Click(object sender, EventArgs e)
        {
            // The writing form is shown modeless with the current AtsArray.
            TWriteSoundForm form = new TWriteSoundForm(_options, AtsArray);
            form.Show();
        }

        /// <summary>
        /// start and end are positions on the bar in milliseconds. Playback is paused and the
        /// player is detached from the file. The crop is taken from WaveFileArray in memory,
        /// written to the working folder under the media name, and then opened. Exceptions are not
        /// caught here: finally restores the form, and the click handlers report the error.
        /// </summary>
        private void Cut(int start, int end)
        {
            if (Player == null)
                return;

            Pause();
            string tempDirectory = audioDataFolder + "\\" + Player.currentMedia.name + ".wav";
            Player.URL = "";
            Cursor.Current = Cursors.WaitCursor;
            this.Enabled = false;

            try
            {
                AudioConverter.CropWaveFile(WaveFileArray, tempDirectory, start, end);

                if (OpenFile(tempDirectory))
                    saveButton.Enabled = true;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.Enabled = true;
            }
        }

        private void cutBeginButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps the part from the current position to the end. For example, a Value of
                // 30000 and a Maximum of 180000 give Cut(30000, 180000).
                Cut(trackBar1.Value, trackBar1.Maximum);
            }
            catch
            {
                MessageBox.Show("Не удается обрезать файл", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cutEndButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps the part from the start up to the current position.
                Cut(0, trackBar1.Value);
            }
            catch
            {
                MessageBox.Show("Не удается обрезать файл", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {  
            if (Player == null)
                return;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Copies the file the player has open, which after a cut is the copy in the
                    // working folder, overwriting any existing target. This is needed because that
                    // folder is emptied on close.
                    File.Copy(Player.URL, saveFileDialog1.FileName, true);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось сохранить файл", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void repeatCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The repeat setting is read directly in Player_PlayStateChange, so nothing has to be
            // stored here.
            bool check = repeatCheckBox.Checked;
        }


        private void volumeTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the label tooltip after scrolling has shown the volume number in it.
            toolTip1.SetToolTip(volumeTrackBar, "Громкость");
        }

        private void TSoundWorkerForm_Load(object sender, EventArgs e)
        {
            // The help file is expected in the options' start directory. F1 on the form opens the
            // sound_worker topic.
            helpProvider1.HelpNamespace = _options.startDir + @"\WinConf500_Help.chm";
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider1.SetHelpKeyword(this, @"sound_worker.htm");

            if (Player == null)
                MessageBox.Show("На вашем компьютере не установлен Windows Media Player, данный раздел будет доступен вам в ограниченном режиме", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. trackBar1's Maximum is replaced by the timer once playback runs, and
        /// ctrl_KeyUp is attached to the tool strip, both track bars and the form itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSoundWorkerForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.openFileButton = new System.Windows.Forms.ToolStripButton();
            this.convertButton = new System.Windows.Forms.ToolStripButton();
            this.writeInATSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pausePlayButton = new System.Windows.Forms.ToolStripButton();
            this.stopButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cutBeginButton = new System.Windows.Forms.ToolStripButton();
            this.cutEndButton = new System.Windows.Forms.ToolStripButton();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.TrackBarTimer = new System.Windows.Forms.Timer(this.components);
            this.timeLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.volumeTrackBar = new System.Windows.Forms.TrackBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.nameLabel = new System.Windows.Forms.Label();
            this.repeatCheckBox = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileButton,
            this.convertButton,
            this.writeInATSButton,
            this.toolStripSeparator1,
            this.pausePlayButton,
            this.stopButton,
            this.toolStripSeparator2,
            this.cutBeginButton,
            this.cutEndButton,
            this.saveButton,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(239, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ctrl_KeyUp);
            // 
            // openFileButton
            // 
            this.openFileButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openFileButton.Image = ((System.Drawing.Image)(resources.GetObject("openFileButton.Image")));
            this.openFileButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openFileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.Size = new System.Drawing.Size(28, 28);
            this.openFileButton.ToolTipText = "Открыть файл";
            this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // convertButton
            // 
            this.convertButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.convertButton.Enabled = false;
            this.convertButton.Image = ((System.Drawing.Image)(resources.GetObject("convertButton.Image")));
            this.convertButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.convertButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.convertButton.Name = "convertButton";
            this.convertButton.Size = new System.Drawing.Size(28, 28);
            this.convertButton.Text = "toolStripButton2";
            this.convertButton.ToolTipText = "Конвертировать в формат, пригодный для станции";
            this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
            // 
            // writeInATSButton
            // 
            this.writeInATSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.writeInATSButton.Enabled = false;
            this.writeInATSButton.Image = ((System.Drawing.Image)(resources.GetObject("writeInATSButton.Image")));
            this.writeInATSButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeInATSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.writeInATSButton.Name = "writeInATSButton";
            this.writeInATSButton.Size = new System.Drawing.Size(28, 28);
            this.writeInATSButton.Text = "toolStripButton5";
            this.writeInATSButton.ToolTipText = "Записать в станцию";
            this.writeInATSButton.Click += new System.EventHandler(this.writeInATSButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // pausePlayButton
            // 
            this.pausePlayButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pausePlayButton.Enabled = false;
            this.pausePlayButton.Image = ((System.Drawing.Image)(resources.GetObject("pausePlayButton.Image")));
            this.pausePlayButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pausePlayButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pausePlayButton.Name = "pausePlayButton";
            this.pausePlayButton.Size = new System.Drawing.Size(28, 28);
            this.pausePlayButton.ToolTipText = "Воспроизвести";
            this.pausePlayButton.Click += new System.EventHandler(this.pausePlayButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopButton.Enabled = false;
            this.stopButton.Image = ((System.Drawing.Image)(resources.GetObject("stopButton.Image")));
            this.stopButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(28, 28);
            this.stopButton.Text = "toolStripButton4";
            this.stopButton.ToolTipText = "Остановить";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // cutBeginButton
            // 
            this.cutBeginButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutBeginButton.Enabled = false;
            this.cutBeginButton.Image = ((System.Drawing.Image)(resources.GetObject("cutBeginButton.Image")));
            this.cutBeginButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cutBeginButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutBeginButton.Name = "cutBeginButton";
            this.cutBeginButton.Size = new System.Drawing.Size(28, 28);
            this.cutBeginButton.Text = "Обрезать до текущей позиции (удалить начало композиции)";
            this.cutBeginButton.Click += new System.EventHandler(this.cutBeginButton_Click);
            // 
            // cutEndButton
            // 
            this.cutEndButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutEndButton.Enabled = false;
            this.cutEndButton.Image = ((System.Drawing.Image)(resources.GetObject("cutEndButton.Image")));
            this.cutEndButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cutEndButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutEndButton.Name = "cutEndButton";
            this.cutEndButton.Size = new System.Drawing.Size(28, 28);
            this.cutEndButton.Text = "Обрезать начиная с текущей позиции (удалить хвост композиции)";
            this.cutEndButton.Click += new System.EventHandler(this.cutEndButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveButton.Enabled = false;
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
            this.saveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(28, 28);
            this.saveButton.Text = "Сохранить файл";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 28);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Audio Files (*.wma; *.mp3; *.mp2; *.aif; *.au; *.wav)|*.wma; *.mp3; *.mp2; *.aif; *.au; *.wav";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Play");
            this.imageList1.Images.SetKeyName(1, "Pause");
            // 
            // timeLabel
            // 
            this.timeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(351, 40);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(66, 13);
            this.timeLabel.TabIndex = 2;
            this.timeLabel.Text = "00:00/00:00";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(245, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(93, 24);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Громкость");
            // 
            // volumeTrackBar
            // 
            this.volumeTrackBar.AutoSize = false;
            this.volumeTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.volumeTrackBar.Location = new System.Drawing.Point(267, 5);
            this.volumeTrackBar.Maximum = 100;
            this.volumeTrackBar.Name = "volumeTrackBar";
            this.volumeTrackBar.Size = new System.Drawing.Size(70, 20);
            this.volumeTrackBar.TabIndex = 1;
            this.volumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip1.SetToolTip(this.volumeTrackBar, "Громкость");
            this.volumeTrackBar.Scroll += new System.EventHandler(this.volumeTrackBar_Scroll);
            this.volumeTrackBar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ctrl_KeyUp);
            this.volumeTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.volumeTrackBar_MouseUp);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "wav";
            this.saveFileDialog1.Filter = "WAVE файл|*.wav";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Сохранить файл как";
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.AutoSize = false;
            this.trackBar1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBar1.Enabled = false;
            this.trackBar1.LargeChange = 10;
            this.trackBar1.Location = new System.Drawing.Point(0, 38);
            this.trackBar1.Maximum = 15;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(350, 23);
            this.trackBar1.SmallChange = 10;
            this.trackBar1.TabIndex = 3;
            this.trackBar1.TabStop = false;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            this.trackBar1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trackBar1_KeyDown);
            this.trackBar1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ctrl_KeyUp);
            this.trackBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseDown);
            this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
            // 
            // nameLabel
            // 
            this.nameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nameLabel.Location = new System.Drawing.Point(0, 64);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(417, 19);
            this.nameLabel.TabIndex = 13;
            // 
            // repeatCheckBox
            // 
            this.repeatCheckBox.AutoSize = true;
            this.repeatCheckBox.Checked = true;
            this.repeatCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.repeatCheckBox.Location = new System.Drawing.Point(344, 12);
            this.repeatCheckBox.Name = "repeatCheckBox";
            this.repeatCheckBox.Size = new System.Drawing.Size(80, 17);
            this.repeatCheckBox.TabIndex = 2;
            this.repeatCheckBox.Text = "Зациклить";
            this.repeatCheckBox.UseVisualStyleBackColor = true;
            this.repeatCheckBox.CheckedChanged += new System.EventHandler(this.repeatCheckBox_CheckedChanged);
            // 
            // TSoundWorkerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 88);
            this.Controls.Add(this.repeatCheckBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.volumeTrackBar);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 160);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(353, 120);
            this.Name = "TSoundWorkerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Работа с аудиофайлами";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TSoundWorkerForm_FormClosing);
            this.Load += new System.EventHandler(this.TSoundWorkerForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ctrl_KeyUp);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
