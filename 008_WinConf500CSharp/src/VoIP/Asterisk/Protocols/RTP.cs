/*
 * Holds an RTP port range and two yes/no switches, reads them from configuration text and writes
 * them back. DeshiferRtpFile fills the four fields from one fixed block of lines. CreateRtpFile
 * emits that same block, so its output parses back to the same values. Both run text through
 * DeleteCaret, so written lines end in a bare line feed.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace WinConf500_CSharp.VoIP.Asterisk.Protocols
{
    public class RTP
    {
        public static class FileConst
        {
            public const string MIN_PORT_GR = @"minPort";
            public const string MAX_PORT_GR = @"maxPort";
            public const string CHECK_SUMS_GR = @"checkSums";
            public const string CHECK_SOURCE_GR = @"checkSource";
        }
        public const string ProtocolName = "RTP";

        #region Fields

        private ushort _minPort;
        private ushort _maxPort;
        private bool _checkCRC;
        private bool _checkSource;
        #endregion

        #region Properties

        public ushort MinPort
        {
            get
            {
                return _minPort;
            }
            set
            {
                _minPort = value;
            }
        }

        public ushort MaxPort
        {
            get
            {
                return _maxPort;
            }
            set
            {
                _maxPort = value;
            }
        }

        public bool CheckCRC
        {
            get
            {
                return _checkCRC;
            }
            set
            {
                _checkCRC = value;
            }
        }

        public bool CheckSource
        {
            get
            {
                return _checkSource;
            }
            set
            {
                _checkSource = value;
            }
        }
        #endregion

        #region Methods

        #region Constructors
        /// <summary>
        /// Defaults to ports 5000 to 31000; both switches stay false until a file is parsed or the
        /// properties are set.
        /// </summary>
        public RTP()
        {
            _minPort = 5000;
            _maxPort = 31000;
        } 
        #endregion

        #region NonPublic
        #region SIP

        /// <summary>
        /// Выделяет из файла конфигурации необходимую информацию о данном протоколе
        /// </summary>
        public bool DeshiferRtpFile(byte[] file)
        {
            // An empty file counts as success and leaves the current values, including the
            // defaults, unchanged; a null array throws here, outside the try.
            if (file.Length == 0)
                return true; 
            try
            {
                string text = Encoding.UTF8.GetString(file);
                // The lines must appear in exactly this order, including the commented lines with
                // their fixed values, each ending in CRLF or LF. The pattern is not anchored, so
                // the block may sit anywhere in the text.
                Match match = Regex.Match(text, DeleteCaret(
                            @"\[general\]\r?\n"
                            + @"(rtpstart=(?<" + FileConst.MIN_PORT_GR + @">\d+)\r?\n)"
                            + @"(rtpend=(?<" + FileConst.MAX_PORT_GR + @">\d+)\r?\n)"
                            + @"(rtpchecksums=(?<" + FileConst.CHECK_SUMS_GR + @">(yes|no))\r?\n)"
                            + @"(;dtmftimeout=3000\r?\n)(;rtcpinterval=5000\r?\n)"
                            + @"(strictrtp=(?<" + FileConst.CHECK_SOURCE_GR + @">(yes|no))\r?\n)"
                            + @"(;probation=8\r?\n)"), RegexOptions.ExplicitCapture);
                
                if (!match.Success)
                    return false;
                // Parse throws for a number above 65535, which the catch turns into false; if only
                // rtpend is too large, _minPort has already changed.
                _minPort = UInt16.Parse(match.Groups[FileConst.MIN_PORT_GR].Value);
                _maxPort = UInt16.Parse(match.Groups[FileConst.MAX_PORT_GR].Value);
                _checkCRC = (match.Groups[FileConst.CHECK_SUMS_GR].Value=="yes");
                _checkSource = (match.Groups[FileConst.CHECK_SOURCE_GR].Value=="yes");
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// печатает для записи в файл
        /// </summary>
        public byte[] CreateRtpFile()
        {
            // With the defaults the result is a blank line, then [general], rtpstart=5000,
            // rtpend=31000 and so on, each line ended by one LF once CR is stripped.
            string rtpFile = "\r\n[general]\r\n";
            rtpFile = rtpFile + @"rtpstart=" + _minPort + "\r\n";
            rtpFile = rtpFile + @"rtpend=" + _maxPort + "\r\n";
            rtpFile = rtpFile + @"rtpchecksums=";
            rtpFile += (_checkCRC ? "yes" : "no");
            rtpFile += "\r\n";
            rtpFile = rtpFile + @";dtmftimeout=3000"+ "\r\n";
            rtpFile = rtpFile + @";rtcpinterval=5000" + "\r\n";
            rtpFile = rtpFile + @"strictrtp=";
            rtpFile += (_checkSource ? "yes" : "no");
            rtpFile += "\r\n";
            rtpFile = rtpFile + @";probation=8" + "\r\n";
            return Encoding.UTF8.GetBytes(DeleteCaret(rtpFile));
        }
        #endregion
        #endregion

        #region Private Methods

        public string DeleteCaret(string text)
        {
            // Byte 13 is CR and never occurs inside a multi-byte UTF-8 sequence, so dropping it
            // removes only carriage returns; "a\r\nb" becomes "a\nb".
            byte[] byteSource = Encoding.UTF8.GetBytes(text);
            byte[] byteDest = new byte[byteSource.Length];
            int j = 0;
            for (int i = 0; i < byteSource.Length; i++)
                if (byteSource[i] != 13)
                {
                    byteDest[j] = byteSource[i];
                    j++;
                }
            Array.Resize(ref byteDest, j);
            string str = Encoding.UTF8.GetString(byteDest);
            return str;
        } 
        #endregion

        #endregion
    }
}
