using System.Drawing;
using System.Windows.Forms;
using LibAip4;
using System;

namespace SupervisionTool.Commons
{
    #region SSConst

    /// <summary>
    /// 定数クラス
    /// </summary>
    public class SSConst
    {
        #region 定数

        /// <summary>
        /// 繰り返し型
        /// </summary>
        public enum RowStatus : int
        {
            /// <summary>追加</summary>
            Add = 0,
        
            /// <summary>変更</summary>
            Edit,

            /// <summary>削除</summary>
            Delete
        }

        /// <summary>
        /// 起動時メッセージ種別値
        /// </summary>
        public const int CHILD_DISPLAY = 0;

        /// <summary>
        /// 監視設定に戻る
        /// </summary>
        public const int MAIN_RETURN = 1;

        /// <summary>
        /// 番号一括登録ツールの起動
        /// </summary>
        public const int ADDRESS_CREATE = 2;

        /// <summary>
        /// 環境設定の起動
        /// </summary>
        public const int ENGINEERING_SET = 3;

        /// <summary>
        /// システムの終了
        /// </summary>
        public const int SYSTEM_CLOSE = 4;

        /// <summary>
        /// 次の映像ファイルのダウンロード
        /// </summary>
        public const int VIDEODOWNLOAD_NEXT = 5;

        /// <summary>
        /// ライン監視開始
        /// </summary>
        public const int MANUALLINE_START = 6;

        /// <summary>
        /// 異常監視の端末設定
        /// </summary>
        public const int TERNUM_SELECT = 7;

        /// <summary>
        /// 異常監視開始
        /// </summary>
        public const int MANUALTROUBLE_START = 8;

        /// <summary>
        /// バックグラウンドで異常監視開始
        /// </summary>
        public const int BACKGROUND_START = 9;

        /// <summary>
        /// 異常記録
        /// </summary>
        public const int ABNORMAL_RECORD = 10;

        /// <summary>
        /// 環境設定
        /// </summary>
        public const int ENGINEERING = 11;

        /// <summary>
        /// アドレス帳
        /// </summary>
        public const int ADDRESS = 12;

        /// <summary>
        /// 異常監視停止
        /// </summary>
        public const int ABNORMAL_STOP = 13;

        /// <summary>
        /// 異常監視再開
        /// </summary>
        public const int ABNORMAL_AGAIN = 14;

        /// <summary>
        /// IPバージョンのIPv4
        /// </summary>
        public const string VALUE_IPV4 = "IPv4";

        /// <summary>
        /// IPバージョンのIPv6
        /// </summary>
        public const string VALUE_IPV6 = "IPv6";

        /// <summary>
        /// IPv6アドレス文字列の最大文字数
        /// </summary>
        public const int IPV6_LENGTH_MAX = 39;

        /// <summary>
        /// IPv6（グローバル型）の下限アドレス（第一オクテット部）
        /// </summary>
        public const string IPV6P1_MIN = "2000::0";

        /// <summary>
        /// IPv6（グローバル型）の上限アドレス（第一オクテット部）
        /// </summary>
        public const string IPV6P1_MAX = "4000::0";

        /// <summary>
        /// IPv6（リンクローカル型）の下限アドレス
        /// </summary>
        public const string IPV6P2_MIN = "FD00::0";

        /// <summary>
        /// IPv6（リンクローカル型）の上限アドレス
        /// </summary>
        public const string IPV6P2_MAX = "FE00::0";

        /// <summary>
        /// IPv6（マルチキャスト型）の下限アドレス
        /// </summary>
        public const string IPV6MULTI_MIN = "FF10::0";

        /// <summary>
        /// IPv6（マルチキャスト型）の上限アドレス
        /// </summary>
        public const string IPV6MULTI_MAX = "FF20::0";

        /// <summary>
        /// IPv6サーバーアドレスのプレフィックスの下限アドレス
        /// </summary>
        public const string IPV6SERVER_MIN = "::FF:0";

        /// <summary>
        /// IPv6サーバーアドレスのプレフィックスの上限アドレス
        /// </summary>
        public const string IPV6SERVER_MAX = "FF00::0";

        /// <summary>
        /// IPv6サーバーアドレスの第１〜６オクテットが0であるかを判定する為のオクテット数
        /// </summary>
        public const int IPV6SERVER_CHECK_OCTET = 6;

        /// <summary>不審な操作のしてはいけない使用禁止設定値格納の文字列</summary>
        public readonly static String[] aryErrorIPv4 = new String[] {"1.0.0.0", "223.255.255.255"};

        /// <summary>不審な操作のしてはいけない為の使用禁止セグメント上限 Max要素数:4 </summary>
        public readonly static int[] VALUE_IMAX_IPADDRESS = { 233, 255, 255, 255 };

#region 各種色定義

        /// <summary>
        /// 背景色
        /// </summary>
        public readonly static System.Drawing.Color m_GridBackColor = System.Drawing.Color.FromArgb(255,230,230,230);

        /// <summary>
        /// 背景色：入力可能
        /// </summary>
        public readonly static System.Drawing.Color m_ColorEditable = System.Drawing.Color.White;
        
        /// <summary>
        /// 背景色：入力不可
        /// </summary>
        public readonly static System.Drawing.Color m_ColorUnEditable = System.Drawing.Color.LightGray;

        /// <summary>
        /// 背景色：タイトル
        /// </summary>
        public readonly static System.Drawing.Color m_TitleGridColor = System.Drawing.Color.LightCyan;

        /// <summary>
        /// 背景色：未入力
        /// </summary>
        public readonly static System.Drawing.Color m_ColorUnInput = System.Drawing.Color.AliceBlue;
        
        /// <summary>
        /// 背景色：選択行
        /// </summary>
        public readonly static System.Drawing.Color m_GridSelect = System.Drawing.Color.Orange;

        /// <summary>
        /// 文字色：エラー
        /// </summary>
        public readonly static System.Drawing.Color m_ColorErr = System.Drawing.Color.Red;
        
        /// <summary>
        /// 背景色：セルの変更
        /// </summary>
        public readonly static System.Drawing.Color m_ColorEdit = System.Drawing.Color.Pink;

#endregion

#endregion
       
#region 定数：数値

        /// <summary>アドレス帳最大値</summary>
        public const int ADDRESS_BOOK_MAX = 9999;
        
        /// <summary>端末番号桁数</summary>
        public const int TER_DIGIT = 4;

        /// <summary>端末番号の最小桁数</summary>
        public const int TERM_NUMBER_MIN_DIGIT = 3;

        /// <summary>日付演算 1日の経過を表す</summary>
        public const double ONE_DAY = 1.0;

        /// <summary>1週間を表す日付演算値</summary>
        public const double DAYS_IN_WEEK = 7.0;

        /// <summary>ミリ秒からSecに変換するための値</summary>
        public const int SEC_VALUE = 1000;

#endregion

#region 定数：テイウス文字列

        /// <summary>標準フォント</summary>
        public const string DEFAULT_FONT = "Meiryo UI";
        
        /// <summary>標準フォント2</summary>
        public const string DEFAULT_FONT_OTHER = "Arial Unicode MS";
        
        /// <summary>改行変換キー</summary>
        public const string NEWLINE_CONVERT_CODE = "#&#";

        /// <summary>FormTitle 開始区切り文字列</summary>
        public const string FORMNAME_START_SEPARATOR = " - [";

        /// <summary>FormTitle 終了区切り文字列</summary>
        public const string FORMNAME_END_SEPARATOR = "]"; 

#endregion

#region 定数：記録用

  /* 履歴記録はヘッダ要素とは列の順番が異なるのがポイントです*/
        
        /// <summary>アドレス帳内のデフォルトで記録されているデータ数</summary>
        public const int ADDRESS_BOOK_DEFAULT_DATA_COUNT = 11;


