using System;
using System.Net;
using System.Text.RegularExpressions;

namespace WinConf500_CSharp.VoIP.OsConf
{
    /// <summary>
    /// A static route of the board: "-net IP netmask MASK gw GATEWAY metric N".
    /// </summary>
    public class Route
    {
        public IPAddress IpAddress { get; set; }
        public IPAddress Mask { get; set; }
        public IPAddress Gateway { get; set; }
        public int Metric { get; set; }

        /// <summary>
        /// Reads the groups ip, mask, gw and metric of a route line.
        /// </summary>
        public Route(Match match)
        {
            IpAddress = IPAddress.Parse(match.Groups["ip"].Value);
            Mask = IPAddress.Parse(match.Groups["mask"].Value);
            Gateway = IPAddress.Parse(match.Groups["gw"].Value);
            Metric = Convert.ToInt32(match.Groups["metric"].Value);
        }
    }
}
