/*
 * Round-trip tests of several PBX tables against the copied sample PBX. Each table is filled with
 * defaults, some entries are changed, and the tables are written through one image whose link is
 * then closed. A second image reads them back. Equality is checked on TestPaths.Bytes of whole
 * arrays and lists, plus a few fields that refer to ports. A second test writes and reads the
 * error log blocks.
 */
using System.IO;
using System.Linq;
using Types;
using Xunit;

namespace Tests
{
    // Inside the namespace: the global namespace TATSData (TATSData.TIPSettings) would hide the class.
    using WinConf500_CSharp;

    public class OtherTablesTests : IClassFixture<StandInPbx>
    {
        readonly TATSList atsList = new TATSList();

        public OtherTablesTests()
        {
            atsList.options.nComm = 1;
        }

        [Fact]
        public void TablesWrittenToThePbxComeBackInANewImage()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.routing_plans.FillDefaultData();
            TATSData.TRoutingPlans.TItem item = image.routing_plans.userArray[59].items[7];
            item.Days[0] = item.Days[9] = true;
            item.Period[0] = 480;
            item.TabNum = 58;
            image.route_numbers.FillDefaultData();
            image.route_numbers.userList.Add(new TATSData.TRouteNumbers.TUserStruct()
                { num = "8495", sl = image.atsStructure.GetPortList(PortType.SL)[2] });
            image.route_numbers.userList.Add(new TATSData.TRouteNumbers.TUserStruct() { num = "9*1#", slGroup = 49 });
            image.quick_conf.FillDefaultData();
            TPortList ports = image.atsStructure.GetPortList(PortType.AL);
            // One quick-conf entry has no port list and the other has the whole AL list, so both
            // cases go through the write and the read.
            image.quick_conf.userList.Add(new TATSData.TQuickConf.TUserStruct() { num = "5101" });
            image.quick_conf.userList.Add(new TATSData.TQuickConf.TUserStruct() { num = "5102", portList = ports });
            image.ipSettings.FillDefaultData();
            image.ipSettings.userArray[1].OtherSettings.EthernetConf.Enabled = true;
            image.ipSettings.userArray[1].OtherSettings.EthernetConf.Shifer = true;
            image.ipSettings.userArray[1].OtherSettings.EthernetConf.TCPPort = 65534;
            image.ipSettings.userArray[1].SipTrunksConf.SipTrunks[19].RtpPort = 9000;
            image.ipSettings.userArray[1].SipTrunksConf.SipTrunks[19].EnableEC = false;
            // Routing plans and IP settings are marked through SetAllChanges before writing, while
            // route numbers and quick conf are written without it.
            image.routing_plans.SetAllChanges(true, false);
            image.routing_plans.WriteATS();
            // After WriteATS the global change flag of the routing plans is cleared.
            Assert.False(image.routing_plans.GetGlobalFlag());
            image.route_numbers.WriteATS();
            image.quick_conf.WriteATS();
            image.ipSettings.SetAllChanges(true, false);
            image.ipSettings.WriteATS();
            // The first image's link is closed before the second image opens its own.
            image.hiLevelIO.Close();

            TATSData read = StandInPbx.ReadImage(atsList);
            read.routing_plans.ReadATS();
            read.route_numbers.ReadATS();
            read.quick_conf.ReadATS();
            read.ipSettings.ReadATS();
            Assert.Equal(TestPaths.Bytes(image.routing_plans.userArray), TestPaths.Bytes(read.routing_plans.userArray));
            Assert.Equal(TestPaths.Bytes(image.route_numbers.userList), TestPaths.Bytes(read.route_numbers.userList));
            Assert.Equal(TestPaths.Bytes(image.quick_conf.userList), TestPaths.Bytes(read.quick_conf.userList));
            Assert.Equal(TestPaths.Bytes(image.ipSettings.userArray), TestPaths.Bytes(read.ipSettings.userArray));
            Assert.Equal("00 002", read.route_numbers.userList[0].sl.SLAppNum);
            Assert.Equal(ports.Count, read.quick_conf.userList[1].portList.Count);
            // Trunk 19 keeps the 9000 that was written, while trunk 0 of settings block 0 reads
            // back 7070, a value this test never set.
            Assert.Equal(9000, read.ipSettings.userArray[1].SipTrunksConf.SipTrunks[19].RtpPort);
            Assert.Equal(7070, read.ipSettings.userArray[0].SipTrunksConf.SipTrunks[0].RtpPort);
        }

        [Fact]
        public void ErrorDumpReadGivesTheStandInBlocksInOrder()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            // WriteMusorok runs before the read. The read then yields three blocks of 12, 14 and 8
            // bytes, the last holding exactly these bytes.
            image.errorLogger.WriteMusorok();
            image.errorLogger.ReadATS(true);
            Assert.Equal(new[] { 12, 14, 8 }, image.errorLogger.atsArray.Select(b => b.arr.Length));
            Assert.Equal(new byte[] { 3, 0, 0xF2, 3, 0x12, 0x27, 2, 0 }, image.errorLogger.atsArray[2].arr);
        }
    }
}
