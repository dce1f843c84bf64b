/*
 * Tests of the redirect table, the global phone book and the black and white lists against the
 * copied sample PBX. Record finds the redirect entry whose own port has a given number. The tests
 * use it both to set redirects and to check them after a write, a close and a fresh read.
 * GetNextRedirect is checked on a plain chain, on a loop and on a chain that leads to a port with
 * no record.
 */
using System.Linq;
using Types;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    public class RedirectTablesTests : IClassFixture<StandInPbx>
    {
        readonly TATSList atsList = new TATSList();

        public RedirectTablesTests()
        {
            atsList.options.nComm = 1;
        }

        static TATSData.TRedirect.TUserStruct Record(TATSData image, string appNum)
        {
            // This is a linear search on thisPort.appNum and returns null when nothing matches, so
            // a caller that dereferences the result throws for a number outside the table.
            TRedirectTableData records = image.redirect.userArray;
            for (int i = 0; i < records.Length; i++)
                if (records[i].thisPort.appNum == appNum)
                    return records[i];
            return null;
        }

        [Fact]
        public void RedirectsWrittenToThePbxComeBackInANewImage()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.redirect.FillDefaultData();
            // The defaults hold 50 records, with port 2005 at index 0 and 2034 at index 24.
            Assert.Equal(50, image.redirect.userArray.Length);
            Assert.Equal(new[] { "2005", "2034" }, new[] { 0, 24 }.Select(i => image.redirect.userArray[i].thisPort.appNum));
            Record(image, "2010").redirectPort = Record(image, "2046").thisPort;
            // Changed is set by hand; GetGlobalFlag then reports a pending change, and WriteATS
            // clears it.
            Record(image, "2010").Changed = true;
            Assert.True(image.redirect.GetGlobalFlag());
            image.redirect.WriteATS();
            Assert.False(image.redirect.GetGlobalFlag());
            image.hiLevelIO.Close();

            TATSData read = StandInPbx.ReadImage(atsList);
            read.redirect.ReadATS();
            Assert.Equal(50, read.redirect.userArray.Length);
            Assert.Equal("2046", Record(read, "2010").redirectPort.appNum);
            // 2046 was only a target, so its own record has no redirect after the read.
            Assert.Null(Record(read, "2046").redirectPort);
            Assert.True(Enumerable.Range(0, 50).All(i => read.redirect.userArray[i].present
                && read.redirect.userArray[i].thisPort.Equals(image.redirect.userArray[i].thisPort)));
        }

        [Fact]
        public void RedirectChainEndsAtTheFinalPortInALoopOrAtAMissingPort()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            TATSData.TRedirect redirect = image.redirect;
            redirect.FillDefaultData();
            Record(image, "2005").redirectPort = Record(image, "2006").thisPort;
            Record(image, "2006").redirectPort = Record(image, "2007").thisPort;
            // With 2005→2006→2007, a lookup from 2006 ends at 2007, and 2008, which has no
            // redirect, returns itself.
            Assert.Equal("2007", redirect.GetNextRedirect(0, "2006"));
            Assert.Equal("2008", redirect.GetNextRedirect(0, "2008"));

            Record(image, "2007").redirectPort = Record(image, "2005").thisPort;
            // Closing the loop 2005→2006→2007→2005 makes the lookup return InTheRound.
            Assert.Equal("InTheRound", redirect.GetNextRedirect(0, "2006"));

            Record(image, "2007").redirectPort = new TPort() { appNum = "2004" };
            // Pointing 2007 at 2004, which has no record, gives NotFound. BuildRedirectChain from
            // 2005 still lists 2005, 2006 and 2007 through US_ix.
            Assert.Equal("NotFound", redirect.GetNextRedirect(0, "2006"));
            Assert.Equal(new[] { "2005", "2006", "2007" }, redirect.BuildRedirectChain(Record(image, "2005"))
                .Select(c => redirect.userArray[c.US_ix].thisPort.appNum));
        }

        [Fact]
        public void PhoneBookAndBWListsWrittenToThePbxComeBackInANewImage()
        {
            // The number is 55 characters long: 10 before the sevens, 44 sevens, then #.
            string longNum = "8W(1.5)495" + new string('7', 44) + "#";
            TATSData image = StandInPbx.ReadImage(atsList);
            image.globalPhBook.FillDefaultData();
            image.globalPhBook.extNums[5] = "8P4951234567*";
            image.globalPhBook.extNums[299] = longNum;
            image.globalPhBook.SetAllChanges(true, false);
            image.globalPhBook.WriteATS();
            image.bwLists.FillDefaultData();
            image.bwLists.whiteLists[23].Add("8495");
            image.bwLists.whiteLists[23].Add("810T");
            image.bwLists.blackLists[7].Add("8A(10)800");
            image.bwLists.WriteATS();
            image.hiLevelIO.Close();

            TATSData read = StandInPbx.ReadImage(atsList);
            read.globalPhBook.ReadATS();
            Assert.Equal("8P4951234567*", read.globalPhBook.GetExtNum(5));
            Assert.Equal(longNum, read.globalPhBook.GetExtNum(299));
            // An entry that was never set reads back as an empty string.
            Assert.Equal("", read.globalPhBook.GetExtNum(6));
            read.bwLists.ReadATS();
            Assert.Equal(image.bwLists.whiteLists, read.bwLists.whiteLists);
            Assert.Equal(image.bwLists.blackLists, read.bwLists.blackLists);
        }
    }
}
