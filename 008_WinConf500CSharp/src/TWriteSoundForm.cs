/*
 * Writes a sound fragment to the PBX in one click, with nothing running in the background: the
 * handler opens CHiLevelIO over the network or the COM port chosen in options, runs the whole
 * exchange, and closes it in finally. Every step that could go wrong throws, so the catch block is
 * the single failure path. After a success the write button stays disabled; after a failure it is
 * enabled again so the user can retry.
 */
using System;
using System.Windows.Forms;
using COMM500;
using HiLevelIO;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Запись звукового фрагмента (A-закон, 8 кГц) в АТС: сброс потоков записи, проверка состояния
    /// системы записи, удаление прежнего фрагмента, передача блоками по MUSIC_FRAGMENT_LENGTH
    /// байт, закрытие потока и проверка сохранённого фрагмента.
    /// Состояние системы записи и сведения о фрагменте АТС отдаёт 4 байтами: число принятых в
    /// открытый поток байт и длину сохранённого фрагмента (0 - фрагмента нет).
    /// </summary>
    public partial class TWriteSoundForm : Form
    {
        private TOptions options;
        private byte[] soundData;

        public TWriteSoundForm(TOptions options_, byte[] soundData_)
        {
            InitializeComponent();
            options = options_;
            soundData = soundData_;
            // A-law at 8 kHz is one byte per sample, so the length divided by 8000 is the duration
            // in seconds; 12000 bytes shows as 1.5.
            sizeLabel.Text = "Размер фрагмента: " + soundData.Length + " байт (" + (soundData.Length / 8000.0).ToString("0.0") + " с)";
        }

        private void writeButton_Click(object sender, EventArgs e)
        {
            CHiLevelIO io = new CHiLevelIO();
            writeButton.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (options.connectType == TOptions.ConnectType.Network)
                    io.Open(options.ipAddress, options.ipPort);
                else
                    io.Open(options.nComm);

                ShowStatus("Сброс потоков записи...");
                io.WriteTable(TCOMM500.MUSIC_RESET_STREAMS_1, TCOMM500.MUSIC_RESET_STREAMS_2, new byte[0]);
                // After the reset, the open stream must hold no bytes; any other count means the
                // recording system is busy.
                if (GetLength(io.ReadTable(TCOMM500.MUSIC_GET_STATUS_1, TCOMM500.MUSIC_GET_STATUS_2)) != 0)
                    throw new Exception("Система записи звуковых фрагментов АТС не готова");

                // A non-zero stored length means an old fragment exists, and it is deleted before
                // the new one is sent.
                if (GetLength(io.ReadTable(TCOMM500.MUSIC_GET_INFO_1, TCOMM500.MUSIC_GET_INFO_2)) != 0)
                {
                    ShowStatus("Удаление прежнего фрагмента...");
                    io.WriteTable(TCOMM500.MUSIC_DELETE_FRAGMENT, 0, new byte[0]);
                }

                ShowStatus("Запись фрагмента...");
                // Ceiling division: data of two full blocks plus one byte gives 3 blocks. Empty
                // data gives 0 blocks, and the later length checks then expect 0.
                int blockCount = (soundData.Length + TCOMM500.MUSIC_FRAGMENT_LENGTH - 1) / TCOMM500.MUSIC_FRAGMENT_LENGTH;
                progressBar.Maximum = blockCount;
                for (int i = 0; i < blockCount; i++)
                {
                    // Every block is full length except possibly the last, which takes only the
                    // bytes that remain.
                    byte[] block = new byte[Math.Min(TCOMM500.MUSIC_FRAGMENT_LENGTH, soundData.Length - i * TCOMM500.MUSIC_FRAGMENT_LENGTH)];
                    Array.Copy(soundData, i * TCOMM500.MUSIC_FRAGMENT_LENGTH, block, 0, block.Length);
                    io.WriteTable(TCOMM500.MUSIC_WR_BLOCK, (ushort)i, block);
                    progressBar.Value = i + 1;
                    // The loop blocks the message loop, so Update() repaints the bar at once.
                    progressBar.Update();
                }
                // Bytes received are checked before the stream is closed; the stored length is
                // checked after.
                if (GetLength(io.ReadTable(TCOMM500.MUSIC_GET_STATUS_1, TCOMM500.MUSIC_GET_STATUS_2)) != soundData.Length)
                    throw new Exception("АТС приняла не весь фрагмент");

                io.WriteTable(TCOMM500.MUSIC_CLOSE_STREAM, 0, new byte[0]);
                if (GetLength(io.ReadTable(TCOMM500.MUSIC_GET_INFO_1, TCOMM500.MUSIC_GET_INFO_2)) != soundData.Length)
                    throw new Exception("АТС не сохранила фрагмент");

                ShowStatus("Звуковой фрагмент записан в АТС");
            }
            catch (Exception ex)
            {
                ShowStatus("Фрагмент не записан");
                writeButton.Enabled = true;
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                io.Close();
                Cursor.Current = Cursors.Default;
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ShowStatus(string text)
        {
            statusLabel.Text = text;
            statusLabel.Update();
        }

        /// <summary>
        /// Число из ответа АТС (4 байта).
        /// </summary>
        private static int GetLength(byte[] answer)
        {
            // Reads the first 4 bytes in machine byte order. A shorter answer throws, and the
            // click handler catches it and shows the message.
            return BitConverter.ToInt32(answer, 0);
        }
    }
}
