/*
 * Unit checks of ErrChkCommon's input rules against the InputItemStyle.XML in the build output.
 * IsInputItem judges a whole item per key, IsStringFormat its character format, and two range
 * checks cover IPv4 and IPv6 addresses. The constructor loads the style file and sets language "2"
 * and IPv4 transmission on the shared static data; the server-name case shows the mode changes the
 * result.
 */
using System;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using Xunit;

namespace Tests.SupervisionTool
{
    /// <summary>The input rules the screens rest on, with the shipped InputItemStyle.XML.</summary>
    [Collection(SupervisionToolStatics.NAME)]
    public class ErrChkCommonTest
    {
        /// <summary>
        /// xUnit builds a new test class instance for each case, so every case gets its own
        /// checker.
        /// </summary>
        private readonly ErrChkCommon _errChk = new ErrChkCommon();

        public ErrChkCommonTest()
        {
            SupervisionToolStatics.UseBuildOutput();
            Assert.True(SSCommon.IsInputStyleFileLoad());
            // Changes the shared MainDataList in place; the collection attribute keeps other
            // classes in the collection from using these statics at the same time.
            MainDataList.SupervisionData.strLanguage = "2";
            MainDataList.SystemData.Transmission = "IPv4";
        }

        [Theory]
        [InlineData("BI_NODE_NO", "1", true)]
        [InlineData("BI_NODE_NO", "", false)]          // required
        [InlineData("BI_NODE_NO", "12345", false)]     // longer than MAXLENGTH
        [InlineData("BI_NODE_NO", "0", false)]         // below MININPUT
        [InlineData("BI_NODE_NO", "12a", false)]       // not a number
        [InlineData("BI_LOCATION", "", true)]          // optional
        [InlineData("BI_DEVICE_NAME", "Entrance 1", true)]
        [InlineData("BI_DEVICE_NAME", "&Entrance", false)]
        [InlineData("BI_DEVICE_NAME", "Entrance&", false)]
        [InlineData("BI_DEVICE_NAME", "A&&&B", false)]
        [InlineData("BI_DEVICE_NAME", "A#&#B", false)]
        [InlineData("FU_SMTP_PORT_NO", "65536", false)]
        [InlineData("FU_SMTP_SERVER_NAME", "mail.example.com", true)]
        [InlineData("FU_SMTP_SERVER_NAME", "::1", false)]     // no ':' in IPv4 mode
        [InlineData("NE_IPV6_SRC_ADDR", "2001:db8::1", true)]
        [InlineData("NE_IPV6_SRC_ADDR", "fe80::1", false)]
        [InlineData("NE_IPV6_SRC_ADDR", "2001:zz::1", false)]
        [InlineData("NO_SUCH_KEY", "1", false)]
        public void IsInputItem(string key, string value, bool expected)
        {
            // An unknown key is refused rather than thrown on, as the NO_SUCH_KEY case shows.
            Assert.Equal(expected, _errChk.IsInputItem(key, value));
        }

        [Theory]
        [InlineData("BI_NODE_NO", "0012", true)]
        [InlineData("BI_NODE_NO", "12345", false)]
        [InlineData("BI_NODE_NO", "1-2", false)]
        [InlineData("BI_DEVICE_NAME", "Door", true)]
        [InlineData("BI_DEVICE_NAME", "Door&&&1", false)]
        [InlineData("BI_DEVICE_NAME", "Door\\1", false)]
        [InlineData("NO_SUCH_KEY", "1", false)]
        public void IsStringFormat(string key, string value, bool expected)
        {
            // Leading zeros pass here ("0012"), while a '-', a backslash or the "&&&" separator
            // fails the format.
            Assert.Equal(expected, _errChk.IsStringFormat(key, value));
        }

        [Theory]
        [InlineData("1.0.0.1", true)]
        [InlineData("0.1.2.3", false)]            // first octet 0
        [InlineData("224.0.0.1", false)]          // class D
        [InlineData("1.0.0.0", false)]            // forbidden address
        [InlineData("1.2.3", false)]
        public void IPv4Range(string value, bool expected)
        {
            Assert.Equal(expected, _errChk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", value));
        }

        [Theory]
        [InlineData("IPv6", "2000::1", true)]
        [InlineData("IPv6", "fd00::1", true)]
        [InlineData("IPv6", "4000::", false)]
        [InlineData("IPv6Server", "::ff:0", true)]
        [InlineData("IPv6Server", "2001:db8::10", true)]
        [InlineData("IPv6Server", "::1", false)]
        [InlineData("IPv6Server", "ff00::1", false)]
        [InlineData("IPv6Multi", "ff10::1", true)]
        [InlineData("IPv6Multi", "ff20::", false)]
        public void IPv6Range(string dataType, string value, bool expected)
        {
            // The data type picks the allowed ranges, so the same check gives different answers:
            // ::1 and ff00::1 fail as a server address, while ff10::1 passes as multicast.
            Assert.Equal(expected, _errChk.IsValueHostIPv6(value, dataType));
        }
    }
}
