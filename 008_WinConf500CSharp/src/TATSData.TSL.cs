/*
 * Keeps the settings of each SL port in the exchange structure and converts them to and from the
 * SL table's fixed-length records. FillDefaultData builds userList from atsStructure's SL ports,
 * sorted by numeric hardware number, and resets changes to one false entry per record. ReadATS
 * rebuilds those defaults and then overlays each stored record whose serial number maps to a known
 * port. Accessors and setters locate a record through GetIdx and Rec. Setters mark that index in
 * changes, and WriteATS uses those marks to choose between the edited record and the record at the
 * same index in Unmarked()'s list.
 */
using System;
using System.Collections.Generic;
using COMM500;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Установки СЛ (таблица АТС SL): по записи на СЛ состава АТС. В АТС: записи по 52 байта
        /// (SL_TABLE_LENGTH): 0-1 - серийный номер СЛ, 2-4 - 17 флагов (биты 0-16 в порядке полей
        /// TUserStruct), 5-6 - серийный номер сблокированной СЛ (0xFFFF - нет), 7-36 - номера
        /// таблиц наведения [тип дня 0-2][зона 0-9] (0 - нет), 37-51 - автонабор, 15 символов
        /// (ConvertExtNumToByteListNew, 0 после последнего).
        /// </summary>
        [Serializable]
        public class TSL : TAbstractATSTable
        {
            const int REC_LEN = OtherFunc.TCONST.SL_TABLE_LENGTH;
            /// <summary>
            /// Offsets inside one record: 17 flag bits need 3 bytes (2-4), so the blocked SL starts
            /// at 5. The navigation numbers fill bytes 7-36, and autodial starts at 37.
            /// </summary>
            const int FLAGS_OFS = 2, BLOCK_OFS = 5, NAV_OFS = 7, AUTODIAL_OFS = 37;
            const int FLAG_QUANTITY = 17;
            /// <summary>
            /// Written into bytes 5-6 when blockSL is null, and read back as null.
            /// </summary>
            const ushort NO_PORT = 0xFFFF;

            [Serializable]
            public class TUserStruct
            {
                public TPort thisSL;
                public bool disableOutgoingLink, enableTimerAutoDisconnect, enableFaxMode, autoConnect,
                    enableDTMF, enableBusyForIncoming, enableDISAMode, disableDISAOffAfterBusy,
                    enablePauseAfter8, enableDISAAcclaim, enableReplacementSignal, enableKvantLine,
                    enableHoldOffLastDigit, enableUseSLForTransit, enableUse07xxForDISA,
                    enableUse08xxForDISA, enableUse09xxForDISA;
                /// <summary>
                /// Номер автонабора, не более 15 символов.
                /// </summary>
                public string autoDial = "";
                /// <summary>
                /// Наведение входящего вызова: номер таблицы наведения (1-99, 0 - нет) по типу дня
                /// (будний, выходной, особый) и временной зоне (0-9).
                /// </summary>
                public byte[,] directionsTableArr = new byte[TCalendarException.DAY_TYPES, TCalendarException.ZONES];
                /// <summary>
                /// Сблокированная СЛ; null - нет.
                /// </summary>
                public TPort blockSL;

                /// <summary>
                /// The array order is the bit order in the record: element i is bit i of the flag
                /// bytes. It must match SetFlags, and both must change together with FLAG_QUANTITY.
                /// </summary>
                public bool[] GetFlags()
                {
                    return new bool[] { disableOutgoingLink, enableTimerAutoDisconnect, enableFaxMode, autoConnect,
                        enableDTMF, enableBusyForIncoming, enableDISAMode, disableDISAOffAfterBusy,
                        enablePauseAfter8, enableDISAAcclaim, enableReplacementSignal, enableKvantLine,
                        enableHoldOffLastDigit, enableUseSLForTransit, enableUse07xxForDISA,
                        enableUse08xxForDISA, enableUse09xxForDISA };
                }

                /// <summary>
                /// Reads indices 0-16, so an array shorter than FLAG_QUANTITY throws
                /// IndexOutOfRangeException.
                /// </summary>
                public void SetFlags(bool[] f)
                {
                    disableOutgoingLink = f[0]; enableTimerAutoDisconnect = f[1]; enableFaxMode = f[2];
                    autoConnect = f[3]; enableDTMF = f[4]; enableBusyForIncoming = f[5]; enableDISAMode = f[6];
                    disableDISAOffAfterBusy = f[7]; enablePauseAfter8 = f[8]; enableDISAAcclaim = f[9];
                    enableReplacementSignal = f[10]; enableKvantLine = f[11]; enableHoldOffLastDigit = f[12];
                    enableUseSLForTransit = f[13]; enableUse07xxForDISA = f[14]; enableUse08xxForDISA = f[15];
                    enableUse09xxForDISA = f[16];
                }
            }

            /// <summary>
            /// По записи на СЛ, по возрастанию аппаратного номера; null, пока данных нет.
            /// </summary>
            public List<TUserStruct> userList;

            public TSL(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userList != null;
            }

            public override void FillDefaultData()
            {
                // Every call replaces the list, so edits made earlier are lost.
                userList = new List<TUserStruct>();
                TPortList ports = atsStructure.GetPortList(PortType.SL);
                for (int i = 0; i < ports.Count; i++)
                {
                    TUserStruct rec = new TUserStruct();
                    rec.thisSL = ports[i];
                    userList.Add(rec);
                }
                // Sorting puts records in ascending numeric hardware-number order, which
                // GetNextAppNum and GetPrevAppNum rely on.
                userList.Sort(CompareAppNum);
                // Reallocated all false, so its length always equals userList.Count and no record
                // is marked as edited.
                changes = new bool[userList.Count];
            }

            /// <summary>
            /// Индекс СЛ с аппаратным номером appNum (2034 - СЛ "00 034") в userList; -1, если такой нет.
            /// </summary>
            public int GetIdx(int appNum)
            {
                // Linear search comparing appNum.ToString() with the stored text, so 2034 matches
                // only a stored "2034".
                for (int i = 0; i < userList.Count; i++)
                    if (userList[i].thisSL.appNum == appNum.ToString())
                        return i;
                return -1;
            }

            static int CompareAppNum(TUserStruct a, TUserStruct b)
            {
                // Compares numerically, not as text, so "999" sorts before "2034". A non-numeric
                // appNum throws FormatException.
                return Convert.ToInt32(a.thisSL.appNum).CompareTo(Convert.ToInt32(b.thisSL.appNum));
            }

            TUserStruct Rec(int appNum)
            {
                int idx = GetIdx(appNum);
                // Every per-SL accessor and setter goes through here, so an unknown hardware
                // number surfaces as this exception, with the number formatted by
                // GetSLNumByPortNum.
                if (idx < 0)
                    throw new ApplicationException("Нет СЛ " + TCommonFunctions.GetSLNumByPortNum(appNum.ToString()));
                return userList[idx];
            }

            /// <summary>
            /// Аппаратный номер следующей СЛ; у последней - её же номер.
            /// </summary>
            public int GetNextAppNum(int appNum)
            {
                int idx = GetIdx(appNum);
                // For appNums 2001 and 2002, 2002 has idx 1 and 2 is not below Count, so 2002 is
                // returned. An unknown number gives idx -1, so the first SL, 2001, is returned.
                return idx + 1 < userList.Count ? Convert.ToInt32(userList[idx + 1].thisSL.appNum) : appNum;
            }

            /// <summary>
            /// Аппаратный номер предыдущей СЛ; у первой - её же номер.
            /// </summary>
            public int GetPrevAppNum(int appNum)
            {
                int idx = GetIdx(appNum);
                // An unknown number gives idx -1, which fails idx > 0, so appNum itself comes
                // back.
                return idx > 0 ? Convert.ToInt32(userList[idx - 1].thisSL.appNum) : appNum;
            }

            /// <summary>
            /// Номер ("00 034") СЛ, сблокированной с СЛ appNum; null, если её нет.
            /// </summary>
            public string GetBlockSL(int appNum)
            {
                TPort port = Rec(appNum).blockSL;
                // Returns the SL-style number of the blocked port rather than its hardware number.
                return port == null ? null : port.SLAppNum;
            }

            /// <summary>
            /// СЛ, сблокированная с СЛ appNum ("2034"); null, если её нет.
            /// </summary>
            public TPort GetBlockSL(string appNum)
            {
                return Rec(Convert.ToInt32(appNum)).blockSL;
            }

            public void DeleteBlockSL(string appNum)
            {
                Rec(Convert.ToInt32(appNum)).blockSL = null;
                // Marks the record so that WriteATS writes this edited record instead of the one
                // from Unmarked().
                changes[GetIdx(Convert.ToInt32(appNum))] = true;
            }

            /// <summary>
            /// Снимает сблокированные СЛ у всех СЛ.
            /// </summary>
            public void ClearBlockSL()
            {
                foreach (TUserStruct rec in userList)
                    rec.blockSL = null;
                // Every record was altered, so SetAllChanges is called for the whole table rather
                // than marking single indices.
                SetAllChanges(true, true);
            }

            public string GetAutoDial(int appNum)
            {
                return Rec(appNum).autoDial;
            }

            /// <summary>
            /// Переносит в запись СЛ appNum установки из settings (кроме самой СЛ) и отмечает
            /// таблицу для записи в АТС.
            /// </summary>
            public void SetSLSettings(int appNum, TUserStruct settings)
            {
                TUserStruct rec = Rec(appNum);
                // Flags pass through GetFlags and SetFlags field by field, so rec keeps its own
                // thisSL.
                rec.SetFlags(settings.GetFlags());
                rec.autoDial = settings.autoDial;
                // Cloned so that later edits to settings do not reach the stored record.
                rec.directionsTableArr = (byte[,])settings.directionsTableArr.Clone();
                // A null blockSL stays null; otherwise the port is copied with Clone.
                rec.blockSL = settings.blockSL == null ? null : settings.blockSL.Clone();
                changes[GetIdx(appNum)] = true;
            }

            public bool GetDisableOutgoingLink(int appNum) { return Rec(appNum).disableOutgoingLink; }
            public bool GetEnableTimerAutoDisconnect(int appNum) { return Rec(appNum).enableTimerAutoDisconnect; }
            public bool GetEnableFaxMode(int appNum) { return Rec(appNum).enableFaxMode; }
            /// <summary>
            /// Флаг autoConnect (окно СЛ показывает его этим флажком).
            /// </summary>
            public bool GetEnableTarifIncoming(int appNum) { return Rec(appNum).autoConnect; }
            public bool GetEnableDTMF(int appNum) { return Rec(appNum).enableDTMF; }
            public bool GetEnableBusyForIncoming(int appNum) { return Rec(appNum).enableBusyForIncoming; }
            public bool GetEnableDISAMode(int appNum) { return Rec(appNum).enableDISAMode; }
            public bool GetDisableDISAOffAfterBusy(int appNum) { return Rec(appNum).disableDISAOffAfterBusy; }
            public bool GetEnablePauseAfter8(int appNum) { return Rec(appNum).enablePauseAfter8; }
            public bool GetEnableDISAAcclaim(int appNum) { return Rec(appNum).enableDISAAcclaim; }
            public bool GetEnableReplacementSignal(int appNum) { return Rec(appNum).enableReplacementSignal; }
            public bool GetEnableKvantLine(int appNum) { return Rec(appNum).enableKvantLine; }
            public bool GetEnableHoldOffLastDigit(int appNum) { return Rec(appNum).enableHoldOffLastDigit; }
            public bool GetEnableUseSLForTransit(int appNum) { return Rec(appNum).enableUseSLForTransit; }
            public bool GetEnableUse07xxForDISA(int appNum) { return Rec(appNum).enableUse07xxForDISA; }
            public bool GetEnableUse08xxForDISA(int appNum) { return Rec(appNum).enableUse08xxForDISA; }
            public bool GetEnableUse09xxForDISA(int appNum) { return Rec(appNum).enableUse09xxForDISA; }

            /// <summary>
            /// Читает таблицу из АТС: записи СЛ, которых нет в составе АТС, пропускаются; СЛ без
            /// записи (и все СЛ, если таблицу в АТС ещё не записывали) получают заводские установки.
            /// </summary>
            public override void ReadATS()
            {
                // An empty array passes this check, the loop below does nothing, and every SL
                // keeps its default settings.
                byte[] arr = ReadTable(TCOMM500.SL, 0);
                // The length is checked before FillDefaultData, so a bad length throws and leaves
                // the current userList untouched.
                if (arr.Length % REC_LEN != 0)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                FillDefaultData();
                for (int ofs = 0; ofs < arr.Length; ofs += REC_LEN)
                {
                    // Bytes 0-1 hold the serial number, which is mapped to a hardware number and
                    // then to an index. Records for SLs absent from the structure give -1 and are
                    // skipped.
                    int idx = GetIdx(Convert.ToInt32(TPort.GetAppNumFromSerial(TOtherFunc.GetWord(arr[ofs], arr[ofs + 1]))));
                    if (idx < 0)
                        continue;
                    TUserStruct rec = userList[idx];
                    bool[] f = new bool[FLAG_QUANTITY];
                    for (int i = 0; i < FLAG_QUANTITY; i++)
                        f[i] = (arr[ofs + FLAGS_OFS + i / 8] & (1 << (i % 8))) != 0;
                    rec.SetFlags(f);
                    ushort block = TOtherFunc.GetWord(arr[ofs + BLOCK_OFS], arr[ofs + BLOCK_OFS + 1]);
                    if (block != NO_PORT)
                    {
                        // The blocked port is built from its type and serial number only.
                        rec.blockSL = new TPort();
                        rec.blockSL.portType = PortType.SL;
                        rec.blockSL.serialNum = block;
                    }
                    // BlockCopy fills the 2-D array in row-major order, so record byte NAV_OFS +
                    // dayType * ZONES + zone lands in [dayType, zone].
                    Buffer.BlockCopy(arr, ofs + NAV_OFS, rec.directionsTableArr, 0, rec.directionsTableArr.Length);
                    // The buffer is one byte longer than the copied field, so it always ends with
                    // a zero byte after the last symbol, even when all SL_AUTODIAL_LEN bytes are
                    // used.
                    byte[] dial = new byte[OtherFunc.TCONST.SL_AUTODIAL_LEN + 1];
                    Array.Copy(arr, ofs + AUTODIAL_OFS, dial, 0, OtherFunc.TCONST.SL_AUTODIAL_LEN);
                    rec.autoDial = TOtherFunc.GetAutoDialNew(0, dial);
                }
            }

            public override void WriteATS()
            {
                // One record per current SL. The buffer starts zeroed, so flag bits can be OR-ed
                // in and unused autodial bytes stay 0.
                byte[] arr = new byte[userList.Count * REC_LEN];
                // Indexed with the same n as userList, so both lists must hold the same SLs in the
                // same order.
                List<TUserStruct> pbx = ((TSL)Unmarked()).userList;
                for (int n = 0; n < userList.Count; n++)
                {
                    // Only records marked in changes are written from user data; the others are
                    // written as they appear in Unmarked()'s list.
                    TUserStruct rec = changes[n] ? userList[n] : pbx[n];
                    int ofs = n * REC_LEN;
                    TOtherFunc.Get2ByteFromWord(rec.thisSL.serialNum).CopyTo(arr, ofs);
                    bool[] f = rec.GetFlags();
                    for (int i = 0; i < FLAG_QUANTITY; i++)
                        if (f[i])
                            arr[ofs + FLAGS_OFS + i / 8] |= (byte)(1 << (i % 8));
                    TOtherFunc.Get2ByteFromWord(rec.blockSL == null ? NO_PORT : rec.blockSL.serialNum).CopyTo(arr, ofs + BLOCK_OFS);
                    Buffer.BlockCopy(rec.directionsTableArr, 0, arr, ofs + NAV_OFS, rec.directionsTableArr.Length);
                    // Symbols beyond SL_AUTODIAL_LEN bytes are cut off, and a shorter number
                    // leaves the remaining bytes zero.
                    byte[] dial = TOtherFunc.ConvertExtNumToByteListNew(rec.autoDial).GetRange();
                    Array.Copy(dial, 0, arr, ofs + AUTODIAL_OFS, Math.Min(dial.Length, OtherFunc.TCONST.SL_AUTODIAL_LEN));
                }
                WriteTable(TCOMM500.SL, 0, arr);
                // Runs only after WriteTable returns, so if the write throws, the change marks
                // survive.
                SetAllChanges(false, false);
            }
        }
    }
}
