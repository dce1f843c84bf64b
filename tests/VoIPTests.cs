/*
 * Drives the VoIP board form and the network and RTP file builders, all against a new three-board
 * image that the constructor makes for each test. The form tests open TVoIPBoardForm on one board
 * and change controls found by name. They then press OK or Cancel and read image.ipSettings to see
 * whether the edits were stored. The file tests build a config, write it to bytes, parse it back
 * with the Deshifer methods and compare the fields as one joined string, so a failure shows every
 * value at once.
 */
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Types;
using Xunit;
using static Tests.TestPaths;

namespace Tests
{
    using WinConf500_CSharp;
    using WinConf500_CSharp.VoIP;
    using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;
    using WinConf500_CSharp.VoIP.Asterisk.Protocols;
    using WinConf500_CSharp.VoIP.OsConf;

    public class VoIPTests
    {
        readonly TATSList atsList = new TATSList();
        readonly TATSData image;

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from an untouched atsList
        /// and image.
        /// </summary>
        public VoIPTests()
        {
            image = NewImage(atsList, new PlateType[3, 16]);
        }

        // The RTP port spinner of the trunk that shows port.
        static NumericUpDown Trunk(Form f, int port) => Get<Control>(f, "sipTrunksConfPanel").Controls
            .Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).SelectMany(c => c.Controls.Cast<Control>())
            .OfType<NumericUpDown>().Single(n => n.Value == port);

        /// <summary>
        /// The object initializer sets atsList and board before Show runs, so the form already has
        /// them when it first appears.
        /// </summary>
        Form Open(int board)
        {
            Form f = new TVoIPBoardForm { atsList = atsList, board = board };
            f.Show();
            return f;
        }

        [Fact]
        public void OkPutsTheBoardsTcpPortAndATrunksRtpPortIntoIpSettings()
        {
            // Only board 1 is edited, so board 0 can show that the edits stay on the board the
            // form was opened for.
            Form f = Open(1);
            Get<CheckBox>(f, "enableEthCheckBox").Checked = true;
            Get<NumericUpDown>(f, "ethTcpNumUpDown").Value = 3000;
            // Each trunk's default RTP port is 7070 plus its index, so 7075 finds trunk 5.
            Trunk(f, 7075).Value = 7100;
            Get<Button>(f, "okButton").PerformClick();
            // After OK the form is disposed, the image is marked changed and the global flag of
            // ipSettings is set.
            Assert.True(f.IsDisposed && image.Changed && image.ipSettings.GetGlobalFlag());
            var boards = image.ipSettings.userArray;
            // Ethernet is off on board 0, whose values of 2000 and 7075 are still the defaults.
            Assert.Equal("True 3000 7100 / False 2000 7075", boards[1].OtherSettings.EthernetConf.Enabled + " " + boards[1].OtherSettings.EthernetConf.TCPPort
                + " " + boards[1].SipTrunksConf.SipTrunks[5].RtpPort + " / " + boards[0].OtherSettings.EthernetConf.Enabled + " "
                + boards[0].OtherSettings.EthernetConf.TCPPort + " " + boards[0].SipTrunksConf.SipTrunks[5].RtpPort);
        }