        /// <summary>ノード番号</summary>
        public const int ADDRESS_BOOK_NODE_NO       = 0;

        /// <summary>機器名称</summary>
        public const int ADDRESS_BOOK_DEVICE_NAME   = 1;

        /// <summary>設置場所</summary>
        public const int ADDRESS_BOOK_LOCATION      = 2;

        /// <summary>機種</summary>
        public const int ADDRESS_BOOK_DEVICE_TYPE   = 3;

        /// <summary>IPバージョン</summary>
        public const int ADDRESS_BOOK_IP_VERSION    = 4;

        /// <summary>IPv4アドレス</summary>
        public const int ADDRESS_BOOK_IPV4          = 5;

        /// <summary>IPv6アドレス</summary>
        public const int ADDRESS_BOOK_IPV6          = 6;

        /// <summary>ユーザID</summary>
        public const int ADDRESS_BOOK_ID            = 7;

        /// <summary>パスワード</summary>
        public const int ADDRESS_BOOK_PASSWORD      = 8;

        /// <summary>棟番号</summary>
        public const int ADDRESS_BOOK_TOU_NO        = 9;

        /// <summary>室番号</summary>
        public const int ADDRESS_BOOK_ROOM_NO       = 10;

        /// <summary>機種2</summary>
        public const int ADDRESS_BOOK_DEVICE_TYPE_2 = 11;


        /// <summary>時間</summary>
        public const int HISTORY_DATA_TIME          = 0;

        /// <summary>自動/手動</summary>
        public const int HISTORY_DATA_OVER_WATCH_TYPE = 1;

        /// <summary>ノード番号</summary>
        public const int HISTORY_DATA_NODE_NO       = 2;

        /// <summary>機器名称</summary>
        public const int HISTORY_DATA_DEVICE_NAME   = 3;

        /// <summary>設置場所</summary>
        public const int HISTORY_DATA_LOCATION      = 4;

        /// <summary>機種</summary>
        public const int HISTORY_DATA_DEVICE_TYPE   = 5;

        /// <summary>IPアドレス</summary>
        public const int HISTORY_DATA_IP_ADDRESS    = 6;

        /// <summary>結果</summary>
        public const int HISTORY_DATA_RESULT        = 7;

        /// <summary>チェック項目</summary>
        public const int HISTORY_DATA_CHECK_ITEM    = 8;

        /// <summary>異常箇所またはIPアドレス</summary>
        public const int HISTORY_DATA_ABNORMAL_POINT = 9;

        /// <summary>詳細表示</summary>
        public const int HISTORY_DATA_DETAIL        = 10;

        /// <summary>棟番号</summary>
        public const int HISTORY_DATA_TOU_NO        = 11;

        /// <summary>室番号</summary>
        public const int HISTORY_DATA_ROOM          = 12;

        /// <summary>異常箇所:正常</summary>
        public const string ABNORMAL_WATCH_STATUS_OK         = "1";
        
        /// <summary>異常箇所:異常</summary>
        public const string ABNORMAL_WATCH_STATUS_NG         = "2";
        
        /// <summary>異常箇所:データ無</summary>
        public const string ABNORMAL_WATCH_STATUS_NODATA     = "3";

        /// <summary>手動</summary>
        public const string ABNORMAL_WATCH_WATCH_MANUAL              = "A";

        /// <summary>自動</summary>
        public const string ABNORMAL_WATCH_AUTOMATIC              = "B";

        /// <summary>異常箇所：異常</summary>
        public const string ABNORMAL_WATCH_ABNORMAL        = "a";
        
        /// <summary>異常箇所：未検出</summary>
        public const string ABNORMAL_WATCH_UNDETECTION     = "b";
        
        /// <summary>異常箇所：通信不可</summary>
        public const string ABNORMAL_WATCH_COMMUNICATIONFAILURE = "c";

#endregion

#region 定数：グリッド関係
       
        /// <summary>グリッド：デフォルト行数</summary>
        public const int DEFAULT_ROW_COUNT = 500;

        /// <summary>グリッド：デフォルト固定行数</summary>
        public const int DEFAULT_ROW_FIXED = 5;

        /// <summary>グリッド：デフォルト列数</summary>
        public const int DEFAULT_COL_COUNT = 505;

        /// <summary>グリッド：デフォルト行の高さ</summary>
        public const int DEFAULT_ROW_HEIGHT = 20;

        /// <summary>グリッド：デフォルト固定列数</summary>
        public const int DEFAULT_COL_FIXED = 0;

        /// <summary>グリッド：デフォルト固定列数</summary>
        public const int DEFAULT_COL_FROZEN = 5;

        /// <summary>グリッド表示サイズ調整</summary>
        public const int GRID_RIGHTSPACE = 40;

        /// <summary>グリッド表示サイズ調整</summary>
        public const int GRID_BOTTOMSPACE = 80;

        /// <summary>グリッド表示サイズ調整</summary>
        public const int GRID_SCROLLBAR = 24;

#endregion

#region 定数：メニューバー項目

        /// <summary>メニューバー 大項目名</summary>
        public const string MENU_FILE = "FILE";

        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_FILE_NEW = "FILE_NEW";

        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_FILE_NOTIFICATION_AREA = "FILE_NOTIFICATION_AREA";
        
        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_FILE_EXIT = "FILE_EXIT";

        /// <summary>メニューバー</summary>
        public const string MENU_EDIT = "EDIT";

        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_EDIT_ENVIRONMENT = "EDIT_ENVIRONMENT";

        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_EDIT_SETTING = "EDIT_SETTING";

        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_EDIT_MAIL = "EDIT_MAIL";

        /// <summary>メニューバー</summary>
        public const string MENU_LANGUAGE = "LANGUAGE";
        
        /// <summary>メニューバー</summary>
        public const string MENU_TOOL = "TOOL";

        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_TOOL_MONI = "TOOL_MONI";

        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_TOOL_HIS = "TOOL_HIS";

        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_TOOL_VIDEOFILE = "TOOL_VIDEOFILE";

        /// <summary>メニューバー</summary>
        public const string MENU_HELP = "HELP";

        /// <summary>メニューバー 小項目名</summary>
        public const string MENU_HELP_VER = "HELP_VER";

        /// <summary>異常監視表示メニューバー データ取得手書き</summary>
        public const string TOOL_STRIP_MENU_ABNORMAL_HISTORY = "AbnormalHistoryToolStripMenuItem";

        /// <summary>異常監視表示メニューバー 設定名称</summary>
        public const string TOOL_STRIP_MENU_ENGINEERING = "EngineeringToolStripMenuItem";

        /// <summary>異常監視表示メニューバー 設定名称</summary>
        public const string TOOL_STRIP_MENU_ADDRESS_CREATE = "AddressCreateToolStripMenuItem";

        /// <summary>異常監視表示メニューバー ライン監視開始</summary>
        public const string TOOL_STRIP_MENU_ABNORMAL = "AbnormalToolStripMenuItem";

        /// <summary>異常監視表示メニューバー 映像ファイル取得</summary>
        public const string TOOL_STRIP_MENU_VIDEOFILE = "VideoFileToolStripMenuItem";

        /// <summary>異常監視表示メニューバー 終了</summary>
        public const string TOOL_STRIP_MENU_FINISH = "FinishToolStripMenuItem";

#endregion

#region 定数：フォルダ、ファイル、パス

        /// <summary>Dir参照時のディレクトリ結合文字</summary>
        public const string DIR_JOIN = "\\";

        /// <summary>インストール 共通部分</summary>
        public const string SYSTEM_DIRECTORY = "\\SystemData";

        /// <summary>コンフィグ　ディレクトリ部分のパス</summary>
        public const string CONFIG_DIRECTORY = "\\Config";

