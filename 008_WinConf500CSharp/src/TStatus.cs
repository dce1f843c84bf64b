using System;
using System.Text;
using COMM500;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Таблица статуса АТС: имя и версии программ. В АТС это строки, каждая с нулём в конце, в
    /// кодировке 1251: имя, версия ПО, сборка, номер процессора, версии DSP и BIOS.
    /// </summary>
    [Serializable]
    public class TStatus : TAbstractATSTable
    {
        public string atsName = "";
        public string poVersion = "";
        public string build = "0";
        public string cpuNum = "";
        public string dspVersion = "";
        public string biosVersion = "";
        /// <summary>
        /// Число домофонов и групп ГГС.
        /// </summary>
        public int maxDFNum = OtherFunc.TCONST.MAX_NUMBER_DF;
        /// <summary>
        /// Число таблиц наведения.
        /// </summary>
        public int maxDirectionsNum = OtherFunc.TCONST.DIR_TABLE_QUANTITY;
        bool present;

        public TStatus()
            : base("Таблица статуса АТС", null, null)
        {
            status = this;
        }

        public override bool IsUserDataPresent()
        {
            return present;
        }

        public override void ReadATS()
        {
            byte[] arr = ReadTable(TCOMM500.STATUS_1, TCOMM500.STATUS_2);
            string[] s = Encoding.GetEncoding(1251).GetString(arr).Split('\0');
            if (s.Length < 6)
                throw new ApplicationException("Неверная длина таблицы статуса АТС");
            atsName = s[0];
            poVersion = s[1];
            build = s[2];
            cpuNum = s[3];
            dspVersion = s[4];
            biosVersion = s[5];
            present = true;
        }

        /// <summary>
        /// Полная версия ПО, например "2.4, сборка 61; CPU 3; DSP 1.12; BIOS 2.07".
        /// </summary>
        public string GetFullSoftVersion()
        {
            return poVersion + ", сборка " + build + "; CPU " + cpuNum + "; DSP " + dspVersion + "; BIOS " + biosVersion;
        }
    }
}
