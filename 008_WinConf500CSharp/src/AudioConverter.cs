/*
 * Reads, writes and reshapes WAV files. FindChunk walks the RIFF chunks for every parser here, and
 * WriteWaveFile is the single writer, given a fresh fmt block by CreateWaveFile or a copied one by
 * CropWaveFile. GetWordData, ReduceDTMF, Normalize and A_LawCompress each take and return plain
 * arrays, so they chain from a 16-bit PCM WAV's bytes to 8-bit A-law samples for CreateWaveFile.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Подготовка звукового фрагмента для АТС: 8 кГц, моно, A-закон (WAV с форматом 6).
    /// Другие форматы переводит в WAV PCM программа sox (она должна быть в PATH).
    /// </summary>
    public static class AudioConverter
    {
        private const ushort WAVE_FORMAT_PCM = 1;
        private const ushort WAVE_FORMAT_ALAW = 6;
        private const int ATS_SAMPLE_RATE = 8000;

        /// <summary>
        /// Частоты DTMF (Гц), вырезаемые из фрагмента, чтобы музыка не набирала цифры.
        /// </summary>
        private static readonly double[] DTMF_FREQUENCIES = { 697, 770, 852, 941, 1209, 1336, 1477, 1633 };
        /// <summary>
        /// A notch with Q 10 is about f/10 wide, so the 697 Hz notch spans roughly 70 Hz and the
        /// 1633 Hz notch roughly 163 Hz.
        /// </summary>
        private const double DTMF_NOTCH_Q = 10;

        /// <summary>
        /// Файл есть, не пуст и открывается для чтения.
        /// </summary>
        public static bool IsAvaliable(string path)
        {
            try
            {
                using (FileStream stream = File.OpenRead(path))
                    return stream.Length > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// WAV в формате станции: A-закон, 8000 Гц, моно, 8 бит.
        /// </summary>
        public static bool IsNormalizedCompressedFile(byte[] wave)
        {
            // These offsets are into the fmt block: 0 is the format tag, 2 the channels, 4 the
            // sample rate and 14 the bits per sample.
            int fmt = FindChunk(wave, "fmt ");
            if (fmt < 0 || FindChunk(wave, "data") < 0)
                return false;
            return BitConverter.ToUInt16(wave, fmt) == WAVE_FORMAT_ALAW
                && BitConverter.ToUInt16(wave, fmt + 2) == 1
                && BitConverter.ToInt32(wave, fmt + 4) == ATS_SAMPLE_RATE
                && BitConverter.ToUInt16(wave, fmt + 14) == 8;
        }

        /// <summary>
        /// Отсчёты WAV-файла PCM 16 бит.
        /// </summary>
        public static short[] GetWordData(byte[] wave)
        {
            byte[] data = GetByteData(wave);
            // The format is not read, so the caller must pass 16-bit PCM. An odd last byte is
            // dropped.
            short[] words = new short[data.Length / 2];
            for (int i = 0; i < words.Length; i++)
                words[i] = BitConverter.ToInt16(data, i * 2);
            return words;
        }

        /// <summary>
        /// Данные (блок "data") WAV-файла; пустой массив, если это не WAV.
        /// </summary>
        public static byte[] GetByteData(byte[] wave)
        {
            int data = FindChunk(wave, "data");
            if (data < 0)
                return new byte[0];
            // The size field sits just before the data. It is clamped to the bytes actually
            // present, so a header claiming 1000 bytes with only 600 left yields 600.
            int length = Math.Min(BitConverter.ToInt32(wave, data - 4), wave.Length - data);
            byte[] result = new byte[length];
            Array.Copy(wave, data, result, 0, length);
            return result;
        }

        /// <summary>
        /// Подавление частот DTMF режекторными фильтрами (отсчёты с частотой 8000 Гц).
        /// </summary>
        public static short[] ReduceDTMF(short[] words)
        {
            double[] x = new double[words.Length];
            for (int i = 0; i < words.Length; i++)
                x[i] = words[i];

            // Each frequency filters x in place with fresh state, so the eight notches run in
            // series over the whole signal.
            foreach (double frequency in DTMF_FREQUENCIES)
            {
                // For 697 Hz, w0 = 2π·697/8000 ≈ 0.547 rad and alpha = sin(w0)/20 ≈ 0.026.
                double w0 = 2 * Math.PI * frequency / ATS_SAMPLE_RATE;
                double alpha = Math.Sin(w0) / (2 * DTMF_NOTCH_Q);
                double a0 = 1 + alpha;
                // In a notch biquad b2 equals b0 and a1 equals b1, so only b0, b1 and a2 are kept,
                // each already divided by a0.
                double b1 = -2 * Math.Cos(w0) / a0, b0 = 1 / a0, a2 = (1 - alpha) / a0;
                double x1 = 0, x2 = 0, y1 = 0, y2 = 0;
                for (int i = 0; i < x.Length; i++)
                {
                    double y = b0 * x[i] + b1 * x1 + b0 * x2 - b1 * y1 - a2 * y2;
                    x2 = x1; x1 = x[i];
                    y2 = y1; y1 = y;
                    x[i] = y;
                }
            }

            short[] result = new short[words.Length];
            for (int i = 0; i < x.Length; i++)
                result[i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(x[i])));
            return result;
        }

        /// <summary>
        /// Усиление до полной шкалы по наибольшему отсчёту.
        /// </summary>
        public static short[] Normalize(short[] words)
        {
            int peak = 0;
            foreach (short w in words)
                peak = Math.Max(peak, Math.Abs((int)w));
            // All-zero input is returned as a copy. This avoids a division by zero and still gives
            // the caller a new array.
            if (peak == 0)
                return (short[])words.Clone();

            short[] result = new short[words.Length];
            for (int i = 0; i < words.Length; i++)
                result[i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round((double)words[i] * short.MaxValue / peak)));
            return result;
        }

        /// <summary>
        /// Сжатие по A-закону (G.711).
        /// </summary>
        public static byte[] A_LawCompress(short[] words)
        {
            byte[] result = new byte[words.Length];
            for (int i = 0; i < words.Length; i++)
                result[i] = LinearToALaw(words[i]);
            return result;
        }

        private static byte LinearToALaw(short pcm)
        {
            // The shift reduces the sample to 13 bits and keeps the sign. A negative value becomes
            // -value - 1, so -1 maps to 0. The mask later sets the sign bit for positive input.
            int value = pcm >> 3;
            int mask;
            if (value >= 0)
                mask = 0xD5;
            else
            {
                mask = 0x55;
                value = -value - 1;
            }

            int segment = 0;
            // Segment counts how many doublings of 0x20 fit within value. Input 800 gives value
            // 100 and segment 2, so the code is 0x20 | (100 >> 2 & 0x0F) = 0x29, emitted as 0x29 ^
            // 0xD5 = 0xFC.
            while (segment < 8 && value >= (0x20 << segment))
                segment++;
            if (segment >= 8)
                return (byte)(0x7F ^ mask);

            int alaw = segment << 4;
            if (segment < 2)
                alaw |= (value >> 1) & 0x0F;
            else
                alaw |= (value >> segment) & 0x0F;
            return (byte)(alaw ^ mask);
        }

        /// <summary>
        /// WAV-файл 8000 Гц, моно: данные в A-законе (compressed) или PCM 16 бит.
        /// </summary>
        public static void CreateWaveFile(string path, bool compressed, byte[] data)
        {
            ushort bits = (ushort)(compressed ? 8 : 16);
            MemoryStream fmt = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(fmt);
            // Both constants are ushort, so the format tag takes 2 bytes. The int sample rate and
            // byte rate take 4 bytes each, as the fmt layout needs.
            writer.Write(compressed ? WAVE_FORMAT_ALAW : WAVE_FORMAT_PCM);
            writer.Write((ushort)1);
            writer.Write(ATS_SAMPLE_RATE);
            writer.Write(ATS_SAMPLE_RATE * bits / 8);
            writer.Write((ushort)(bits / 8));
            writer.Write(bits);
            // The A-law block gets a zero extra-size field, which makes it 18 bytes against 16 for
            // PCM.
            if (compressed)
                writer.Write((ushort)0);
            WriteWaveFile(path, fmt.ToArray(), data);
        }

        /// <summary>
        /// Перевод файла src в WAV PCM dst с частотой sampleRate, потоком bitRate кбит/с и
        /// числом каналов channels (8000, 128, 1 - 16 бит) программой sox.
        /// </summary>
        public static bool ConvertAudioFile(string src, string dst, int sampleRate, int bitRate, int channels)
        {
            // Bits per sample come from the bit rate: 128 kbit/s at 8000 Hz mono gives 128000 /
            // 8000 = 16.
            int bits = bitRate * 1000 / (sampleRate * channels);
            ProcessStartInfo info = new ProcessStartInfo("sox", String.Format("\"{0}\" -r {1} -c {2} -b {3} -e signed-integer \"{4}\"", src, sampleRate, channels, bits, dst));
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardError = true;
            try
            {
                using (Process sox = Process.Start(info))
                {
                    // Standard error is drained before waiting, so sox cannot block on a full
                    // pipe. Its text is discarded.
                    sox.StandardError.ReadToEnd();
                    sox.WaitForExit();
                    // Success needs both a zero exit code and an output file. If sox is missing,
                    // Process.Start throws and the catch returns false.
                    return sox.ExitCode == 0 && File.Exists(dst);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Часть WAV-файла wave от msFrom до msTo (мс) в файл path того же формата.
        /// </summary>
        public static void CropWaveFile(byte[] wave, string path, int msFrom, int msTo)
        {
            int fmt = FindChunk(wave, "fmt ");
            int fmtLength = BitConverter.ToInt32(wave, fmt - 4);
            int byteRate = BitConverter.ToInt32(wave, fmt + 8);
            int blockAlign = BitConverter.ToUInt16(wave, fmt + 12);
            byte[] data = GetByteData(wave);

            // Milliseconds become a byte offset rounded down to a whole frame, using long
            // arithmetic. Byte rate 44100, block align 2 and 10 ms give 441, then 440. When to ≤
            // from, the part is empty.
            int from = Math.Min(data.Length, (int)((long)msFrom * byteRate / 1000 / blockAlign * blockAlign));
            int to = Math.Min(data.Length, (int)((long)msTo * byteRate / 1000 / blockAlign * blockAlign));
            byte[] part = new byte[Math.Max(0, to - from)];
            Array.Copy(data, from, part, 0, part.Length);

            byte[] fmtData = new byte[fmtLength];
            Array.Copy(wave, fmt, fmtData, 0, fmtLength);
            string directory = Path.GetDirectoryName(path);
            if (directory != "" && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            WriteWaveFile(path, fmtData, part);
        }

        private static void WriteWaveFile(string path, byte[] fmt, byte[] data)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts everything after itself: "WAVE", both chunk headers, both
                // bodies and the pad byte. An 18-byte fmt with 1001 data bytes gives 1040.
                writer.Write(4 + 8 + fmt.Length + 8 + data.Length + (data.Length & 1));
                writer.Write(Encoding.ASCII.GetBytes("WAVE"));
                writer.Write(Encoding.ASCII.GetBytes("fmt "));
                writer.Write(fmt.Length);
                writer.Write(fmt);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(data.Length);
                writer.Write(data);
                if ((data.Length & 1) != 0)
                    writer.Write((byte)0);
            }
        }

        /// <summary>
        /// Начало данных блока id WAV-файла (за его заголовком); -1, если блока нет.
        /// </summary>
        private static int FindChunk(byte[] wave, string id)
        {
            if (wave.Length < 12 || Encoding.ASCII.GetString(wave, 0, 4) != "RIFF" || Encoding.ASCII.GetString(wave, 8, 4) != "WAVE")
                return -1;
            // Each chunk is a 4-byte id, a 4-byte size and a body padded to even length. With a
            // 16-byte fmt at 12, data sits at 36 and its body starts at 44.
            int pos = 12;
            while (pos + 8 <= wave.Length)
            {
                int length = BitConverter.ToInt32(wave, pos + 4);
                if (Encoding.ASCII.GetString(wave, pos, 4) == id)
                    return pos + 8;
                if (length < 0)
                    return -1;
                pos += 8 + length + (length & 1);
            }
            return -1;
        }
    }
}
