using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using MySql.Data.MySqlClient;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Параметры программы. Хранятся в файле WinConf500.settings в папке программы (startDir):
    /// текстовый файл, по одной строке "имя=значение" на параметр; место окна - строка
    /// "form.ИмяФормы=x;y;ширина;высота". Файл читается конструктором при запуске программы и
    /// записывается SaveParam().
    /// </summary>
    public class TOptions
    {
        private const string SETTINGS_FILE_NAME = "WinConf500.settings";

        /// <summary>
        /// Папка программы без завершающего разделителя (к ней добавляют "\\cfg\\...").
        /// </summary>
        public string startDir;
        /// <summary>
        /// Показывать только порты, имеющиеся в составе АТС.
        /// </summary>
        public bool realConfig = true;
        /// <summary>
        /// Удалённая АТС (приложение, например "COM5"), выбранная для чтения через базу данных.
        /// </summary>
        public string workingapp = "";
        /// <summary>
        /// Таблица обмена с удалённой АТС ("dial_COM...").
        /// </summary>
        public string workingtable = "";
        /// <summary>
        /// После редактирования строки переходить к следующей строке списка главного окна.
        /// </summary>
        public bool autoShift = false;
        /// <summary>
        /// Номер COM-порта связи с АТС.
        /// </summary>
        public int nComm = 1;
        /// <summary>
        /// Таблица базы данных с запросами к удалённым АТС.
        /// </summary>
        public string mytable = "";
        /// <summary>
        /// Строка подключения к базе данных. В файл параметров не пишется: в ней может быть
        /// пароль, который в WinConf500DB.cfg хранится зашифрованным.
        /// </summary>
        public string connectionstring = "";
        /// <summary>
        /// Соединение с базой данных выбранного профиля, открытое OpenDB().
        /// </summary>
        public MySqlConnection mycon;
        /// <summary>
        /// Имя выбранного профиля базы данных.
        /// </summary>
        public string name = "";
        /// <summary>
        /// Последняя папка файлов конфигурации (*.mxm500).
        /// </summary>
        public string ATSFilesDirectory;
        /// <summary>
        /// Файл и комментарий для записи конфигурации в файл.
        /// </summary>
        public string saveFileName = "";
        public string saveFileNameComment = "";
        /// <summary>
        /// Открывать HTML-отчёт в Internet Explorer.
        /// </summary>
        public bool runIEForReport = true;
        /// <summary>
        /// Предупреждать о выборе пустой таблицы наведения.
        /// </summary>
        public bool warningOnEmptyDirectionTable = true;
        /// <summary>
        /// Места окон (TRecoveryFormsParam) по имени формы.
        /// </summary>
        public Dictionary<string, Rectangle> formsBounds = new Dictionary<string, Rectangle>();
        /// <summary>
        /// Способ связи с АТС: COM-порт nComm, сетевая станция ipAddress:ipPort (InitializeComm)
        /// или база данных выбранного профиля (mycon).
        /// </summary>
        public enum ConnectType { COM, Network, Database }
        public ConnectType connectType = ConnectType.COM;
        /// <summary>
        /// Выбранная сетевая станция из списка WinConf500IP.cfg.
        /// </summary>
        public string ipAddress = "";
        public int ipPort = 2000;

        public TOptions()
        {
            startDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            ATSFilesDirectory = startDir;

            if (File.Exists(SettingsFileName))
                ReadParam();

            // Профиль базы данных, выбранный в окне параметров, ищется по имени в WinConf500DB.cfg.
            if (connectType == ConnectType.Database)
            {
                foreach (string profile in TOptionsForm.ReadDBProfiles(startDir))
                    if (TOptionsForm.DBProfileName(profile) == name)
                        connectionstring = profile;
                try
                {
                    OpenDB();
                }
                catch (Exception)
                {
                    // База данных недоступна: окно чтения удаленной АТС сообщит об ошибке.
                }
            }
        }

        private string SettingsFileName
        {
            get { return Path.Combine(startDir, SETTINGS_FILE_NAME); }
        }

        private void ReadParam()
        {
            foreach (string line in File.ReadAllLines(SettingsFileName))
            {
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string key = line.Substring(0, eq);
                string value = line.Substring(eq + 1);

                try
                {
                    if (key.StartsWith("form."))
                    {
                        string[] b = value.Split(';');
                        formsBounds[key.Substring("form.".Length)] = new Rectangle(int.Parse(b[0]),
                            int.Parse(b[1]), int.Parse(b[2]), int.Parse(b[3]));
                        continue;
                    }
                    switch (key)
                    {
                        case "realConfig": realConfig = bool.Parse(value); break;
                        case "workingapp": workingapp = value; break;
                        case "workingtable": workingtable = value; break;
                        case "autoShift": autoShift = bool.Parse(value); break;
                        case "nComm": nComm = int.Parse(value); break;
                        case "mytable": mytable = value; break;
                        case "name": name = value; break;
                        case "ATSFilesDirectory": ATSFilesDirectory = value; break;
                        case "saveFileName": saveFileName = value; break;
                        case "saveFileNameComment": saveFileNameComment = value; break;
                        case "runIEForReport": runIEForReport = bool.Parse(value); break;
                        case "warningOnEmptyDirectionTable": warningOnEmptyDirectionTable = bool.Parse(value); break;
                        case "connectType": connectType = (ConnectType)Enum.Parse(typeof(ConnectType), value); break;
                        case "ipAddress": ipAddress = value; break;
                        case "ipPort": ipPort = int.Parse(value); break;
                    }
                }
                catch (Exception)
                {
                    // Испорченная строка оставляет значение по умолчанию.
                }
            }
        }

        /// <summary>
        /// Открывает mycon по connectionstring (прежнее соединение закрывается). Вызывается после
        /// выбора профиля базы данных; исключение, если база данных недоступна.
        /// </summary>
        public void OpenDB()
        {
            if (mycon != null)
                mycon.Close();
            mycon = new MySqlConnection(connectionstring);
            mycon.Open();
        }

        /// <summary>
        /// Записывает параметры в файл параметров.
        /// </summary>
        public void SaveParam()
        {
            List<string> lines = new List<string>();
            lines.Add("realConfig=" + realConfig);
            lines.Add("workingapp=" + workingapp);
            lines.Add("workingtable=" + workingtable);
            lines.Add("autoShift=" + autoShift);
            lines.Add("nComm=" + nComm);
            lines.Add("mytable=" + mytable);
            lines.Add("name=" + name);
            lines.Add("ATSFilesDirectory=" + ATSFilesDirectory);
            lines.Add("saveFileName=" + saveFileName);
            lines.Add("saveFileNameComment=" + saveFileNameComment);
            lines.Add("runIEForReport=" + runIEForReport);
            lines.Add("warningOnEmptyDirectionTable=" + warningOnEmptyDirectionTable);
            lines.Add("connectType=" + connectType);
            lines.Add("ipAddress=" + ipAddress);
            lines.Add("ipPort=" + ipPort);
            foreach (KeyValuePair<string, Rectangle> fb in formsBounds)
                lines.Add("form." + fb.Key + "=" + fb.Value.X + ";" + fb.Value.Y + ";" + fb.Value.Width + ";" + fb.Value.Height);

            File.WriteAllLines(SettingsFileName, lines);
        }
    }
}
