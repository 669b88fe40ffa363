namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// メール1通の送信情報（SMTPCommon.SendMail の引数）
    /// </summary>
    public class MailSendData
    {
        /// <summary>送信元アドレス</summary>
        public string strFromEmailAddress { get; set; } = string.Empty;

        /// <summary>送信先アドレス</summary>
        public string strToEmailAddress { get; set; } = string.Empty;

        /// <summary>件名</summary>
        public string strEmailTitle { get; set; } = string.Empty;

        /// <summary>本文</summary>
        public string strEmailMessage { get; set; } = string.Empty;

        /// <summary>SMTPサーバ名</summary>
        public string strServerName { get; set; } = string.Empty;

        /// <summary>SMTPポート番号</summary>
        public string strServerPortNo { get; set; } = string.Empty;

        /// <summary>暗号化方式（"1":なし / "2":TLS / "3":STARTTLS）</summary>
        public string strCryptMethod { get; set; } = string.Empty;

        /// <summary>SMTP認証（"1":有効 / "2":無効）</summary>
        public string strAuthentication { get; set; } = string.Empty;

        /// <summary>認証方式（"1":LOGIN / "2":CRAM-MD5）</summary>
        public string strAuthMode { get; set; } = string.Empty;

        /// <summary>認証ID</summary>
        public string strAuthID { get; set; } = string.Empty;

        /// <summary>認証パスワード</summary>
        public string strAuthPassword { get; set; } = string.Empty;
    }
}