        [Fact]
        public void DuplicateRtpPortsAreRefused()
        {
            Form f = Open(0);
            NumericUpDown rtp = Trunk(f, 7071);
            // This gives trunk 1 the port 7070, which trunk 0 already has.
            rtp.Value = 7070;
            string shown = null;
            // PerformClick blocks until the modal message box closes, but this timer's Tick still
            // runs in the box's message loop. It finds the box by its type name, reads the text
            // from a private field and closes the box.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because Close changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToList())
                {
                    timer.Stop();
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            Get<Button>(f, "okButton").PerformClick();
            Assert.Equal("Недопустимое совпадение портов в транках 0, 1", shown);
            // A refused OK leaves the form open and stores nothing: the image keeps 7071 while the
            // spinner still shows 7070.
            Assert.False(f.IsDisposed || image.Changed || image.ipSettings.GetGlobalFlag());
            Assert.Equal(1, Get<ListBox>(f, "pagesListBox").SelectedIndex);
            Assert.Equal(7071, image.ipSettings.userArray[0].SipTrunksConf.SipTrunks[1].RtpPort);
            Assert.Equal(7070, rtp.Value);
            // Cancel closes the form without the port check.
            Get<Button>(f, "cancelButton").PerformClick();
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void RtpFileRoundTripsAndNeedsItsFixedCommentLines()
        {
            byte[] file = new RTP { MinPort = 10000, MaxPort = 20000, CheckCRC = true }.CreateRtpFile();
            Assert.Equal("\n[general]\nrtpstart=10000\nrtpend=20000\nrtpchecksums=yes\n;dtmftimeout=3000\n;rtcpinterval=5000\nstrictrtp=no\n;probation=8\n",
                Encoding.UTF8.GetString(file));
            RTP rtp = new RTP();
            // CheckSource comes back False from strictrtp=no.
            Assert.True(rtp.DeshiferRtpFile(file));
            Assert.Equal("10000 20000 True False", rtp.MinPort + " " + rtp.MaxPort + " " + rtp.CheckCRC + " " + rtp.CheckSource);
            rtp = new RTP();
            // This text lacks the fixed ';' lines, so it is refused, and MinPort and MaxPort keep
            // 5000 and 31000 instead of 1 and 2.
            Assert.False(rtp.DeshiferRtpFile(Encoding.UTF8.GetBytes("[general]\nrtpstart=1\nrtpend=2\nrtpchecksums=no\nstrictrtp=no\n")));
            Assert.Equal("5000 31000", rtp.MinPort + " " + rtp.MaxPort);
        }

        [Fact]
        public void NetworkFilesRoundTrip()
        {
            NetworkConfig net = new NetworkConfig
            {
                Type = NetworkType.Static, IpAddress = IPAddress.Parse("192.168.1.10"), Mask = IPAddress.Parse("255.255.255.0"),
                Gateway = IPAddress.Parse("192.168.1.1"), Mac = MacAddress.Parse("00:30:4F:48:B4:6A"),
                Dns1 = IPAddress.Parse("8.8.8.8"), Dns2 = IPAddress.Parse("8.8.4.4")
            };
            // The route is parsed into net first so that CreateRoutingFile has a route to write
            // out.
            Assert.True(net.DeshiferRoutingFile(Encoding.UTF8.GetBytes("-net 10.0.0.0 netmask 255.0.0.0 gw 192.168.1.254 metric 2\n")));
            byte[] interfaces = net.CreateInterfacesFile();
            // The interfaces file holds no DNS servers; they travel in the resolv file.
            Assert.Equal("auto lo\niface lo inet loopback\n\nauto eth0\niface eth0 inet static\n\taddress 192.168.1.10\n\tnetmask 255.255.255.0\n"
                + "\tgateway 192.168.1.1\n\thwaddress ether 00:30:4F:48:B4:6A\n", Encoding.UTF8.GetString(interfaces));
            NetworkConfig back = new NetworkConfig();
            Assert.True(back.DeshiferInterfacesFile(interfaces) && back.DeshiferResolvFile(net.CreateResolvFile())
                && back.DeshiferRoutingFile(net.CreateRoutingFile()));
            Route route = back.StaticRouting.Single();
            Assert.Equal("Static 192.168.1.10 255.255.255.0 192.168.1.1 00:30:4F:48:B4:6A 8.8.8.8 8.8.4.4 10.0.0.0 255.0.0.0 192.168.1.254 2",
                string.Join(" ", back.Type, back.IpAddress, back.Mask, back.Gateway, back.Mac, back.Dns1, back.Dns2, route.IpAddress, route.Mask, route.Gateway, route.Metric));
            // DHCP keeps its MAC too.
            NetworkConfig dhcp = new NetworkConfig();
            // A config with only Mac set is written as DHCP, as the parsed Type shows.
            Assert.True(dhcp.DeshiferInterfacesFile(new NetworkConfig { Mac = net.Mac }.CreateInterfacesFile()));
            Assert.Equal("DHCP 00:30:4F:48:B4:6A", dhcp.Type + " " + dhcp.Mac);
        }

        [Fact]
        public void ACloneOfAReplaceMacroHasItsOwnReplacements()
        {
            ReplaceMacro macro = new ReplaceMacro();
            macro.ReplaceList.Add(new Replace { OrigNumber = "100", ReplNumber = "200" });
            // Clone has to copy each Replace as well as the list. If it did not, editing copy's
            // first item would also change macro.
            ReplaceMacro copy = (ReplaceMacro)macro.Clone();
            copy.ReplaceList[0].ReplNumber = "300";
            copy.ReplaceList.Add(new Replace());
            Assert.Equal("1 200 300", macro.ReplaceList.Count + " " + macro.ReplaceList[0].ReplNumber + " " + copy.ReplaceList[0].ReplNumber);
        }
    }
}
