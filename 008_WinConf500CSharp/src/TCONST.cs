namespace WinConf500_CSharp
{
    /// <summary>
    /// Константы программы (константы протокола АТС - в OtherFunc.TCONST).
    /// </summary>
    public class TCONST
    {
        /// <summary>
        /// Папка рабочих файлов программы (временные звуковые файлы TSoundWorkerForm лежат в
        /// APP_DATA_FOLDER + "\\Audio"). Константа не может зависеть от места установки, поэтому
        /// путь относительный: папка создаётся в текущем каталоге программы.
        /// </summary>
        public const string APP_DATA_FOLDER = "WinConf500Data";
    }
}
