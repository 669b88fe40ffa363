/*
 * Each fact runs one ParentSteps step in a separate process through ParentStepsProcess.Run and
 * then checks the KEY=VALUE pairs that step printed. Running each step in its own process keeps
 * the program's static fields from leaking between facts.
 */
using System.Collections.Generic;
using Tests.Support;
using Xunit;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The main window, login, settings dialog and language switch, run by ParentSteps.exe (the program's
    /// classes in their own process) in an empty working folder, where the data folder lands under Mono.
    /// </summary>
    public class ParentTest
    {
        private static Dictionary<string, string> _RunParentSteps(string step)
        {
            return ParentStepsProcess.Run(step, "C", 60000, null);
        }

        [Fact]
        public void Start_BuildsMainWindowWithMenuBarAndTrayMenu()
        {
            Dictionary<string, string> values = _RunParentSteps("start");

            Assert.Equal("IXG Supervision Tool", values["TITLE"]);
            Assert.Equal("&File|&Edit|&Language|&Tools|&Help", values["MENU"]);
            Assert.Equal("Abnormal watch|Abnormal watch records|Video file", values["TOOL_MENU"]);
            Assert.Equal("Abnormal watch|Abnormal watch records|Address book|Environment settings|Video file|Exit", values["TRAY_MENU"]);
            Assert.Equal("1024x768", values["SIZE"]);
            // Empty because the fresh data folder of the run holds no administrator yet.
            Assert.Equal("", values["ADMIN_ID"]);
        }

        [Fact]
        public void Login_AcceptsTheStoredPasswordAndRefusesAWrongOrEmptyOne()
        {
            Dictionary<string, string> values = _RunParentSteps("login");

            // False means the written settings file does not contain the password as plain text.
            Assert.Equal("False", values["PLAIN_PASSWORD_IN_FILE"]);
            // A refused login leaves the state at DisplayLogin and shows an error box, while the
            // accepted one sets Login and opens no box.
            Assert.Equal(new[] { "DisplayLogin", "The ID or password is not correct." }, new[] { values["WRONG_STATE"], values["WRONG_MESSAGE"] });
            Assert.Equal(new[] { "DisplayLogin", "Enter the password." }, new[] { values["EMPTY_STATE"], values["EMPTY_MESSAGE"] });
            Assert.Equal(new[] { "Login", "" }, new[] { values["RIGHT_STATE"], values["RIGHT_MESSAGE"] });
        }

        [Fact]
        public void Settings_RegisterWritesFilesThatTheNextStartReadsBack()
        {
            Dictionary<string, string> values = _RunParentSteps("settings");

            Assert.Equal("The administrator password and the confirmation do not match.", values["MISMATCH_MESSAGE"]);
            Assert.Equal("False", values["WRITTEN_AFTER_MISMATCH"]);
            Assert.Equal(new[] { "", "True" }, new[] { values["REGISTER_MESSAGE"], values["CLOSED"] });
            // LAST_SESSION_PATH is relative to the data folder, and SYSTEM_FOLDER is its last
            // segment, which carries the entered system name.
            Assert.Equal(new[] { "admin", "Secret1", @"\SystemData\SiteA", "SiteA" },
                new[] { values["ADMIN_ID"], values["ADMIN_PASS"], values["LAST_SESSION_PATH"], values["SYSTEM_FOLDER"] });
            Assert.Equal(new[] { "SiteA", "IPv6", "Builder" }, new[] { values["SYSTEM_NAME"], values["TRANS_METHOD"], values["CONSTRUCTION_COMPANY"] });
        }

        [Fact]
        public void LanguageMenu_SwitchesCaptionsToJapaneseAndStoresTheLanguage()
        {
            Dictionary<string, string> values = _RunParentSteps("language");

            // The displayed language code is "2" before the switch and "1" after choosing
            // Japanese.
            Assert.Equal(new[] { "IXG Supervision Tool", "&File", "Abnormal watch", "2" },
                new[] { values["BEFORE_TITLE"], values["BEFORE_FILE_MENU"], values["BEFORE_SCREEN"], values["BEFORE_LANGUAGE"] });
            Assert.Equal(new[] { "監視ソフト", "ファイル(&F)", "異常監視", "1" },
                new[] { values["AFTER_TITLE"], values["AFTER_FILE_MENU"], values["AFTER_SCREEN"], values["AFTER_LANGUAGE"] });
            // The reloaded settings file holds the same code as the display, so the choice
            // survives a restart.
            Assert.Equal("1", values["STORED_LANGUAGE"]);
        }
    }
}
