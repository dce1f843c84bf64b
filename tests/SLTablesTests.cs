/*
 * Checks the sl, slGroup, directionsTable, df and ggs tables of images read through the StandInPbx
 * fixture. The round-trip test edits every table, writes each one back, closes the connection and
 * reads a second image. Dump flattens all five tables of an image into one string, so a single
 * assertion compares the edited image with the reread one. The other tests fill default data and
 * call the tables' lookup and compare methods directly, without any PBX writes.
 */
using System.Linq;
using Types;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    public class SLTablesTests : IClassFixture<StandInPbx>
    {
        readonly TATSList atsList = new TATSList();

        public SLTablesTests()
        {
            // nComm selects the COM port, and 1 is the port the fixture answers on.
            atsList.options.nComm = 1;
        }

        static TPort Port(string appNum)
        {
            return new TPort { appNum = appNum };
        }

        static string Ports(TPortList list)
        {
            // Joins the ports' app numbers with semicolons; an empty list gives an empty string.
            return string.Join(";", list.Cast<TPort>().Select(p => p.appNum));
        }

        static string Grid(byte[,] grid)
        {
            // Cast on a two-dimensional array enumerates it in row-major order, so equal strings
            // mean equal values in the same cells.
            return string.Join(",", grid.Cast<byte>());
        }

        /// <summary>
        /// Each SL row gives its app number, its flags as 0/1 digits, its auto-dial, its direction
        /// grid and its blocked SL or "-". Every group, direction table, df entry and ggs table
        /// then follows, all joined by "|".
        /// </summary>
        static string Dump(TATSData im)
        {
            var sl = im.sl.userList.Select(r => r.thisSL.appNum + string.Concat(r.GetFlags().Select(f => f ? 1 : 0))
                + r.autoDial + Grid(r.directionsTableArr) + (r.blockSL == null ? "-" : r.blockSL.SLAppNum));
            var groups = Enumerable.Range(0, im.slGroup.userArray.Length).Select(i => im.slGroup.userArray[i])
                .Select(g => g.name + g.RoutingPlan + Ports(g.slList));
            var dirs = Enumerable.Range(0, im.directionsTable.userArray.Length).Select(i => Ports(im.directionsTable.userArray[i].portArray));
            var df = Enumerable.Range(0, im.df.userArray.Length).Select(i => im.df.userArray[i])
                .Select(d => (d.port == null ? "-" : d.port.appNum) + Grid(d.navigationArray));
            var ggs = Enumerable.Range(0, im.ggs.userArray.Length).Select(i => Ports(im.ggs.userArray[i].portArray));
            return string.Join("|", sl.Concat(groups).Concat(dirs).Concat(df).Concat(ggs));
        }

        [Fact]
        public void TablesWrittenToThePbxComeBackInANewImage()
        {
            // Every table is read from the PBX before editing, so the write later sends back full
            // tables and not just the edits.
            TATSData image = StandInPbx.ReadImage(atsList);
            image.sl.ReadATS();
            image.slGroup.ReadATS();
            image.directionsTable.ReadATS();
            image.df.ReadATS();
            image.ggs.ReadATS();
            Assert.Equal(15, image.sl.userList.Count);

            // A whole settings struct replaces SL 2021; fax mode is left false, which the reread
            // image is later checked for.
            TATSData.TSL.TUserStruct s = new TATSData.TSL.TUserStruct { enableDTMF = true, enableUse09xxForDISA = true, autoDial = "8W(2.5)*A(10)01234567890" };
            // Cell [2,9] of the SL grid and cell [1,5] of the df grid are placed so that Dump's
            // row-major order also checks that positions survive the round trip.
            s.directionsTableArr[2, 9] = 99;
            s.blockSL = new TPort { SLAppNum = "00 220" };
            image.sl.SetSLSettings(2021, s);
            image.slGroup.userArray[49].slList.Add(Port("2021"));
            image.slGroup.userArray[49].slList.Add(Port("2000"));
            image.slGroup.userArray[49].RoutingPlan = 3;
            image.directionsTable.userArray[98].portArray.Add(Port("2015"));
            image.df.userArray[9].port = Port("2016");
            image.df.userArray[9].navigationArray[1, 5] = 7;
            image.ggs.userArray[0].portArray.Add(Port("2017"));
            // SetSLSettings alone raises the sl table's global flag, so sl is written without
            // SetAllChanges.
            Assert.True(image.sl.GetGlobalFlag());
            image.sl.WriteATS();
            // slGroup, directionsTable and ggs are marked with SetAllChanges before their WriteATS
            // calls.
            image.slGroup.SetAllChanges(true, false);
            image.directionsTable.SetAllChanges(true, false);
            image.ggs.SetAllChanges(true, false);
            image.slGroup.WriteATS();
            image.directionsTable.WriteATS();
            image.df.WriteATS();
            image.ggs.WriteATS();
            // Writing clears the sl table's global flag.
            Assert.False(image.sl.GetGlobalFlag());
            // The connection is closed so the next ReadImage opens its own and reads only what was
            // written.
            image.hiLevelIO.Close();

            TATSData read = StandInPbx.ReadImage(atsList);
            read.sl.ReadATS();
            read.slGroup.ReadATS();
            read.directionsTable.ReadATS();
            read.df.ReadATS();
            read.ggs.ReadATS();
            Assert.Equal("8W(2.5)*A(10)01234567890", read.sl.GetAutoDial(2021));
            Assert.True(read.sl.GetEnableUse09xxForDISA(2021) && !read.sl.GetEnableFaxMode(2021));
            // Direction table 98 was given one port, so its length in ALs is 1.
            Assert.Equal(1, read.directionsTable.GetTableLengthInALs(98));
            Assert.Equal(Dump(image), Dump(read));
        }

        [Fact]
        public void SLNeighboursAndBlockedPairs()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            TATSData.TSL sl = image.sl;
            // Default data gives the SL app numbers the getters step through: 2004 and 2020 are
            // neighbours, and the ends 2000 and 2224 return themselves.
            sl.FillDefaultData();
            Assert.Equal(2020, sl.GetNextAppNum(2004));
            Assert.Equal(2004, sl.GetPrevAppNum(2020));
            Assert.Equal(2000, sl.GetPrevAppNum(2000));
            Assert.Equal(2224, sl.GetNextAppNum(2224));
            // 2005 is not an SL, so GetIdx returns -1.
            Assert.Equal(-1, sl.GetIdx(2005));

            TATSData.TSL.TUserStruct s = new TATSData.TSL.TUserStruct { blockSL = new TPort { SLAppNum = "00 030" } };
            sl.SetSLSettings(2001, s);
            sl.SetSLSettings(2002, s);
            // The int overload returns the blocked SL as text, while the string overload returns
            // its port; SL 00 030 has app number 2030.
            Assert.Equal("00 030", sl.GetBlockSL(2001));
            Assert.Equal("2030", sl.GetBlockSL("2001").appNum);
            // The block is stored one way only, so 2030 has no blocked SL of its own.
            Assert.Null(sl.GetBlockSL(2030));
            // Deleting the block of 2001 leaves the same block on 2002 in place; ClearBlockSL then
            // clears every row.
            sl.DeleteBlockSL("2001");
            Assert.Null(sl.GetBlockSL("2001"));
            Assert.Equal("00 030", sl.GetBlockSL(2002));
            sl.ClearBlockSL();
            Assert.True(sl.userList.All(r => r.blockSL == null));
        }

        [Fact]
        public void GroupsContainingAnSL()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.slGroup.FillDefaultData();
            image.slGroup.userArray[0].slList.Add(Port("2021"));
            image.slGroup.userArray[5].slList.Add(Port("2000"));
            image.slGroup.userArray[5].slList.Add(Port("2021"));
            // Group indexes 0 and 5 are listed as 010 and 015, each followed by a semicolon, and
            // an SL that belongs to no group gives an empty string.
            Assert.Equal("010;015;", image.slGroup.GetSLGroupListInclusivePort(2021));
            Assert.Equal("", image.slGroup.GetSLGroupListInclusivePort(2001));
        }

        [Fact]
        public void DfDiffersFromAChangedClone()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.df.FillDefaultData();
            image.df.userArray[2].port = Port("2015");
            var clone = (TATSData.TDf.TUserStruct)image.df.userArray[2].Clone();
            // CompareUserStruct returns true when the given struct differs from the stored entry
            // at that index, so an unchanged clone gives false.
            Assert.False(image.df.CompareUserStruct(clone, 2));
            clone.navigationArray[1, 1] = 5;
            Assert.True(image.df.CompareUserStruct(clone, 2));
            clone = (TATSData.TDf.TUserStruct)image.df.userArray[2].Clone();
            clone.port.appNum = "2016";
            // A changed port app number is also reported as a difference.
            Assert.True(image.df.CompareUserStruct(clone, 2));
        }
    }
}
