using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LibAip4.Net.Application;
using LibIx.Commons;
using LibIx.Security;
using NLog.Config;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Transmissions;

namespace StartSteps
{
    /// <summary>
    /// Program.cs:31-123 without the calendar setup, the single-instance mutex and the main window,
    /// then what the main window loads (Parent.cs:262-264); prints the loaded values as KEY=VALUE lines.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            AppCommon.LoggerInit((Action<LoggingConfiguration>)null);

            SSCommon.g_ProgramDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments),
                    @"Valbeto\Ixg\SupervisionTool");
            SSCommon.HiddenCreateFolder(SSCommon.g_ProgramDataPath);
            MainDataList.SupervisionReadOnly.bWriteLog = true;

            var strLanguageCode = SSCommon.SetSystemLanguage();
            SSCommon.g_DefaultFont = LanguageCommon.LanguageDetailDic[strLanguageCode].FontName;
            SSConstLanguage.LanguageData.CmnMessageCaption = MessageCommon.FixedMessageDic[strLanguageCode].WindowTitle;
            DPAPIUtil.SetOptionalEntropy(IxCmdEncryptor.GetSupervisionToolOptionalEntropy());

            if (!SSCommon.IsExistsConfigFiles())
                return 1;
            SSCommon.NormalCreateFolder(SSCommon.g_ProgramDataPath + @"\SystemData");
            SSCommon.g_ApplicationPath = Application.StartupPath;
            if (!SSCommon.ReplaceXMLFile())
                return 2;

            SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile(strLanguageCode);
            SSCommon.LoadSupervisionReadOnlyFile();
            SSCommon.LoadConfigurationDataFile();
            if (!SSCommon.IsLoadFileSystemData())
                return 3;
            LanguageCommon.ChangeLanguage(null);
            if (!string.IsNullOrEmpty(SSCommon.g_LoadSystemDirectry))
                SSCommon.DeteleHistoryFile(DateTime.Now.AddMonths(MainDataList.SupervisionReadOnly.iPreviousFileDeletionMonth * -1));
            TermCommunicationOutputLog.GetRequiredCommandInfo(typeof(TransConst));
            if (!SSCommon.IsExistsAddressFiles())
                return 4;

            SSCommon.IsDeviceTypeSettingFileLoad();
            SSCommon.IsInputStyleFileLoad();
            SSCommon.IsComboBoxItemsFileLoad();

            Console.WriteLine("SYSTEM_LANGUAGE=" + strLanguageCode);
            Console.WriteLine("DISPLAY_LANGUAGE=" + LanguageCommon.g_DisplayLanguage);
            Console.WriteLine("CMN_MESSAGE_CAPTION=" + SSConstLanguage.LanguageData.CmnMessageCaption);
            Console.WriteLine("DLG_TITLE_LOGIN=" + SSConstLanguage.LanguageData.DlgTitleLogin);
            Console.WriteLine("GRID_CAPTION_PROGRAM=" + TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.Program1]);
            Console.WriteLine("TCP_PORT_NUMBER_SS=" + MainDataList.SupervisionReadOnly.iTCPPortNumber_SS);
            Console.WriteLine("SYSTEM_NAME=" + MainDataList.SystemData.SystemName);
            Console.WriteLine("SYSTEM_FOLDER_EXISTS=" + Directory.Exists(SSCommon.g_LoadSystemDirectry));
            Console.WriteLine("TERMINALS=" + MainDataList.TerminalList.Count);
            Console.WriteLine("DEVICE_TYPE_1=" + MainDataList.DeviceTypes["1"].TypeName);
            Console.WriteLine("INPUT_STYLE_FU_SMTP_PORT_NO=" + MainDataList.InputStyle["FU_SMTP_PORT_NO"].MaxInput);
            Console.WriteLine("TRANS_METHOD=" + string.Join(",", SSConstLanguage.ComboBoxItems.SysSettingTransMethod));
            Console.WriteLine("USER_LIST_HEADER_STYLE=" + File.Exists(SSCommon.g_ProgramDataPath + @"\Config" + SSCommon.g_FileHeaderStyleList));
            return 0;
        }
    }
}
