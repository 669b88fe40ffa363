/*
 * Holds five text values of the system settings: system name, transmission method, construction
 * company, settings data creator and contact company. Each has a key name constant, a property and
 * a backing field that starts as string.Empty. The properties pass values straight through with no
 * checks. The instance is kept in MainDataList.SystemData.
 */
namespace SupervisionTool.ConfigFiles
{
    public class SystemSettingData
    {
        #region The SystemSetting.ini keys
        /// <summary>システム名称 キー名</summary>
        public const string KEY_SYS_SYSTEM_NAME = "SYSTEM_NAME";

        /// <summary>伝送方式</summary>
        public const string KEY_SYS_TRANS_METHOD = "TRANS_METHOD";

        /// <summary>施工会社名 キー名</summary>
        public const string KEY_SYS_CONSTRUCTION_COMPANY = "CONSTRUCTION_COMPANY";

        /// <summary>設定データ作成会社名キー名</summary>
        public const string KEY_SYS_SETTING_DATA_CREATE_COMPANY = "SETTING_DATA_CREATE_COMPANY";

        /// <summary>連絡会社名 キー名</summary>
        public const string KEY_SYS_CONTACT_COMPANY = "CONTACT_COMPANY";
        #endregion
        #region The property of SystemSettingData
        /// <summary>システム名称情報を取得・設定します。</summary>
        public string SystemName
        {
            // Starts as string.Empty; assigning null stores null, which the getter then returns.
            get { return m_SystemName; }
            set { m_SystemName = value; }
        }

        /// <summary>伝送方式情報を取得・設定します。</summary>
        public string Transmission
        {
            // Holds the method as free text; no check against a fixed set of values is made here.
            get { return m_Transmission; }
            set { m_Transmission = value; }
        }

        /// <summary>施工会社名情報を取得・設定します。</summary>
        public string ConstCampany
        {
            // The property is spelled ConstCampany while its field is m_ConstCompany, so callers
            // must use the property's spelling.
            get { return m_ConstCompany; }
            set { m_ConstCompany = value; }
        }

        /// <summary>設定データ作成会社名情報を取得・設定します。</summary>
        public string CreateCompany
        {
            get { return m_CreateCompany; }
            set { m_CreateCompany = value; }
        }

        /// <summary>連絡会社名情報を取得・設定します。</summary>
        public string CallCompany
        {
            get { return m_CallCompany; }
            set { m_CallCompany = value; }
        }
        #endregion

        #region The member of SystemSettingData
            /// <summary>システム名称格納領域</summary>
        private string m_SystemName = string.Empty;

        /// <summary>伝送方式格納領域</summary>
        private string m_Transmission = string.Empty;

        /// <summary>施工会社名格納領域</summary>
        private string m_ConstCompany = string.Empty;

        /// <summary>設定データ作成会社名格納領域</summary>
        private string m_CreateCompany = string.Empty;

        /// <summary>連絡会社名格納領域</summary>
        private string m_CallCompany = string.Empty;
        #endregion
    }
}
