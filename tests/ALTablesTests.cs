using System.IO;
using Types;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    public class ALTablesTests : IClassFixture<StandInPbx>
    {
        readonly TATSList atsList = new TATSList();

        public ALTablesTests()
        {
            atsList.options.nComm = 1;
        }

        [Fact]
        public void TablesWrittenToThePbxComeBackInANewImage()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.al.FillDefaultData();
            image.al.userArray[3].group = 5;
            image.al.userArray[3].ggs = 2;
            image.al.userArray[3].staIndication = 1;
            image.al.userArray[3].autoDial = "W(1.5)8P0*#";
            image.groupAL.FillDefaultData();
            image.groupAL.userArray[39].rights[27] = true;
            image.groupAL.userArray[39].whiteLists[23] = true;
            image.groupAL.userArray[0].df[9] = true;
            image.prgNum.FillDefaultData();
            image.prgNum.userArray[0].port.prgNum = "10500";
            image.prgNum.userArray.Find(r => r.port.portType == PortType.SL).port.prgNum = "7";
            image.names.FillDefaultData();
            image.names.SetERName("Secretary", "Секретарь", "2010");
            image.names.SetERName("Trunk 34", "Городская линия 34 (23)", "2221");
            image.staKeys.FillDefaultData();
            image.staKeys.userArray[1].keys[0] = "5";
            image.staKeys.userArray[1].keys[9] = "1000";
            foreach (TAbstractATSTable t in new TAbstractATSTable[] { image.al, image.groupAL, image.staKeys })
                t.SetAllChanges(true, false);
            image.al.WriteATS();
            image.groupAL.WriteATS();
            image.prgNum.WriteATS();
            image.names.WriteATS();
            image.staKeys.WriteATS();
            image.hiLevelIO.Close();

            TATSData read = StandInPbx.ReadImage(atsList);
            read.al.ReadATS();
            read.groupAL.ReadATS();
            read.prgNum.ReadATS();
            read.names.ReadATS();
            read.staKeys.ReadATS();
            // Raw bytes are compared, so every field of every record must survive, not only the
            // ones set above.
            Assert.Equal(TestPaths.Bytes(image.al.userArray), TestPaths.Bytes(read.al.userArray));
            Assert.Equal(TestPaths.Bytes(image.groupAL.userArray), TestPaths.Bytes(read.groupAL.userArray));
            Assert.Equal(TestPaths.Bytes(image.prgNum.userArray), TestPaths.Bytes(read.prgNum.userArray));
            Assert.Equal(TestPaths.Bytes(image.names.userArray), TestPaths.Bytes(read.names.userArray));
            Assert.Equal(TestPaths.Bytes(image.staKeys.userArray), TestPaths.Bytes(read.staKeys.userArray));
            // The pause and symbol characters and a four-digit key must come back as the same
            // text.
            Assert.Equal("W(1.5)8P0*#", read.al.userArray[3].autoDial);
            Assert.Equal("1000", read.staKeys.userArray[1].keys[9]);
        }

        [Fact]
        public void AnUnmarkedRecordKeepsWhatThePbxHolds()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.al.ReadATS();
            int group = image.al.userArray[1].group;
            // Both records are changed in memory but only record 0 is marked. After re-reading,
            // record 1 shows the PBX's value again, so WriteATS sends only marked records.
            image.al.userArray[0].group = image.al.userArray[1].group = group + 1;
            image.al.changes[0] = true;
            image.al.WriteATS();
            image.al.ReadATS();
            Assert.Equal(group + 1, image.al.userArray[0].group);
            Assert.Equal(group, image.al.userArray[1].group);
        }

        [Fact]
        public void ProgramNumberIsFoundByPortAndByIndexAndIsEmptyWhenNone()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            // Before FillDefaultData the table has no records, and the lookup gives "" instead of
            // throwing.
            Assert.Equal("", image.prgNum.GetPrgNum("2010"));
            image.prgNum.FillDefaultData();
            int idx = image.prgNum.userArray.FindIndex(r => r.port.appNum == "2010");
            image.prgNum.userArray[idx].port.prgNum = "210";
            Assert.Equal("210", image.prgNum.GetPrgNum("2010"));
            Assert.Equal("210", image.prgNum.GetPrgNum(idx));
            // "2011" has no program number set and "2037" is expected to have no record, and both
            // give "".
            Assert.Equal("", image.prgNum.GetPrgNum("2011"));
            Assert.Equal("", image.prgNum.GetPrgNum("2037"));
        }

        [Fact]
        public void NamesAreFoundBySerialAndByAppNum()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            Assert.Equal("", image.names.GetRName("2034"));
            image.names.FillDefaultData();
            image.names.SetERName("Door", "Дверь", "2034");
            // Lookup by serial and by app number must agree for the same port.
            ushort serial = TPort.GetSerialFromAppNum("2034");
            Assert.Equal("Дверь", image.names.GetRName(serial));
            Assert.Equal("Door", image.names.GetEName(serial));
            Assert.Equal("Дверь", image.names.GetRName("2034"));
            Assert.Equal("Door", image.names.GetEName("2034"));
            Assert.Equal("", image.names.GetEName("2035"));
            // SetERName is expected to leave the table's global flag set.
            Assert.True(image.names.GetGlobalFlag());
        }

        [Fact]
        public void AlQuantityByGroupCountsTheAlsOfTheGroup()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            atsList.currentATSData = image;
            image.groupAL.FillDefaultData();
            // With al not yet filled, the count is -1, which differs from the 0 of an empty group.
            Assert.Equal(-1, image.groupAL.GetALQuantityByGroup(0, atsList));
            image.al.FillDefaultData();
            image.al.userArray[0].group = 3;
            image.al.userArray[5].group = 3;
            Assert.Equal(2, image.groupAL.GetALQuantityByGroup(3, atsList));
            // Group 0 is expected to hold every default AL except the two moved to group 3.
            Assert.Equal(image.al.userArray.Length - 2, image.groupAL.GetALQuantityByGroup(0, atsList));
            Assert.Equal(0, image.groupAL.GetALQuantityByGroup(39, atsList));
        }
    }
}
