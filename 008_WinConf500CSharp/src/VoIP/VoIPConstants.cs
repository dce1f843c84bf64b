namespace WinConf500_CSharp.VoIP
{
    /// <summary>
    /// Folders and file patterns of the VoIP boards.
    /// </summary>
    public static class VoIPConstants
    {
        /// <summary>
        /// Working folder of each board (0, 1) under the program's data folder: the encryption keys
        /// server.pem and client.pem of its Ethernet adapter.
        /// </summary>
        public static readonly string[] TEMP_FILES_DIR = { TCONST.APP_DATA_FOLDER + "\\VoIP1", TCONST.APP_DATA_FOLDER + "\\VoIP2" };

        /// <summary>
        /// Patterns of the Asterisk files of the board, for RegexOptions.ExplicitCapture; they
        /// match the text the classes write, with CRLF or LF line ends.
        /// </summary>
        public static class AsteriskFiles
        {
            /// <summary>
            /// The MXM channel file (MXMTrunksConfig.CreateMXMFile).
            /// </summary>
            public static class MxmFile
            {
                /// <summary>
                /// Account names whose section has no type, ip or port to read (User(Match)); none
                /// is known.
                /// </summary>
                public static readonly string[] DEFAULT_NAMES = new string[0];

                /// <summary>
                /// The whole file starts with its [general] section.
                /// </summary>
                public const string PATTERN = @"^\[general\]\r?\n";

                /// <summary>
                /// An SL trunk section: "[SLtrunk0]", "ctl_dev_name=...", "data_dev_name=...", then
                /// optionally "extension=", "context=", "echo_cancellation=yes|no".
                /// </summary>
                public static class User
                {
                    public const string PATTERN = @"\[(?<id>SLtrunk\d+)\]\r?\n"
                        + @"ctl_dev_name=(?<ctl_dev_name>[^\r\n]*)\r?\n"
                        + @"data_dev_name=(?<data_dev_name>[^\r\n]*)\r?\n"
                        + @"(extension=(?<extension>[^\r\n]*)\r?\n)?"
                        + @"(context=(?<context>[^\r\n]*)\r?\n)?"
                        + @"(echo_cancellation=(?<echo_cancellation>yes|no)\r?\n)?";
                }

                /// <summary>
                /// A virtual user section as MXMUser.ToString writes it.
                /// </summary>
                public static class MXMUser
                {
                    public const string PATTERN = @"\[(?<name>[^\]\r\n]+)\]\r?\n"
                        + @"virtual=yes\r?\n"
                        + @"(default-from=(?<defaultfrom>yes)\r?\n|default-to=(?<defaultto>yes)\r?\n|extension=(?<number>[^\r\n]*)\r?\n)"
                        + @"(context=(?<context>[^\r\n]*)\r?\n)?"
                        + @"(replace_num=(?<replacenumber>[^\r\n]*)\r?\n)?"
                        + @"(replace_name=(?<replacename>[^\r\n]*)\r?\n)?"
                        + @"echo_cancellation=(?<echocancellation>yes|no)\r?\n"
                        + @"(link=(?<sltrunk>[^\r\n]*)\r?\n)*";
                }
            }

            /// <summary>
            /// The dial plan (extensions.ael).
            /// </summary>
            public static class ExtensionsFile
            {
                /// <summary>
                /// One caller-ID replacement block of the replacement macro, as Replace.ToString
                /// writes it.
                /// </summary>
                public static class Replace
                {
                    public const string PATTERN = @"if\(""\$\{CALLERID\(number\)\}"" == ""(?<orignumber>[^""\r\n]*)""\) \{\r?\n"
                        + @"\s*Verbose\(Replace CID \$\{CALLERID\(number\)\}\);\r?\n"
                        + @"\s*Set\(CALLERID\(number\)=(?<replnumber>[^\r\n]*)\);\r?\n"
                        + @"\s*Set\(CALLERID\(name\)=(?<replname>[^\r\n]*)\);\r?\n"
                        + @"\s*Verbose\(to \$\{CALLERID\(number\)\}\);\r?\n"
                        + @"\s*goto end;\r?\n"
                        + @"\s*\};";
                }
            }
        }
    }
}
