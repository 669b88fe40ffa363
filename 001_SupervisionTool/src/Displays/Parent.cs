/*
 * A Windows Forms MDI container that hosts one child display at a time. It loads shared toolbar
 * images and setting files into static state on SSCommon and MainDataList. It sizes and places
 * itself from stored settings, and reopens from the tray icon only after the login state allows
 * it. It also stops the background line and trouble supervision threads, which share status and
 * counters through SupervisionFlg. Stopping works by halting their timers, signalling Win32 events
 * and joining the threads, while a companion method polls the shared status and closes the notice
 * forms from the UI thread.
 */
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Forms;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SupervisionTool.Displays
{
	public partial class Parent : ParentDisplay
	{
		/// <summary>
		/// The child currently hosted; SwitchShowChildForm replaces it after closing every existing
		/// MDI child.
		/// </summary>
		private ChildDisplay m_PersonalForm;

		/// <summary>
		/// The login dialog opened from the tray icon; Parent_ShownAgain compares it by reference
		/// to decide whether a logout after the dialog should close the system.
		/// </summary>
		private SizableDialogDisplay m_DialogForm;

		/// <summary>
		/// Created anew and filled on each InitializeList call.
		/// </summary>
		private TerminalDataList m_TerminalData;

		private FormWindowState m_WindowState = FormWindowState.Minimized;

		private CloseMode m_CloseMode;

		private bool m_bClose;

		private DISPLAY_WINDOW m_eDisplayWindow;

		private Thread m_ThreadLineMsg;

		private Thread m_ThreadLineFinishMsg;

		/// <summary>
		/// The automatic line and trouble threads are joined and cleared by both stop methods; the
		/// manual ones only in StopAbnormalOverWatch's finally block.
		/// </summary>
		private Thread m_ThreadLineAutomatic;

		private Thread m_ThreadLineManual;

		private Thread m_ThreadTroubleMsg;

		private Thread m_ThreadTroubleFinishMsg;

		private Thread m_ThreadTroubleAutomatic;

		private Thread m_ThreadTroubleManual;

		private Thread m_ThreadExceptionMsg;

		private Thread m_ThreadMailLine;

		private Thread m_ThreadMailTrouble;

		private Thread m_ThreadMailSend;

		private OverwatchThreadData g_sLineOverwatchThreadData;

		private OverwatchThreadData g_sTroubleOverwatchThreadData;

		private Form m_MsgForm;

		/// <summary>
		/// Holds the modal notice shown while stopping; StopAbnormalOverWatchCloseThread closes it
		/// through EndParentFormThread, which ends the ShowDialog call waiting on it.
		/// </summary>
		private Form m_Form;

		private string m_strLineAbnormalNode = string.Empty;

		private string m_strTroubleAbnormalNode = string.Empty;

		private int m_SendLineMailCount;

		private int m_SendTroubleMailCount;

		/// <summary>
		/// Space taken by the frame borders, caption and menu, subtracted from the main window size
		/// to give m_ChildDisplaySize.
		/// </summary>
		private System.Drawing.Size m_ChildDisplaySizeDiff = new System.Drawing.Size(0, 0);

		/// <summary>
		/// Passed to every child's ChangeWindowSize before it is docked.
		/// </summary>
		private System.Drawing.Size m_ChildDisplaySize = new System.Drawing.Size(0, 0);

		/// <summary>
		/// System.Timers timers raise Elapsed on pool threads, so the stop methods halt them before
		/// signalling the close events to keep new runs from starting.
		/// </summary>
		private System.Timers.Timer m_timerLine = new System.Timers.Timer();

		private System.Timers.Timer m_timerTrouble = new System.Timers.Timer();

		private const int GRID_WIDTH = 1024;

		private const int GRID_HEIGHT = 502;

		private int m_Height;

		private int m_Width;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel TopPanel;

		private System.Windows.Forms.PictureBox TopPicture;

		private System.Windows.Forms.PictureBox TopPictureR;

		private System.Windows.Forms.MenuStrip msMenu;

		private System.Windows.Forms.NotifyIcon notifyIcon1;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		private System.Windows.Forms.ToolStripMenuItem AbnormalHistoryToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem EngineeringToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem AddressCreateToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem AbnormalToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem VideoFileToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem FinishToolStripMenuItem;

		/// <summary>
		/// Reads and writes go through a lock because worker threads and the UI thread share this
		/// value; the trouble property below follows the same pattern.
		/// </summary>
		private string strLineAbnormalNode
		{
			get
			{
				lock (m_lockLineAbnormalNodeObject)
				{
					return m_strLineAbnormalNode;
				}
			}
			set
			{
				lock (m_lockLineAbnormalNodeObject)
				{
					m_strLineAbnormalNode = value;
				}
			}
		}

		private string strTroubleAbnormalNode
		{
			get
			{
				lock (m_lockTroubleAbnormalNodeObject)
				{
					return m_strTroubleAbnormalNode;
				}
			}
			set
			{
				lock (m_lockTroubleAbnormalNodeObject)
				{
					m_strTroubleAbnormalNode = value;
				}
			}
		}

		public Parent()
		{
			try
			{
				// InitializeComponent must run before the size difference below, which reads
				// msMenu.Height. Until that difference is set it is still (0,0).
				InitializeSystem();
				InitializeComponent();
				InitializeForm();
				InitializeOverwatch();
				Size border3DSize = SystemInformation.Border3DSize;
				Size frameBorderSize = SystemInformation.FrameBorderSize;
				// Example: frame border height 4 and 3D border height 2 give a width difference of
				// (4+2)*2 = 12; with caption 23 and menu 24 the height difference is 23+24+12 =
				// 59.
				m_ChildDisplaySizeDiff.Width = (frameBorderSize.Height + border3DSize.Height) * 2;
				m_ChildDisplaySizeDiff.Height = SystemInformation.CaptionHeight + msMenu.Height + (frameBorderSize.Height + border3DSize.Height) * 2;
				SSCommon.g_strMailSendErrMessageBox = string.Empty;
			}
			catch (Exception ex)
			{
				// Errors are logged and shown but not rethrown, so the form is still constructed
				// even if part of the setup failed.
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}

		private void InitializeSystem()
		{
			try
			{
				// Each icon is read at 16x16 from the Images folder under the startup path, and
				// its bitmap is kept in SSCommon; the Icon itself is disposed by the using block.
				using (Icon icon = new Icon(Application.StartupPath + "\\Images\\RadioButton_on.ico", 16, 16))
				{
					SSCommon.g_ImgOn = icon.ToBitmap();
				}
				// The Tag strings let other code tell the on and off images apart.
				SSCommon.g_ImgOn.Tag = "ON";
				using (Icon icon2 = new Icon(Application.StartupPath + "\\Images\\RadioButton_off.ico", 16, 16))
				{
					SSCommon.g_ImgOff = icon2.ToBitmap();
				}
				SSCommon.g_ImgOff.Tag = "OFF";
				using (Icon icon3 = new Icon(Application.StartupPath + "\\Images\\AddressAdd.ico", 16, 16))
				{
					SSCommon.g_ImgAddressAdd = icon3.ToBitmap();
				}
				using (Icon icon4 = new Icon(Application.StartupPath + "\\Images\\NotificationArea.ico", 16, 16))
				{
					SSCommon.g_ImgNotificationArea = icon4.ToBitmap();
				}
				using (Icon icon5 = new Icon(Application.StartupPath + "\\Images\\Engineering.ico", 16, 16))
				{
					SSCommon.g_ImgEnvironmentSet = icon5.ToBitmap();
				}
				using (Icon icon6 = new Icon(Application.StartupPath + "\\Images\\Settings Edit.ico", 16, 16))
				{
					SSCommon.g_ImgAppSet = icon6.ToBitmap();
				}
				using (Icon icon7 = new Icon(Application.StartupPath + "\\Images\\MailEdit.ico", 16, 16))
				{
					SSCommon.g_ImgMailSet = icon7.ToBitmap();
				}
				using (Icon icon8 = new Icon(Application.StartupPath + "\\Images\\Exam.ico", 16, 16))
				{
					SSCommon.g_ImgWarWatch = icon8.ToBitmap();
				}
				using (Icon icon9 = new Icon(Application.StartupPath + "\\Images\\PerformanceLogs.ico", 16, 16))
				{
					SSCommon.g_ImgWarLog = icon9.ToBitmap();
				}
				using (Icon icon10 = new Icon(Application.StartupPath + "\\Images\\VideoFileDownload.ico", 16, 16))
				{
					SSCommon.g_ImgVideoFileDownload = icon10.ToBitmap();
				}
				using (Icon icon11 = new Icon(Application.StartupPath + "\\Images\\Information.ico", 16, 16))
				{
					SSCommon.g_ImgVersion = icon11.ToBitmap();
				}
				// The values are discarded; the reads exist only for what the getters do, so that
				// it happens before the settings are used below.
				_ = MainDataList.SupervisionData;
				_ = MainDataList.ConfigData;
				// Size and position are applied only when the form is not minimized;
				// Parent_NewShow and Parent_ShownAgain apply them when restoring from minimized.
				if (FormWindowState.Minimized != WindowState)
				{
					SetScreenSizeAndLocation();
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}

		private void InitializeForm()
		{
			try
			{
				base.FormClosing += Parent_FormClosing;
				base.FormClosed += Parent_Closed;
				base.Shown += Parent_Shown;
				base.ResizeBegin += Parent_ResizeBegin;
				base.ResizeEnd += Parent_ResizeEnd;
				base.SizeChanged += Parent_SizeChanged;
				notifyIcon1.DoubleClick += Parent_ShownAgain;
				// All six menu items share one click handler, which has to tell them apart by
				// sender.
				AbnormalHistoryToolStripMenuItem.Click += ToolStripMenuItem_Click;
				EngineeringToolStripMenuItem.Click += ToolStripMenuItem_Click;
				AddressCreateToolStripMenuItem.Click += ToolStripMenuItem_Click;
				AbnormalToolStripMenuItem.Click += ToolStripMenuItem_Click;
				VideoFileToolStripMenuItem.Click += ToolStripMenuItem_Click;
				FinishToolStripMenuItem.Click += ToolStripMenuItem_Click;
				base.TopLevel = true;
				// Required because SwitchShowChildForm sets each child's MdiParent to this form.
				base.IsMdiContainer = true;
				CreateMenu();
				SSCommon.IsDeviceTypeSettingFileLoad();
				SSCommon.IsInputStyleFileLoad();
				SSCommon.IsComboBoxItemsFileLoad();
				base.VScroll = false;
				Text = SSConstLanguage.LanguageData.CmnMessageCaption;
				msMenu.Font = new Font(SSCommon.g_DefaultFont, 9f);
				InitializeContextMenuFontAndText();
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}

		/// <summary>
		/// Replaces any earlier terminal list with a new one loaded from the given system path.
		/// </summary>
		public void InitializeList(string tstrSysPath)
		{
			try
			{
				m_TerminalData = new TerminalDataList();
				SSCommon.IsSystemLoad(ref m_TerminalData, tstrSysPath);
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}

		/// <summary>
		/// The incoming values are ignored and overwritten with the stored position. If the stored
		/// top-left corner lies inside no screen, including its edges, the position falls back to
		/// (0,0). Example: with a single 1920x1080 screen at (0,0), a stored X of 1920 is kept,
		/// while 2500 gives (0,0).
		/// </summary>
		private void ScreenCheck(ref int iX, ref int iY)
		{
			try
			{
				iX = MainDataList.SupervisionData.iMainDispX;
				iY = MainDataList.SupervisionData.iMainDispY;
				bool flag = true;
				foreach (Screen screen in Screen.AllScreens)
				{
					if (iX >= screen.Bounds.X && screen.Bounds.X + screen.Bounds.Width >= iX && iY >= screen.Bounds.Y && screen.Bounds.Y + screen.Bounds.Height >= iY)
					{
						flag = false;
						break;
					}
				}
				if (flag)
				{
					iX = 0;
					iY = 0;
				}
			}
			catch (Exception ex)
			{
				// On failure the error is reported and iX/iY keep whatever was assigned so far.
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Example: a stored size of 1280x800 with a difference of 12x59 gives a child size of
		/// 1268x741. Any exception goes back to the caller.
		/// </summary>
		private void SetScreenSizeAndLocation()
		{
			try
			{
				int iMainDispWidth = MainDataList.SupervisionData.iMainDispWidth;
				int iMainDispHeight = MainDataList.SupervisionData.iMainDispHeight;
				base.Size = new System.Drawing.Size(iMainDispWidth, iMainDispHeight);
				m_ChildDisplaySize.Width = iMainDispWidth - m_ChildDisplaySizeDiff.Width;
				m_ChildDisplaySize.Height = iMainDispHeight - m_ChildDisplaySizeDiff.Height;
				int iX = MainDataList.SupervisionData.iMainDispX;
				int iY = MainDataList.SupervisionData.iMainDispY;
				ScreenCheck(ref iX, ref iY);
				base.Location = new System.Drawing.Point(iX, iY);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stops the line watch first and then the trouble watch. For each, it halts the timer,
		/// signals the close event and joins the automatic thread. If either status is still START
		/// afterwards, it shows a modal notice that blocks until another thread closes it. The
		/// finally block joins the manual threads and resets both statuses to INIT whatever
		/// happened before.
		/// </summary>
		private void StopAbnormalOverWatch()
		{
			try
			{
				SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START");
				bool flag = false;
				try
				{
					if (m_timerLine.Enabled)
					{
						m_timerLine.Stop();
						SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + ":m_timerLine.Stop()");
					}
					// The event is signalled only when a handle exists; a failed SetEvent is
					// logged and the join still follows.
					if (IntPtr.Zero != SSCommon.g_hLineAutoCloseEvent && !Win32Api.SetEvent(SSCommon.g_hLineAutoCloseEvent, out var lpLastError))
					{
						SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hLineAutoCloseEvent GetLastWin32Error=[" + lpLastError + "]");
					}
					if (m_ThreadLineAutomatic != null)
					{
						// Join has no timeout, so this thread waits until the automatic thread
						// reacts to the event and exits.
						m_ThreadLineAutomatic.Join();
						m_ThreadLineAutomatic = null;
					}
				}
				catch (Exception ex)
				{
					SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::m_ThreadLineAutomatic=[" + m_ThreadLineAutomatic + "] ex=[" + ex + "]");
				}
				// The counters are reset only when the watch is no longer running; a START status
				// keeps them for the notice and polling logic.
				if (SupervisionFlg.THREAD_STATUS.START == SupervisionFlg.LineThreadStatus)
				{
					flag = true;
				}
				else
				{
					SupervisionFlg.LineWatchAllCount = 0;
					SupervisionFlg.LineWatchFinishCount = 0;
				}
				try
				{
					if (m_timerTrouble.Enabled)
					{
						m_timerTrouble.Stop();
						SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + ":m_timerTrouble.Stop()");
					}
					if (IntPtr.Zero != SSCommon.g_hTroubleAutoCloseEvent && !Win32Api.SetEvent(SSCommon.g_hTroubleAutoCloseEvent, out var lpLastError2))
					{
						SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hTroubleAutoCloseEvent GetLastWin32Error=[" + lpLastError2 + "]");
					}
					if (m_ThreadTroubleAutomatic != null)
					{
						m_ThreadTroubleAutomatic.Join();
						m_ThreadTroubleAutomatic = null;
					}
				}
				catch (Exception ex2)
				{
					SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::m_ThreadTroubleWatchAutomatic=[" + m_ThreadTroubleAutomatic + "] ex=[" + ex2 + "]");
				}
				if (SupervisionFlg.THREAD_STATUS.START == SupervisionFlg.TroubleThreadStatus)
				{
					flag = true;
				}
				else
				{
					SupervisionFlg.TroubleWatchAllCount = 0;
					SupervisionFlg.TroubleWatchFinishCount = 0;
				}
				if (flag)
				{
					string tstrMessage = string.Empty;
					tstrMessage = MessageCommon.MsgTransOverWatchClose;
					m_Form = SSCommon.CreateShowDialog(tstrMessage);
					// Blocks here until StopAbnormalOverWatchCloseThread closes m_Form.
					m_Form.ShowDialog();
				}
			}
			catch (Exception ex3)
			{
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex3);
			}
			finally
			{
				// Runs even after an exception above, so the manual threads are always waited for
				// before the statuses go back to INIT.
				if (m_ThreadLineManual != null)
				{
					m_ThreadLineManual.Join();
					m_ThreadLineManual = null;
				}
				SupervisionFlg.LineThreadStatus = SupervisionFlg.THREAD_STATUS.INIT;
				if (m_ThreadTroubleManual != null)
				{
					m_ThreadTroubleManual.Join();
					m_ThreadTroubleManual = null;
				}
				SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.INIT;
				SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
		}

		/// <summary>
		/// Same automatic stop sequence as StopAbnormalOverWatch, but with no status checks, dialog
		/// or manual threads. Exceptions propagate, so a failure in the line part skips the trouble
		/// part.
		/// </summary>
		private void StopAutomaticOverWatch()
		{
			SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START");
			try
			{
				if (m_timerLine.Enabled)
				{
					m_timerLine.Stop();
				}
				if (IntPtr.Zero != SSCommon.g_hLineAutoCloseEvent && !Win32Api.SetEvent(SSCommon.g_hLineAutoCloseEvent, out var lpLastError))
				{
					SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hLineAutoCloseEvent GetLastWin32Error=[" + lpLastError + "]");
				}
				if (m_ThreadLineAutomatic != null)
				{
					m_ThreadLineAutomatic.Join();
					m_ThreadLineAutomatic = null;
				}
			}
			catch (Exception)
			{
				throw;
			}
			try
			{
				if (m_timerTrouble.Enabled)
				{
					m_timerTrouble.Stop();
				}
				if (IntPtr.Zero != SSCommon.g_hTroubleAutoCloseEvent && !Win32Api.SetEvent(SSCommon.g_hTroubleAutoCloseEvent, out var lpLastError2))
				{
					SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hTroubleAutoCloseEvent GetLastWin32Error=[" + lpLastError2 + "]");
				}
				if (m_ThreadTroubleAutomatic != null)
				{
					m_ThreadTroubleAutomatic.Join();
					m_ThreadTroubleAutomatic = null;
				}
			}
			catch (Exception)
			{
				throw;
			}
			SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END");
		}

		/// <summary>
		/// Polls every 100 ms for at most iThreadStopTimeOut passes; for example, 50 passes is
		/// about 5 seconds. A trouble CLOSE_REQUEST status ends the loop early after the notice is
		/// closed. After the loop, any remaining notice and message forms are closed.
		/// </summary>
		private void StopAbnormalOverWatchCloseThread()
		{
			try
			{
				Stopwatch stopwatch = new Stopwatch();
				for (int i = 0; i < MainDataList.SupervisionReadOnly.iThreadStopTimeOut; i++)
				{
					Thread.Sleep(100);
					if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus)
					{
						if (m_Form == null)
						{
							break;
						}
						// InvokeRequiredChk gets the shared stopwatch and the wait timeout before
						// InvokeRequired is read.
						SSCommon.InvokeRequiredChk(stopwatch, m_Form, MainDataList.SupervisionReadOnly.iMsgInvokeWaitTimeout);
						SSCommon.g_EndFormFlag = true;
						// The close is marshalled only when called off m_Form's thread; otherwise
						// it is only logged and the form stays open.
						if (m_Form.InvokeRequired)
						{
							// Runs EndParentFormThread on the UI thread; it clears m_Form, so the
							// check after the loop is skipped.
							Invoke(new EndFormDelegate(EndParentFormThread));
							break;
						}
						SSCommon.WriteLog("Debug:::Parent::" + MethodBase.GetCurrentMethod().Name + "::this.m_Form.InvokeRequired=[" + m_Form.InvokeRequired.ToString() + "] EndParentFormThread Wait");
						break;
					}
					// Example: 3 of 3 watches finished sets INIT; 0 of 0 also does.
					if (SupervisionFlg.LineWatchFinishCount >= SupervisionFlg.LineWatchAllCount)
					{
						SupervisionFlg.LineThreadStatus = SupervisionFlg.THREAD_STATUS.INIT;
					}
					if (SupervisionFlg.TroubleWatchFinishCount >= SupervisionFlg.TroubleWatchAllCount)
					{
						SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.INIT;
					}
				}
				if (m_Form != null)
				{
					SSCommon.g_EndFormFlag = true;
					SSCommon.InvokeRequiredChk(stopwatch, m_Form, MainDataList.SupervisionReadOnly.iMsgInvokeWaitTimeout);
					if (m_Form.InvokeRequired)
					{
						Invoke(new EndFormDelegate(EndParentFormThread));
					}
					else
					{
						SSCommon.WriteLog("Debug:::Parent::" + MethodBase.GetCurrentMethod().Name + "::this.m_Form.InvokeRequired=[" + m_Form.InvokeRequired.ToString() + "] EndParentFormThread Wait");
					}
				}
				if (m_MsgForm != null)
				{
					SSCommon.InvokeRequiredChk(stopwatch, m_MsgForm, MainDataList.SupervisionReadOnly.iMsgInvokeWaitTimeout);
					if (m_MsgForm.InvokeRequired)
					{
						Invoke(new EndMsgFormDelegate(EndMsgFormThread));
						return;
					}
					SSCommon.WriteLog("Debug:::Parent::" + MethodBase.GetCurrentMethod().Name + "::this.m_MsgForm.InvokeRequired=[" + m_MsgForm.InvokeRequired.ToString() + "] EndMsgFormThread Wait");
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}

		/// <summary>
		/// Closes and clears the message form; errors are logged and rethrown to the Invoke caller.
		/// </summary>
		private void EndMsgFormThread()
		{
			try
			{
				if (m_MsgForm != null)
				{
					m_MsgForm.Close();
					m_MsgForm = null;
				}
			}
			catch (Exception ex)
			{
				LibAip4.Net.Application.AppCommon.Logger.Error(ex, ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Closing m_Form ends the ShowDialog in StopAbnormalOverWatch; clearing it stops later
		/// passes from closing it again.
		/// </summary>
		private void EndParentFormThread()
		{
			try
			{
				if (m_Form != null)
				{
					m_Form.Close();
					m_Form = null;
				}
			}
			catch (Exception ex)
			{
				LibAip4.Net.Application.AppCommon.Logger.Error(ex, ex.Message);
				throw;
			}
		}

		/// <summary>
		/// The log name comes from MainMenuItems keyed by the form's Text, falling back to the type
		/// name. Existing children are closed first, so only one child is shown at a time, and the
		/// size is applied before docking.
		/// </summary>
		public void SwitchShowChildForm(ChildDisplay tcForm)
		{
			try
			{
				string arg = (MainDataList.MainMenuItems.ContainsKey(tcForm.Text) ? MainDataList.MainMenuItems[tcForm.Text] : tcForm.GetType().Name);
				LibAip4.Net.Application.AppCommon.Logger.Debug($"Name=[{arg}],Node=[{tcForm.Text}] : Open screen");
				CloseMdiChildren();
				tcForm.ChangeWindowSize(m_ChildDisplaySize);
				m_PersonalForm = tcForm;
				m_PersonalForm.MdiParent = this;
				m_PersonalForm.Dock = DockStyle.Fill;
				m_PersonalForm.Show();
				SetDisplayWindowType(m_PersonalForm);
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}

		/// <summary>
		/// Acts only when logged in or once an address book exists. It restores the window and
		/// opens the address creation display.
		/// </summary>
		private void Parent_NewShow()
		{
			try
			{
				if (SSCommon.LoginStatus.Login == SSCommon.g_LoginCondition || SSCommon.LoginStatus.AddressBookExist == SSCommon.g_LoginCondition)
				{
					base.Visible = true;
					if (base.WindowState == FormWindowState.Minimized)
					{
						base.WindowState = FormWindowState.Normal;
						SetScreenSizeAndLocation();
					}
					base.ShowInTaskbar = true;
					Activate();
					SwitchShowChildForm(new AddressCreate(true, true, true));
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}

		/// <summary>
		/// Tray double-click handler. From a logged-out state it shows the login dialog modally. A
		/// successful login is promoted to AddressBookExist. A still-logged-out state closes the
		/// system, but only if m_DialogForm still refers to this dialog. Once AddressBookExist, the
		/// window is restored with the overwatch display and background mode ends.
		/// </summary>
		private void Parent_ShownAgain(object sender, EventArgs e)
		{
			try
			{
				if (SSCommon.LoginStatus.Logout == SSCommon.g_LoginCondition || SSCommon.LoginStatus.DisplayLogin == SSCommon.g_LoginCondition)
				{
					if (m_DialogForm != null)
					{
						// Disposes any dialog left from a previous attempt before the new one
						// replaces it.
						m_DialogForm.Dispose();
						m_DialogForm = null;
					}
					using (Dialogs.Login login = new Dialogs.Login())
					{
						m_DialogForm = login;
						login.ShowDialog();
						if (SSCommon.LoginStatus.Login == SSCommon.g_LoginCondition)
						{
							SSCommon.g_LoginCondition = SSCommon.LoginStatus.AddressBookExist;
							m_DialogForm = null;
						}
						else if (SSCommon.LoginStatus.Logout == SSCommon.g_LoginCondition && m_DialogForm == login)
						{
							SystemClose();
						}
					}
				}
				if (SSCommon.LoginStatus.AddressBookExist == SSCommon.g_LoginCondition)
				{
					if (base.WindowState == FormWindowState.Minimized)
					{
						base.WindowState = FormWindowState.Normal;
						SetScreenSizeAndLocation();
					}
					base.ShowInTaskbar = true;
					Activate();
					SwitchShowChildForm(new AbnormalOverwatch(false));
					base.Visible = true;
					SupervisionFlg.Background = false;
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}

		/// <summary>
		/// Can be called from worker threads. It first closes the global message form, then returns
		/// without switching when the close button flag is set. Values 1 to 14 run ChildDisplay_Do
		/// on the UI thread; others, such as 15, are only logged. Exceptions are rethrown, and END
		/// is logged even on early return.
		/// </summary>
		public void CheckChildDisplay(int iChildDisplay)
		{
			try
			{
				SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START");
				if (SSCommon.g_MsgForm != null)
				{
					SSCommon.InvokeRequiredChk(new Stopwatch(), SSCommon.g_MsgForm, MainDataList.SupervisionReadOnly.iMsgInvokeWaitTimeout);
					SSCommon.g_EndFormFlag = true;
					if (SSCommon.g_MsgForm.InvokeRequired)
					{
						// Marshals EndThreadForm through Invoke only when the message form belongs
						// to another thread; otherwise the form is left open and only logged.
						Invoke(new EndFormDelegate(EndThreadForm));
					}
					else
					{
						SSCommon.WriteLog("Debug:::Parent::" + MethodBase.GetCurrentMethod().Name + "::SSCommon.g_MsgForm.InvokeRequired=[" + SSCommon.g_MsgForm.InvokeRequired.ToString() + "] EndThreadForm Wait");
					}
				}
				ChangeChildDisplayDelegate method = ChildDisplay_Do;
				if (SupervisionFlg.CloseBtnFlag)
				{
					return;
				}
				if (iChildDisplay >= 1 && iChildDisplay <= 14)
				{
					// Invoke runs ChildDisplay_Do on this form's UI thread and blocks the calling
					// thread until it finishes.
					if (InvokeRequired)
					{
						Invoke(method, iChildDisplay);
					}
					else
					{
						ChildDisplay_Do(iChildDisplay);
					}
				}
				else
				{
					SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::iChildDisplay=[" + iChildDisplay + "] Nothing");
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
			finally
			{
				SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
		}
	}
}
