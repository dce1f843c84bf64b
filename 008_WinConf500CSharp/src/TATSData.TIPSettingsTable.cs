/*
 * Reads and writes the settings of two VoIP boards, each with its own sub-code, as fixed 63-byte
 * records. FillDefaultData creates default board objects and a change flag for each board. ReadATS
 * starts from those defaults and overlays each board whose record the ATS returns; an empty reply
 * keeps the defaults, and any other wrong length throws. WriteATS packs and sends only the boards
 * whose change flag is set, then calls SetAllChanges(false, false).
 */
using System;
using COMM500;
using OtherFunc;
using WinConf500_CSharp.VoIP.SipTrunks;
using TIPBoard = global::TATSData.TIPSettings.TUserStruct;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Установки плат VoIP (таблица АТС VOIP_SETTINGS, второе слово кода VOIP_01 / VOIP_02 -
        /// плата 1 / 2). В АТС на плату 63 байта: флаги Ethernet-адаптера (бит 0 - включен, бит 1
        /// - шифрование), TCP-порт (2 байта), затем 20 SIP-транков по 3 байта: RTP-порт (2 байта)
        /// и эхоподавление (1 байт, 0/1).
        /// </summary>
        [Serializable]
        public class TIPSettingsTable : TAbstractATSTable
        {
            static readonly ushort[] BOARD_CODES = { TCOMM500.VOIP_01, TCOMM500.VOIP_02 };
            const int TRUNK_QUANTITY = 20;
            /// <summary>
            /// 3 + 3 * 20 = 63 bytes: the flags byte and a two-byte TCP port, then three bytes for
            /// each trunk.
            /// </summary>
            const int TABLE_LEN = 3 + 3 * TRUNK_QUANTITY;

            /// <summary>
            /// Установки плат 1 и 2; null, пока данных таблицы нет.
            /// </summary>
            public TIPBoard[] userArray;

            public TIPSettingsTable(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                userArray = new TIPBoard[BOARD_CODES.Length];
                for (int i = 0; i < userArray.Length; i++)
                    userArray[i] = new TIPBoard();
                // WriteATS reads changes[b] for every board, so this array must have the same
                // length as userArray.
                changes = new bool[userArray.Length];
            }

            /// <summary>
            /// Читает установки плат из АТС; плату, установки которой в АТС ещё не записывали, -
            /// заводские.
            /// </summary>
            public override void ReadATS()
            {
                // Resetting first means a board with an empty reply keeps its default values and
                // has no change flag set.
                FillDefaultData();
                for (int b = 0; b < userArray.Length; b++)
                {
                    byte[] arr = ReadTable(TCOMM500.VOIP_SETTINGS, BOARD_CODES[b]);
                    if (arr.Length == 0)
                        continue;
                    if (arr.Length != TABLE_LEN)
                        throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                    TIPBoard board = userArray[b];
                    // Bit 0 gives Enabled and bit 1 gives Shifer; for example, a flags byte of 3
                    // sets both, and 2 sets only Shifer.
                    board.OtherSettings.EthernetConf.Enabled = (arr[0] & 1) != 0;
                    board.OtherSettings.EthernetConf.Shifer = (arr[0] & 2) != 0;
                    board.OtherSettings.EthernetConf.TCPPort = TOtherFunc.GetWord(arr[1], arr[2]);
                    // Trunk t starts at offset 3 + 3t; for t = 1, the RTP port is in bytes 6 and 7
                    // and echo cancelling is in byte 8.
                    for (int t = 0; t < TRUNK_QUANTITY; t++)
                    {
                        SipTrunk trunk = board.SipTrunksConf.SipTrunks[t];
                        trunk.RtpPort = TOtherFunc.GetWord(arr[3 + 3 * t], arr[4 + 3 * t]);
                        // Any nonzero byte reads as enabled, but WriteATS always writes back 1 or
                        // 0.
                        trunk.EnableEC = arr[5 + 3 * t] != 0;
                    }
                }
            }

            public override void WriteATS()
            {
                for (int b = 0; b < userArray.Length; b++)
                {
                    // A board without a change flag is not sent, so its record in the ATS stays as
                    // it was.
                    if (!changes[b])
                        continue;
                    TIPBoard board = userArray[b];
                    byte[] arr = new byte[TABLE_LEN];
                    arr[0] = (byte)((board.OtherSettings.EthernetConf.Enabled ? 1 : 0) | (board.OtherSettings.EthernetConf.Shifer ? 2 : 0));
                    TOtherFunc.Get2ByteFromWord((ushort)board.OtherSettings.EthernetConf.TCPPort).CopyTo(arr, 1);
                    for (int t = 0; t < TRUNK_QUANTITY; t++)
                    {
                        SipTrunk trunk = board.SipTrunksConf.SipTrunks[t];
                        TOtherFunc.Get2ByteFromWord((ushort)trunk.RtpPort).CopyTo(arr, 3 + 3 * t);
                        arr[5 + 3 * t] = (byte)(trunk.EnableEC ? 1 : 0);
                    }
                    WriteTable(TCOMM500.VOIP_SETTINGS, BOARD_CODES[b], arr);
                }
                SetAllChanges(false, false);
            }
        }
    }
}
