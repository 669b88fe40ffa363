using System.Collections.Generic;
using Tests.Support;
using Xunit;

namespace Tests.SupervisionTool
{
    /// <summary>The start of the program (Program.Main up to the main window) on a machine with no data yet.</summary>
    public class StartupTest
    {
        [Theory]
        [InlineData("C", "2", "ENG")]
        [InlineData("ja_JP.UTF-8", "1", "JPN")]
        public void FirstStart_LoadsSettingsAndCaptionsOfTheSystemLanguage(string lang, string code, string abbreviation)
        {
            // ParentSteps.exe load: the start steps of Program.Main
            Dictionary<string, string> values = ParentStepsProcess.Run("load", lang, 60000, null);

            Assert.Equal(code, values["SYSTEM_LANGUAGE"]);
            Assert.Equal(code, values["DISPLAY_LANGUAGE"]);
            Assert.Equal(ParentStepsProcess.Caption("ConfigMemberCaption_" + abbreviation + ".XML", "CMN_MESSAGE_CAPTION"), values["CMN_MESSAGE_CAPTION"]);
            Assert.Equal(ParentStepsProcess.Caption("DialogMemberCaption_" + abbreviation + ".XML", "DLG_TITLE_LOGIN"), values["DLG_TITLE_LOGIN"]);
            Assert.Equal(ParentStepsProcess.Caption("DetailMemberCaption_" + abbreviation + ".XML", "GRID_PROGRAM"), values["GRID_CAPTION_PROGRAM"]);
            Assert.Equal("20001", values["TCP_PORT_NUMBER_SS"]);
            Assert.Equal("System1", values["SYSTEM_NAME"]);
            Assert.Equal("True", values["SYSTEM_FOLDER_EXISTS"]);
            Assert.Equal("0", values["TERMINALS"]);
            Assert.Equal("IX-MV7", values["DEVICE_TYPE_1"]);
            Assert.Equal("65535", values["INPUT_STYLE_FU_SMTP_PORT_NO"]);
            Assert.Equal("IPv4,IPv6", values["TRANS_METHOD"]);
            Assert.Equal("True", values["USER_LIST_HEADER_STYLE"]);
        }
    }
}