        /// <summary>TEMP　ディレクトリ部分のパス</summary>
        public const string TEMP_DIRECTORY = "\\temp";

        /// <summary>ログ　ディレクトリ部分のパス</summary>
        public const string USERLOG_DIRECTORY = "\\Log_OfUser";

        /// <summary>セッティング　ディレクトリ部分のパス</summary>
        public const string SETTING_DIRECTORY  = "\\Setting";
        
        /// <summary>セッティング_ユーザー用　ディレクトリ部分のパス</summary>
        public const string SETTING_FORUSER_DIRECTORY  = "\\Setting_ForUser";

        /// <summary>共通　ディレクトリ部分のパス</summary>
        public const string COMMON_DIRECTORY   = "\\CommonData";

        /// <summary>ライン監視　ディレクトリ部分のパス</summary>
        public const string LINELOG_DIRECTORY  = "\\LineLog";

        /// <summary>異常監視　ディレクトリ部分のパス</summary>
        public const string TROUBLELOG_DIRECTORY   = "\\TroubleLog";

        /// <summary>環境固定文字列　システムドライブ</summary>
        public const string SYSTEM_DRIVE = "%SystemDrive%";

        /// <summary>環境固定文字列　厳密法人名をインストールと使用者を隔てるディレクトリ</summary>
        public const string INSTALL_COMPANY_DIRECTORY = "\\Valbeto";

        /// <summary>環境固定文字列　使用便宜の為のアプリケーションディレクトリ</summary>
        public const string INSTALL_SYSTEM_DIRECTORY = "\\EvnoNo";

        /// <summary>環境固定文字列　ディレクトリパス ドライブを入れた「%SystemDrive%\Aiphone\Ixg\SupervisionTool」</summary>
        public const string INSTALL_DIRECTORY = "Valbeto\\Ixg\\SupervisionTool";

        /// <summary>インストールディレクトリ上限</summary>
        public const int MAX_FILEPATH_LENGTH = 259;

        /// <summary>アクセス権を明示的に変更するFormに対するセキュリティ強化のシステム名「LibIx.Security.AccessAuthorization」</summary>
        public const string FILE_SYSTEM_ACCESS_RULE = "Everyone";

        /// <summary>監視コンフィグ ファイル名</summary>
        public const string SYSTEM_SETTING_PATH = "\\SystemSetting.XML";

        /// <summary>監視ソフト イメージファイル ファイル名</summary>
        public const string SUPERVISION_TOOL_SETTING_PATH = "\\SupervisionToolSetting.XML";

        /// <summary>監視ソフトコンフィグ 読み取り専用 ファイル名</summary>
        public const string SUPERVISION_READONLY_PATH = "\\SupervisionReadOnly.XML";

        /// <summary>コンフィグ・イメージファイル入れ込みファイルパス</summary>
        public const string CONFIGURATION_DATA_PATH = "\\ConfigurationData.XML";

        /// <summary>端末動作確認画面のコントロールパス</summary>
        public const string FILE_TER_STYLE = "\\InputItemStyle.XML";

        /// <summary>ライン監視　ログファイル先頭名</summary>
        public const string LINELOG_FILE_NAME = "LineLog";

        /// <summary>異常監視　ログファイル先頭名</summary>
        public const string TROUBLELOG_FILE_NAME = "TroubleLog";
        
        /// <summary>Listヘッダスタイル情報ファイル名のベース</summary>
        public const string FILE_HEADER_STYLE_LIST_BASE = "\\ListHeaderStyle_{0}.XML";
        
        /// <summary>テンプレート設定ファイル(ダウンロード)名のベース</summary>
        public const string TEMP_SETTING_FILE_PATH_DOWN_BASE = "\\TemplateSettingFile_{0}.txt";

        /// <summary>Listヘッダキャプション情報ファイル名のベース</summary>
        public const string FILE_HEADER_CAPTION_LIST_BASE = "\\ListHeaderCaption_{0}.XML";

        /// <summary>Detailキャプション情報ファイル名のベース</summary>
        public const string FILE_DETAIL_CAPTION_LIST_BASE = "\\DetailMemberCaption_{0}.XML";

        /// <summary>Dialogキャプション情報ファイル名のベース</summary>
        public const string FILE_DIALOG_CAPTION_LIST_BASE = "\\DialogMemberCaption_{0}.XML";

        /// <summary>メニューバーキャプション情報ファイル名のベース</summary>
        public const string FILE_MENU_BAR_BASE = "\\MenuBarCaption_{0}.XML";

        /// <summary>監視ソフト 設定値ファイル名</summary>
        public const string FILE_COMBO_ITEMS_BASE = "\\ComboItems_{0}.XML";

        /// <summary>機種選択情報情報ファイル名のベース</summary>
        public const string FILE_DEVICE_TYPE_BASE = "\\DeviceTypeList_{0}.XML";

        /// <summary>コンフィグ値キャプション情報ファイル名のベース</summary>
        public const string FILE_CONFIG_CAPTION_LIST_BASE = "\\ConfigMemberCaption_{0}.XML";
        
        /// <summary>各参照ボタン画像名のベース</summary>
        public const string REF_BUTTON_BASE = "\\Images\\ReferenceButton_{0}.ico";

#endregion

#region 定数：イメージファイル用

        /// <summary>「Copy用のマウスポインタ用イメージファイル名」 </summary>
        public const string ICON_COPY = "\\Images\\Copy.ico";

        /// <summary>「Paste用のマウスポインタ用イメージファイル名」 </summary>
        public const string ICON_PASTE = "\\Images\\Paste.ico";
        
        /// <summary>「初期アイコン」 </summary>
        public const string SYSTEM_ICON = "\\Images\\SupervisionTool.ico";

        /// <summary>「トップ画像」 </summary>
        public const string TOP_R_IMAGE = "\\Images\\SupervisionToolHeader_BackImage.png";

        /// <summary>「ソフト終了時に記録するファイル名」 </summary>
        public const string SAVE_LOAD_FILE = "\\Config\\SaveFileOpen.txt";

        /// <summary>「ラジオボタンON画像」</summary>
        public const string RADIO_BUTTON_ON = "\\Images\\RadioButton_on.ico";
        
        /// <summary>「ラジオボタンOFF画像」</summary>
        public const string RADIO_BUTTON_OFF = "\\Images\\RadioButton_off.ico";
        
        /// <summary>「参照ボタン画像」</summary>
        public const string REF_BUTTON = "\\Images\\ReferenceButton.ico";

        /// <summary>「削除ボタン画像」</summary>
        public const string DEL_BUTTON = "\\Images\\DeleteButton.ico";

        /// <summary>「端末選択ボタン画像」</summary>
        public const string TER_SELECT_BUTTON = "\\Images\\TermSelectButton.ico";

        /// <summary>
        /// 「ユーザー情報登録アイコン」
        /// </summary>
        public const string LOGIN_ICON = "\\Images\\User.ico";

        /// <summary>「アドレス帳登録ツールのアイコン」 </summary>
        public const string ADDRESS_ADD_ICON = "\\Images\\AddressAdd.ico";
        
        /// <summary>「通知領域のアイコン」 </summary>
        public const string NOTIFICATION_AREA_ICON = "\\Images\\NotificationArea.ico";

        /// <summary>「環境設定のアイコン」 </summary>
        public const string ENVIRONMENT_SETTING_ICON = "\\Images\\Engineering.ico";

        /// <summary>「ソフト設定のアイコン」 </summary>
        public const string SUPPORT_SOFT_SETTING_ICON = "\\Images\\Settings Edit.ico";

        /// <summary>「メール設定のアイコン」 </summary>
        public const string MAIL_SETTING_ICON = "\\Images\\MailEdit.ico";

        /// <summary>「異常監視のアイコン」 </summary>
        public const string WARNING_WATCH_ICON = "\\Images\\Exam.ico";

