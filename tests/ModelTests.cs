/*
 * Tests of a PBX image built from copies of the sample PBX files. Each test gets a TATSData either
 * through StandInPbx.ReadImage or through Initialize for a new image, reads or creates its tables,
 * and checks the values. StandInPbx is shared per test class as an xUnit fixture: its constructor
 * copies the sample text files into a fresh temp directory and points MXM500_PBX_DIR at it, so
 * reads and writes in these tests reach that copy. The write-back test writes through one image,
 * closes its link, then reads a second image and compares the two.
 */
using System;
using System.IO;
using System.Linq;
using HiLevelIO;
using Types;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    /// <summary>
    /// A copy of the sample PBX of stubs/pbx for each test, so that writes stay out of the checkout.
    /// </summary>
    public class StandInPbx : IDisposable
    {
        /// <summary>
        /// A fresh GUID gives each fixture instance its own directory under the temp path.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "pbx-" + Guid.NewGuid());

        public StandInPbx()
        {
            Directory.CreateDirectory(Path.Combine(Root, "COM1"));
            // Only the top-level *.txt files of the sample COM1 directory are copied;
            // subdirectories and other file types are left behind.
            foreach (string file in Directory.GetFiles(Path.Combine(TestPaths.Root, "stubs", "pbx", "COM1"), "*.txt"))
                File.Copy(file, Path.Combine(Root, "COM1", Path.GetFileName(file)));
            // The variable is process-wide, so it points at this copy until Dispose clears it.
            Environment.SetEnvironmentVariable("MXM500_PBX_DIR", Root);
        }

        /// <summary>An image read from the PBX as the program does: link, status, structure.</summary>
        public static TATSData ReadImage(TATSList atsList)
        {
            TATSData image = new TATSData(TypeImage.ats);
            image.Initialize(atsList.hiLevelIO, "Конфиг из АТС", atsList.options);
            image.InitializeComm(atsList.options);
            // Only status and structure are read here; each test reads any other table it needs
            // from the returned image.
            image.status.ReadATS();
            image.atsStructure.ReadATS();
            return image;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MXM500_PBX_DIR", null);
            // The recursive delete removes the copied files along with anything the tests wrote.
            Directory.Delete(Root, true);
        }
    }

    public class ModelTests : IClassFixture<StandInPbx>
    {
        readonly TATSList atsList = new TATSList();

        public ModelTests()
        {
            // nComm is set to 1 before any read, matching the COM1 directory the fixture copies.
            atsList.options.nComm = 1;
        }

        [Fact]
        public void StatusAndStructureReadFromThePbxGiveTheSample()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            Assert.Equal("MXM500 Офис", image.status.atsName);
            Assert.Equal("2.4", image.status.poVersion);
            Assert.Contains("сборка 61;", image.status.GetFullSoftVersion());
            Assert.Equal("E1_S5", image.atsStructure.GetPlateInfo(1, 0)[0]);
                // Trunks: SA55 ports 0-4, SA37 ports 0-2, SAP223 ports 0-1.
            Assert.Equal("00 000;00 001;00 002;00 003;00 004;00 020;00 021;00 022;00 030;00 031;00 220;00 221;00 222;00 223;00 224",
                string.Join(";", image.atsStructure.GetExistAnalogSLList().Cast<TPort>().Select(p => p.SLAppNum)));
            // In the sample, 2015 counts as a real analog line number while 2004 does not.
            Assert.True(image.atsStructure.IsRealAllALNumber("2015"));
            Assert.False(image.atsStructure.IsRealAllALNumber("2004"));
            Assert.True(image.atsStructure.GetExistHybridLG_STAList().Present(TPort.GetSerialFromAppNum("2046")));
        }

        [Fact]
        public void StructureMadeForANewImageGivesThePortsOfItsBoards()
        {
            TATSData image = new TATSData(TypeImage.newImage);
            image.Initialize(new CHiLevelIO(), "", atsList.options);
            // The board array is 3 by 16 with one SAP223 board at row 0, slot 3. A 2 by 16 array
            // is rejected first.
            PlateType[,] plates = new PlateType[3, 16];
            plates[0, 3] = PlateType.SAP223;
            Assert.False(image.atsStructure.CreateATSStructure(new PlateType[2, 16], PlateType.Empty, PlateType.Empty));
            Assert.True(image.atsStructure.CreateATSStructure(plates, PlateType.Empty, PlateType.Empty));
            Assert.Equal(new[] { "2030", "2031" }, image.atsStructure.GetAllAnalogSLList().Cast<TPort>().Select(p => p.appNum));
            Assert.Equal(new[] { "2032", "2033" }, image.atsStructure.GetAnalogALInfoArray());
            Assert.True(image.atsStructure.IsRealPortNumber("2036"));
            Assert.False(image.atsStructure.IsRealPortNumber("2037"));
        }

        [Fact]
        public void AllSysWrittenToThePbxComesBackInANewImage()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.allSys.ReadATS();
            Assert.Equal("810", image.allSys.MNDigit);
            image.allSys.LongRing = true;
            image.allSys.DisaStyle = true;
            image.allSys.PrgNumPlan = 5;
            image.allSys.MGDigit = "8";
            image.allSys.Weakness[61] = -3.5;
            image.allSys.WriteATS();
            // The link is closed before a second image is read, so the new read must see what
            // WriteATS stored.
            image.hiLevelIO.Close();

            TATSData read = StandInPbx.ReadImage(atsList);
            read.allSys.ReadATS();
            // TarifOn was never set, so it must still read back false after the round trip.
            Assert.True(read.allSys.LongRing && read.allSys.DisaStyle && !read.allSys.TarifOn);
            Assert.Equal(5, read.allSys.PrgNumPlan);
            Assert.Equal("8", read.allSys.MGDigit);
            // The array changed at index 61 is compared element by element with the one written.
            Assert.Equal(image.allSys.Weakness, read.allSys.Weakness);
        }
    }
}
