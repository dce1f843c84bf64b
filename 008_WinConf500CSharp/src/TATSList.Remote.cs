using System;
using System.Collections.Generic;
using System.Threading;
using COMM500;
using HiLevelIO;
using MySql.Data.MySqlClient;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Чтение удаленной АТС через базу данных, где программе отвечает диал-сервер (таблицы базы -
    /// sql/winconf500.sql):
    /// - в таблице options.mytable строка с caller 'dial_ADMIN...' перечисляет линии сервера,
    ///   каждую с пробелом после имени ("dial_COM5_1 ");
    /// - программа ставит запросы линии options.workingtable в таблицу dialog_conf: caller - линия,
    ///   data - "RdTable XXXX YYYY" (пара кодов таблицы АТС, TCOMM500, в hex), data_len = 0 (запрос
    ///   чтения данных не несет); запросы, оставшиеся без ответа, удаляет окно при закрытии;
    /// - сервер читает таблицу из АТС, удаляет запрос и пишет ответ в options.mytable: caller -
    ///   линия, data - текст запроса, пробел и байты таблицы в hex, data_len - число байт.
    /// Запрос статуса - четыре общих таблицы АТС (статус, время, состав, параметры процессора), так
    /// что окно ждет четыре ответа.
    /// </summary>
    public partial class TATSList
    {
        /// <summary>
        /// Время ожидания ответов на запросы таблиц и период опроса базы, мс.
        /// </summary>
        const int DB_ANSWER_TIMEOUT = 60000;
        const int DB_POLL_INTERVAL = 500;

        /// <summary>
        /// Образ удаленной АТС: статус и состав прочитаны ReadStat, таблицы читает ReadDBTables.
        /// </summary>
        TATSData dbImage;
        TDBHiLevelIO dbIO;
        /// <summary>
        /// Запросы таблиц, поставленные AskDbForRd.
        /// </summary>
        List<string> dbRequests = new List<string>();

        /// <summary>
        /// Ставит запрос статуса удаленной АТС. Прежние запросы линии удаляются, прежние ответы -
        /// все: Timer1 окна ждет ровно четырех ответов в таблице.
        /// </summary>
        public void AskDBReadStat()
        {
            dbImage = null;
            DBCommand(options.mycon, string.Format("delete from {0} where caller not like 'dial_ADMIN%' and caller not like 'dial_CONF%';", options.mytable)).ExecuteNonQuery();
            DBCommand(options.mycon, "delete from dialog_conf where caller = @line;").ExecuteNonQuery();
            PostRequests(new List<string> {
                Key(TCOMM500.STATUS_1, TCOMM500.STATUS_2),
                Key(TCOMM500.ATS_TIME_1, TCOMM500.ATS_TIME_2),
                Key(TCOMM500.ATS_STRUCTURE_1, TCOMM500.ATS_STRUCTURE_2),
                Key(TCOMM500.CPU_PARAMS_1, TCOMM500.CPU_PARAMS_2) });
        }

        /// <summary>
        /// Читает из ответов на запрос статуса статус и состав удаленной АТС в новый образ; false,
        /// если ответа нет или он неверен.
        /// </summary>
        public bool ReadStat()
        {
            dbImage = null;
            try
            {
                TDBHiLevelIO io = new TDBHiLevelIO();
                LoadAnswers(options.mycon, io);
                TATSData image = new TATSData(TypeImage.ats);
                image.Initialize(io, "", options);
                image.status.ReadATS();
                image.atsStructure.ReadATS();
                dbIO = io;
                dbImage = image;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Ставит запросы таблиц, выбранных в tableChoice (после ReadStat: коды некоторых таблиц
        /// зависят от состава АТС).
        /// </summary>
        public void AskDbForRd(TTableChoice tableChoice)
        {
            if (dbImage == null)
                return;
            // Таблицы читаются без ответов: так становятся известны коды, которые им нужны.
            dbIO.unanswered = new List<string>();
            foreach (TAbstractATSTable table in dbImage.Tables(tableChoice))
                table.ReadATS();
            dbRequests = dbIO.unanswered;
            dbIO.unanswered = null;
            PostRequests(dbRequests);
        }

        /// <summary>
        /// Ждет ответов на запросы AskDbForRd и читает из них выбранные таблицы в образ, статус и
        /// состав которого прочитал ReadStat; образ становится текущим. showProgress получает
        /// число от 0 до tableChoice.GetTableQuantity(ATSRW.Read) - 2. Исключение, если ответов
        /// нет или таблица неверна.
        /// </summary>
        public void ReadDBTables(TTableChoice tableChoice, string comment, Action<int> showProgress)
        {
            if (dbImage == null)
                throw new ApplicationException("Таблица статуса удаленной АТС не прочитана");
            using (MySqlConnection con = new MySqlConnection(options.connectionstring))
            {
                con.Open();
                DateTime end = DateTime.Now.AddMilliseconds(DB_ANSWER_TIMEOUT);
                LoadAnswers(con, dbIO);
                while (!dbRequests.TrueForAll(dbIO.answers.ContainsKey))
                {
                    if (DateTime.Now > end)
                        throw new ApplicationException("Удаленная АТС не ответила на запросы таблиц");
                    Thread.Sleep(DB_POLL_INTERVAL);
                    LoadAnswers(con, dbIO);
                }
            }
            List<TAbstractATSTable> tables = dbImage.Tables(tableChoice);
            int max = tableChoice.GetTableQuantity(ATSRW.Read) - 2;
            for (int i = 0; i < tables.Count; i++)
            {
                tables[i].ReadATS();
                showProgress(max * (i + 1) / tables.Count);
            }
            dbImage.comment = comment;
            listOfATSImage.Add(dbImage);
            currentATSData = dbImage;
            dbImage = null;
        }

        static string Key(ushort code1, ushort code2)
        {
            return string.Format("{0:X4} {1:X4}", code1, code2);
        }

        /// <summary>
        /// Команда к базе с параметром @line - линией options.workingtable.
        /// </summary>
        MySqlCommand DBCommand(MySqlConnection con, string sql)
        {
            MySqlCommand command = new MySqlCommand(sql, con);
            command.Parameters.AddWithValue("@line", options.workingtable);
            return command;
        }

        void PostRequests(List<string> keys)
        {
            foreach (string key in keys)
            {
                MySqlCommand command = DBCommand(options.mycon, "insert into dialog_conf (caller, data, data_len) values (@line, @data, 0);");
                command.Parameters.AddWithValue("@data", "RdTable " + key);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Ответы линии из таблицы options.mytable.
        /// </summary>
        void LoadAnswers(MySqlConnection con, TDBHiLevelIO io)
        {
            MySqlDataReader reader = DBCommand(con, string.Format("select data, data_len from {0} where caller = @line;", options.mytable)).ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    string[] s = reader.GetString(0).Split(' ');
                    byte[] arr = new byte[reader.GetInt32(1)];
                    for (int i = 0; i < arr.Length; i++)
                        arr[i] = Convert.ToByte(s[3].Substring(2 * i, 2), 16);
                    io.answers[s[1] + " " + s[2]] = arr;
                }
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Канал образа удаленной АТС: таблицы берутся из ответов диал-сервера.
        /// </summary>
        class TDBHiLevelIO : CHiLevelIO
        {
            public Dictionary<string, byte[]> answers = new Dictionary<string, byte[]>();
            /// <summary>
            /// Не null - таблица без ответа заносится сюда и читается пустой; иначе это ошибка.
            /// </summary>
            public List<string> unanswered;

            public override byte[] ReadTable(ushort code1, ushort code2)
            {
                string key = Key(code1, code2);
                if (answers.ContainsKey(key))
                    return answers[key];
                if (unanswered == null)
                    throw new ApplicationException("Удаленная АТС не ответила на запрос таблицы " + key);
                unanswered.Add(key);
                return new byte[0];
            }
        }
    }
}