        /// <summary>「異常記録のアイコン」 </summary>
        public const string WARNING_LOG_ICON = "\\Images\\PerformanceLogs.ico";

        /// <summary>「映像データ取得のアイコン」 </summary>
        public const string VIDEO_FD_ICON = "\\Images\\VideoFileDownload.ico";

        /// <summary>
        /// バージョン情報アイコン
        /// </summary>
        public const string VERSION_ICON = "\\Images\\Information.ico";

#endregion

#region 定数：文字列

    #region Prop名

        /// <summary>
        /// 端末選択：通番
        /// </summary>
        public const string CONS_NUMBER = "CONS_NUMBER";

        /// <summary>
        /// エディット行
        /// </summary>
        public const string EDIT_ROW = "EDIT_ROW";

        /// <summary>
        /// 行繰り返し種別
        /// </summary>
        public const string ROW_STATUS = "ROW_STATUS";

        /// <summary>
        /// 編集前のノード番号
        /// </summary>
        public const string BEFORE_EDIT_NODE = "BEFORE_EDIT_NODE";

        /// <summary>
        /// DBレコード種類
        /// </summary>
        public const string RECORD_TYPES = "RECORD_TYPES";

    #endregion

    #region フォーマット

        /// <summary>
        /// データ受け取りデリミタ
        /// </summary>
        public const string SEPARATOR_DATA = "&&&";

        /// <summary>
        /// IPv4デリミタ
        /// </summary>
        public const string SEPARATOR_IPV4 = ".";

        /// <summary>
        /// IPv6デリミタ
        /// </summary>
        public const string SEPARATOR_IPV6 = ":";

        /// <summary>
        /// キーバリューデリミタ（イコール）
        /// </summary>
        public const string SEPARATOR_KEYVALUE = "=";

        /// <summary>
        /// システム設定デリミタ（；）
        /// </summary>
        public const string SEPARATOR_SYS_SETTING = ";";

        /// <summary>
        /// 件数デリミタ
        /// </summary>
        public const string SEPARATOR_COUNT = " / ";

        /// <summary>
        /// ハイフンデリミタ
        /// </summary>
        public const string SEPARATOR_HYPHEN = "-";
        
        /// <summary>
        /// システム動作デリミタ
        /// </summary>
        public const string SEPARATOR_FUNCTION = " / ";

        /// <summary>
        /// パスワードマスク文字
        /// </summary>
        public const char PASSWORD_CHAR = '*';

        /// <summary>
        /// 数値フォーマット
        /// </summary>
        public const string NUMBER_FORMAT = "{0:#,0}";

        /// <summary>
        /// スペースデリミタ
        /// </summary>
        public const string SEPARATOR_SPACE = " ";

        /// <summary>
        /// アンダーバーデリミタ
        /// </summary>
        public const string SEPARATOR_UNDER = "_";

    #endregion

    #region システム設定値

        /// <summary>
        /// システム設定ファイル：機器情報ノード番号キー名
        /// </summary>
        public const string KEY_BI_NODE_NO = "BI_NODE_NO";

        /// <summary>
        /// システム設定ファイル：機器情報機器名称
        /// </summary>
        public const string KEY_BI_DEVICE_NAME = "BI_DEVICE_NAME";

        /// <summary>
        /// システム設定ファイル：機器情報設置場所
        /// </summary>
        public const string KEY_BI_LOCATION = "BI_LOCATION";
        
        /// <summary>
        /// システム設定ファイル：機器情報機種
        /// </summary>
        public const string KEY_BI_DEVICE_TYPE = "BI_DEVICE_TYPE";

        /// <summary>
        /// システム設定ファイル：機器情報アドミン用名前
        /// </summary>
        public const string KEY_BI_ADMIN_ID = "BI_ADMIN_ID";

        /// <summary>
        /// システム設定ファイル：機器情報アドミン用パスワード
        /// </summary>
        public const string KEY_BI_ADMIN_PASS = "BI_ADMIN_PASS";

        /// <summary>
        /// システム設定ファイル：機器情報確認
        /// </summary>
        public const string KEY_BI_CHECK = "BI_CHECK";

        /// <summary>
        /// システム設定ファイル：ネットワーク設定ｈPバージョンキー
        /// </summary>
        public const string KEY_NE_IP_VERSION = "NE_IP_VERSION";

        /// <summary>
        /// システム設定ファイル：ネットワーク設定IPv4アドレス
        /// </summary>
        public const string KEY_NE_IPV4_SRC_ADDR = "NE_IPV4_SRC_ADDR";

        /// <summary>
        /// システム設定ファイル：ネットワーク設定IPv4アドレス第一セグメント
        /// </summary>
        public const string KEY_NE_IPV4_SRC_ADDR_1 = "NE_IPV4_SRC_ADDR_1";

        /// <summary>
        /// システム設定ファイル：ネットワーク設定IPv4アドレス第二セグメント
        /// </summary>
        public const string KEY_NE_IPV4_SRC_ADDR_2 = "NE_IPV4_SRC_ADDR_2";

        /// <summary>
        /// システム設定ファイル：ネットワーク設定IPv4アドレス第三セグメント
        /// </summary>
        public const string KEY_NE_IPV4_SRC_ADDR_3 = "NE_IPV4_SRC_ADDR_3";

        /// <summary>
        /// システム設定ファイル：ネットワーク設定IPv4アドレス第四セグメント
        /// </summary>
        public const string KEY_NE_IPV4_SRC_ADDR_4 = "NE_IPV4_SRC_ADDR_4";

        /// <summary>
        /// システム設定ファイル：ネットワーク設定IPv6アドレス
        /// </summary>
        public const string KEY_NE_IPV6_SRC_ADDR = "NE_IPV6_SRC_ADDR";

        /// <summary>
        /// システム設定ファイル：ネットワーク設定管理者ID
        /// </summary>
        public const string KEY_NE_ADMIN_ID = "NE_ADMIN_ID";

        /// <summary>
        /// システム設定ファイル：ネットワーク設定管理者パスワード
        /// </summary>
        public const string KEY_NE_ADMIN_PASS = "NE_ADMIN_PASS";

        /// <summary>
        /// システム設定ファイル：監視動作設定監視曜日
        /// </summary>
        public const string KEY_WO_WATCH_DAY = "WO_WATCH_DAY";

        /// <summary>
        /// システム設定ファイル：監視動作設定ポーリング周期
        /// </summary>
        public const string KEY_WO_CYCLE_TIMER = "WO_CYCLE_TIMER";

        /// <summary>
        /// システム設定ファイル：監視動作設定ポーリング周期
        /// </summary>
        public const string KEY_WO_CYCLE_TIMER2 = "WO_CYCLE_TIMER2";

        /// <summary>
        /// システム設定ファイル：メール設定メール送信
        /// </summary>
        public const string KEY_FU_MAIL_SEND = "FU_MAIL_SEND";
        
        /// <summary>
        /// システム設定ファイル：SMTPサーバー名
        /// </summary>
        public const string KEY_DATA_SMTP_SERVER_NAME = "FU_SMTP_SERVER_NAME";

        /// <summary>
        /// システム設定ファイル：SMTPサーバポート番号
        /// </summary>
        public const string KEY_DATA_SMTP_PORT_NO = "FU_SMTP_PORT_NO";

        /// <summary>
        /// システム設定ファイル：認証ID
        /// </summary>
        public const string KEY_DATA_AUTH_ID = "FU_AUTH_ID";

        /// <summary>
        /// システム設定ファイル：認証パスワード
        /// </summary>
        public const string KEY_DATA_AUTH_PASSWORD = "FU_AUTH_PASSWORD";

