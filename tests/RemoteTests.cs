/*
 * Tests of reading a remote PBX through a MySQL dial table. The constructor points the options at
 * the database, the table dial and the working table dial_COM1_1, then opens the connection.
 * Requests and answers are rows of dial with caller and data columns, and WaitRows polls them. The
 * first test writes known tables to the copied sample PBX, starts DialRelay under mono, asks for
 * status and then for the names and prgNum tables, and compares the image built from the answers
 * with one read directly. The other two run with no relay or with answers that are not tables, and
 * check how the read fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    /// <summary>
    /// The remote PBX through MariaDB ($WINCONF500_DB, started by .ci/run) and the dial relay
    /// stand-in, whose line dial_COM1_1 is the stand-in PBX on COM1.
    /// </summary>
    public class RemoteTests : IClassFixture<StandInPbx>
    {
        readonly TATSList atsList = new TATSList();

        public RemoteTests()
        {
            string db = Environment.GetEnvironmentVariable("WINCONF500_DB");
            // WINCONF500_DB, when set, replaces the default connection string.
            atsList.options.connectionstring = String.IsNullOrEmpty(db) ? "SERVER=127.0.0.1;PORT=3307;UID=winconf;PASSWORD=winconf;DATABASE=winconf500" : db;
            atsList.options.mytable = "dial";
            atsList.options.workingtable = "dial_COM1_1";
            atsList.options.nComm = 1;
            // The connection is opened here so that the tests and WaitRows can all use
            // atsList.options.mycon.
            atsList.options.OpenDB();
        }

        /// <summary>Rows the form's SQL finds, waiting up to 30 s for count of them.</summary>
        List<string> WaitRows(string where, int count)
        {
            List<string> rows = new List<string>();
            // The loop polls up to 60 times with 500 ms sleeps, about 30 s, and stops once the row
            // count equals count. It returns the last rows read even if the count was never
            // reached, so the caller's assert shows what was found.
            for (int i = 0; i < 60 && rows.Count != count; i++)
            {
                Thread.Sleep(500);
                rows.Clear();
                using (MySqlDataReader reader = new MySqlCommand("select data from dial where " + where + ";", atsList.options.mycon).ExecuteReader())
                    while (reader.Read())
                        rows.Add(reader.GetString(0));
            }
            return rows;
        }

        [Fact]
        public void ChosenTablesReadThroughTheRelayAreThoseOfThePbx()
        {
            TATSData pbx = StandInPbx.ReadImage(atsList);
            pbx.names.FillDefaultData();
            pbx.names.SetERName("Secretary", "Секретарь", "2010");
            pbx.prgNum.FillDefaultData();
            pbx.prgNum.userArray[0].port.prgNum = "10500";
            pbx.names.WriteATS();
            pbx.prgNum.WriteATS();
            pbx.hiLevelIO.Close();

            // Old admin rows are deleted so that WaitRows counts only the one this relay run
            // writes.
            new MySqlCommand("delete from dial where caller like 'dial_ADMIN%';", atsList.options.mycon).ExecuteNonQuery();
            // The relay runs under mono with the argument 120 and is killed in finally whatever
            // the outcome.
            Process relay = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.Root, "stubs/DialRelay/bin/Debug/net48/DialRelay.exe") + "\" 120") { UseShellExecute = false });
            try
            {
                // The relay's admin row names its line, dial_COM1_1, with a trailing space.
                Assert.Equal(new List<string> { "dial_COM1_1 " }, WaitRows("caller like 'dial_ADMIN%'", 1));
                // AskDBReadStat sends the status request. ReadStat succeeds only after four
                // answers from callers other than admin and conf are present.
                atsList.AskDBReadStat();
                // Timer1 of the form waits for these four answers.
                Assert.Equal(4, WaitRows("caller not like 'dial_ADMIN%' and caller not like 'dial_CONF%'", 4).Count);
                Assert.True(atsList.ReadStat());

                // Only names and prgNum are switched on in the choice, and that choice is
                // requested before ReadDBTables.
                TTableChoice choice = new TTableChoice(false);
                choice.names = choice.prgNum = true;
                atsList.AskDbForRd(choice);
                List<int> progress = new List<int>();
                // Progress values are collected as reported, and the read reports 1 and 3.
                atsList.ReadDBTables(choice, "Конфигурация из АТС", progress.Add);

                TATSData image = atsList.currentATSData;
                // The image read becomes currentATSData and also the first entry of
                // listOfATSImage.
                Assert.Same(image, atsList.listOfATSImage[0]);
                Assert.Equal("Конфигурация из АТС", image.comment);
                Assert.Equal("MXM500 Офис", image.status.atsName);
                Assert.Equal(TestPaths.Bytes(pbx.atsStructure.userArray), TestPaths.Bytes(image.atsStructure.userArray));
                Assert.Equal(TestPaths.Bytes(pbx.names.userArray), TestPaths.Bytes(image.names.userArray));
                Assert.Equal(TestPaths.Bytes(pbx.prgNum.userArray), TestPaths.Bytes(image.prgNum.userArray));
                // al was not chosen, so the image holds no user data for it.
                Assert.False(image.al.IsUserDataPresent());
                Assert.Equal(new List<int> { 1, 3 }, progress);
            }
            finally
            {
                relay.Kill();
            }
        }

        [Fact]
        public void WithoutTheRelayTheStatusReadFails()
        {
            atsList.AskDBReadStat();
            // With no relay running, ReadStat is false after the one-second wait. ReadDBTables
            // then throws the status error and leaves currentATSData null.
            Thread.Sleep(1000);
            Assert.False(atsList.ReadStat());
            TTableChoice choice = new TTableChoice(true);
            atsList.AskDbForRd(choice);
            ApplicationException ex = Assert.Throws<ApplicationException>(() => atsList.ReadDBTables(choice, "", n => { }));
            Assert.Equal("Таблица статуса удаленной АТС не прочитана", ex.Message);
            Assert.Null(atsList.currentATSData);
        }

        [Fact]
        public void AStatusAnswerThatCannotBeReadEndsTheRemoteReadWindow()
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            MainForm main = new MainForm { atsList = atsList };
            List<string> messages = new List<string>();
            bool asked = false;
            // Every 100 ms the driver records and closes any MessageBoxForm through its private
            // msgbox_text field. It also presses OK on the table choice window once it is visible.
            System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            driver.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", flags).GetValue(box));
                    box.Close();
                }
                TTableChoiceForm form = (TTableChoiceForm)typeof(MainForm).GetField("tableChoiceForm", flags).GetValue(main);
                if (form == null || !form.Visible || asked)
                    return;
                // asked limits the OK click and the four inserted answers to a single time.
                asked = true;
                TestPaths.Get<Button>(form, "okButton").PerformClick();
                // Four answers, none of them a table.
                for (int i = 0; i < 4; i++)
                    new MySqlCommand("insert into dial (caller, data) values ('dial_COM1_1', 'нет ответа');", atsList.options.mycon).ExecuteNonQuery();
            };
            // An admin row naming dial_COM1_1 is inserted, the same row the relay wrote in the
            // first test.
            new MySqlCommand("insert into dial (caller, data) values ('dial_ADMIN', 'dial_COM1_1 ');", atsList.options.mycon).ExecuteNonQuery();
            try
            {
                ((MenuItem)typeof(MainForm).GetField("readRemoteATSMenuItem", flags).GetValue(main)).PerformClick();
                // The worker would report its own error a moment later.
                for (int i = 0; i < 20; i++)
                    Application.DoEvents();
                // After the DoEvents loop, the one-second sleep and a final DoEvents give a late
                // message box time to appear and be recorded.
                Thread.Sleep(1000);
                Application.DoEvents();
            }
            finally
            {
                driver.Dispose();
                // All dial rows are deleted so that the inserted answers reach no later test.
                new MySqlCommand("delete from dial;", atsList.options.mycon).ExecuteNonQuery();
                main.Dispose();
            }
            // Exactly one message box is expected, the one about the status table.
            Assert.Equal(new List<string> { "Не удалось прочитать таблицу статуса" }, messages);
        }
    }
}
