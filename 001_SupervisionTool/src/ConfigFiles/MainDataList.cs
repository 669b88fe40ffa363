using System;
using System.Collections.Generic;

namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// メインデータリストを格納したクラス
    /// </summary>
    public static class MainDataList
    {
        /// <summary>
        /// 格納先：SupervisSettion.ini(設定ファイル)
        /// [内容]　　：スーパビジョンツールの設定情報
        /// </summary>
        public static SupervisionToolData SupervisionData { set; get; } = new SupervisionToolData();

        /// <summary>
        /// 格納先：SupervisSettion.ini(設定ファイル)
        /// [内容]　　　：スーパビジョンツールの参照情報
        /// </summary>
        public static SupervisionReadOnly SupervisionReadOnly { set; get; } = new SupervisionReadOnly();

        /// <summary>
        /// 格納先：SystemSetting.ini
        /// [格納方法]　：IPL読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：システム設定ファイル
        /// </summary>
        public static SystemSettingData SystemData { set; get; } = new SystemSettingData();

        /// <summary>
        /// 格納先：ConfigSetting.xml
        /// [格納方法]　：IPL読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：コンフィグ設定ファイル
        /// </summary>
        public static ConfigurationData ConfigData { set; get; } = new ConfigurationData();

        /// <summary>
        /// 格納先：xxxx.bdt
        /// [格納方法]　：IPL読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：システム端末ファイル一覧
        /// </summary>
        public static List<string> TerminalFileList { set; get; } = new List<string>();

        /// <summary>
        /// 格納先：TerminalList.txt
        /// [格納方法]　：IPL読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：端末リスト情報
        /// </summary>
        public static SortedDictionary<String, TerminalDataList> TerminalList { set; get; } = new SortedDictionary<String, TerminalDataList>();

        /// <summary>
        /// 格納先：AddCheck.txt
        /// [格納方法]　：結果画面表示時
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：最終結果の端末リスト情報
        /// </summary>
        public static SortedDictionary<String, TerminalDataList> LineAllTerminalList { set; get; } = new SortedDictionary<String, TerminalDataList>();

        /// <summary>
        /// 格納先：AddCheck.txt
        /// [格納方法]　：結果画面ダブルクリック時
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：最終結果の端末リスト情報(ボタン操作で更新されます。)
        /// </summary>
        public static SortedDictionary<String, TerminalDataList> TroubleAllTerminalList { set; get; } = new SortedDictionary<String, TerminalDataList>();

        /// <summary>
        /// 格納先：AddCheck.txt
        /// [格納方法]　：結果画面入力時
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：最終結果の端末リスト情報(ユーザ入力値が保存されます。)
        /// </summary>
        public static SortedDictionary<String, TerminalDataList> TemporaryTerminalList { set; get; } = new SortedDictionary<String, TerminalDataList>();

        /// <summary>
        /// 格納先：なし
        /// [格納方法]　：なし
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：手動接続判定情報の端末リスト情報
        /// </summary>
        public static SortedDictionary<String, TerminalDataList> ManualLineTerminalList { set; get; } = new SortedDictionary<String, TerminalDataList>();

        /// <summary>
        /// 格納先：なし
        /// [格納方法]　：なし
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：手動端末判定情報の端末リスト情報
        /// </summary>
        public static SortedDictionary<String, TerminalDataList> ManualTroubleTerminalList { set; get; } = new SortedDictionary<String, TerminalDataList>();

        /// <summary>
        /// 格納先：PanelDataList.ini
        /// [格納方法]　：IPL読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：リストボックス項目スタイル情報
        /// </summary>
        public static Dictionary<string, ListHeaderStyle> HeaderStyles { set; get; } = new Dictionary<string, ListHeaderStyle>();

        /// <summary>
        /// 格納先：×××××.xgf
        /// [格納方法]　：入力設定ファイル読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：リストボックス・初期値項目文言
        /// </summary>
        public static Dictionary<string, ListHeaderData> HeaderCaptions { set; get; } = new Dictionary<string, ListHeaderData>();

        /// <summary>
        /// 格納先：DisplayData.ini
        /// [格納方法]　：IPL読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：メニュー表示文言・メニュー項目有効無効
        /// </summary>
        public static Dictionary<string, string> SelectMenu { set; get; } = new Dictionary<string, string>();

        /// <summary>
        /// 格納先：DisplayData.ini
        /// [格納方法]　：IPL読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：メインメニュー表示文言
        /// </summary>
        public static Dictionary<string, string> MainMenuItems { set; get; } = new Dictionary<string, string>();

        /// <summary>
        /// 格納先：DisplayData.ini
        /// [格納方法]　：IPL読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：データ変更用端末種別制御キー
        /// </summary>
        public static Dictionary<string, DeviceTypeData> DeviceTypes { set; get; } = new Dictionary<string, DeviceTypeData>();

        /// <summary>
        /// 格納先：1_テーブルID.xgf
        /// [格納方法]　：入力設定ファイル読込
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：入力制御情報
        /// </summary>
        public static Dictionary<string, InputStyleList> InputStyle { set; get; } = new Dictionary<string, InputStyleList>();

        /// <summary>
        /// 格納先：なし
        /// [格納方法]　：結果画面表示時
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：異常のみ表示(最終結果後回線接続NGを格納(常時マルチ時はワーク用))
        /// </summary>
        public static Dictionary<string, AbnormalDataList> LineAbnormalList { set; get; } = new Dictionary<string, AbnormalDataList>();

        /// <summary>
        /// 格納先：なし
        /// [格納方法]　：結果画面表示時
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：異常のみ表示(最終結果後端末判定NGを格納(常時マルチ時はワーク用))
        /// </summary>
        public static Dictionary<string, AbnormalDataList> TroubleAbnormalList { set; get; } = new Dictionary<string, AbnormalDataList>();

        /// <summary>
        /// 格納先：なし
        /// [格納方法]　：アドレス帳タブ選択時、アドレス帳取得ボタン押下時
        /// [通信方法]　：なし
        /// [送信ヘッダ]：なし
        /// [受信ヘッダ]：なし
        /// [内容]　　　：端末検索で端末から受信した値
        /// </summary>
        public static Dictionary<int, object> TerminalSearchRecieve { set; get; } = new Dictionary<int, object>();
    }
}