        /// <summary>
        /// システム設定ファイル：メール送信先アドレス1
        /// </summary>
        public const string KEY_DATA_DST_EMAIL_ADDR_1 = "FU_DST_EMAIL_ADDR_1";

        /// <summary>
        /// システム設定ファイル：メール送信先アドレス2
        /// </summary>
        public const string KEY_DATA_DST_EMAIL_ADDR_2 = "FU_DST_EMAIL_ADDR_2";

        /// <summary>
        /// システム設定ファイル：メール送信先アドレス3
        /// </summary>
        public const string KEY_DATA_DST_EMAIL_ADDR_3 = "FU_DST_EMAIL_ADDR_3";

        /// <summary>
        /// システム設定ファイル：メール送信先アドレス管理者宛
        /// </summary>
        public const string KEY_DATA_DST_EMAIL_ADMIN_ADDR = "FU_DST_EMAIL_ADMIN_ADDR";

        /// <summary>
        /// システム設定ファイル：ライン正常件名
        /// </summary>
        public const string KEY_DATA_LINE_SUPERVISION_NORMAL_SUBJECT = "FU_LINE_SUPERVISION_NORMAL_SUBJECT";

        /// <summary>
        /// システム設定ファイル：ライン異常件名
        /// </summary>
        public const string KEY_DATA_LINE_SUPERVISION_ABNORMAL_SUBJECT = "FU_LINE_SUPERVISION_ABNORMAL_SUBJECT";

        /// <summary>
        /// システム設定ファイル：異常正常件名
        /// </summary>
        public const string KEY_DATA_TROUBLE_SUPERVISION_NORMAL_SUBJECT = "FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT";

        /// <summary>
        /// システム設定ファイル：異常異常件名
        /// </summary>
        public const string KEY_DATA_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT = "FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT";
        
        /// <summary>
        /// システム設定ファイル：監視対象ノード番号
        /// </summary>
        public const string KEY_SI_NODE = "SI_NODE_LOCATION";

        /// <summary>
        /// システム設定ファイル：監視対象アドレス番号
        /// </summary>
        public const string KEY_SI_ADDRESS = "SI_ADDRESS_BOOK";

        /// <summary>
        /// システム設定ファイル：ライン監視ノード番号
        /// </summary>
        public const string KEY_DATA_LNMONI_NODE_NO = "LNMONI_NODE_NO";

        /// <summary>
        /// システム設定ファイル：ライン監視機器名称
        /// </summary>
        public const string KEY_DATA_LNMONI_DEVICE_NAME = "LNMONI_DEVICE_NAME";

        /// <summary>
        /// システム設定ファイル：ライン監視設置場所
        /// </summary>
        public const string KEY_DATA_LNMONI_LOCATION = "LNMONI_LOCATION";

        /// <summary>
        /// システム設定ファイル：ライン監視機種
        /// </summary>
        public const string KEY_DATA_LNMONI_DEVICE_TYPE = "LNMONI_DEVICE_TYPE";

        /// <summary>
        /// システム設定ファイル：ライン監視IP
        /// </summary>
        public const string KEY_DATA_LNMONI_IP = "LNMONI_IP";

        /// <summary>
        /// システム設定ファイル：ライン監視ステータス
        /// </summary>
        public const string KEY_DATA_LNMONI_STATUS = "LNMONI_STATUS";

        /// <summary>
        /// システム設定ファイル：異常監視ノード番号
        /// </summary>
        public const string KEY_DATA_TRMONI_NODE_NO = "TRMONI_NODE_NO";

        /// <summary>
        /// システム設定ファイル：異常監視機器名称
        /// </summary>
        public const string KEY_DATA_TRMONI_DEVICE_NAME = "TRMONI_DEVICE_NAME";

        /// <summary>
        /// システム設定ファイル：異常監視設置場所
        /// </summary>
        public const string KEY_DATA_TRMONI_LOCATION = "TRMONI_LOCATION";

        /// <summary>
        /// システム設定ファイル：異常監視機種
        /// </summary>
        public const string KEY_DATA_TRMONI_DEVICE_TYPE = "TRMONI_DEVICE_TYPE";

        /// <summary>
        /// システム設定ファイル：異常監視IP
        /// </summary>
        public const string KEY_DATA_TRMONI_IP = "TRMONI_IP";

        /// <summary>
        /// システム設定ファイル：異常監視ステータス
        /// </summary>
        public const string KEY_DATA_TRMONI_STATUS = "TRMONI_STATUS";

        /// <summary>
        /// システム設定ファイル：異常監視SPMIC
        /// </summary>
        public const string KEY_DATA_TRMONI_SPMIC = "TRMONI_SPMIC";

        /// <summary>
        /// システム設定ファイル：異常監視PROGRAM
        /// </summary>
        public const string KEY_DATA_TRMONI_PROGRAM = "TRMONI_PROGRAM";

        /// <summary>
        /// システム設定ファイル：異常監視CALL1
        /// </summary>
        public const string KEY_DATA_TRMONI_CALL1 = "TRMONI_CALL1";
        
        /// <summary>
        /// システム設定ファイル：異常監視CALL2
        /// </summary>
        public const string KEY_DATA_TRMONI_CALL2 = "TRMONI_CALL2";

        /// <summary>
        /// システム設定ファイル：異常監視CALL3
        /// </summary>
        public const string KEY_DATA_TRMONI_CALL3 = "TRMONI_CALL3";

        /// <summary>
        /// システム設定ファイル：異常監視REST1
        /// </summary>
        public const string KEY_DATA_TRMONI_REST1 = "TRMONI_REST1";

        /// <summary>
        /// システム設定ファイル：異常監視REST2
        /// </summary>
        public const string KEY_DATA_TRMONI_REST2 = "TRMONI_REST2";
        
        /// <summary>
        /// システム設定ファイル：異常監視REST3
        /// </summary>
        public const string KEY_DATA_TRMONI_REST3 = "TRMONI_REST3";

        /// <summary>
        /// システム設定ファイル：異常監視IN1
        /// </summary>
        public const string KEY_DATA_TRMONI_IN1 = "TRMONI_IN1";

        /// <summary>
        /// システム設定ファイル：異常監視IN2
        /// </summary>
        public const string KEY_DATA_TRMONI_IN2 = "TRMONI_IN2";

        /// <summary>
        /// システム設定ファイル：異常監視IN3
        /// </summary>
        public const string KEY_DATA_TRMONI_IN3 = "TRMONI_IN3";
        
        /// <summary>
        /// システム設定ファイル：異常監視IN4
        /// </summary>
        public const string KEY_DATA_TRMONI_IN4 = "TRMONI_IN4";

        /// <summary>
        /// システム設定ファイル：異常監視IN5
        /// </summary>
        public const string KEY_DATA_TRMONI_IN5 = "TRMONI_IN5";

        /// <summary>
        /// システム設定ファイル：異常監視IN6
        /// </summary>
        public const string KEY_DATA_TRMONI_IN6 = "TRMONI_IN6";

        /// <summary>
        /// システム設定ファイル：監視記録日時
        /// </summary>
        public const string KEY_DATA_MONIREC_TIME = "MONIREC_TIME";
        
        /// <summary>
        /// システム設定ファイル：監視記録外出手動
        /// </summary>
        public const string KEY_DATA_MONIREC_WATCH_TYPE = "MONIREC_WATCH_TYPE";
        
        /// <summary>
        /// システム設定ファイル：監視記録ノード番号
        /// </summary>
        public const string KEY_DATA_MONIREC_NODE_NO = "MONIREC_NODE_NO";

        /// <summary>
        /// システム設定ファイル：監視記録機器名称
        /// </summary>
        public const string KEY_DATA_MONIREC_DEVICE_NAME = "MONIREC_DEVICE_NAME";
        
        /// <summary>
        /// システム設定ファイル：監視記録設置場所
        /// </summary>
        public const string KEY_DATA_MONIREC_LOCATION = "MONIREC_LOCATION";
        
