using System.Security.Principal;
using System.Net.Sockets;
using System.Windows.Forms;
using SupervisionTool.Forms;
using SupervisionTool.Dialogs;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Security;

namespace SupervisionTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        /// <summary>
        /// These four delegate types share one signature but remain distinct types, so an instance
        /// of one cannot be assigned to another without wrapping it.
        /// </summary>
        private delegate void ShowLineWatchDelegate(MessageType msgType, string strMessage);
        private delegate void ShowLineWatchFinishDelegate(MessageType msgType, string strMessage);
        private delegate void ShowTroubleWatchDelegate(MessageType msgType, string strMessage);
        private delegate void ShowTroubleWatchFinishDelegate(MessageType msgType, string strMessage);
    }
}
