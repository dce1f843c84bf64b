// Stand-in for the dial relay, the server that reaches remote PBXs over its lines and answers
// WinConf500 through the database; the real one cannot be had. It serves one line dial_COM<n>_1
// for each PBX of the stand-in PBX (stubs/HiLevelIO: a folder COM<n> under its root), lists its
// lines in the row 'dial_ADMIN' of the table dial and answers the program's requests from
// dialog_conf out of that PBX (tables: 008_WinConf500CSharp/sql/winconf500.sql). The database is
// $WINCONF500_DB (a connection string; default the server of .ci/run). It runs until stopped, or
// for the number of seconds given as its argument.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using HiLevelIO;
using MySql.Data.MySqlClient;

namespace DialRelay
{
    static class Program
    {
        const string DEFAULT_DB = "SERVER=127.0.0.1;PORT=3307;UID=winconf;PASSWORD=winconf;DATABASE=winconf500";

        static int Main(string[] args)
        {
            string connectionString = Environment.GetEnvironmentVariable("WINCONF500_DB");
            if (String.IsNullOrEmpty(connectionString))
                connectionString = DEFAULT_DB;
            DateTime end = args.Length > 0 ? DateTime.Now.AddSeconds(int.Parse(args[0])) : DateTime.MaxValue;

            List<string> lines = new List<string>();
            foreach (string dir in Directory.GetDirectories(CHiLevelIO.RootFolder, "COM*"))
                lines.Add("dial_" + Path.GetFileName(dir) + "_1");
            string admin = "";
            foreach (string line in lines)
                admin += line + " ";

            using (MySqlConnection con = new MySqlConnection(connectionString))
            {
                con.Open();
                new MySqlCommand("delete from dial where caller like 'dial_ADMIN%';", con).ExecuteNonQuery();
                MySqlCommand insert = new MySqlCommand("insert into dial (caller, data, data_len) values ('dial_ADMIN', @data, @len);", con);
                insert.Parameters.AddWithValue("@data", admin);
                insert.Parameters.AddWithValue("@len", admin.Length);
                insert.ExecuteNonQuery();
                Console.WriteLine("Линии: " + admin);
                while (DateTime.Now < end)
                {
                    foreach (string line in lines)
                        AnswerRequests(con, line);
                    Thread.Sleep(200);
                }
            }
            return 0;
        }

        /// <summary>
        /// Answers the requests "RdTable XXXX YYYY" of the line from the PBX on its COM port: the
        /// table's bytes in hex after the request's text, then the request is removed.
        /// </summary>
        static void AnswerRequests(MySqlConnection con, string line)
        {
            List<KeyValuePair<int, string>> requests = new List<KeyValuePair<int, string>>();
            MySqlCommand select = new MySqlCommand("select id, data from dialog_conf where caller = @line order by id;", con);
            select.Parameters.AddWithValue("@line", line);
            using (MySqlDataReader reader = select.ExecuteReader())
                while (reader.Read())
                    requests.Add(new KeyValuePair<int, string>(reader.GetInt32(0), reader.GetString(1)));

            int comPort = int.Parse(line.Substring("dial_COM".Length, line.LastIndexOf('_') - "dial_COM".Length));
            foreach (KeyValuePair<int, string> request in requests)
            {
                try
                {
                    string[] s = request.Value.Split(' ');
                    if (s[0] != "RdTable")
                        throw new InvalidDataException("Неизвестный запрос: " + request.Value);
                    CHiLevelIO io = new CHiLevelIO();
                    io.Open(comPort);
                    byte[] arr = io.ReadTable(Convert.ToUInt16(s[1], 16), Convert.ToUInt16(s[2], 16));
                    io.Close();
                    MySqlCommand answer = new MySqlCommand("insert into dial (caller, data, data_len) values (@line, @data, @len);", con);
                    answer.Parameters.AddWithValue("@line", line);
                    answer.Parameters.AddWithValue("@data", request.Value + " " + BitConverter.ToString(arr).Replace("-", ""));
                    answer.Parameters.AddWithValue("@len", arr.Length);
                    answer.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(line + ": " + ex.Message);
                }
                MySqlCommand delete = new MySqlCommand("delete from dialog_conf where id = @id;", con);
                delete.Parameters.AddWithValue("@id", request.Key);
                delete.ExecuteNonQuery();
            }
        }
    }
}