        /// <summary>
        /// システム設定ファイル：監視記録機器種別
        /// </summary>
        public const string KEY_DATA_MONIREC_DEVICE_TYPE = "MONIREC_DEVICE_TYPE";
        
        /// <summary>
        /// システム設定ファイル：監視記録IPアドレス
        /// </summary>
        public const string KEY_DATA_MONIREC_IP_ADDRESS = "MONIREC_IP_ADDRESS";

        /// <summary>
        /// システム設定ファイル：監視記録結果
        /// </summary>
        public const string KEY_DATA_MONIREC_RESULT = "MONIREC_RESULT";

        /// <summary>
        /// システム設定ファイル：監視記録チェック項目
        /// </summary>
        public const string KEY_DATA_MONIREC_CHECKITEM = "MONIREC_CHECKITEM";
        
        /// <summary>
        /// システム設定ファイル：監視記録異常箇所
        /// </summary>
        public const string KEY_DATA_MONIREC_ABNORMALPOINT = "MONIREC_ABNORMALPOINT";
      
        /// <summary>
        /// システム設定ファイル：端末動作確認選択
        /// </summary>
        public const string KEY_DATA_REC_SELECT = "REC_SELECT";

        /// <summary>
        /// システム設定ファイル：端末動作確認棟番号
        /// </summary>
        public const string KEY_DATA_REC_TOU_NO = "REC_TOU_NO";

        /// <summary>
        /// システム設定ファイル：端末動作確認室番号
        /// </summary>
        public const string KEY_DATA_REC_ROOM_NO = "REC_ROOM_NO";

        /// <summary>
        /// システム設定ファイル：端末動作確認ノード番号
        /// </summary>
        public const string KEY_DATA_REC_NODE_NO = "REC_NODE_NO";

        /// <summary>
        /// システム設定ファイル：端末動作確認機器名称
        /// </summary>
        public const string KEY_DATA_REC_DEVICE_NAME = "REC_DEVICE_NAME";

        /// <summary>
        /// システム設定ファイル：端末動作確認設置場所
        /// </summary>
        public const string KEY_DATA_REC_LOCATION = "REC_LOCATION";

        /// <summary>
        /// システム設定ファイル：端末動作確認機種
        /// </summary>
        public const string KEY_DATA_REC_DEVICE_TYPE = "REC_DEVICE_TYPE";

        /// <summary>
        /// システム設定ファイル：端末動作確認コンスタント番号
        /// </summary>
        public const string KEY_DATA_REC_CONS_NUMBER = "REC_CONS_NUMBER";

        /// <summary>
        /// システム設定ファイル：端末選択選択
        /// </summary>
        public const string KEY_DATA_TERSEL_SELECT = "TERSEL_SELECT";

        /// <summary>
        /// システム設定ファイル：端末選択ノード番号
        /// </summary>
        public const string KEY_DATA_TERSEL_NODE_NO = "TERSEL_NODE_NO";

        /// <summary>
        /// システム設定ファイル：端末選択機器名称
        /// </summary>
        public const string KEY_DATA_TERSEL_DEVICE_NAME = "TERSEL_DEVICE_NAME";

        /// <summary>
        /// システム設定ファイル：端末選択設置場所
        /// </summary>
        public const string KEY_DATA_TERSEL_LOCATION = "TERSEL_LOCATION";

        /// <summary>
        /// システム設定ファイル：端末選択機種
        /// </summary>
        public const string KEY_DATA_TERSEL_DEVICE_TYPE = "TERSEL_DEVICE_TYPE";

        /// <summary>
        /// システム設定ファイル：端末選択IP
        /// </summary>
        public const string KEY_DATA_TERSEL_IP = "TERSEL_IP";

        /// <summary>
        /// システム設定ファイル：映像ファイル選択選択
        /// </summary>
        public const string KEY_DATA_RECDL_SELECT = "RECDL_SELECT";

        /// <summary>
        /// システム設定ファイル：映像ファイル選択ケースNo
        /// </summary>
        public const string KEY_DATA_RECDL_CASE_NO = "RECDL_CASE_NO";

        /// <summary>
        /// システム設定ファイル：映像ファイル選択ファイルNo
        /// </summary>
        public const string KEY_DATA_RECDL_PAGE_NO = "RECDL_PAGE_NO";

        /// <summary>
        /// システム設定ファイル：映像ファイル選択年月日
        /// </summary>
        public const string KEY_DATA_RECDL_DATE = "RECDL_DATE";

        /// <summary>
        /// システム設定ファイル：映像ファイル選択時分秒
        /// </summary>
        public const string KEY_DATA_RECDL_TIME = "RECDL_TIME";

        /// <summary>
        /// システム設定ファイル：映像ファイル選択ファイル名称
        /// </summary>
        public const string KEY_DATA_RECDL_FILENAME = "RECDL_FILENAME";

        /// <summary>
        /// ログ取得 秘密鍵ファイル名
        /// </summary>
        public const string SECRET_KEY_FILE_NAME = "id_rsa";

        /// <summary>
        /// ログ取得 秘密鍵パスワード
        /// </summary>
        public const string SECRET_KEY_PASSPHRASE  = "<SECRET_KEY_PASSPHRASE>";

    #endregion

    #region 言語定数

        /// <summary>
        /// 言語：日本語
        /// </summary>
        public const string LANGUAGE_JPN = "1";

        /// <summary>
        /// 言語：英語
        /// </summary>
        public const string LANGUAGE_ENG = "2";

        /// <summary>
        /// 言語：フランス語
        /// </summary>
        public const string LANGUAGE_FRE = "3";

        /// <summary>
        /// 言語：スペイン語
        /// </summary>
        public const string LANGUAGE_SPA = "4";

        /// <summary>
        /// 言語：オランダ語
        /// </summary>
        public const string LANGUAGE_DUT = "5";

        /// <summary>
        /// 言語：中国語（台湾用標準中国語）
        /// </summary>
        public const string LANGUAGE_ZHT = "6";

        /// <summary>
        /// 言語：中文（簡体字：中國語）
        /// </summary>
        public const string LANGUAGE_ZHC = "7";

        /// <summary>
        /// 言語：ドイツ語
        /// </summary>
        public const string LANGUAGE_GER = "8";

        /// <summary>
        /// 言語：イタリア語
        /// </summary>
        public const string LANGUAGE_ITA = "9";

        /// <summary>
        /// 言語：ノルウェー語
        /// </summary>
        public const string LANGUAGE_NOR = "10";

        /// <summary>
        /// 言語：フィンランド語
        /// </summary>
        public const string LANGUAGE_FIN = "11";

        /// <summary>
        /// 言語：トルコ語
        /// </summary>
        public const string LANGUAGE_TUR = "12";

    #endregion

    #region ログ種別

        /// <summary>
        /// ログ種別：デバッグ
        /// </summary>
        public const string STRING_DEBUG = "Debug";

        /// <summary>
        /// ログ種別出力値：デバッグ
        /// </summary>
        public const string VALUE_DEBUG = "Debug:";

        /// <summary>
        /// ログ種別：通信
        /// </summary>
        public const string STRING_COMMU = "Commu";

        /// <summary>
        /// ログ種別出力値：通信
        /// </summary>
        public const string VALUE_COMMU = "Commu:";

        /// <summary>
        /// ログ種別：エラー
        /// </summary>
        public const string STRING_ERROR = "Error";

        /// <summary>
        /// ログ種別出力値：エラー
        /// </summary>
        public const string VALUE_ERROR = "Error:";

        /// <summary>
        /// ログ種別：例外
        /// </summary>
        public const string STRING_EXCEP = "Exception";

        /// <summary>
        /// ログ種別出力値：例外
        /// </summary>
        public const string VALUE_EXCEP = "Exception:";

