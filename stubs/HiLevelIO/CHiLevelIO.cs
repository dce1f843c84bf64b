// Stand-in for the PBX link library's CHiLevelIO and for the MXM500 PBX behind it: the device
// cannot be had, so this class keeps each PBX's memory in a folder, one file per table code.
// The root folder is $MXM500_PBX_DIR, by default stubs/pbx of the checkout; each COM port
// number (COM<n>) or network station (<address>_<port>) is a sub-folder, and a PBX is there
// only when its folder exists. What a real PBX reports and no program writes comes from plain
// text files in that folder: status.txt (name and versions), structure.txt (the boards) and
// err_dump_main.txt / err_dump_tarif.txt (the error dumps of the main program and the tariff unit).
// A voice fragment (MUSIC_* codes) is received block by block into music_stream.bin and kept,
// once its stream is closed, as music_fragment.bin; the status and info answers are their lengths.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace HiLevelIO
{
    public enum TypeOfConnect { NK, Network }

    public class CHiLevelIO
    {
        const ushort STATUS = 0xF000;
        const ushort ATS_STRUCTURE = 0xF002;
        const ushort ERR_DUMP = 0xF203;
        const ushort TARIF_ERR_DUMP = 0x1090;
        const ushort MUSIC_RESET_STREAMS = 0x1080;
        const ushort MUSIC_GET_INFO = 0x1081;
        const ushort MUSIC_GET_STATUS = 0x1082;
        const ushort MUSIC_WR_BLOCK = 0x1288;
        const ushort MUSIC_CLOSE_STREAM = 0x1289;
        const ushort MUSIC_DELETE_FRAGMENT = 0x128A;
        const int MUSIC_FRAGMENT_LENGTH = 256;

        string folder;

        public static string RootFolder
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("MXM500_PBX_DIR");
                if (!String.IsNullOrEmpty(root))
                    return root;
                // stubs/pbx of the checkout this assembly was built in.
                for (string dir = AppDomain.CurrentDomain.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
                    if (Directory.Exists(Path.Combine(dir, "stubs", "pbx")))
                        return Path.Combine(dir, "stubs", "pbx");
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pbx");
            }
        }

        /// <summary>Opens the PBX on COM port nComm.</summary>
        public void Open(int nComm)
        {
            OpenFolder("COM" + nComm, "COM" + nComm);
        }

        /// <summary>Opens the PBX at a network station.</summary>
        public void Open(string address, int port)
        {
            OpenFolder(address + "_" + port, address + ":" + port);
        }

        void OpenFolder(string name, string shownName)
        {
            string dir = Path.Combine(RootFolder, name);
            if (!Directory.Exists(dir))
                throw new IOException("Нет связи с АТС (" + shownName + ")");
            folder = dir;
        }

        public void Close()
        {
            folder = null;
        }

        /// <summary>
        /// The table under the code pair code1/code2; a table that no program has written yet is
        /// answered with no bytes, and the program then takes its factory defaults. Virtual: the
        /// program's image of a remote PBX answers its tables from the database instead.
        /// </summary>
        public virtual byte[] ReadTable(ushort code1, ushort code2)
        {
            CheckOpen();
            if (code1 == STATUS)
                return ReadStatus();
            if (code1 == ATS_STRUCTURE)
                return ReadStructure();
            if (code1 == ERR_DUMP)
                return ReadErrorDump("err_dump_main.txt", code2);
            if (code1 == TARIF_ERR_DUMP)
                return ReadErrorDump("err_dump_tarif.txt", code2);
            if (code1 == MUSIC_GET_STATUS)
                return FileLength("music_stream.bin");
            if (code1 == MUSIC_GET_INFO)
                return FileLength("music_fragment.bin");
            string file = TableFile(code1, code2);
            return File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
        }

        public void WriteTable(ushort code1, ushort code2, byte[] data)
        {
            CheckOpen();
            if (code1 == MUSIC_RESET_STREAMS || code1 == MUSIC_WR_BLOCK || code1 == MUSIC_CLOSE_STREAM || code1 == MUSIC_DELETE_FRAGMENT)
                WriteMusic(code1, code2, data);
            else
                File.WriteAllBytes(TableFile(code1, code2), data);
        }

        /// <summary>
        /// Voice fragment: reset drops the open stream, block code2 goes to its place in the
        /// stream, close keeps the stream as the fragment, delete drops the fragment.
        /// </summary>
        void WriteMusic(ushort code1, ushort code2, byte[] data)
        {
            string stream = Path.Combine(folder, "music_stream.bin");
            string fragment = Path.Combine(folder, "music_fragment.bin");
            if (code1 == MUSIC_RESET_STREAMS)
                File.Delete(stream);
            else if (code1 == MUSIC_WR_BLOCK)
                using (FileStream file = new FileStream(stream, FileMode.OpenOrCreate))
                {
                    file.Position = code2 * MUSIC_FRAGMENT_LENGTH;
                    file.Write(data, 0, data.Length);
                }
            else if (code1 == MUSIC_CLOSE_STREAM)
            {
                File.Delete(fragment);
                File.Move(stream, fragment);
            }
            else
                File.Delete(fragment);
        }

        /// <summary>The length of a file of the PBX's folder (0 without it), 4 bytes.</summary>
        byte[] FileLength(string name)
        {
            string path = Path.Combine(folder, name);
            return BitConverter.GetBytes(File.Exists(path) ? (int)new FileInfo(path).Length : 0);
        }

        void CheckOpen()
        {
            if (folder == null)
                throw new IOException("Соединение с АТС не открыто");
        }

        string TableFile(ushort code1, ushort code2)
        {
            return Path.Combine(folder, String.Format("{0:X4}_{1:X4}.bin", code1, code2));
        }

        /// <summary>
        /// The lines "key=value" of a text file of the PBX's folder ('#' starts a comment).
        /// </summary>
        Dictionary<string, string> ReadTextFile(string name)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(folder, name), Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (line.TrimStart().StartsWith("#") || eq < 0)
                    continue;
                values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return values;
        }

        /// <summary>
        /// Status table: name, firmware version, build, CPU number, DSP and BIOS versions, each a
        /// zero-terminated string in code page 1251.
        /// </summary>
        byte[] ReadStatus()
        {
            Dictionary<string, string> status = ReadTextFile("status.txt");
            StringBuilder text = new StringBuilder();
            foreach (string key in new string[] { "name", "firmware", "build", "cpu", "dsp", "bios" })
                text.Append(status[key]).Append('\0');
            return Encoding.GetEncoding(1251).GetBytes(text.ToString());
        }

        /// <summary>
        /// Structure table: for cabinets 0 (master), 1 and 2 the board code (Types.PlateType) in
        /// each of the 16 slots, then the D1 and D2 boards of the slave cabinets.
        /// </summary>
        byte[] ReadStructure()
        {
            Dictionary<string, string> structure = ReadTextFile("structure.txt");
            List<byte> bytes = new List<byte>();
            foreach (string key in new string[] { "cabinet0", "cabinet1", "cabinet2" })
            {
                string[] boards = structure.ContainsKey(key) ? structure[key].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                for (int slot = 0; slot < 16; slot++)
                    bytes.Add(PlateCode(slot < boards.Length ? boards[slot] : "Empty"));
            }
            bytes.Add(PlateCode(structure.ContainsKey("d1") ? structure["d1"] : "Empty"));
            bytes.Add(PlateCode(structure.ContainsKey("d2") ? structure["d2"] : "Empty"));
            return bytes.ToArray();
        }

        /// <summary>
        /// Block number index of an error dump: line index of the file (blank lines and lines
        /// starting with '#' left out), bytes in hex separated by spaces. A block past the last
        /// one, or a dump without a file, is answered with no bytes, which ends the dump.
        /// </summary>
        byte[] ReadErrorDump(string name, int index)
        {
            string path = Path.Combine(folder, name);
            if (!File.Exists(path))
                return new byte[0];
            List<string> blocks = new List<string>();
            foreach (string line in File.ReadAllLines(path))
                if (line.Trim() != "" && !line.TrimStart().StartsWith("#"))
                    blocks.Add(line);
            if (index >= blocks.Count)
                return new byte[0];
            List<byte> bytes = new List<byte>();
            foreach (string hex in blocks[index].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                bytes.Add(Convert.ToByte(hex, 16));
            return bytes.ToArray();
        }

        static byte PlateCode(string name)
        {
            return (byte)(Types.PlateType)Enum.Parse(typeof(Types.PlateType), name);
        }
    }
}
