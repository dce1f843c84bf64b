// Stand-in for the link library's low-level serial class TIOClass and its CommClass enums:
// only the members the program calls. No port is opened; it answers from the PBX's folder of
// the stand-in (see CHiLevelIO).
using System;
using System.IO;

namespace CommClass
{
    public enum COMSpeed { Speed9600, Speed19200, Speed38400, Speed57600, Speed115200 }

    public enum Kiddy { DTR, RTS }
}

namespace HiLevelIO
{
    public class TIOClass
    {
        string folder;
        FileStream answers;

        /// <summary>
        /// Opens COM port nComm of the stand-in; what GetByte returns is the PBX folder's
        /// dsp_answer.bin, byte by byte.
        /// </summary>
        public void Initialize(int nComm, CommClass.COMSpeed speed, TypeOfConnect connect, CommClass.Kiddy kiddy)
        {
            folder = Path.Combine(CHiLevelIO.RootFolder, "COM" + nComm);
            if (!Directory.Exists(folder))
                throw new IOException("Не удалось открыть порт COM" + nComm);
        }

        public void Write(byte[] data)
        {
            if (folder == null)
                throw new IOException("Порт не открыт");
            using (FileStream written = new FileStream(Path.Combine(folder, "dsp_written.bin"), FileMode.Append))
                written.Write(data, 0, data.Length);
        }

        /// <summary>One byte of the PBX's answer; throws when the answer is over (a time-out).</summary>
        public byte GetByte()
        {
            if (folder == null)
                throw new IOException("Порт не открыт");
            if (answers == null)
                answers = File.OpenRead(Path.Combine(folder, "dsp_answer.bin"));
            int b = answers.ReadByte();
            if (b < 0)
                throw new TimeoutException("Нет ответа от АТС");
            return (byte)b;
        }

        /// <summary>Closes the port: the answer is read from its start on the next open.</summary>
        public void Close()
        {
            if (answers != null)
                answers.Close();
            answers = null;
            folder = null;
        }
    }
}
