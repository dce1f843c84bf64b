/*
 * Unit tests of the support libraries, with no PBX involved. They cover the uninstaller run under
 * mono with a msiexec stub on PATH, port numbering in TPort, dial string encoding, CRC-16 and port
 * list parsing in TOtherFunc, the IP and MAC address boxes, the light mode list, and the two edit
 * boxes. Each test builds its object, feeds it values and compares the results with fixed bytes,
 * numbers or texts. KeyBox exposes CleverEditBox's protected key handling so key filtering can be
 * tested.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BmpAnimation;
using COMM500;
using NetworkControls;
using OtherFunc;
using Types;
using Xunit;

namespace Tests
{
    public class LibrariesTests
    {
        [Fact]
        public void Uninstaller_StartsMsiexecWithTheProductCode()
        {
            // The log name is unique per run and passed in MSIEXEC_LOG, so the stub writes the
            // arguments it received there.
            string log = Path.Combine(Path.GetTempPath(), "msiexec-" + Guid.NewGuid() + ".log");
            ProcessStartInfo start = new ProcessStartInfo("mono", "UninstallMXM500software.exe") { UseShellExecute = false };
            start.EnvironmentVariables["MSIEXEC_LOG"] = log;
            // The stubs folder goes first on PATH, so msiexec resolves to the stub; the colon is
            // the Unix path separator.
            start.EnvironmentVariables["PATH"] = Path.Combine(TestPaths.Root, "stubs") + ":" + start.EnvironmentVariables["PATH"];
            start.WorkingDirectory = TestPaths.Bin;
            Process.Start(start).WaitForExit();
            // Waits up to 100 × 100 ms, about 10 s, for the stub to write its log.
            for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
            Assert.Equal("/x {261267F0-A740-481E-9748-8B7768FFC207}", File.ReadAllText(log).Trim());
        }

        [Fact]
        public void TPort_AppNumAndSerialNumberingAgree()
        {
            // App number 2234 gives serial 0x1304 and SL form "00 234"; setting SLAppNum maps back
            // the same way, and 1999 overflows.
            TPort port = new TPort { appNum = "2234" };
            Assert.Equal(0x1304, port.serialNum);
            Assert.Equal("2234", TPort.GetAppNumFromSerial(0x1304));
            Assert.Equal("00 234", port.SLAppNum);
            port.SLAppNum = "00 034";
            Assert.Equal("2034", port.appNum);
            Assert.Throws<OverflowException>(() => new TPort { appNum = "1999" });
        }

        [Fact]
        public void OtherFunc_DialStringEncodesAndDecodesBack()
        {
            // Each digit, sign or W/A term gives one byte, nine bytes for the nine terms here, and
            // a 0 ends the list.
            byte[] bytes = TOtherFunc.ConvertExtNumToByteListNew("12*0#W(0.5)W(3.0)W(2.5)A(10)").Cast<byte>().ToArray();
            Assert.Equal(new byte[] { 1, 2, 0x0B, 0x0A, 0x0C, 0x1D, 0x7D, 0x5D, 0x5E, 0 }, bytes);
            // The bytes are padded to 16 for decoding, and the second pause decodes as W(3.5)
            // where W(3.0) was encoded.
            Array.Resize(ref bytes, 16);
            Assert.Equal("12*0#W(0.5)W(3.5)W(2.5)A(10)", TOtherFunc.GetAutoDialNew(0, bytes));
            // A term whose argument is not a number yields an empty list.
            Assert.Equal(0, TOtherFunc.ConvertExtNumToByteListNew("1A(x)").Count);
        }

        [Fact]
        public void OtherFunc_Crc16AndPortListsAndCommandNames()
        {
            Assert.Equal(0xA10C, TOtherFunc.GetCRC16(Encoding.ASCII.GetBytes("123456789"), 9));
            // Two bytes per port, low byte first: 0x04, 0x13 is serial 0x1304. The pair 0xFF, 0xFF
            // is dropped by this variant.
            TPort[] ports = TOtherFunc.GetTPortArrFromByteArrWithoutFFFF(new byte[] { 0x04, 0x13, 0xFF, 0xFF });
            Assert.Equal("2234", ports.Single().appNum);
            Assert.Equal(0x1304, TOtherFunc.GetTPortArrFromByteArr(new byte[] { 0x04, 0x13 }).Single().serialNum);
            Assert.Equal("Таблица имен портов", TOtherFunc.GetCommandStr(TCOMM500.NAMES));
            // A command code with no name gives the text "unknown command".
            Assert.Equal("unknown command", TOtherFunc.GetCommandStr(0x4444));
        }

        [Fact]
        public void NetworkControls_ToByteArrayOfTypedAddresses()
        {
            IPAddressBox ip = new IPAddressBox { Text = "192.168.1.10" };
            Assert.Equal(new byte[] { 192, 168, 1, 10 }, ip.ToByteArray());
            // An octet of 300 is out of range, so the result is empty.
            ip.Text = "300.1.1.1";
            Assert.Empty(ip.ToByteArray());
            // Dots also where the culture's date separator is a slash.
            ip = new IPAddressBox { Culture = new System.Globalization.CultureInfo("en-US"), Text = "10.0.0.1" };
            Assert.Equal(new byte[] { 10, 0, 0, 1 }, ip.ToByteArray());
            MACAddressBox mac = new MACAddressBox { Text = "0A1B2C3D4E5F" };
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F }, mac.ToByteArray());
            // A MAC address of only two bytes gives an empty result.
            mac.Text = "0A1B";
            Assert.Empty(mac.ToByteArray());
        }

        [Fact]
        public void BmpAnimationControls_LightListGivesBackModesAndColours()
        {
            STALightMode_List list = new STALightMode_List();
            Assert.Equal(60, list.Controls.OfType<STALightMode_Item>().Count());
            // Modes alternate between the two values; the colour is green on every third item and
            // red otherwise.
            En_LightMode[] modes = Enumerable.Range(0, 60).Select(i => i % 2 == 0 ? En_LightMode.Meanddr_1sec : En_LightMode.Flashing_2_2sec_long).ToArray();
            En_LightColor[] colors = Enumerable.Range(0, 60).Select(i => i % 3 == 0 ? En_LightColor.green : En_LightColor.red).ToArray();
            list.Init(modes, colors);
            En_LightMode[] savedModes = new En_LightMode[60];
            En_LightColor[] savedColors = new En_LightColor[60];
            Assert.Equal(60, list.Save(savedModes, savedColors));
            Assert.Equal(modes, savedModes);
            Assert.Equal(colors, savedColors);
            // A second Save right after the first returns 0, not 60.
            Assert.Equal(0, list.Save(savedModes, savedColors));
        }

        class KeyBox : CleverEditBox
        {
            public bool Swallows(Keys key)
            {
                // A key-down message (0x100, WM_KEYDOWN) with no window handle, enough for
                // ProcessCmdKey to decide on the key.
                Message msg = Message.Create(IntPtr.Zero, 0x100, IntPtr.Zero, IntPtr.Zero);
                return ProcessCmdKey(ref msg, key);
            }
        }

        [Fact]
        public void CleverEditBox_FiltersKeysAndChecksValues()
        {
            KeyBox box = new KeyBox { DataType = En_CEB_DataType.Int, iMaxValue = 60 };
            // In Int mode the letter A is swallowed and the digit 5 passes through.
            Assert.True(box.Swallows(Keys.A));
            Assert.False(box.Swallows(Keys.D5));
            // Leading zeros are dropped: "0014" gives value 14 and text "14".
            box.Text = "0014";
            Assert.Equal(14u, box.iValue);
            Assert.Equal("14", box.Text);
            Assert.False(box.isErrorExist());
            // 61 is above iMaxValue 60, so an error is flagged.
            box.Text = "61";
            Assert.True(box.isErrorExist());

            box.DataType = En_CEB_DataType.Hex;
            Assert.False(box.Swallows(Keys.F));
            // Hex input accepts a 0x prefix: 0x1F is 31; a non-hex digit such as G is an error.
            box.Text = "0x1F";
            Assert.Equal(31u, box.iValue);
            box.Text = "0x1G";
            Assert.True(box.isErrorExist());

            box.DataType = En_CEB_DataType.Float;
            // A comma is the decimal separator; a second comma is an error.
            box.Text = "1,5";
            Assert.Equal(1.5, box.fValue);
            box.Text = "1,5,";
            Assert.True(box.isErrorExist());
        }

        [Fact]
        public void NumericEditBox_ChecksDialStringsAndRanges()
        {
            NumericEditBox box = new NumericEditBox(NumericType.DigitsPlusChars, NumberSystem.x10);
            // This type accepts dial-string terms such as A(4) and W(2.5), but not a stray letter
            // like Q.
            box.Text = "12A(4)W(2.5)";
            Assert.True(box.IsCorrect());
            box.Text = "12Q";
            Assert.False(box.IsCorrect());

            box = new NumericEditBox(NumericType.Int, NumberSystem.x10) { MinValue = -10, MaxValue = 60 };
            box.Text = "61";
            // The error text quotes the configured range, -10 to 60.
            Assert.Equal("Число должно быть в диапазоне от -10 до 60", box.GetError());
            box.Text = "-5";
            Assert.True(box.IsCorrect());
            // A minus sign is accepted only in front of the number.
            box.Text = "5-";
            Assert.False(box.IsCorrect());
        }
    }
}