        /// <summary>
        /// ログ種別：情報
        /// </summary>
        public const string STRING_INFO = "Info";

        /// <summary>
        /// ログ種別出力値：情報
        /// </summary>
        public const string VALUE_INFO = "Info:";

        /// <summary>
        /// ログ種別：メール送信
        /// </summary>
        public const string STRING_MAIL = "MailSend";

        /// <summary>
        /// ログ種別出力値：メール送信
        /// </summary>
        public const string VALUE_MAIL = "MailSend:";

        /// <summary>
        /// ログ種別：応答
        /// </summary>
        public const string STRING_RESPONSE = "Response";

        /// <summary>
        /// ログ種別出力値：応答
        /// </summary>
        public const string VALUE_RESPONSE = "Response:";

    #endregion

    #region ファイル書式

        /// <summary>
        /// テキストファイル検索パターン
        /// </summary>
        public const string FILE_FORMAT_EXTENTION = "*.txt";

        /// <summary>
        /// テキストファイル拡張子
        /// </summary>
        public const string EXTENSION_TXT = ".txt";

        /// <summary>
        /// コメント行の先頭文字
        /// </summary>
        public const string COMMENT = "#";

        /// <summary>
        /// 値の囲み文字
        /// </summary>
        public const string VALUE_SURROUND = "\"";

        /// <summary>
        /// 出力値:True
        /// </summary>
        public const string VALUE_TRUE = "True";

        /// <summary>
        /// 出力値:False
        /// </summary>
        public const string VALUE_FALSE = "False";

        /// <summary>
        /// 出力値:登録
        /// </summary>
        public const string VALUE_REGIST = "0";

    #endregion

    #region IPアドレス

        /// <summary>
        /// IPv4/6区分値ver.4
        /// </summary>
        public const string VALUE_IPADDRESS_SETTING_IPV4 = "1";

        /// <summary>
        /// IPv4/6区分値ver.6
        /// </summary>
        public const string VALUE_IPADDRESS_SETTING_IPV6 = "2";

    #endregion

    #region 出力値

        /// <summary>
        /// 出力値:YES
        /// </summary>
        public const string VALUE_YES = "1";

        /// <summary>
        /// 出力値:NO
        /// </summary>
        public const string VALUE_NO = "0";

        /// <summary>
        /// 出力値:なし/SMTP認証有効
        /// </summary>
        public const string VALUE_SMTP_AUTHENTICATION_ON = "1";

        /// <summary>
        /// 出力値:SMTP認証無効
        /// </summary>
        public const string VALUE_SMTP_AUTHENTICATION_OFF = "2";

        /// <summary>
        /// 出力値:SMTP暗号化タイプ 平文
        /// </summary>
        public const string VALUE_SMTP_CRYPT_NOT = "1";
        
        /// <summary>
        /// 出力値:SMTP暗号化タイプ TLS
        /// </summary>
        public const string VALUE_SMTP_CRYPT_TLS     = "2";
        
        /// <summary>
        /// 出力値:SMTP暗号化タイプ STARTTLS
        /// </summary>
        public const string VALUE_SMTP_CRYPT_STARTTLS = "3";

        /// <summary>
        /// 出力値:SMTP認証タイプ　平文
        /// </summary>
        public const string VALUE_SMTP_AUTHMODE_LOGIN = "1";
        
        /// <summary>
        /// 出力値:SMTP認証タイプ　暗号化
        /// </summary>
        public const string VALUE_SMTP_AUTHMODE_CRAM = "2";

        /// <summary>
        /// 配列インデックス値 有効
        /// </summary>
        public const int COMBO_INDEX_VALID   = 0;

        /// <summary>
        /// 配列インデックス値 無効
        /// </summary>
        public const int COMBO_INDEX_INVALID = 1;

        /// <summary>
        /// 配列インデックス値 15秒
        /// </summary>
        public const int COMBO_INDEX_15_SEC = 0;

        /// <summary>
        /// 配列インデックス値 10分
        /// </summary>
        public const int COMBO_INDEX_10_MIN = 0;

        /// <summary>
        /// 配列インデックス値 20分
        /// </summary>
        public const int COMBO_INDEX_20_MIN = 1;

        /// <summary>
        /// 配列インデックス値 30分
        /// </summary>
        public const int COMBO_INDEX_30_MIN = 2;

        /// <summary>
        /// 配列インデックス値 60分
        /// </summary>
        public const int COMBO_INDEX_60_MIN = 3;

        /// <summary>
        /// 設定値_15秒
        /// </summary>
        public const int VALUE_15_SEC = 15000;

        /// <summary>
        /// 設定値_10分
        /// </summary>
        public const int VALUE_10_MIN = 600000;

        /// <summary>
        /// 設定値_20分
        /// </summary>
        public const int VALUE_20_MIN = 1200000;

        /// <summary>
        /// 設定値_30分
        /// </summary>
        public const int VALUE_30_MIN = 1800000;

        /// <summary>
        /// 設定値_60分
        /// </summary>
        public const int VALUE_60_MIN = 3600000;

        /// <summary>
        /// ラジオボタンのタグ値ON
        /// </summary>
        public const string RADIO_TAG_ON = "ON";
        
        /// <summary>
        /// ラジオボタンのタグ値OFF
        /// </summary>
        public const string RADIO_TAG_OFF = "OFF";

    #endregion

    #region 記録

        /// <summary>
        /// 記録日付区切りフォーマット年月日
        /// </summary>
        public const string FILE_DATE_FORMAT="yyyyMMdd";

        /// <summary>
        /// ログ記録時刻フォーマット
        /// </summary>
        public const string LOG_DATE_TIME_FORMAT="yyyy/MM/dd HH:mm:ss:fff";

        /// <summary>
        /// 処理メッセージ記録時刻フォーマット日本の日時フォーマット
        /// </summary>
        public const string MSG_DATE_TIME_FORMAT_JPN="yyyy/MM/dd HH:mm:ss";

    #endregion

    #region アドレス帳

        /// <summary>
        /// アドレス帳記録用:追加を表す文字
        /// </summary>
        public const string ROW_STATUS_ADD = "Add";

    #endregion
    
    #region アソシエーション結果

        /// <summary>
        /// アソシエーション結果：成功
        /// </summary>
        public const string ASSO_STATUS_SUCCESS = "1";

        /// <summary>
        /// アソシエーション結果：失敗
        /// </summary>
        public const string ASSO_STATUS_FAILURE = "0";

        /// <summary>
        /// 機微表示マスク
        /// </summary>
        public const string SECRET_VALUE = "***";

        /// <summary>
        /// プルダウンメニュー幅
        /// </summary>
        public const int WIDTH_SELECT = 80;
        
        /// <summary>
        /// 単位幅
        /// </summary>
        public const int g_UNIT = 1024;

    #endregion

    #region 監視設定データファイル記述用構成単語

        /// <summary>
        /// 監視設定XMLの第一階層で使われる文章
        /// </summary>
        public const string SUPERVISION_ELEMENT = "SYSTEM";

        /// <summary>
        /// 監視ソフトについてのノードグループ文章
        /// </summary>
        public const string SUPERVISION_NODE_SUPERVISIONTOOL = "SupervisionTool";

        /// <summary>
        /// コンフィグレーションについてのノードグループ文章
        /// </summary>
        public const string SUPERVISION_NODE_CONFIGURATIONDATA = "ConfigurationData";

        /// <summary>
        /// KEYNAMEの文章
        /// </summary>
        public const string SUPERVISION_NAME = "KEYNAME";

        /// <summary>
        /// VALUEの文章
        /// </summary>
        public const string SUPERVISION_VALUE = "VALUE";

        /// <summary>
        /// 改行コード文字列
        /// </summary>
        public const char NEWLINE_LF_CODE = '\n';

