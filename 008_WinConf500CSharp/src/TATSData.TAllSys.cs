/*
 * Converts the exchange's system-wide settings between the fields of this class and the
 * fixed-length ALL_SYS byte image. ReadATS takes the image from the exchange and falls back to
 * factory values when the image is empty. Any other length that is not exact is rejected.
 * Otherwise it unpacks twelve flag bits, four plan bytes, two zero-padded ASCII prefixes and the
 * signed half-step weakness values. WriteATS builds the same layout in reverse and sends it as one
 * table.
 */
using System;
using System.Text;
using COMM500;
using OtherFunc;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Общесистемные установки (таблица АТС ALL_SYS). В АТС: 2 байта флагов (биты 0-11 в
        /// порядке полей), 4 байта планов нумерации, префиксы МГ и МН по 4 байта ASCII с нулями,
        /// затем 62 выдержки и затухания в шагах по 0,5 (байт со знаком).
        /// </summary>
        [Serializable]
        public class TAllSys : TAbstractATSTable
        {
            public const int WEAKNESS_QUANTITY = 62;
            const int PREFIX_LEN = 4;
            /// <summary>
            /// 2 flag bytes + 4 plan bytes + 2 × 4 prefix bytes + 62 weakness bytes = 76 bytes;
            /// ReadATS accepts only this exact length.
            /// </summary>
            const int TABLE_LEN = 2 + 4 + 2 * PREFIX_LEN + WEAKNESS_QUANTITY;

            public bool TarifOn, InnerCallWr, InCallWr, AppConfigWr, OutCallWr, MGMNCallWr,
                AutoDeleting, UniformlySL, LongRing, RedirectByAnotherDay, SilentSLCallInTalk, DisaStyle;
            /// <summary>
            /// Число знаков аппаратных, программных номеров, номеров направлений и номеров
            /// общей записной книжки.
            /// </summary>
            public int AppNumPlan, PrgNumPlan, DirectsPlan, ExtNumsPlan;
            public string MGDigit = "", MNDigit = "";
            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public double[] Weakness;

            public TAllSys(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                // Weakness serves as the marker that data is present; FillDefaultData and ReadATS
                // both create it through CreateFullUserArray.
                return Weakness != null;
            }

            public void CreateFullUserArray()
            {
                Weakness = new double[WEAKNESS_QUANTITY];
            }

            public override void FillDefaultData()
            {
                CreateFullUserArray();
                TarifOn = InnerCallWr = InCallWr = AppConfigWr = OutCallWr = MGMNCallWr = false;
                AutoDeleting = UniformlySL = LongRing = RedirectByAnotherDay = SilentSLCallInTalk = DisaStyle = false;
                AppNumPlan = 4;
                PrgNumPlan = 3;
                DirectsPlan = 3;
                ExtNumsPlan = 3;
                MGDigit = "8";
                MNDigit = "810";
            }

            /// <summary>
            /// Array position is the bit number: TarifOn is bit 0 and DisaStyle is bit 11. ReadATS
            /// assigns f[0]..f[11] in this same order by hand, so a reorder here must be repeated
            /// there.
            /// </summary>
            bool[] Flags()
            {
                return new bool[] { TarifOn, InnerCallWr, InCallWr, AppConfigWr, OutCallWr, MGMNCallWr,
                    AutoDeleting, UniformlySL, LongRing, RedirectByAnotherDay, SilentSLCallInTalk, DisaStyle };
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.ALL_SYS_1, TCOMM500.ALL_SYS_2);
                // An empty image is treated as a table never written to the exchange, so factory
                // values are used instead of an error.
                if (arr.Length == 0)
                {
                    FillDefaultData();
                    return;
                }
                if (arr.Length != TABLE_LEN)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                ushort flags = TOtherFunc.GetWord(arr[0], arr[1]);
                bool[] f = new bool[12];
                // Only bits 0-11 are read; any of bits 12-15 set in the exchange are ignored and
                // are written back as zero.
                for (int i = 0; i < f.Length; i++)
                    f[i] = (flags & (1 << i)) != 0;
                TarifOn = f[0]; InnerCallWr = f[1]; InCallWr = f[2]; AppConfigWr = f[3];
                OutCallWr = f[4]; MGMNCallWr = f[5]; AutoDeleting = f[6]; UniformlySL = f[7];
                LongRing = f[8]; RedirectByAnotherDay = f[9]; SilentSLCallInTalk = f[10]; DisaStyle = f[11];
                AppNumPlan = arr[2];
                PrgNumPlan = arr[3];
                DirectsPlan = arr[4];
                ExtNumsPlan = arr[5];
                // Prefixes are padded with zero bytes to 4 bytes, e.g. "8" is stored as '8',0,0,0;
                // TrimEnd drops that padding.
                MGDigit = Encoding.ASCII.GetString(arr, 6, PREFIX_LEN).TrimEnd('\0');
                MNDigit = Encoding.ASCII.GetString(arr, 6 + PREFIX_LEN, PREFIX_LEN).TrimEnd('\0');
                CreateFullUserArray();
                // Each byte is a signed count of 0.5 steps: 0xFD becomes sbyte -3, which gives
                // -1.5.
                for (int i = 0; i < WEAKNESS_QUANTITY; i++)
                    Weakness[i] = (sbyte)arr[6 + 2 * PREFIX_LEN + i] / 2.0;
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[TABLE_LEN];
                bool[] f = Flags();
                ushort flags = 0;
                for (int i = 0; i < f.Length; i++)
                    if (f[i])
                        flags |= (ushort)(1 << i);
                TOtherFunc.Get2ByteFromWord(flags).CopyTo(arr, 0);
                arr[2] = (byte)AppNumPlan;
                arr[3] = (byte)PrgNumPlan;
                arr[4] = (byte)DirectsPlan;
                arr[5] = (byte)ExtNumsPlan;
                // The array starts zeroed, so a prefix shorter than 4 characters keeps the zero
                // padding that ReadATS trims.
                Encoding.ASCII.GetBytes(MGDigit).CopyTo(arr, 6);
                Encoding.ASCII.GetBytes(MNDigit).CopyTo(arr, 6 + PREFIX_LEN);
                for (int i = 0; i < WEAKNESS_QUANTITY; i++)
                    arr[6 + 2 * PREFIX_LEN + i] = (byte)(sbyte)Math.Round(Weakness[i] * 2);
                WriteTable(TCOMM500.ALL_SYS_1, TCOMM500.ALL_SYS_2, arr);
                // This is cleared only after WriteTable returns, so a write that throws leaves the
                // flag as it was.
                globalFlag = false;
            }
        }
    }
}
