/*
 * Tests configuration files, the HTML report, and the window that ticks table entries for writing,
 * all on an image built by Image(). Image() reads the sample PBX, closes the link, fills factory
 * tables, and then sets a program number, a name, a phone book number and a direction table name.
 * The file test saves chosen tables and reads them back into a new image at the end of the image
 * list. The report test looks for the set values in the HTML. The entry test checks that ticks in
 * the list set or clear a table's global write flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    /// <summary>Configuration files, the HTML report and the list of entries to write to the PBX.</summary>
    public class FilesTests : IClassFixture<StandInPbx>
    {
        readonly TATSList atsList = new TATSList();

        public FilesTests()
        {
            atsList.options.nComm = 1;
        }

        /// <summary>An image of the sample PBX with factory tables and a few values set.</summary>
        TATSData Image()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            // The link is closed as soon as the image is read; every later step works on the image
            // alone.
            image.hiLevelIO.Close();
            image.FillATSImageByDefaultData();
            image.prgNum.userArray[0].port.prgNum = "101";
            // Record 0's port shows as 2000 in the report row checked below, so port 2000 gets
            // program number 101 and the name Офис.
            image.names.SetERName("Office", "Офис", image.prgNum.userArray[0].port.appNum);
            // The report lists phone book entry 5 against number 0705.
            image.globalPhBook.extNums[5] = "84951234567";
            image.tableNames.directionTableNames[3] = "Бухгалтерия";
            return image;
        }

        [Fact]
        public void ChosenTablesSavedToAFileComeBackInANewImage()
        {
            TATSData image = atsList.currentATSData = Image();
            // Changed is set here so that its being false after the write shows that writing
            // clears it.
            image.Changed = true;
            // A fresh name under the temp folder, deleted once read back.
            atsList.options.saveFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mxm500");
            atsList.options.saveFileNameComment = "Офис, этаж 2";
            // The choice starts from false, so only prgNum, names and globalPhBook are chosen for
            // writing.
            atsList.WriteToFile(new TTableChoice(false) { prgNum = true, names = true, globalPhBook = true });
            Assert.False(image.Changed);

            // Every table is chosen except the phone book, so the phone book written to the file
            // stays without data in the new image.
            atsList.ReadFile(new TTableChoice(true) { globalPhBook = false }, false);
            File.Delete(atsList.options.saveFileName);
            TATSData read = atsList.currentATSData;
            Assert.NotSame(image, read);
            Assert.Same(read, atsList.listOfATSImage.Last());
            Assert.Equal(TypeImage.file, read.typeImage);
            Assert.Equal("Офис, этаж 2", read.comment);
            Assert.Equal("MXM500 Офис", read.status.atsName);
            // The structure and direction table names come back although they were not among the
            // chosen tables.
            Assert.Equal(TestPaths.Bytes(image.atsStructure.userArray), TestPaths.Bytes(read.atsStructure.userArray));
            Assert.Equal("Бухгалтерия", read.tableNames.GetDirectionTableName(3));
            Assert.Equal(TestPaths.Bytes(image.prgNum.userArray), TestPaths.Bytes(read.prgNum.userArray));
            Assert.Equal(TestPaths.Bytes(image.names.userArray), TestPaths.Bytes(read.names.userArray));
            // The read tables share the new image's structure and the list's link.
            Assert.Same(read.atsStructure, read.names.atsStructure);
            Assert.Same(atsList.hiLevelIO, read.prgNum.hiLevelIO);
            // Not chosen on reading, or not in the file: the table is there without data.
            Assert.False(read.globalPhBook.IsUserDataPresent());
            Assert.False(read.sl.IsUserDataPresent());
        }

        [Fact]
        public void ReportHoldsTheStatusTheBoardsAndTheTableRows()
        {
            string report = new C_ReportBuilder(Image()).BuildReport().ToString();
            Assert.Contains("<TITLE>Конфигурация АТС MXM500 Офис</TITLE>", report);
            Assert.Contains("<H1>Конфигурация АТС MXM500 Офис</H1>", report);
            Assert.Contains("<TD ALIGN=LEFT>E1_S5</TD>", report);
            // The expected row is written with CRLF and turned into the platform's newline so it
            // matches on any system.
            Assert.Contains("<TR>\r\n<TD ALIGN=LEFT>2000</TD>\r\n<TD ALIGN=LEFT>101</TD>\r\n<TD ALIGN=LEFT>Офис</TD>".Replace("\r\n", Environment.NewLine), report);
            Assert.Contains("<TD ALIGN=LEFT>0705</TD>" + Environment.NewLine + "<TD ALIGN=LEFT>84951234567</TD>", report);
            Assert.EndsWith("</BODY></HTML>" + Environment.NewLine, report);
        }

        [Fact]
        public void TicksOfTheEntriesMarkTheTableForWriting()
        {
            TATSData image = Image();
            // Both passes use the same image. The first opens with nothing checked, ticks entry 2
            // only, and OK sets the flag. The second opens with that one entry checked, unticks
            // everything, and OK clears the flag.
            foreach (bool tick in new[] { true, false })
            {
                TChangedTablesForm form = new TChangedTablesForm();
                form.tableObject = image.sl;
                form.Show();
                CheckedListBox list = (CheckedListBox)form.Controls.Find("entriesCheckedListBox", true)[0];
                Assert.Equal(image.sl.userList.Count, list.Items.Count);
                Assert.Equal("СЛ 00 000", list.Items[0]);
                Assert.Equal(tick ? 0 : 1, list.CheckedItems.Count);
                for (int i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, tick && i == 2);
                ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
                Assert.True(form.IsDisposed);
                Assert.Equal(tick, image.sl.GetGlobalFlag());
            }

            TChangedTablesForm phBookForm = new TChangedTablesForm();
            phBookForm.tableObject = image.globalPhBook;
            phBookForm.Show();
            CheckedListBox entries = (CheckedListBox)phBookForm.Controls.Find("entriesCheckedListBox", true)[0];
            // The phone book is listed as 15 subtables; entry 1 covers 0720 to 0739.
            Assert.Equal(15, entries.Items.Count);
            Assert.Equal("Подтаблица 2 (0720 - 0739)", entries.Items[1]);
            // OK is not pressed here, so the window is closed by hand.
            phBookForm.Close();
        }
    }
}