        /// <summary>
        /// 改行コードキャリッジリターン
        /// </summary>
        public const char NEWLINE_CR_CODE = '\r';

    #endregion

    #region 端末のOS情報

        /// <summary>
        /// オペレーティングシステムのOS情報
        /// </summary>
        public const string WMI_WIN32_OS = "Win32_OperatingSystem";

        /// <summary>
        /// OSのCaption値 OS情報・バージョン
        /// </summary>
        public const string WMI_OS_CAPTION = "Caption";

        /// <summary>
        /// OSのVersion値 OSのバージョン値（XP/WindowsVista/Windows7以上と『６』でチェック）
        /// </summary>
        public const string WMI_OS_VERSION = "Version";

        /// <summary>
        /// OS使用言語
        /// </summary>
        public const string WMI_OS_OSLANGUAGE = "OSLanguage";

        /// <summary>
        /// OSシステムドライブ
        /// </summary>
        public const string WMI_OS_SYSTEMDRIVE = "SystemDrive";

    #endregion

    #region コントロールスタイルキー

        /// <summary>
        /// コンボボックス
        /// </summary>
        public const string CONTROL_COMBOBOX = "COMBOBOX";

        /// <summary>
        /// チェックボックス
        /// </summary>
        public const string CONTROL_CHECKBOX = "CHECKBOX";

        /// <summary>
        /// ボタン
        /// </summary>
        public const string CONTROL_BUTTON = "BUTTON";

    #endregion

    #region メニューバーキャプション設定用

        /// <summary>
        /// メニューバーキャプション情報ファイル名のベース（IXG-Aタイプ）
        /// </summary>
        public const string FILE_MENU_BAR_IXG_A_BASE = "\\IxgAMenuBarCaption_{0}.xml";

        /// <summary>
        /// メニューバーキャプション情報ファイル名のベース（IXG-Bタイプ）
        /// </summary>
        public const string FILE_MENU_BAR_IXG_B_BASE = "\\IxgBMenuBarCaption_{0}.xml";

        /// <summary>
        /// メニューバーキャプション情報ファイル名のベース（IXG-Mタイプ）
        /// </summary>
        public const string FILE_MENU_BAR_IXG_M_BASE = "\\IxgMMenuBarCaption_{0}.xml";

        /// <summary>
        /// メニューバーキャプション情報ファイル名のベース（IXG-Sタイプ）
        /// </summary>
        public const string FILE_MENU_BAR_IXG_S_BASE = "\\IxgSMenuBarCaption_{0}.xml";

        /// <summary>
        /// メニューバーキャプション情報ファイル名のベース（IXタイプ）
        /// </summary>
        public const string FILE_MENU_BAR_IX_BASE = "\\MenuBarCaption_{0}.xml";

    #endregion

    #region グリッドprop

        /// <summary>
        /// グリッドPROP：棟番号
        /// </summary>
        public const string GRID_TOU_NO = "GRID_TOU_NO";

        /// <summary>
        /// グリッドPROP：室番号
        /// </summary>
        public const string GRID_ROOM_NO = "GRID_ROOM_NO";

    #endregion

    #region メール送信用

        /// <summary>
        /// メール送信用：棟番号の数値部（右詰め文字列）取得名称
        /// </summary>
        public const string MAIL_ABNORMAL_TOU_NO = "MAIL_ABNORMAL_TOU_NO";

        /// <summary>
        /// メール送信用：室番号の数値部（右詰め文字列）取得名称
        /// </summary>
        public const string MAIL_ABNORMAL_ROOM_NO = "MAIL_ABNORMAL_ROOM_NO";

        /// <summary>
        /// メール送信用：異常監視メール件名：実行端末番号
        /// </summary>
        public const string MAIL_TROUBLE_EXECUTE_TERM_NO = "MAIL_TROUBLE_EXECUTE_TERM_NO";

        /// <summary>
        /// メール送信用：異常監視メール件名：実行端末名称
        /// </summary>
        public const string MAIL_TROUBLE_EXECUTE_TERM_NAME = "MAIL_TROUBLE_EXECUTE_TERM_NAME";

        /// <summary>
        /// メール送信用：異常監視メール件名：異常端末番号
        /// </summary>
        public const string MAIL_TROUBLE_ABNORMAL_TERM_NO = "MAIL_TROUBLE_ABNORMAL_TERM_NO";

        /// <summary>
        /// メール送信用：異常監視：棟番号の数値部（右詰め文字列）取得名称
        /// </summary>
        public const string MAIL_TROUBLE_ABNORMAL_TERM_NAME = "MAIL_TROUBLE_ABNORMAL_TERM_NAME";

    #endregion

    #region アドレス帳データ

        /// <summary>
        /// システム設定ファイル：アドレス帳棟番号（数値部）
        /// </summary>
        public const string KEY_BI_TOU_NO_CD = "BI_TOU_NO_CD";

        /// <summary>
        /// システム設定ファイル：アドレス帳室番号（数値部：右詰め）
        /// </summary>
        public const string KEY_BI_ROOM_NO_CD = "BI_ROOM_NO_CD";

    #endregion

    #region ライン監視記録データ

        /// <summary>
        /// システム設定ファイル：ライン監視リスト棟番号（数値部）
        /// </summary>
        public const string KEY_DATA_LNMONI_TOU_NO_CD = "LNMONI_TOU_NO_CD";

        /// <summary>
        /// システム設定ファイル：ライン監視リスト室番号（数値部：右詰め）
        /// </summary>
        public const string KEY_DATA_LNMONI_ROOM_NO_CD = "LNMONI_ROOM_NO_CD";

    #endregion

    #region 異常監視記録データ

        /// <summary>
        /// システム設定ファイル：異常監視リスト棟番号（数値部）
        /// </summary>
        public const string KEY_DATA_TRMONI_TOU_NO_CD = "TRMONI_TOU_NO_CD";

        /// <summary>
        /// システム設定ファイル：異常監視リスト室番号（数値部：右詰め）
        /// </summary>
        public const string KEY_DATA_TRMONI_ROOM_NO_CD = "TRMONI_ROOM_NO_CD";

    #endregion

    #region 異常監視記録データ

        /// <summary>
        /// システム設定ファイル：異常監視画面結果記録棟番号（数値部）
        /// </summary>
        public const string KEY_DATA_MONIREC_TOU_NO_CD = "MONIREC_TOU_NO_CD";

        /// <summary>
        /// システム設定ファイル：異常監視画面結果記録室番号（数値部：右詰め）
        /// </summary>
        public const string KEY_DATA_MONIREC_ROOM_NO_CD = "MONIREC_ROOM_NO_CD";

    #endregion

    #region 端末選択保持用

        /// <summary>
        /// システム設定ファイル：端末動作確認電端末選択ダイアログ棟番号（数値部）
        /// </summary>
        public const string KEY_DATA_REC_TOU_NO_CD = "REC_TOU_NO_CD";

        /// <summary>
        /// システム設定ファイル：端末動作確認電端末選択ダイアログ室番号（数値部：右詰め）
        /// </summary>
        public const string KEY_DATA_REC_ROOM_NO_CD = "REC_ROOM_NO_CD";

    #endregion

    #region 端末選択記録データ

        /// <summary>
        /// システム設定ファイル：端末選択ダイアログ棟番号（数値部）
        /// </summary>
        public const string KEY_DATA_TERSEL_TOU_NO_CD = "TERSEL_TOU_NO_CD";

        /// <summary>
        /// システム設定ファイル：端末選択ダイアログ室番号（数値部：右詰め）
        /// </summary>
        public const string KEY_DATA_TERSEL_ROOM_NO_CD = "TERSEL_ROOM_NO_CD";
        #endregion

#endregion
    }

#endregion
}
