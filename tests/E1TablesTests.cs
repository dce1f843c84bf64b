using System;
using COMM500;
using Types;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    public class E1TablesTests : IClassFixture<StandInPbx>
    {
        readonly TATSList atsList = new TATSList();

        public E1TablesTests()
        {
            atsList.options.nComm = 1;
        }

        /// <summary>Incoming numbers as TE1_InCommingForm_v2 packs them (okButton_Click).</summary>
        static TATSData.TE1_InComingNum.TUserStruct InTable(byte numLen)
        {
            var ust = new TATSData.TE1_InComingNum.TUserStruct();
            // Mask 0x80000005 has bits 0, 2 and 31 set, so it counts as 3 streams; the read-back
            // record's sl_count is asserted to be 3.
            ust.Recs[0].Num = "1234000"; ust.Recs[0].type = 0; ust.Recs[0].end_point = 0x80000005;
            ust.Recs[1].Num = "1234001"; ust.Recs[1].type = 1; ust.Recs[1].end_point = 98;
            ust.Recs[2].Num = "1234002"; ust.Recs[2].type = 2; ust.Recs[2].end_point = 0x3125;
            ust.rec_count = 3;
            ust.num_len = numLen;
            // This is 5 header bytes plus num_len + 6 per record. With numLen 7 and 3 records that
            // gives 5 + 13 * 3 = 44, the value asserted after writing.
            ust.tab_len = Convert.ToUInt16(5 + (ust.num_len + 6) * ust.rec_count);
            return ust;
        }

        /// <summary>Outgoing numbers as TE1_OutCommingForm_v2 packs them (Apply).</summary>
        static TATSData.TE1_OutComingNum.TUserStruct OutTable(byte numLen)
        {
            var oNums = new TATSData.TE1_OutComingNum.TUserStruct();
            oNums.Recs[0].outnum = "4957654321"; oNums.Recs[0].lim = 30; oNums.Recs[0].ports.Add(0xFFFF);
            oNums.Recs[1].outnum = "4951234567"; oNums.Recs[1].lim = 2;
            oNums.Recs[1].ports.AddRange(new[] { TPort.GetSerialFromAppNum("2005"), TPort.GetSerialFromAppNum("2046") });
            oNums.rec_count = 2;
            oNums.num_len = numLen;
            // With numLen 10 this is 5 + 13 * 2 + 3 * 2 = 37, the value asserted after writing.
            // The 3 * 2 term matches the three ports added above at two bytes each.
            oNums.tab_len = Convert.ToUInt16(5 + (oNums.num_len + 3) * oNums.rec_count + 3 * 2);
            return oNums;
        }

        [Fact]
        public void E1TablesWrittenToThePbxComeBackInANewImage()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.e1.FillDefaultData();
            image.e1_in.FillDefaultData();
            image.e1_out.FillDefaultData();
            // Stream 3's number lengths set here also size the tables: Called_NumLen 7 for the
            // incoming table and Calling_NumLen 10 for the outgoing one.
            TATSData.TE1.TUserStruct stream = image.e1.userArray[3];
            stream.Calling_NumLen = 10;
            stream.Calling_Prefix = "495";
            stream.Called_NumLen = 7;
            // Only the second sync source changes; the read-back expects [SYNC_LINE,
            // SYNC_INTERNAL], so the first keeps its default.
            image.e1.syncSource[1] = TATSData.TE1.SYNC_INTERNAL;
            image.e1.WriteATS();

            var inTable = InTable(stream.Called_NumLen);
            // The default table must differ from the new one, or the equality after reading would
            // prove nothing.
            Assert.False(inTable.Equals(image.e1_in.userArray[3]));
            image.e1_in.userArray[3] = inTable;
            image.e1_in.SetAllChanges(true, true);
            // Even after every change flag is set and then cleared, the global flag still reads
            // true; only WriteATS clears it.
            image.e1_in.SetAllChanges(false, true);
            Assert.True(image.e1_in.GetGlobalFlag());
            image.e1_in.WriteATS();
            Assert.False(image.e1_in.GetGlobalFlag());
            image.e1_out.userArray[3] = OutTable(stream.Calling_NumLen);
            image.e1_out.WriteATS();
            // The table lengths the forms compute are the bytes stored in the PBX.
            Assert.Equal(44, inTable.tab_len);
            // ReadTable returns the raw bytes stored for table 3, so its length is the length
            // actually written.
            Assert.Equal(inTable.tab_len, image.hiLevelIO.ReadTable(TCOMM500.E1_INCOMMING_NUM, 3).Length);
            Assert.Equal(37, image.e1_out.userArray[3].tab_len);
            Assert.Equal(image.e1_out.userArray[3].tab_len, image.hiLevelIO.ReadTable(TCOMM500.E1_OUTCOMMING_NUM, 3).Length);
            image.hiLevelIO.Close();

            TATSData read = StandInPbx.ReadImage(atsList);
            read.e1.ReadATS();
            read.e1_in.ReadATS();
            read.e1_out.ReadATS();
            Assert.Equal(new byte[] { TATSData.TE1.SYNC_LINE, TATSData.TE1.SYNC_INTERNAL }, read.e1.syncSource);
            // All four streams are compared, so streams 0 to 2, left at their defaults, must
            // survive the round trip as well.
            for (int t = 0; t < 4; t++)
            {
                Assert.Equal(image.e1.userArray[t].Called_NumLen, read.e1.userArray[t].Called_NumLen);
                Assert.Equal(image.e1.userArray[t].Calling_NumLen, read.e1.userArray[t].Calling_NumLen);
                Assert.Equal(image.e1.userArray[t].Calling_Prefix, read.e1.userArray[t].Calling_Prefix);
                Assert.True(read.e1_in.userArray[t].Equals(image.e1_in.userArray[t]));
                Assert.True(read.e1_out.userArray[t].Equals(image.e1_out.userArray[t]));
            }
            Assert.Equal(3, read.e1_in.userArray[3].Recs[0].sl_count);
            var otherPorts = OutTable(stream.Calling_NumLen);
            otherPorts.Recs[1].ports[1] = TPort.GetSerialFromAppNum("2045");
            // Swapping one port (2046 for 2045) makes Equals false, so the comparison covers the
            // port lists and not just the numbers.
            Assert.False(read.e1_out.userArray[3].Equals(otherPorts));
        }

        [Fact]
        public void StreamCountIsTheNumberOfLinesInTheMask()
        {
            // The count is the number of set bits: 0 gives 0 and 0xFFFFFFFF gives 32.
            Assert.Equal(0, TATSData.TE1_InComingNum.get_stream_count(0));
            Assert.Equal(3, TATSData.TE1_InComingNum.get_stream_count(0x80000005));
            Assert.Equal(32, TATSData.TE1_InComingNum.get_stream_count(0xFFFFFFFF));
        }
    }
}
