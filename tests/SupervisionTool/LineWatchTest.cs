/*
 * Runs a manual line watch through the ParentSteps.exe helper on a two-terminal address book, one
 * terminal reachable and one not. It checks the reported results, the line list rows, the record
 * lines, the popup text and the mail received by a local SMTP server. The helpers _RunWatchSteps,
 * _Book, _Caption and _Record come from TroubleWatchTest through the static using, and the run's
 * outputs arrive as a key/value dictionary.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tests.Support;
using Xunit;
using static Tests.SupervisionTool.TroubleWatchTest;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The line watch of the monitoring screen, run by ParentSteps.exe ("line"): each terminal is pinged; 127.0.0.90
    /// answers, 198.51.100.91 (a documentation range) does not. Mail to the loopback SMTP server; TroubleWatchTest's helpers.
    /// </summary>
    public class LineWatchTest
    {
        [Fact]
        public void ManualWatch_TerminalThatAnswersPingAndOneThatDoesNot_GiveResultsRecordsPopupAndOneMail()
        {
            using (SmtpServer smtp = new SmtpServer())
            {
                Dictionary<string, string> values = _RunWatchSteps("line",
                    _Book("0001,Lobby station,Lobby,4,127.0.0.90", "0002,Garage door,Garage,2,198.51.100.91"), smtp.Port);

                string failure = _Caption("ST_OVER_WATCH_COMMUNICATION_FAILURE");
                // Each result is status|cause: True with no cause for the terminal that answers,
                // False with "c" for the other.
                Assert.Equal(new[] { "True|", "False|c" }, new[] { values["RESULT 0001"], values["RESULT 0002"] });
                // the line list shows the abnormal terminal only
                Assert.False(values.ContainsKey("ROW1"));
                Assert.Equal("1|102|0002|Garage door|Garage|2|198.51.100.91|" + failure, values["ROW2"]);
                // The record lines hold the same twelve items as the abnormal record files,
                // starting with kind "A" for a manual run.
                Assert.Equal("A&&&0001&&&Lobby station&&&Lobby&&&4&&&127.0.0.90&&&1&&&&&&&&&&&&1&&&101", _Record(values, 1));
                Assert.Equal("A&&&0002&&&Garage door&&&Garage&&&2&&&198.51.100.91&&&2&&&&&&&&&c&&&1&&&102", _Record(values, 2));
                Assert.False(values.ContainsKey("RECORD3"));
                Assert.Equal(_Caption("MSG_ERR_OVER_DETECT_LINE") + "\\nGarage door\\n\\n" + _Caption("MSG_OVER_WATCH_LINE_MANUAL_FINISH") + "\\n" + _Caption("MSG_WATCH_TROUBLEOVERWATCH"),
                    values["POPUP1"]);
                // Only the abnormal terminal appears in the mail: ": 0002" is present and ": 0001"
                // is not.
                Assert.Equal("True", values["MAIL_SENT"]);
                string mail = File.ReadAllText(Directory.GetFiles(smtp.MailDir, "*.eml").Single());
                Assert.Contains("X-RcptTo: <ops1@example.com>", mail);
                Assert.Contains("Line watch found a connection abnormality.", mail);
                Assert.Contains(": 0002\r\n", mail);
                Assert.Contains("(" + failure + ")", mail);
                Assert.DoesNotContain(": 0001\r\n", mail);
            }
        }
    }
}
