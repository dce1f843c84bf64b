/*
 * Keeps the SIP settings of each trunk, an RTP port and an echo cancellation flag, as serializable
 * objects, and turns one trunk into a two-line text block and back. SipTrunksConfig starts with 20
 * trunks at ports 7070 to 7089, all with echo cancellation on. CreateLinPhoneFile writes the same
 * block that DeshiferLinPhoneFile reads.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace WinConf500_CSharp.VoIP.SipTrunks
{
    [Serializable]
    public class SipTrunksConfig
    {
        SipTrunk[] _sipTrunks;

        #region Properties

        public SipTrunk[] SipTrunks
        {
            get { return _sipTrunks; }
            set { _sipTrunks = value; }
        }

        #endregion

        #region Constructors
        public SipTrunksConfig()
        {
            _sipTrunks = new SipTrunk[20];

            for (int i = 0; i < _sipTrunks.Length; i++)
            {
                _sipTrunks[i] = new SipTrunk(7070 + i);
            }
        }
        #endregion
    }

    [Serializable]
    public class SipTrunk
    {
        int _rtpPort;
        bool _enableEC;

        #region Properties

        public int RtpPort
        {
            get { return _rtpPort; }
            set { _rtpPort = value; }
        }

        public bool EnableEC
        {
            get { return _enableEC; }
            set { _enableEC = value; }
        }

        #endregion

        #region Constructors
        public SipTrunk(): this(7070) { }

        /// <summary>
        /// Every new trunk has echo cancellation on, whatever port it is given.
        /// </summary>
        public SipTrunk(int rtp)
        {
            _rtpPort = rtp;
            _enableEC = true;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns true and changes nothing when the array is empty. Otherwise the port line must
        /// be followed directly by an echo cancellation line with value 0 or 1; if not, it returns
        /// false and nothing changes. For example, "[rtp] audio_rtp_port 7075\r\n[sound]
        /// echocancellation 0\r\n" sets port 7075 and turns echo off.
        /// </summary>
        public bool DeshiferLinPhoneFile(byte[] file)
        {
            if (file.Length == 0)
                return true;

            string source = UTF8Encoding.UTF8.GetString(file);

            Match match = Regex.Match(source, @"(\[" + FileConst.RTP_GR + @"\] audio_rtp_port (?<rtp>\d+)\r?\n)(\[sound\] echocancellation 1\r?\n|\[sound\] echocancellation 0\r?\n)", RegexOptions.ExplicitCapture);

            if (!match.Success)
                return false;

            // A digit run too large for int makes Convert.ToInt32 throw OverflowException, which
            // escapes this method.
            _rtpPort = Convert.ToInt32(match.Groups["rtp"].Value);

            // Проверяем включение эхоподавления
            match = Regex.Match(source, @"\[sound\] echocancellation 1\r?\n", RegexOptions.ExplicitCapture);
            if (match.Success)
            {
                _enableEC = true;
            }
            else
            {
                _enableEC = false;
            }

            return true;
        }

        /// <summary>
        /// Writes the two lines the parser expects, each ending in CRLF, so reading the output back
        /// gives the same port and flag.
        /// </summary>
        public byte[] CreateLinPhoneFile()
        {
            string fileText = String.Empty;

            // RTP
            fileText += '[' + FileConst.RTP_GR + "] audio_rtp_port" + ' ' + _rtpPort.ToString() + "\r\n";

            fileText += '[' + "sound] echocancellation";
            if (_enableEC)
            {
                fileText += " 1" + "\r\n";
            }
            else
            {
                fileText += " 0" + "\r\n";
            }

            return UTF8Encoding.UTF8.GetBytes(fileText);
        }

        #endregion

        #region File subclasses

        public static class FileConst
        {
            public const string RTP_GR = "rtp";
        }

        #endregion
    }
}
