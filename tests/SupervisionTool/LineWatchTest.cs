using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tests.Support;
using Xunit;
using static Tests.SupervisionTool.TroubleWatchTest;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The line watch of the monitoring screen, run by ParentSteps.exe ("line" / "lineauto") against the terminal
    /// stand-in (own state file, 127.0.0.90-93) and the loopback SMTP server, with TroubleWatchTest's helpers.
    /// </summary>
    public class LineWatchTest
    {
        [Fact]
        public void ManualWatch_AnsweringAndStoppedTerminal_GiveResultsRecordsPopupAndOneMail()
        {
            string state = _State(
                "{\"address\": \"127.0.0.90\", \"admin_id\": \"admin\", \"admin_password\": \"admin\", \"warnings\": [\"192.168.0.21\"]}",
                "{\"address\": \"127.0.0.91\", \"stopped\": true}");
            using (new TerminalStandIn(state, "127.0.0.90", 20001))
            using (SmtpServer smtp = new SmtpServer())
            {
                Dictionary<string, string> values = _RunWatchSteps("line",
                    _Book("0001,Lobby station,Lobby,4,127.0.0.90", "0002,Garage door,Garage,2,127.0.0.91"), smtp.Port);

                string failure = _Caption("ST_OVER_WATCH_COMMUNICATION_FAILURE");
                Assert.Equal(new[] { "True|", "False|c" }, new[] { values["RESULT 0001"], values["RESULT 0002"] });
                // the line list shows the abnormal terminal only
                Assert.False(values.ContainsKey("ROW1"));
                Assert.Equal("1|102|0002|Garage door|Garage|2|127.0.0.91|" + failure, values["ROW2"]);
                Assert.Equal("A&&&0001&&&Lobby station&&&Lobby&&&4&&&127.0.0.90&&&1&&&&&&&&&&&&1&&&101", _Record(values, 1));
                Assert.Equal("A&&&0002&&&Garage door&&&Garage&&&2&&&127.0.0.91&&&2&&&&&&&&&c&&&1&&&102", _Record(values, 2));
                Assert.False(values.ContainsKey("RECORD3"));
                Assert.Equal(_Caption("MSG_ERR_OVER_DETECT_LINE") + "\\nGarage door\\n\\n" + _Caption("MSG_OVER_WATCH_LINE_MANUAL_FINISH") + "\\n" + _Caption("MSG_WATCH_TROUBLEOVERWATCH"),
                    values["POPUP1"]);
                Assert.Equal("True", values["MAIL_SENT"]);
                string mail = File.ReadAllText(Directory.GetFiles(smtp.MailDir, "*.eml").Single());
                Assert.Contains("X-RcptTo: <ops1@example.com>", mail);
                Assert.Contains("Line watch found a connection abnormality.", mail);
                Assert.Contains(": 0002\r\n", mail);
                Assert.Contains("(" + failure + ")", mail);
                Assert.DoesNotContain(": 0001\r\n", mail);
            }
        }

        [Fact]
        public void AutomaticWatch_RunsOnItsCycleAndStopsWithTheFinishButton()
        {
            string state = _State(
                "{\"address\": \"127.0.0.92\", \"admin_id\": \"admin\", \"admin_password\": \"admin\", \"warnings\": []}",
                "{\"address\": \"127.0.0.93\", \"stopped\": true}");
            using (new TerminalStandIn(state, "127.0.0.92", 20001))
            using (SmtpServer smtp = new SmtpServer())
            {
                Dictionary<string, string> values = _RunWatchSteps("lineauto",
                    _Book("0003,Entrance door,Entrance,4,127.0.0.92", "0004,Back door,Yard,4,127.0.0.93"), smtp.Port);

                Assert.Equal(new[] { "True", "True", "True" },
                    new[] { values["AUTO_THREAD_ALIVE"], values["FIRST_AUTO_THREAD_ENDED"], values["AUTO_THREAD_STARTED_AGAIN"] });
                Assert.Equal("B&&&0003&&&Entrance door&&&Entrance&&&4&&&127.0.0.92&&&1&&&&&&&&&&&&1&&&101", _Record(values, 1));
                Assert.Equal("B&&&0004&&&Back door&&&Yard&&&4&&&127.0.0.93&&&2&&&&&&&&&c&&&1&&&102", _Record(values, 2));
                Assert.Equal(new[] { _Record(values, 1), _Record(values, 2) }, new[] { _Record(values, 3), _Record(values, 4) });
                Assert.Contains(_Caption("MSG_OVER_WATCH_LINE_AUTOMATIC_FINISH"), values["POPUP1"]);
                Assert.True(Directory.GetFiles(smtp.MailDir, "*.eml").Length >= 2);
            }
        }
    }
}
