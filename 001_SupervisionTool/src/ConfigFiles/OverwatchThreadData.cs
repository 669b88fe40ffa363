namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 監視スレッドデータクラス
    /// </summary>
    public class OverwatchThreadData
    {
        /// <summary>端末判定結果ポップアップ表示可否格納領域</summary>
        private bool m_bPopup = false;
        /// <summary>端末判定結果ポップアップ表示可否情報を取得・設定します。</summary>
        public bool bPopupShow { get { return m_bPopup; } set { m_bPopup = value; } }

        /// <summary>SMTPメール送信可否格納領域</summary>
        private bool m_bMailSend = false;
        /// <summary>SMTPメール送信可否情報を取得・設定します。</summary>
        public bool bMailSend { get { return m_bMailSend; } set { m_bMailSend = value; } }

        /// <summary>SMTP SMTPサーバ名(ホスト名)格納領域</summary>
        private string m_strSMTPServerName = string.Empty;
        /// <summary>SMTP SMTPサーバ名(ホスト名)情報を取得・設定します。</summary>
        public string strSMTPServerName { get { return m_strSMTPServerName; } set { m_strSMTPServerName = value; } }

        /// <summary>SMTP SMTPサーバポート番号格納領域</summary>
        private string m_strSMTPServerPortNo = string.Empty;
        /// <summary>SMTP SMTPサーバポート番号情報を取得・設定します。</summary>
        public string strSMTPServerPortNo { get { return m_strSMTPServerPortNo; } set { m_strSMTPServerPortNo = value; } }

        /// <summary>SMTP SMTPサーバ暗号化方式格納領域</summary>
        private string m_strSMTPCryptMethod = string.Empty;
        /// <summary>SMTP SMTPサーバ暗号化方式情報を取得・設定します。</summary>
        public string strSMTPCryptMethod { get { return m_strSMTPCryptMethod; } set { m_strSMTPCryptMethod = value; } }

        /// <summary>SMTP SMTPサーバ認証フラグ格納領域</summary>
        private string m_strSMTPAuthentication = string.Empty;
        /// <summary>SMTP SMTPサーバ認証フラグ情報を取得・設定します。</summary>
        public string strSMTPAuthentication { get { return m_strSMTPAuthentication; } set { m_strSMTPAuthentication = value; } }

        /// <summary>SMTP SMTP認証形式格納領域</summary>
        private string m_strSMTPAuthMode = string.Empty;
        /// <summary>SMTP SMTP認証形式情報を取得・設定します。</summary>
        public string strSMTPAuthMode { get { return m_strSMTPAuthMode; } set { m_strSMTPAuthMode = value; } }

        /// <summary>SMTP SMTP認証ID格納領域</summary>
        private string m_strSMTPAuthID = string.Empty;
        /// <summary>SMTP SMTP認証ID情報を取得・設定します。</summary>
        public string strSMTPAuthID { get { return m_strSMTPAuthID; } set { m_strSMTPAuthID = value; } }

        /// <summary>SMTP SMTP認証パスワード格納領域</summary>
        private string m_strSMTPAuthPassword = string.Empty;
        /// <summary>SMTP SMTP認証パスワード情報を取得・設定します。</summary>
        public string strSMTPAuthPassword { get { return m_strSMTPAuthPassword; } set { m_strSMTPAuthPassword = value; } }

        /// <summary>SMTP 送り先メールアドレス1格納領域</summary>
        private string m_strSMTPDstEmailAddr1 = string.Empty;
        /// <summary>SMTP 送り先メールアドレス1情報を取得・設定します。</summary>
        public string strSMTPDstEmailAddr1 { get { return m_strSMTPDstEmailAddr1; } set { m_strSMTPDstEmailAddr1 = value; } }

        /// <summary>SMTP 送り先メールアドレス2格納領域</summary>
        private string m_strSMTPDstEmailAddr2 = string.Empty;
        /// <summary>SMTP 送り先メールアドレス2情報を取得・設定します。</summary>
        public string strSMTPDstEmailAddr2 { get { return m_strSMTPDstEmailAddr2; } set { m_strSMTPDstEmailAddr2 = value; } }

        /// <summary>SMTP 送り先メールアドレス3格納領域</summary>
        private string m_strSMTPDstEmailAddr3 = string.Empty;
        /// <summary>SMTP 送り先メールアドレス3情報を取得・設定します。</summary>
        public string strSMTPDstEmailAddr3 { get { return m_strSMTPDstEmailAddr3; } set { m_strSMTPDstEmailAddr3 = value; } }

        /// <summary>SMTP 管理者用メールアドレス格納領域</summary>
        private string m_strSMTPManagerEmailAddr = string.Empty;
        /// <summary>SMTP 管理者用メールアドレス情報を取得・設定します。</summary>
        public string strSMTPManagerEmailAddr { get { return m_strSMTPManagerEmailAddr; } set { m_strSMTPManagerEmailAddr = value; } }

        /// <summary>SMTP 送り先メールアドレス1(正常時)を送信するかどうか格納領域</summary>
        private bool m_blnSMTPNormal1 = false;
        /// <summary>SMTP 送り先メールアドレス1(正常時)を送信するかどうか情報を取得・設定します。</summary>
        public bool blnSMTPNormal1 { get { return m_blnSMTPNormal1; } set { m_blnSMTPNormal1 = value; } }

        /// <summary>SMTP 送り先メールアドレス1(異常時)を送信するかどうか格納領域</summary>
        private bool m_blnSMTPAbnormal1 = false;
        /// <summary>SMTP 送り先メールアドレス1(異常時)を送信するかどうか情報を取得・設定します。</summary>
        public bool blnSMTPAbnormal1 { get { return m_blnSMTPAbnormal1; } set { m_blnSMTPAbnormal1 = value; } }

        /// <summary>SMTP 送り先メールアドレス2(正常時)を送信するかどうか格納領域</summary>
        private bool m_blnSMTPNormal2 = false;
        /// <summary>SMTP 送り先メールアドレス2(正常時)を送信するかどうか情報を取得・設定します。</summary>
        public bool blnSMTPNormal2 { get { return m_blnSMTPNormal2; } set { m_blnSMTPNormal2 = value; } }

        /// <summary>SMTP 送り先メールアドレス2(異常時)を送信するかどうか格納領域</summary>
        private bool m_blnSMTPAbnormal2 = false;
        /// <summary>SMTP 送り先メールアドレス2(異常時)を送信するかどうか情報を取得・設定します。</summary>
        public bool blnSMTPAbnormal2 { get { return m_blnSMTPAbnormal2; } set { m_blnSMTPAbnormal2 = value; } }

        /// <summary>SMTP 送り先メールアドレス3(正常時)を送信するかどうか格納領域</summary>
        private bool m_blnSMTPNormal3 = false;
        /// <summary>SMTP 送り先メールアドレス3(正常時)を送信するかどうか情報を取得・設定します。</summary>
        public bool blnSMTPNormal3 { get { return m_blnSMTPNormal3; } set { m_blnSMTPNormal3 = value; } }

        /// <summary>SMTP 送り先メールアドレス3(異常時)を送信するかどうか格納領域</summary>
        private bool m_blnSMTPAbnormal3 = false;
        /// <summary>SMTP 送り先メールアドレス3(異常時)を送信するかどうか情報を取得・設定します。</summary>
        public bool blnSMTPAbnormal3 { get { return m_blnSMTPAbnormal3; } set { m_blnSMTPAbnormal3 = value; } }

        /// <summary>SMTP メール件名(正常時)格納領域</summary>
        private string m_strSMTPTitleNormal = string.Empty;
        /// <summary>SMTP メール件名(正常時)情報を取得・設定します。</summary>
        public string strSMTPTitleNormal { get { return m_strSMTPTitleNormal; } set { m_strSMTPTitleNormal = value; } }

        /// <summary>SMTP メール件名(異常時)格納領域</summary>
        private string m_strSMTPTitleAbnormal = string.Empty;
        /// <summary>SMTP メール件名(異常時)情報を取得・設定します。</summary>
        public string strSMTPTitleAbnormal { get { return m_strSMTPTitleAbnormal; } set { m_strSMTPTitleAbnormal = value; } }
    }
}
