/*
 * Exercises the environment screen. Settings are typed into its controls by field name and its
 * Register and mail-test handlers are run on a UI thread through ScreenRunner. The results are
 * then checked in the stored ConfigurationData.XML, in a reloaded screen, in the watch thread data
 * built from the configuration, and in mails received by a local SMTP server. The constructor
 * moves the program data path to a temporary folder, loads the read-only, input-style and
 * configuration files, and fixes the message and caption texts, so the expected strings can be
 * built from the same static fields. Text, Checked and Select are the entry helpers, and Select
 * asserts that its value took.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Displays;
using Tests.Support;
using Xunit;
using static Tests.Support.ScreenRunner;
using LanguageData = SupervisionTool.Commons.SSConstLanguage.LanguageData;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The environment screen driven through its own handlers (on a UI thread of its own), against the
    /// loopback SMTP server of tools/smtp_server.py.
    /// </summary>
    [Collection(SupervisionToolStatics.NAME)]
    public class EngineeringTest : IDisposable
    {
        /// <summary>
        /// Per-test temporary data folder; Register writes ConfigurationData.XML here, and Dispose
        /// deletes the folder with it.
        /// </summary>
        private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "engineering_" + Path.GetRandomFileName());

        public EngineeringTest()
        {
            SupervisionToolStatics.UseBuildOutput();
            Directory.CreateDirectory(_dataDir);
            SSCommon.g_ProgramDataPath = _dataDir;
            // A fresh SupervisionToolData with language "2", so no earlier test's language setting
            // carries over through the static MainDataList.
            MainDataList.SupervisionData = new SupervisionToolData { strLanguage = "2" };
            Assert.True(SSCommon.LoadSupervisionReadOnlyFile());
            // LanguageCommon reads the captions from Application.StartupPath\Config, which under the
            // test runner is the runner's folder: the texts checked here are set as the ENG files have them.
            MessageCommon.MsgWarEnginnerMailSendTest = "Send a test mail?";
            MessageCommon.MsgCompEnginnerMailSendTest = "The test mail has been sent.";
            MessageCommon.MsgWarEnginnerInputData = "[ReplaceString] contains characters that cannot be used.";
            MessageCommon.MsgErrEngineeringMailAuth = "SMTP authentication failed.";
            // The port label fills [ReplaceString] in the port warning, and the hyphen and
            // test-mail captions build the subject checked in the mail tests.
            LanguageData.EnviLblMailServerPortNo = "Port number";
            LanguageData.EnviSetLblMinute = "min";
            LanguageData.MailHyphen = "-";
            LanguageData.MailSendTest = "Test mail";
            LanguageData.MailTestOccurred = "This is a test mail from the IXG Supervision Tool.";
            Assert.True(SSCommon.IsInputStyleFileLoad());
            // Must succeed on a fresh folder that holds no ConfigurationData.XML yet; the port
            // test checks the file is still absent after a refused register.
            Assert.True(SSCommon.LoadConfigurationDataFile());
            // SystemName "SiteE" appears in the test mail's subject, and IPv4 mode decides which
            // server-name characters the input checks allow.
            MainDataList.SystemData = new SystemSettingData { SystemName = "SiteE", Transmission = "IPv4" };
        }

        public void Dispose()
        {
            Directory.Delete(_dataDir, true);
        }

        [Fact]
        public void Register_StoresSettingsThatLoadBack()
        {
            List<string> boxes = RunScreen(eng =>
            {
                Checked(eng, "rbLineCycleWatch");
                // Select asserts that SelectedValue took, so a value missing from the combo's list
                // fails here instead of showing up later as a wrong stored file.
                Select(eng, "cmbLineCycleWatchMinute", SSConst.VALUE_30_MIN.ToString());
                Checked(eng, "rbTroubleFixedTimeWatch");
                Select(eng, "cmbTroubleWatchStartDay", "3");
                Select(eng, "cmbTroubleWatchStartHour", "22");
                Select(eng, "cmbTroubleWatchStartMinute", "45");
                Checked(eng, "rbPopupUnShow");
                Checked(eng, "rbMailSend");
                Checked(eng, "rbSmtpCryptStartTls");
                Checked(eng, "rbSmtpAuthOn");
                Checked(eng, "rbSmtpAuthModeCram");
                Text(eng, "txtSMTPServerName", "mail.example.com");
                Text(eng, "txtSMTPServerPortNo", "587");
                Text(eng, "txtSMTPAuthID", "smtpuser");
                // The password must come back on reload but must not appear in clear in the XML.
                Text(eng, "txtSMTPAuthPassword", "Secret12");
                Text(eng, "txtSMTPDstEmailAddr1", "ops1@example.com");
                Text(eng, "txtSMTPDstEmailAddr3", "ops3@example.com");
                Text(eng, "txtSMTPManagerEmailAddr", "admin@example.com");
                // Read back below from the thread data: Normal3 on for the line watch and
                // Abnormal1 off for the trouble watch.
                Select(eng, "cmbLineNormal3", ConfigurationData.VALUE_ON);
                Select(eng, "cmbTroubleAbnormal1", ConfigurationData.VALUE_OFF);
                Text(eng, "txtSMTPLineTitleAbnormal", "Line NG");
                Text(eng, "txtSMTPTroubleTitleNormal", "Trouble OK");
                // Register runs only after every control is filled, because the handler reads the
                // controls at the moment of the click.
                Click(eng, "btnRegisterSetting_Click");
            });
            // No box at all: a Register with valid input completes without a message.
            Assert.Empty(boxes);
            // A plain text search shows that the address is stored readable and the password is
            // not.
            string file = File.ReadAllText(_dataDir + @"\ConfigurationData.XML");
            Assert.Contains("ops3@example.com", file);
            Assert.DoesNotContain("Secret12", file);

            // a restart: the stored file is read again and shown by a new screen
            MainDataList.ConfigData = new ConfigurationData();
            Assert.True(SSCommon.LoadConfigurationDataFile());
            Assert.Equal(ConfigurationData.WATCH_TYPE_CYCLE, MainDataList.ConfigData.LineWatchType);
            Assert.Equal(ConfigurationData.WATCH_TYPE_FIXED_TIME, MainDataList.ConfigData.TroubleWatchType);
            RunScreen(eng =>
            {
                Assert.True(Field<RadioButton>(eng, "rbLineCycleWatch").Checked);
                // The minute combo shows its value with the minute caption, e.g. "30 min".
                Assert.Equal("30 " + LanguageData.EnviSetLblMinute, Field<ComboBox>(eng, "cmbLineCycleWatchMinute").Text);
                Assert.True(Field<RadioButton>(eng, "rbTroubleFixedTimeWatch").Checked);
                // The fixed-time start day, hour and minute are compared through SelectedValue as
                // strings.
                Assert.Equal(new[] { "3", "22", "45" }, new[] { "cmbTroubleWatchStartDay", "cmbTroubleWatchStartHour", "cmbTroubleWatchStartMinute" }
                    .Select(x => (string)Field<ComboBox>(eng, x).SelectedValue));
                Assert.True(Field<RadioButton>(eng, "rbPopupUnShow").Checked);
                Assert.True(Field<RadioButton>(eng, "rbSmtpCryptStartTls").Checked);
                Assert.True(Field<RadioButton>(eng, "rbSmtpAuthModeCram").Checked);
                Assert.Equal("Secret12", Field<TextBox>(eng, "txtSMTPAuthPassword").Text);
                Assert.Equal("ops3@example.com", Field<TextBox>(eng, "txtSMTPDstEmailAddr3").Text);
            });

            // true gives the line watch's data and false the trouble watch's, as the expected
            // titles show.
            OverwatchThreadData line = MainDataList.ConfigData.CreateOverwatchThreadData(true);
            OverwatchThreadData trouble = MainDataList.ConfigData.CreateOverwatchThreadData(false);
            // Crypt "3", authentication "1" and auth mode "2" are the stored values for the
            // StartTLS, authentication-on and CRAM choices made above.
            Assert.Equal(new object[] { false, true, "mail.example.com", "587", "3", "1", "2", "smtpuser", "Secret12", "admin@example.com" },
                new object[] { line.bPopupShow, line.bMailSend, line.strSMTPServerName, line.strSMTPServerPortNo, line.strSMTPCryptMethod,
                    line.strSMTPAuthentication, line.strSMTPAuthMode, line.strSMTPAuthID, line.strSMTPAuthPassword, line.strSMTPManagerEmailAddr });
            // Line watch: Normal3 was switched on; Abnormal1 stays on although it was not touched
            // here, and the untouched normal title stays empty.
            Assert.Equal(new object[] { false, false, true, true, false, false, "", "Line NG" },
                new object[] { line.blnSMTPNormal1, line.blnSMTPNormal2, line.blnSMTPNormal3, line.blnSMTPAbnormal1, line.blnSMTPAbnormal2,
                    line.blnSMTPAbnormal3, line.strSMTPTitleNormal, line.strSMTPTitleAbnormal });
            // Trouble watch: Abnormal1 was switched off, and destinations 1 and 3 come through as
            // typed.
            Assert.Equal(new object[] { false, false, "Trouble OK", "ops1@example.com", "ops3@example.com" },
                new object[] { trouble.blnSMTPNormal3, trouble.blnSMTPAbnormal1, trouble.strSMTPTitleNormal, trouble.strSMTPDstEmailAddr1, trouble.strSMTPDstEmailAddr3 });
        }

        [Fact]
        public void Register_WrongPortNumber_GivesItsWarningAndStoresNothing()
        {
            List<string> boxes = RunScreen(eng =>
            {
                // 70000 is beyond the highest port number, 65535, so the input check refuses it
                // before anything is stored.
                Text(eng, "txtSMTPServerPortNo", "70000");
                Click(eng, "btnRegisterSetting_Click");
            });
            // The one warning has its [ReplaceString] placeholder filled with the port label's
            // caption.
            Assert.Equal(new[] { MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", LanguageData.EnviLblMailServerPortNo) }, boxes);
            // The refused Register wrote no file at all.
            Assert.False(File.Exists(_dataDir + @"\ConfigurationData.XML"));
        }

        /// <summary>
        /// Each case pairs one transport mode of the local server with the matching crypt radio
        /// button and one auth mode.
        /// </summary>
        [Theory]
        [InlineData("plain", "rbSmtpCryptNot", "rbSmtpAuthModeLogin")]
        [InlineData("starttls", "rbSmtpCryptStartTls", "rbSmtpAuthModeCram")]
        [InlineData("tls", "rbSmtpCryptTls", "rbSmtpAuthModeLogin")]
        public void MailTest_ServerReceivesTheMailFromTheScreen(string mode, string crypt, string authMode)
        {
            // The server accepts only the user and password given here, as the
            // refused-authentication test relies on.
            using (SmtpServer server = new SmtpServer(mode, "smtpuser", "smtppass"))
            {
                List<string> boxes = RunScreen(eng =>
                {
                    // The port is the one the local server listens on.
                    EnterMailSettings(eng, server.Port, "smtppass");
                    Checked(eng, crypt);
                    Checked(eng, authMode);
                    Click(eng, "btnMailSend_Click");
                });

                // Two boxes in order: the question before sending, then the completion message.
                Assert.Equal(new[] { MessageCommon.MsgWarEnginnerMailSendTest, MessageCommon.MsgCompEnginnerMailSendTest }, boxes);
                // Single fails the test unless exactly one mail file arrived.
                string mail = File.ReadAllText(Directory.GetFiles(server.MailDir, "*.eml").Single());
                // X-MailFrom and X-RcptTo carry the envelope and To and From carry the headers;
                // both come from the manager and second destination fields.
                Assert.Contains("X-MailFrom: <admin@example.com>", mail);
                Assert.Contains("X-RcptTo: <ops2@example.com>", mail);
                Assert.Contains("\r\nTo: <ops2@example.com>\r\n", mail);
                Assert.Contains("\r\nFrom: <admin@example.com>\r\n", mail);
                // The subject is UTF-8 B-encoded. The regex takes its Base64 part, which decodes
                // to "- SiteE Test mail" with the captions set in the constructor.
                string subject = Regex.Match(mail, @"\r\nSubject: =\?utf-8\?B\?([^?]*)\?=\r\n").Groups[1].Value;
                Assert.Equal(LanguageData.MailHyphen + " SiteE " + LanguageData.MailSendTest, Encoding.UTF8.GetString(Convert.FromBase64String(subject)));
                Assert.Contains(LanguageData.MailTestOccurred, mail);
            }
        }

        [Fact]
        public void MailTest_RefusedAuthentication_GivesItsMessage()
        {
            using (SmtpServer server = new SmtpServer("plain", "smtpuser", "smtppass"))
            {
                List<string> boxes = RunScreen(eng =>
                {
                    // The wrong password makes the server refuse the login.
                    EnterMailSettings(eng, server.Port, "wrongpass");
                    Checked(eng, "rbSmtpCryptNot");
                    Checked(eng, "rbSmtpAuthModeLogin");
                    Click(eng, "btnMailSend_Click");
                });

                // The question box comes first, then the authentication error, and no mail file is
                // written.
                Assert.Equal(new[] { MessageCommon.MsgWarEnginnerMailSendTest, MessageCommon.MsgErrEngineeringMailAuth }, boxes);
                Assert.Empty(Directory.GetFiles(server.MailDir, "*.eml"));
            }
        }

        /// <summary>
        /// The server name, port and addresses the mail assertions rely on; destination 2 is the
        /// recipient they look for.
        /// </summary>
        private static void EnterMailSettings(Engineering eng, int port, string password)
        {
            Text(eng, "txtSMTPServerName", "127.0.0.1");
            Text(eng, "txtSMTPServerPortNo", port.ToString());
            Checked(eng, "rbSmtpAuthOn");
            Text(eng, "txtSMTPAuthID", "smtpuser");
            Text(eng, "txtSMTPAuthPassword", password);
            Text(eng, "txtSMTPDstEmailAddr2", "ops2@example.com");
            Text(eng, "txtSMTPManagerEmailAddr", "admin@example.com");
        }

        /// <summary>Runs the steps on a new screen (ScreenRunner.Run); returns the texts of the message boxes shown.</summary>
        private static List<string> RunScreen(Action<Engineering> steps)
        {
            // A fresh screen on every run reads the configuration as it stands, which is what the
            // reload check depends on.
            return ScreenRunner.Run(() => new Engineering(true, true), steps, 120000);
        }

        private static void Text(Engineering eng, string name, string text)
        {
            // The text is set directly; the handlers read it when they are clicked.
            Field<TextBox>(eng, name).Text = text;
        }

        private static void Checked(Engineering eng, string name)
        {
            // Checking one radio button unchecks the others in its group, as a click would.
            Field<RadioButton>(eng, name).Checked = true;
        }

        private static void Select(Engineering eng, string name, string value)
        {
            ComboBox cmb = Field<ComboBox>(eng, name);
            // SelectedValue matches the combo's value, not its shown text: the value "30" is shown
            // as "30 min".
            cmb.SelectedValue = value;
            Assert.Equal(value, cmb.SelectedValue);
        }
    }
}
