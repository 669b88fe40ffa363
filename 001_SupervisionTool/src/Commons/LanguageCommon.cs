/*
 * Maps the numeric display-language code held in g_DisplayLanguage to one record in
 * LanguageDetailDic and uses that record to switch the tool's text, file names and date culture.
 * ChangeLanguage drives the sequence. SetFilePath derives language-suffixed resource file names
 * into SSCommon, and SetCultureInfo builds a culture fixed to the Gregorian calendar. Three XML
 * loaders then fill LanguageData, MessageCommon and StatusCommon from the DETAIL, DIALOG and
 * CONFIG elements, and ChangeTermInfoMessage copies fourteen grid captions into a bit-keyed
 * message table. When a main form is supplied, its menu bar, the combo items and the device types
 * are reloaded as well. All steps share static state, so SetFilePath must run before the loaders,
 * and the Detail loader must run before ChangeTermInfoMessage.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LibAip4.Net.Application;
using LibIx;
using SupervisionTool.Displays;
#pragma warning disable SA1515 // Single-line comment should be preceded by blank line
namespace SupervisionTool.Commons
{
    /// <summary>
    /// Class to process language common
    /// </summary>
    public static class LanguageCommon
    {
        /// <summary>
        /// Separator character
        /// </summary>
        public const string ADD_RANGE = "-";

        /// <summary>
        /// Language model
        /// </summary>
        public class LangDetail
        {
            /// <summary>
            /// EJS-00992-A
            /// Stack language code and country code for varieties
            /// </summary>
            public LangDetail(string no, string codeShort, IxgConsts.ELanguage language, string codeIso6391, IReadOnlyCollection<string> locales, string dateTimeFormat, string dateTimeFormatMail, string fontName, bool hasPhonetic)
            {
                // Stores every argument unchanged. All properties except CodeShort are get-only,
                // so CodeShort is the one value that can change after LanguageDetailDic is built.
                // Because the dictionary hands out the same LangDetail instance on every lookup,
                // assigning CodeShort on an entry changes the file names that every later
                // SetFilePath call produces for that language.
                No = no;
                // CodeShort becomes the suffix of each resource file name in SetFilePath. For
                // example, "ENG" gives "\ListHeaderCaption_ENG.XML" and the Indian entry's "IN_"
                // gives "\ListHeaderCaption_IN_.XML". It therefore has to match the suffix of the
                // files the loaders look for under the Config folder, or those loaders find no
                // file and return false.
                CodeShort = codeShort;
                // Language is not unique across the table: many regional entries share
                // ELanguage.Spanish and only differ in No, CodeShort and culture name. Code that
                // must tell entries apart has to use No (the dictionary key) or CodeShort, not
                // this enum value.
                Language = language;
                // The table passes full culture names such as "ja-JP" or "es-MX" in this slot, not
                // bare two-letter codes. SetCultureInfo hands the stored value to
                // CultureInfo.CreateSpecificCulture, so any new entry needs a name that method
                // accepts; otherwise SetCultureInfo throws during ChangeLanguage.
                CodeIso639_1 = codeIso6391;
                // The collection reference is stored as passed, without copying. The table builds
                // a fresh one-element array for each entry, so entries do not share an array with
                // each other.
                Locales = locales;
                // In the table, the Japanese, English, German and Spanish-region patterns put the
                // year first, while the Italian, French, Turkish and Indian ones put the day
                // first. Only the English pattern uses 12-hour hh with an AM/PM marker, and the
                // Italian one separates time parts with dots instead of colons.
                DateTimeFormat = dateTimeFormat;
                // Every mail pattern in the table ends with the UTC offset in literal parentheses
                // via '('zzz')'. The year-first patterns show the hour as tt plus 12-hour h.
                // Italian, French and Turkish use 24-hour H, and the Indian pattern uses 12-hour h
                // without tt. The Turkish mail pattern separates the date with dots although its
                // DateTimeFormat uses slashes.
                DateTimeFormatMail = dateTimeFormatMail;
                // Only the Japanese and Indian entries name their own fonts; every other entry
                // shares one font name. SetFilePath does not read this value: it chooses
                // SSCommon.g_DefaultFont by its own rule based on the display and system language
                // codes.
                FontName = fontName;
                // In the table, only the Japanese entry passes true here.
                HasPhonetic = hasPhonetic;
            }

            /// <summary>
            /// Get the number of the country
            /// </summary>
            public string No { get; }

            /// <summary>
            /// Get short code of the country
            /// </summary>
            public string CodeShort { get; set; }

            /// <summary>
            /// Get language of the country
            /// </summary>
            public IxgConsts.ELanguage Language { get; }

            /// <summary>
            /// Get Country code (ISO639_1)
            /// </summary>
            public string CodeIso639_1 { get; }

            /// <summary>
            /// Get Locales
            /// </summary>
            public IReadOnlyCollection<string> Locales { get; }

            /// <summary>
            /// Get Figure representation
            /// </summary>
            public string DateTimeFormat { get; }

            /// <summary>
            /// Get mail date format
            /// </summary>
            public string DateTimeFormatMail { get; }

            /// <summary>
            /// Get font name
            /// </summary>
            public string FontName { get; }

            /// <summary>
            /// Has Phonetic
            /// </summary>
            public bool HasPhonetic { get; }
        }

        /// <summary>
        /// The countryCode
        /// </summary>
        public static readonly IReadOnlyDictionary<string, LangDetail> LanguageDetailDic = new List<LangDetail>
        {
            // No; codeShort; language; cultureName; locales; dateTimeFormat; dateTimeFormatMail; fontName
            { new LangDetail(IxgConsts.LANGUAGE_JAPANESE, "JPN", IxgConsts.ELanguage.Japanese, "ja-JP", new[] { "ja-JP" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Meiryo UI", true) },
            { new LangDetail(IxgConsts.LANGUAGE_ENGLISH, "ENG", IxgConsts.ELanguage.English, "en-US", new[] { "en-US" }, "YYYY/MM/dd ddd hh:mm:ss AM/PM.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_SPANISH, "SPA", IxgConsts.ELanguage.Spanish, "es-ES", new[] { "es-ES", }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_BOLIVIAN, "BOL", IxgConsts.ELanguage.Spanish, "es-BO", new[] { "es-BO" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_CHILE, "CHL", IxgConsts.ELanguage.Spanish, "es-CL", new[] { "es-CL" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_COLOMBIA, "COL", IxgConsts.ELanguage.Spanish, "es-CO", new[] { "es-CO" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_CUBA, "CUB", IxgConsts.ELanguage.Spanish, "es-CU", new[] { "es-CU" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_DOMINICAN_REPUBLIC, "DOM", IxgConsts.ELanguage.Spanish, "es-DO", new[] { "es-DO" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_ECUADOR, "ECU", IxgConsts.ELanguage.Spanish, "es-EC", new[] { "es-EC" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_GERMANY, "GER", IxgConsts.ELanguage.German, "de-DE", new[] { "de-DE" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_GUATEMALA, "GUA", IxgConsts.ELanguage.Spanish, "es-GT", new[] { "es-GT" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_HONDURAS, "HON", IxgConsts.ELanguage.Spanish, "es-HN", new[] { "es-HN" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_JAMAICA, "JAM", IxgConsts.ELanguage.Spanish, "es-JM", new[] { "es-JM" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_MEXICO, "MEX", IxgConsts.ELanguage.Spanish, "es-MX", new[] { "es-MX" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_NICARAGUA, "NIC", IxgConsts.ELanguage.Spanish, "es-NI", new[] { "es-NI" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_PANAMA, "PAN", IxgConsts.ELanguage.Spanish, "es-PA", new[] { "es-PA" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_PARAGUAY, "PAR", IxgConsts.ELanguage.Spanish, "es-PY", new[] { "es-PY" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_PERU, "PER", IxgConsts.ELanguage.Spanish, "es-PE", new[] { "es-PE" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_PUERTORICO, "PUR", IxgConsts.ELanguage.Spanish, "es-PR", new[] { "es-PR" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_SALVADOR, "SAL", IxgConsts.ELanguage.Spanish, "es-SV", new[] { "es-SV" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_URUGUAY, "URU", IxgConsts.ELanguage.Spanish, "es-UY", new[] { "es-UY" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_VENEZUELA, "VEN", IxgConsts.ELanguage.Spanish, "es-VE", new[] { "es-VE" }, "YYYY/MM/dd ddd HH:mm:ss.fff", "yyyy/MM/dd(ddd) tt h:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_ITALY, "ITA", IxgConsts.ELanguage.Italian, "it-IT", new[] { "it-IT" }, "dd/MM/YYYY ddd HH.mm.ss.fff", "dd/MM/yyyy(ddd) H.mm.ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_FRANCE, "FRA", IxgConsts.ELanguage.French, "fr-FR", new[] { "fr-FR" }, "dd/MM/YYYY ddd HH:mm:ss.fff", "dd/MM/yyyy(ddd) H:mm:ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_TURKEY, "TRK", IxgConsts.ELanguage.Turkish, "tr-TR", new[] { "tr-TR" }, "dd/MM/YYYY ddd HH:mm:ss.fff", "dd.MM.yyyy(ddd) H.mm.ss.fff '('zzz')'", "Tahoma", false) },
            { new LangDetail(IxgConsts.LANGUAGE_IN, "IN_", IxgConsts.ELanguage.Indian, "en-IN", new[] { "en-IN" }, "dd/MM/YYYY ddd HH:mm:ss.fff", "dd/MM/yyyy(ddd) h:mm:ss.fff '('zzz')'", "Nirmala UI", false) },
        }.ToDictionary(_ => _.No, _ => _);

        /// <summary>
        /// Instance of the main screen
        /// </summary>
        private static Parent m_Parent;

        /// <summary>
        /// Add language detail to the list
        /// </summary>
        private static void Add(this List<LangDetail> list, string code, string codeShort, IxgConsts.ELanguage language, string cultureName, string[] locales, string dateTimeFormat, string dateTimeFormatMail, string fontName = "Arial Unicode MS", bool hasPhonetic = false)
        {
            // Wraps the arguments in a new LangDetail. locales.ToArray() gives the record its own
            // copy, so later changes to the caller's array do not reach the stored Locales. When
            // the caller omits them, the font name defaults and hasPhonetic is false. Being an
            // extension method on List<LangDetail>, it lets a collection initializer pass all
            // fields as one brace-enclosed argument list instead of a constructed object.
            list.Add(new LangDetail(code, codeShort, language, cultureName, locales.ToArray(), dateTimeFormat, dateTimeFormatMail, fontName, hasPhonetic));
        }

        /// <summary>
        /// Essential items languages
        /// </summary>
        public static string g_SupervisionToolLanguage { get; set; }

        /// <summary>
        /// Language selected
        /// </summary>
        public static string g_DisplayLanguage { get; set; }

        /// <summary>
        /// Get IxgConsts.ELanguage object
        /// </summary>
        public static IxgConsts.ELanguage Ixg_DisplayLanguage => (IxgConsts.ELanguage)Enum.ToObject(typeof(IxgConsts.ELanguage), int.Parse(g_DisplayLanguage));

        /// <summary>
        /// Set information of language file
        /// </summary>
        public static void SetFilePath()
        {
            // Any exception is logged through AppCommon.Logger and rethrown. ChangeLanguage
            // rethrows as well, so a bad language code stops the whole switch before any XML file
            // is opened and before any SSCommon file name is changed by a later step.
            try
            {
                // Checking the key first turns an unknown code into an ArgumentOutOfRangeException
                // that names g_DisplayLanguage, instead of a KeyNotFoundException from the indexer
                // below. A null g_DisplayLanguage already fails inside ContainsKey with
                // ArgumentNullException, because the dictionary was built by ToDictionary and does
                // not accept null keys.
                if (!LanguageDetailDic.ContainsKey(g_DisplayLanguage))
                {
                    throw new ArgumentOutOfRangeException(nameof(g_DisplayLanguage));
                }

                // The record's short code is the only piece of language data these file names
                // depend on. For example, the English entry yields "ENG", so the Detail file
                // becomes "\DetailMemberCaption_ENG.XML".
                string language = LanguageDetailDic[g_DisplayLanguage].CodeShort;

                // Every name set here starts with a backslash and carries no folder, so whoever
                // opens the file must prepend a directory. The caption loaders in this class build
                // Application.StartupPath + "\Config" + name, giving for Japanese "<startup
                // folder>\Config\DetailMemberCaption_JPN.XML".
                SSCommon.g_TempSettingFilePath_Down = string.Format(@"\TemplateSettingFile_{0}.txt", language);
                SSCommon.g_FileHeaderCaptionList = string.Format(@"\ListHeaderCaption_{0}.XML", language);
                SSCommon.g_FileHeaderStyleList = string.Format(@"\ListHeaderStyle_{0}.XML", language);
                // GetDetailXML opens the file named here, so this assignment must happen before
                // ChangeLanguageConfigMember runs.
                SSCommon.g_FileDetailCaptionList = string.Format(@"\DetailMemberCaption_{0}.XML", language);
                // GetDialogXML opens the file named here during the same load.
                SSCommon.g_FileDialogCaptionList = string.Format(@"\DialogMemberCaption_{0}.XML", language);
                // This name ends in lower-case ".xml", unlike the upper-case ".XML" of its
                // neighbours; the suffix is used exactly as written.
                SSCommon.g_FileMenuBar = string.Format(@"\IxgSMenuBarCaption_{0}.xml", language);
                SSCommon.g_FileComboItems = string.Format(@"\ComboItems_{0}.XML", language);
                SSCommon.g_FileDeviceType = string.Format(@"\DeviceTypeList_{0}.XML", language);
                // GetConfigMemberXML opens this file; it supplies the texts that end up in
                // MessageCommon and StatusCommon as well as in LanguageData.
                SSCommon.g_FileConfigCaptionList = string.Format(@"\ConfigMemberCaption_{0}.XML", language);
                // Unlike the other names, this one adds an Images subfolder and an .ico extension,
                // so callers prepend a base folder that contains Images rather than Config.
                SSCommon.g_IconReferButton = string.Format(@"\Images\ReferenceButton_{0}.ico", language);
                // The default font name is reset on every call. Switching from Japanese to another
                // language therefore drops back to the common font even if an earlier call chose
                // the Japanese UI font.
                SSCommon.g_DefaultFont = "Arial Unicode MS";

                // Compares the raw key text, so only a g_DisplayLanguage of exactly "1" enters
                // this branch. Every other key, Japanese or not, keeps the common font set just
                // above.
                if (g_DisplayLanguage == "1")
                {
                    // If the display language is Japanese, use Meiryo UI only when the OS language is also Japanese
                    SSCommon.g_DefaultFont = SSCommon.SetSystemLanguage() == "1" ? "Meiryo UI" : "Arial Unicode MS";
                }
            }
            catch (Exception ex)
            {
                // The error is logged here and rethrown with a bare throw, which keeps the
                // original stack trace for the caller.
                AppCommon.Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Set Culture info
        /// </summary>
        public static void SetCultureInfo()
        {
            // Uses the indexer without checking the key, so an unknown code throws
            // KeyNotFoundException here. ChangeLanguage calls SetFilePath first, which rejects
            // such codes earlier. CreateSpecificCulture returns a new culture object each time,
            // which is why the next line is allowed to change its DateTimeFormat.
            SSCommon.g_CultureInfo = CultureInfo.CreateSpecificCulture(LanguageDetailDic[g_DisplayLanguage].CodeIso639_1);
            // Fixes date output through SSCommon.g_CultureInfo to the Gregorian calendar with
            // localized names, whatever default calendar the culture has. The Calendar setter
            // throws ArgumentOutOfRangeException if the culture does not list this calendar among
            // its optional calendars.
            SSCommon.g_CultureInfo.DateTimeFormat.Calendar = new GregorianCalendar(GregorianCalendarTypes.Localized);
        }

        /// <summary>
        /// Language change
        /// </summary>
        /// <param name="mainForm">Instance of the screen</param>
        /// <returns>"true": Normal, "false": Abnormal</returns>
        public static bool ChangeLanguage(Parent mainForm)
        {
            // Replaced by the combined result of the steps below; an exception skips the return
            // altogether.
            bool blnRet = false;

            // The catch only rethrows, so exceptions from SetFilePath and SetCultureInfo reach the
            // caller unchanged. The three later steps catch their own exceptions and report them
            // through SSCommon.MessageError, which turns a failure there into a false result
            // instead of an exception.
            try
            {
                // Must come first. It validates g_DisplayLanguage and sets the SSCommon file names
                // that the XML loaders read; with the old names still in place, the loaders would
                // reload the previous language.
                SetFilePath();
                // Placed after SetFilePath because it indexes LanguageDetailDic without checking
                // the key and relies on SetFilePath having rejected unknown codes.
                SetCultureInfo();
                // Every step runs; the method returns false when any of them failed.
                blnRet = ChangeLanguageConfigMember();

                // Add message for term information.
                blnRet &= ChangeTermInfoMessage();

                // Without a form, only the language data is reloaded. The menu bar, combo items
                // and device types stay as they were, and m_Parent keeps whatever form an earlier
                // call stored.
                if (mainForm != null)
                {
                    // Combobox item name set
                    m_Parent = mainForm;
                    // &= evaluates the right side even when blnRet is already false, so the
                    // display update still runs after a failed load. For example, results true,
                    // true and false combine to false.
                    blnRet &= ChangeLanguageDisplayMember();
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace; in that case no boolean
                // result is returned at all.
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// Language change of configuration file member
        /// </summary>
        /// <returns>Return value</returns>
        private static bool ChangeLanguageConfigMember()
        {
            bool blnRet = true;

            // LanguageData.Clear is called once, before all three loaders, so the Detail, Dialog
            // and Config files then write into the same store one after another. The loaders
            // rethrow their own exceptions, such as XmlException on a malformed file. This catch
            // reports them and returns false, and any texts loaded before the failure stay in
            // place.
            try
            {
                // Receive text of language file - Detail
                SSConstLanguage.LanguageData.Clear();
                // Every loader runs; a missing Detail, Dialog or ConfigMember file makes the
                // result false.
                blnRet = GetDetailXML();

                // Receive text of language file - Dialog
                blnRet &= GetDialogXML();

                // Receive text of language file - ConfigMember
                blnRet &= GetConfigMemberXML();
            }
            catch (Exception ex)
            {
                // A loader exception makes the whole result false even if the earlier loaders
                // succeeded.
                blnRet = false;
                // Reports through the shared error routine with this class and method name;
                // MethodBase.GetCurrentMethod().Name yields "ChangeLanguageConfigMember".
                SSCommon.MessageError("LanguageCommon", MethodBase.GetCurrentMethod().Name, ex);
            }

            return blnRet;
        }

        /// <summary>
        /// Language change of detail display member
        /// </summary>
        /// <returns>Return value</returns>
        private static bool GetDetailXML()
        {
            // Stays false if the file is missing, and becomes true only after the whole document
            // has been read without an exception.
            bool blnRet = false;
            string strFile;
            int iLineCnt = 0;

            // Opening or parsing errors, such as an XmlException for malformed XML, are rethrown
            // to ChangeLanguageConfigMember, which reports them and returns false.
            try
            {
                // Get file path
                strFile = Application.StartupPath + @"\Config" + SSCommon.g_FileDetailCaptionList;

                // Exit when the file does not exist
                if (!File.Exists(strFile))
                {
                    // Only this loader logs a missing file; GetDialogXML and GetConfigMemberXML
                    // return false in the same case without a log entry. The logged text reads
                    // "Error::LanguageCommon::GetDetailXML::FileNotFound=[" followed by the full
                    // path and "]".
                    SSCommon.WriteLog("Error::LanguageCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strFile + "]");
                    // Returns false without throwing, so ChangeLanguage goes on with
                    // ChangeTermInfoMessage using whatever caption values LanguageData holds at
                    // that moment.
                    return blnRet;
                }

                // xml text processing
                using (StreamReader sr = new StreamReader(strFile, SSCommon.g_FileFormatEncoding))
                {
                    // The StreamReader decodes the bytes with SSCommon.g_FileFormatEncoding before
                    // XmlReader sees them, so the file has to be stored in that encoding for its
                    // text to come through correctly.
                    using (XmlReader xr = XmlReader.Create(sr))
                    {
                        // Declared outside the loop, so both keep the values of the previous
                        // DETAIL element until they are overwritten; this matters when an element
                        // lacks one of the two attributes.
                        string strDefine = string.Empty;
                        string strText = string.Empty;

                        // Visits each node until the end of the document. Only DETAIL start
                        // elements that carry attributes are used; comments, text, end tags and
                        // other elements are passed over.
                        while (xr.Read())
                        {
                            iLineCnt++;

                            // Change to the content of XML message data
                            xr.MoveToContent();

                            // DETAIL element end time? Whether there is an attribute
                            if (xr.LocalName == "DETAIL" && xr.NodeType == XmlNodeType.Element && xr.HasAttributes)
                            {
                                // Attribute value (definition)
                                xr.MoveToAttribute("KEYNAME");
                                // MoveToAttribute returns false and leaves the reader where it was
                                // when KEYNAME is missing, so Value is then read from the element
                                // itself and not from an attribute. LocalName ignores any
                                // namespace prefix, so a prefixed DETAIL element is matched as
                                // well.
                                strDefine = xr.Value;

                                // Attribute value (text)
                                xr.MoveToAttribute("TEXT");
                                // If TEXT is absent, the reader stays on the KEYNAME attribute and
                                // strText receives the key name itself. The next Read moves from
                                // the attribute on to the node after the element, so no element is
                                // skipped.
                                strText = xr.Value;

                                // Matching is ordinal and case-sensitive. A known key is stored in
                                // its own typed property on LanguageData, and a later element with
                                // the same key overwrites the earlier text, because each case is a
                                // plain assignment.
                                switch (strDefine)
                                {
                                    // The key strings here must match the KEYNAME values in the
                                    // Detail file exactly. A key with a different spelling or case
                                    // does not fail; it drops through to the default branch and
                                    // the typed property keeps its previous value.
                                    case "DTL_CMN_RDO_YES":                    // < Common > [ Radio ] - "Yes"
                                        SSConstLanguage.LanguageData.DtlCommonRdoYes = strText;
                                        break;

                                    case "DTL_CMN_RDO_NO":                     // < Common > [ Radio ] - "No"
                                        SSConstLanguage.LanguageData.DtlCommonRdoNo = strText;
                                        break;

                                    case "DTL_CMN_BTN_MAIN_RETURN":            // < Common > [ Button ]- "Return"
                                        SSConstLanguage.LanguageData.DtlCommonBtnMainReturn = strText;
                                        break;

                                    case "DTL_VALI_ALPHA_255":                 // < Common > [ Message ] - "255 halfwidth alphabets/numbers"
                                        SSConstLanguage.LanguageData.DtlValidation_255 = strText;
                                        break;

                                    case "DTL_VALI_NUM":                       // < Common > [ Message ] - "Numbers only"
                                        SSConstLanguage.LanguageData.DtlValidation_NUM = strText;
                                        break;

                                    case "DTL_VALI_ALPHA_64":                  // < Common > [ Message ] - "64 halfwidth alphabets/numbers"
                                        SSConstLanguage.LanguageData.DtlValidation_64 = strText;
                                        break;

                                    case "DTL_VALI_ABL":                       // < Common > [ Message ] - "Characters other than half-width alphanumeric characters are unavailable."
                                        SSConstLanguage.LanguageData.DtlValidation_ABL = strText;
                                        break;

                                    // DTL_VALI_ALPHA_ABL is a separate key from DTL_VALI_ABL, even
                                    // though both carry the same comment text; each fills its own
                                    // property.
                                    case "DTL_VALI_ALPHA_ABL":                 // < Common > [ Message ] - "Characters other than half-width alphanumeric characters are unavailable."
                                        SSConstLanguage.LanguageData.DtlValidation_ALPHA_ABL = strText;
                                        break;

                                    case "DTL_VALI_AST1":                      // < Common > [ Message ] - "Unavailable characters“ "*” ”@” ”%” "
                                        SSConstLanguage.LanguageData.DtlValidation_AST1 = strText;
                                        break;

                                    // GRID_ keys fill the grid column headers; each is stored on
                                    // LanguageData under a GridCaption name.
                                    case "GRID_SELECT":                        // [Grid column name] - Select
                                        SSConstLanguage.LanguageData.GridCaptionSelect = strText;
                                        break;

                                    case "GRID_TERM_NO":                       // [Grid column name] - Terminal No.
                                        SSConstLanguage.LanguageData.GridCaptionTermNo = strText;
                                        break;

                                    case "GRID_TERM_NAME":                     // [Grid column name] - Terminal name
                                        SSConstLanguage.LanguageData.GridCaptionTermName = strText;
                                        break;

                                    // The switch matches the key exactly as written,
                                    // "GRID_LOCAION", and stores its text in GridCaptionLocation;
                                    // a Detail file must use that same spelling for the caption to
                                    // arrive.
                                    case "GRID_LOCAION":                       // [Grid column name] - Place
                                        SSConstLanguage.LanguageData.GridCaptionLocation = strText;
                                        break;

                                    case "GRID_STATION_TYPE":                  // [Grid column name] - Device type
                                        SSConstLanguage.LanguageData.GridCaptionTermType = strText;
                                        break;

                                    case "GRID_STATUS":                        // [Grid column name] - Status
                                        SSConstLanguage.LanguageData.GridCaptionStatus = strText;
                                        break;

                                    case "GRID_SUPERVISION_TERM_INFO":         // [Grid column name] - Based on status information
                                        SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo = strText;
                                        break;

                                    case "GRID_TROUBLE_INFO":                  // [Grid column name] - Trouble information
                                        SSConstLanguage.LanguageData.GridCaptionTroubleInfo = strText;
                                        break;

                                    case "GRID_IP_ADDRESS":                    // [Grid column name] - IP address
                                        SSConstLanguage.LanguageData.GridCaptionIpAddress = strText;
                                        break;

                                    case "GRID_TIME":                          // [Grid column name] - Time
                                        SSConstLanguage.LanguageData.GridCaptionTime = strText;
                                        break;

                                    case "GRID_MONITOR_TYPE":                  // [Grid column name] - Monitor type
                                        SSConstLanguage.LanguageData.GridCaptionMonitorType = strText;
                                        break;

                                    case "GRID_RESULT":                        // [Grid column name] - Result
                                        SSConstLanguage.LanguageData.GridCaptionResult = strText;
                                        break;

                                    case "GRID_CHECK_ITEM":                    // [Grid column name] - Check item
                                        SSConstLanguage.LanguageData.GridCaptionCheckItem = strText;
                                        break;

                                    case "GRID_ABNORMAL_POINT":                // [Grid column name] - Abnormality area
                                        SSConstLanguage.LanguageData.GridCaptionAbnormalPoint = strText;
                                        break;

                                    // The fourteen keys from GRID_SPEAKER_MIC through
                                    // GRID_OPTION_IN6 are also the source of
                                    // ChangeTermInfoMessage. That method copies them into
                                    // g_dicTermInfoMessage right after loading, so a missing key
                                    // here also leaves that table without the new text.
                                    case "GRID_SPEAKER_MIC":                 // [Grid column name] - Speaker microphone
                                        SSConstLanguage.LanguageData.GridCaptionSpeakerMic = strText;
                                        break;

                                    case "GRID_PROGRAM":                       // [Grid column name] - Program
                                        SSConstLanguage.LanguageData.GridCaptionProgram = strText;
                                        break;

                                    case "GRID_CALL1":                         // [Grid column name] - Call input 1
                                        SSConstLanguage.LanguageData.GridCaptionCall1 = strText;
                                        break;

                                    case "GRID_CALL2":                         // [Grid column name] - Call input 2
                                        SSConstLanguage.LanguageData.GridCaptionCall2 = strText;
                                        break;

                                    case "GRID_CALL3":                         // [Grid column name] - Call input 3
                                        SSConstLanguage.LanguageData.GridCaptionCall3 = strText;
                                        break;

                                    case "GRID_RESTORATION1":                  // [Grid column name] - Restoration input 1
                                        SSConstLanguage.LanguageData.GridCaptionRestoration1 = strText;
                                        break;

                                    case "GRID_RESTORATION2":                  // [Grid column name] - Restoration input 2
                                        SSConstLanguage.LanguageData.GridCaptionRestoration2 = strText;
                                        break;

                                    case "GRID_RESTORATION3":                  // [Grid column name] - Restoration input 3
                                        SSConstLanguage.LanguageData.GridCaptionRestoration3 = strText;
                                        break;

                                    case "GRID_OPTION_IN1":                    // [Grid column name] - Option input 1
                                        SSConstLanguage.LanguageData.GridCaptionOptionIn1 = strText;
                                        break;

                                    case "GRID_OPTION_IN2":                    // [Grid column name] - Option input 2
                                        SSConstLanguage.LanguageData.GridCaptionOptionIn2 = strText;
                                        break;

                                    case "GRID_OPTION_IN3":                    // [Grid column name] - Option input 3
                                        SSConstLanguage.LanguageData.GridCaptionOptionIn3 = strText;
                                        break;

                                    case "GRID_OPTION_IN4":                    // [Grid column name] - Option input 4
                                        SSConstLanguage.LanguageData.GridCaptionOptionIn4 = strText;
                                        break;

                                    case "GRID_OPTION_IN5":                    // [Grid column name] - Option input 5
                                        SSConstLanguage.LanguageData.GridCaptionOptionIn5 = strText;
                                        break;

                                    case "GRID_OPTION_IN6":                    // [Grid column name] - Option input 6
                                        SSConstLanguage.LanguageData.GridCaptionOptionIn6 = strText;
                                        break;

                                    // GRID_CASE_NO through GRID_FILENAME are stored only on
                                    // LanguageData; ChangeTermInfoMessage does not copy them.
                                    case "GRID_CASE_NO":                       // [Grid column name] - Record number
                                        SSConstLanguage.LanguageData.GridCaptionCaseNo = strText;
                                        break;

                                    case "GRID_PAGE_NO":                       // [Grid column name] - Page number
                                        SSConstLanguage.LanguageData.GridCaptionPageNo = strText;
                                        break;

                                    case "GRID_DATE":                          // [Grid column name] - Date
                                        SSConstLanguage.LanguageData.GridCaptionDate = strText;
                                        break;

                                    case "GRID_VIDEO_TIME":                    // [Grid column name] - Video time
                                        SSConstLanguage.LanguageData.GridCaptionVideoTime = strText;
                                        break;

                                    case "GRID_FILENAME":                      // [Grid column name] - File name
                                        SSConstLanguage.LanguageData.GridCaptionFileName = strText;
                                        break;

                                    // MONITOR_ keys label the monitor screen; the LBL keys are
                                    // titles and list captions, and the BTN keys are button
                                    // captions.
                                    case "MONITOR_LBL_DISPLAY_TITLE":          // [Monitor] - Screen title
                                        SSConstLanguage.LanguageData.MonitorLblDisplayTitle = strText;
                                        break;

                                    case "MONITOR_LBL_LINEABNORMALTERLIST":    // [Monitor] - Line monitor abnormality history
                                        SSConstLanguage.LanguageData.MonitorLblLineAbnormalTerList = strText;
                                        break;

                                    case "MONITOR_LBL_TROUBLETERLIST":          // [Monitor] - Trouble monitor history
                                        SSConstLanguage.LanguageData.MonitorLblTroubleTerList = strText;
                                        break;

                                    case "MONITOR_BTN_WATCH_ALLFINISH":        // [Monitor] - [Button] All monitor finished
                                        SSConstLanguage.LanguageData.MonitorBtnWatchAllFinish = strText;
                                        break;

                                    case "MONITOR_BTN_WATCH_ENABLE":            // [Monitor] - [Button] Monitoring multiple times
                                        SSConstLanguage.LanguageData.MonitorBtnWatchEnable = strText;
                                        break;

                                    case "MONITOR_BTN_MANUAL_LINEWATCH":       // [Monitor] - [Button] Manual observation start (line)
                                        SSConstLanguage.LanguageData.MonitorBtnManualLineWatch = strText;
                                        break;

                                    case "MONITOR_BTN_MANUAL_LINEWATCHFINISH": // [Monitor] - [Button] Manual observation end (line)
                                        SSConstLanguage.LanguageData.MonitorBtnManualLineWatchFinish = strText;
                                        break;

                                    case "MONITOR_BTN_MANUAL_TROUBLEWATCH":    // [Monitor] - [Button] Manual observation start (trouble)
                                        SSConstLanguage.LanguageData.MonitorBtnManualTroubleWatch = strText;
                                        break;

                                    // The key MONITOR_BTN_MANUAL_TROUBLEWATCHFINISH is stored in
                                    // the property spelled MonitorBtnManualTroubleWatchFinsh.
                                    // Search by that property name when tracing where the caption
                                    // is used.
                                    case "MONITOR_BTN_MANUAL_TROUBLEWATCHFINISH": // [Monitor] - [Button] Manual observation end (trouble)
                                        SSConstLanguage.LanguageData.MonitorBtnManualTroubleWatchFinsh = strText;
                                        break;

                                    case "MONITOR_BTN_ADDRESS_LIST":           // [Monitor] - [Button] Address list
                                        SSConstLanguage.LanguageData.MonitorBtnAddressList = strText;
                                        break;

                                    case "MONITOR_BTN_ENGINEERING":            // [Monitor] - [Button] Engineering
                                        SSConstLanguage.LanguageData.MonitorBtnEngineering = strText;
                                        break;

                                    case "MONITOR_BTN_ABNORMALWATCH_RECORD":   // [Monitor] - [Button] Abnormality monitor record
                                        SSConstLanguage.LanguageData.MonitorBtnAbnormalWatchRecord = strText;
                                        break;

                                    case "MONITOR_BTN_BACKGROUND_WORKER":      // [Monitor] - [Button] Background (Equivalence to left button click of notification area icon)
                                        SSConstLanguage.LanguageData.MonitorBtnBackgroundWorker = strText;
                                        break;

                                    case "MONITOR_BTN_SYSTEM_CLOSE":           // [Monitor] - [Button] System end
                                        SSConstLanguage.LanguageData.MonitorBtnSystemClose = strText;
                                        break;

                                    // LOG_ keys fill the Log_ properties. LOG_LBL_BTN_DISP is
                                    // stored in Log_BtnDisp, a button caption despite the LBL part
                                    // of its key.
                                    case "LOG_LBL_DISPLAY_TITLE":              // [Log] - Screen title
                                        SSConstLanguage.LanguageData.Log_LblDisplayTitle = strText;
                                        break;

                                    case "LOG_LBL_DATE_SELECT":                // [Log] - Date selection
                                        SSConstLanguage.LanguageData.Log_LblDateSelect = strText;
                                        break;

                                    case "LOG_LBL_YEAR":                       // [Log] - Year
                                        SSConstLanguage.LanguageData.Log_LblYear = strText;
                                        break;

                                    case "LOG_LBL_MONTH":                      // [Log] - Month
                                        SSConstLanguage.LanguageData.Log_LblMonth = strText;
                                        break;

                                    case "LOG_LBL_DAYS":                       // [Log] - Day
                                        SSConstLanguage.LanguageData.Log_LblDays = strText;
                                        break;

                                    case "LOG_LBL_BTN_DISP":                   // [Log] - [Button] Display
                                        SSConstLanguage.LanguageData.Log_BtnDisp = strText;
                                        break;

                                    case "LOG_LBL_TROUBLE_DISPLAY_TITLE":      // [Log] - Trouble monitor history list title
                                        SSConstLanguage.LanguageData.Log_LblTroubleHistory = strText;
                                        break;

                                    case "LOG_LBL_LINE_DISPLAY_TITLE":         // [Log] - Line monitor history list title
                                        SSConstLanguage.LanguageData.Log_LblLineHistory = strText;
                                        break;

                                    // ENVIRONMENT_LBL_ keys up to the mail group fill EnviSetLbl
                                    // properties, and ENVIRONMENT_RB_ keys fill EnviSetRb
                                    // properties for the radio buttons.
                                    case "ENVIRONMENT_LBL_DISPLAY_TITLE":      // [Environmental setting] - Screen title
                                        SSConstLanguage.LanguageData.EnviSetLblDisplayTitle = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_AUTOMATIC_WATCH":    // [Environmental setting] - Automatic monitor
                                        SSConstLanguage.LanguageData.EnviSetLblAutomaticWatch = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_LINEWATCH_TYPE":     // [Environmental setting] - Line monitor settings
                                        SSConstLanguage.LanguageData.EnviSetLblLineWatchType = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_LINEFIXEDTIME_DIRECTIONS": // [Environmental setting] - Time specified on the line
                                        SSConstLanguage.LanguageData.EnviSetLblLineFixedTimeDirections = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_LINECYCLETIME_DIRECTIONS": // [Environmental setting] - Line cycle monitor time
                                        SSConstLanguage.LanguageData.EnviSetLblLineCycleTimeDirections = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_TROUBLEWATCH_TYPE":  // [Environmental setting] - Trouble monitor settings
                                        SSConstLanguage.LanguageData.EnviSetLblTroubleWatchType = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_TROUBLEFIXEDTIME_DIRECTIONS": // [Environmental setting] - Time specified for the trouble monitor
                                        SSConstLanguage.LanguageData.EnviSetLblTroubleFixedTimeDirections = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_TROUBLECYCLETIME_DIRECTIONS": // [Environmental setting] - Trouble monitor cycle time
                                        SSConstLanguage.LanguageData.EnviSetLblTroubleCycleTimeDirections = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_HOUR":               // [Environmental setting] - H (hour)
                                        SSConstLanguage.LanguageData.EnviSetLblHour = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MINUTE":             // [Environmental setting] - min (minute)
                                        SSConstLanguage.LanguageData.EnviSetLblMinute = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_WATCHRESULT_POPUP":  // [Environmental setting] - Abnormality monitoring result pop-up
                                        SSConstLanguage.LanguageData.EnviSetLblWatchResultPopup = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_POPUP_TYPE":         // [Environmental setting] - Pop-up type
                                        SSConstLanguage.LanguageData.EnviSetLblPopupType = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_WATCHRESULT_MAIL_SEND": // [Environmental setting] - Abnormal Monitor Results Mail Send
                                        SSConstLanguage.LanguageData.EnviSetLblWatchResultMailSend = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_WATCHRESULT_MAIL":   // [Environmental setting] - Monitoring results e-mail address
                                        SSConstLanguage.LanguageData.EnviSetLblWatchResultMail = strText;
                                        break;

                                    // The three watch-mode radio captions (specified time, cycle,
                                    // no automatic watch) come from three separate keys, so a
                                    // language file needs all three for the group to be fully
                                    // translated.
                                    case "ENVIRONMENT_RB_FIXEDTIME_WATCH":     // [Environmental setting] - Monitor at specified time
                                        SSConstLanguage.LanguageData.EnviSetRbFixedTimeWatch = strText;
                                        break;

                                    case "ENVIRONMENT_RB_CYCLE_WATCH":         // [Environmental setting] - Cycle monitor
                                        SSConstLanguage.LanguageData.EnviSetRbCycleWatch = strText;
                                        break;

                                    case "ENVIRONMENT_RB_UNAUTOMATIC_WATCH":   // [Environmental setting] - Automatic observation is not performed.
                                        SSConstLanguage.LanguageData.EnviSetRbUnAutomaticWatch = strText;
                                        break;

                                    // Pop-up and mail radio captions come in show/hide and
                                    // send/not-send pairs, each pair stored in two properties.
                                    case "ENVIRONMENT_RB_POPUP_SHOW":          // [Environmental setting] - Display pop-up for abnormal monitor results.
                                        SSConstLanguage.LanguageData.EnviSetRbPopupShow = strText;
                                        break;

                                    case "ENVIRONMENT_RB_POPUP_UNSHOW":        // [Environmental setting] - Do not pop-up for abnormal monitor results.
                                        SSConstLanguage.LanguageData.EnviSetRbPopupUnShow = strText;
                                        break;

                                    case "ENVIRONMENT_RB_MAIL_SEND":           // [Environmental setting] - Abnormal monitoring results Send by email
                                        SSConstLanguage.LanguageData.EnviSetRbMailSend = strText;
                                        break;

                                    case "ENVIRONMENT_RB_MAIL_NOT_SEND":       // [Environmental setting] - Not email for abnormal monitor results
                                        SSConstLanguage.LanguageData.EnviSetRbMailNotSend = strText;
                                        break;

                                    // From here the mail-settings keys fill properties named
                                    // EnviLbl and EnviBtn, without the Set part used by the
                                    // environment keys above.
                                    case "ENVIRONMENT_LBL_MAIL_TITLE":                 // [Environmental setting] - [Email settings] Title
                                        SSConstLanguage.LanguageData.EnviLblMailTitle = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SERVER":                // [Environmental setting] - [Email settings] SMTP server settings
                                        SSConstLanguage.LanguageData.EnviLblMailServer = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SERVER_NAME":           // [Environmental setting] - [Email settings] SMTP server name
                                        SSConstLanguage.LanguageData.EnviLblMailServerName = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SERVER_PORT_NO":        // [Environmental setting] - [Email settings] SMTP server port number (POP before SMTP only)
                                        SSConstLanguage.LanguageData.EnviLblMailServerPortNo = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SERVER_ENCODE":         // [Environmental setting] - [Email settings] SMTP server encoding method
                                        SSConstLanguage.LanguageData.EnviLblMailServerEncode = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SERVER_RDO_NONE":       // [Environmental setting] - [Email settings] SMTP server encoding radio button ([None])
                                        SSConstLanguage.LanguageData.EnviLblMailServerRdoNone = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SERVER_RDO_TLS":        // [Environmental setting] - [Email settings] SMTP server encoding radio button ([TLS])
                                        SSConstLanguage.LanguageData.EnviLblMailServerRdoTls = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SERVER_RDO_STARTTLS":   // [Environmental setting] - [Email settings] SMTP server encoding radio button ([STARTTLS])
                                        SSConstLanguage.LanguageData.EnviLblMailServerRdoStartTls = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_RDO_LOGIN":             // [Environmental setting] - [Email settings] SMTP server authentication radio button ([LOGIN])
                                        SSConstLanguage.LanguageData.EnviLblMailRdoLogin = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_RDO_CRAM":              // [Environmental setting] - [Email settings] SMTP server authentication radio button ([CRAM-MD5])
                                        SSConstLanguage.LanguageData.EnviLblMailRdoCram = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_AUTHEN_SETTING":        // [Environmental setting] - [Email setting] Authentication settings
                                        SSConstLanguage.LanguageData.EnviLblMailAuthenSetting = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_AUTHEN_SMTP":           // [Environmental setting] - [Email settings] Authentication settings (SMTP)
                                        SSConstLanguage.LanguageData.EnviLblMailAuthenSmtp = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_AUTHEN_MODE":           // [Environmental setting] - [Email settings] Authentication settings (authentication setting value)
                                        SSConstLanguage.LanguageData.EnviLblMailAuthenMode = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_AUTHEN_ID":             // [Environmental setting] - [Email settings] Authentication settings (account name)
                                        SSConstLanguage.LanguageData.EnviLblMailAuthenId = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_AUTHEN_PASSWORD":       // [Environmental setting] - [Email settings] Authentication settings (password)
                                        SSConstLanguage.LanguageData.EnviLblMailAuthenPassword = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITADD":             // [Environmental setting] - [Email settings] Sent address setting
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitAdd = strText;
                                        break;

                                    // Three numbered sending-address captions plus an
                                    // administrator caption, each in its own property.
                                    case "ENVIRONMENT_LBL_MAIL_SUBMITADD_1":           // [Environmental setting] - [Email settings] Sending Address 1
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitAdd1 = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITADD_2":           // [Environmental setting] - [Email settings] Sending Address 2
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitAdd2 = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITADD_3":           // [Environmental setting] - [Email settings] Sending Address 3
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitAdd3 = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITADD_ADMIN":       // [Environmental setting] - [Email settings] Sending address manager
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitAddAdmin = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER":         // [Environmental setting] - [Email settings] send trigger settings
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTrigger = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_ADDRESS":  // [Environmental setting] - [Email setting] Transmission trigger (destination)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerAddress = strText;
                                        break;

                                    // Three numbered title captions for the transmission trigger,
                                    // each stored separately.
                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_1":  // [Environmental setting] - [Email settings] transmission trigger (title 1)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle1 = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_2":  // [Environmental setting] - [Email settings] transmission trigger (title 2)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle2 = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_3":  // [Environmental setting] - [Email settings] transmission trigger (title 3)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle3 = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_LINE_NORMAL":       // [Environmental setting] - [Email settings] send trigger (line monitor normal display)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineNormal = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_LINE_ABNORMAL":     // [Environmental setting] - [Email settings] send trigger (line monitor abnormality display)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineAbnormal = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TROUBLE_NORMAL":    // [Environmental setting] - [Email settings] send trigger (trouble monitor normal indication)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleNormal = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TROUBLE_ABNORMAL":  // [Environmental setting] - [Email settings] send trigger (trouble monitor abnormality display)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleAbnormal = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_NAME":              // [Environmental setting] - [Email settings] send trigger (main text)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerName = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_SUBJECT":           // [Environmental setting] - [Email settings] send trigger (signature)
                                        SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerSubject = strText;
                                        break;

                                    case "ENVIRONMENT_LBL_MAIL_SEND_TEST":             // [Environmental setting] - [Email settings] Transmission test
                                        SSConstLanguage.LanguageData.EnviLblMailSendTest = strText;
                                        break;

                                    // The two mail button captions are stored as EnviBtnMailSend
                                    // and EnviBtnMailApply.
                                    case "ENVIRONMENT_BTN_MAIL_SEND":                  // [Environmental setting] - [Email settings] [button] send
                                        SSConstLanguage.LanguageData.EnviBtnMailSend = strText;
                                        break;

                                    case "ENVIRONMENT_BTN_MAIL_APPLY":                 // [Environmental setting] - [Email settings] [button] Apply
                                        SSConstLanguage.LanguageData.EnviBtnMailApply = strText;
                                        break;

                                    // ADDRESS_ keys fill the address-book screen.
                                    // ADDRESS_LBL_BOOKSELECT and ADDRESS_LBL_BOOKFILE are stored
                                    // in AddressLblFileSelect and AddressLblFile, whose names do
                                    // not repeat BOOK.
                                    case "ADDRESS_LBL_DISPLAY_TITLE":          // [Address book] - Screen title
                                        SSConstLanguage.LanguageData.AddressLblDisplayTitle = strText;
                                        break;

                                    case "ADDRESS_LBL_BOOKSELECT":             // [Address book] - Read items - Address books
                                        SSConstLanguage.LanguageData.AddressLblFileSelect = strText;
                                        break;

                                    case "ADDRESS_LBL_BOOKFILE":               // [Address book] - Read items - File edit
                                        SSConstLanguage.LanguageData.AddressLblFile = strText;
                                        break;

                                    case "ADDRESS_LBL_BOOKLIST":               // [Address book] - Address book list
                                        SSConstLanguage.LanguageData.AddressLblBookList = strText;
                                        break;

                                    case "ADDRESS_BTN_IMPORT":                 // [Address book] - [Button] Read
                                        SSConstLanguage.LanguageData.AddressBtnImport = strText;
                                        break;

                                    case "ADDRESS_BTN_EXPORT":                 // [Address book] - [Button] Export
                                        SSConstLanguage.LanguageData.AddressBtnExport = strText;
                                        break;

                                    case "ADDRESS_BTN_DELETE":                 // [Address book] - [Button] Delete
                                        SSConstLanguage.LanguageData.AddressBtnDelete = strText;
                                        break;

                                    // VIOSELECT_ keys fill the terminal selection screen, and
                                    // VIODOWNLOAD_ keys below fill the download screen.
                                    case "VIOSELECT_LBL_DISPLAY_TITLE":        // [Video download target Terminal selection screen] - Screen title
                                        SSConstLanguage.LanguageData.VioSelectLblDisplayTitle = strText;
                                        break;

                                    case "VIOSELECT_LBL_TEXT":                 // [Video download target terminal selection screen] - Text
                                        SSConstLanguage.LanguageData.VioSelectLblText = strText;
                                        break;

                                    // VIOSELECT_LBL_TERLIST is stored in
                                    // VioSelectLblLineAbnormalTerList, whose name says more than
                                    // its key does.
                                    case "VIOSELECT_LBL_TERLIST":              // [Video download target Terminal selection screen] - Line monitor abnormality history
                                        SSConstLanguage.LanguageData.VioSelectLblLineAbnormalTerList = strText;
                                        break;

                                    case "VIOSELECT_BTN_NEXT":                 // [Video download target Terminal selection screen] - [Button] Next
                                        SSConstLanguage.LanguageData.VioSelectBtnNext = strText;
                                        break;

                                    case "VIODOWNLOAD_LBL_DISPLAY_TITLE":      // [Video download] - Screen title
                                        SSConstLanguage.LanguageData.VioDownloadLblDisplayTitle = strText;
                                        break;

                                    case "VIODOWNLOAD_LBL_TERNO":              // [Video download] - Terminal name
                                        SSConstLanguage.LanguageData.VioDownloadLblTerNo = strText;
                                        break;

                                    case "VIODOWNLOAD_LBL_DATALIST":           // [Video Download] - Video Data List (Before Acquiring Data)
                                        SSConstLanguage.LanguageData.VioDownloadLblDataList = strText;
                                        break;

                                    case "VIODOWNLOAD_LBL_NO_SELECT":          // [Video Download] - All release
                                        SSConstLanguage.LanguageData.VioDownloadLblNoSelect = strText;
                                        break;

                                    case "VIODOWNLOAD_LBL_DESTINATION":        // [Video download] - Storage destination
                                        SSConstLanguage.LanguageData.VioDownloadLblDestination = strText;
                                        break;

                                    case "VIODOWNLOAD_LBL_SPECIFY_FOLDER":     // [Video Download] - Specified Folder
                                        SSConstLanguage.LanguageData.VioDownloadLblSpecifyFolder = strText;
                                        break;

                                    case "VIODOWNLOAD_BTN_LISTGET":            // [Video download] - [Button] Video data list acquisition
                                        SSConstLanguage.LanguageData.VioDownloadBtnListGet = strText;
                                        break;

                                    case "VIODOWNLOAD_BTN_FILE":               // [Video download] - [Button] Reference
                                        SSConstLanguage.LanguageData.VioDownloadBtnFile = strText;
                                        break;

                                    case "VIODOWNLOAD_BTN_DOWNLOAD":           // [Video download] - [Button] Download
                                        SSConstLanguage.LanguageData.VioDownloadBtnDownload = strText;
                                        break;

                                    // POPUP_ keys fill the captions of the six pop-up entries, one
                                    // property each.
                                    case "POPUP_HISTORY":                      // [Pop-up] - Monitoring result history
                                        SSConstLanguage.LanguageData.PopupHistory = strText;
                                        break;

                                    case "POPUP_ENVIRONMENT":                  // [Pop-up] - Environmental settings
                                        SSConstLanguage.LanguageData.PopupEnvironment = strText;
                                        break;

                                    case "POPUP_ADDRESSBOOK":                  // [Pop-up] - Address book
                                        SSConstLanguage.LanguageData.PopupAddressBook = strText;
                                        break;

                                    case "POPUP_MONITOR":                      // [Pop-up] - Monitor
                                        SSConstLanguage.LanguageData.PopupMonitor = strText;
                                        break;

                                    case "POPUP_VIDEOFILE":                    // [Pop-up] - Video file
                                        SSConstLanguage.LanguageData.PopupVideoFile = strText;
                                        break;

                                    case "POPUP_EXIT":                         // [Pop-up] - Exit
                                        SSConstLanguage.LanguageData.PopupExit = strText;
                                        break;

                                    // MAIL_ keys fill pieces of mail text, from punctuation to
                                    // whole lines. The closing parenthesis key is stored in
                                    // MailCloseParenthesed.
                                    case "MAIL_OPEN_PARENTHESES":              // [Email] - Open parentheses
                                        SSConstLanguage.LanguageData.MailOpenParentheses = strText;
                                        break;

                                    case "MAIL_CLOSE_PARENTHESES":             // [Email] - Closing parentheses
                                        SSConstLanguage.LanguageData.MailCloseParenthesed = strText;
                                        break;

                                    case "MAIL_HYPHEN":                        // [Email] - Hyphen
                                        SSConstLanguage.LanguageData.MailHyphen = strText;
                                        break;

                                    case "MAIL_PROGRAM":                       // [Email] - Program
                                        SSConstLanguage.LanguageData.MailProgram = strText;
                                        break;

                                    // The MAIL_TEST_ lines, the MAIL_EXECUTE_ and MAIL_ABNORMAL_
                                    // term lines, and the occurred lines below each have their own
                                    // property, so a mail built from them only changes language
                                    // after this loader has run.
                                    case "MAIL_TEST_OCCURRED":                 // [Email] - Test execution information line
                                        SSConstLanguage.LanguageData.MailTestOccurred = strText;
                                        break;

                                    case "MAIL_TEST_TERM_NO":                  // [Email] - Test target terminal line (terminal number)
                                        SSConstLanguage.LanguageData.MailTestTermNo = strText;
                                        break;

                                    case "MAIL_TEST_TERM_NAME":                // [Email] - Test Target Terminal Line (Terminal Name)
                                        SSConstLanguage.LanguageData.MailTestTermName = strText;
                                        break;

                                    case "MAIL_TEST_TERM_LOCATION":            // [Email] - Test target terminal line (location)
                                        SSConstLanguage.LanguageData.MailTestTermLocation = strText;
                                        break;

                                    case "MAIL_LINE_OCCURRED_NORMAL":          // [Email] - Normal monitoring information line
                                        SSConstLanguage.LanguageData.MailLineOccurredNormal = strText;
                                        break;

                                    case "MAIL_LINE_OCCURRED_ABNORMAL":        // [Email] - Abnormal monitoring information line
                                        SSConstLanguage.LanguageData.MailLineOccurredAbnormal = strText;
                                        break;

                                    case "MAIL_EXECUTE_TERM_NO":               // [Email] - Monitoring target terminal line (terminal number)
                                        SSConstLanguage.LanguageData.MailExecuteTermNo = strText;
                                        break;

                                    case "MAIL_EXECUTE_TERM_NAME":             // [Email] - Monitoring Target Terminal Line (Terminal Name)
                                        SSConstLanguage.LanguageData.MailExecuteTermName = strText;
                                        break;

                                    case "MAIL_EXECUTE_TERM_LOCATION":         // [Email] - Monitoring target terminal line (location)
                                        SSConstLanguage.LanguageData.MailExecuteTermLocation = strText;
                                        break;

                                    case "MAIL_ABNORMAL_TERM_NO":              // [Email] - Abnormality target terminal line (terminal number)
                                        SSConstLanguage.LanguageData.MailAbnormalTermNo = strText;
                                        break;

                                    case "MAIL_ABNORMAL_TERM_NAME":            // [Email] - Abnormality target terminal line (terminal name)
                                        SSConstLanguage.LanguageData.MailAbnormalTermName = strText;
                                        break;

                                    case "MAIL_ABNORMAL_TERM_LOCATION":        // [Email] - Abnormality target terminal line (location)
                                        SSConstLanguage.LanguageData.MailAbnormalTermLocation = strText;
                                        break;

                                    case "MAIL_TROUBLE_OCCURRED_NORMAL":       // [Email] - Normal trouble monitoring information line
                                        SSConstLanguage.LanguageData.MailTroubleOccurredNormal = strText;
                                        break;

                                    case "MAIL_TROUBLE_OCCURRED_ABNORMAL":     // [Email] - Abnormal trouble monitoring information line
                                        SSConstLanguage.LanguageData.MailTroubleOccurredAbnormal = strText;
                                        break;

                                    case "MAIL_ABNORMAL_PART":                 // [Email] - Error area line
                                        SSConstLanguage.LanguageData.MailAbnormalPart = strText;
                                        break;

                                    case "MAIL_SEND_TEST":                     // Transmission test
                                        SSConstLanguage.LanguageData.MailSendTest = strText;
                                        break;

                                    // Four MAIL_SEND_TITLE_ keys cover normal and abnormal results
                                    // for line and trouble monitoring, one property each.
                                    case "MAIL_SEND_TITLE_LINE_NORMAL":        // [Email] - Normal line monitoring (Title)
                                        SSConstLanguage.LanguageData.MailSendTitleLineNormal = strText;
                                        break;

                                    case "MAIL_SEND_TITLE_LINE_ABNORMAL":      // [Email] - Abnormal line monitoring (Title)
                                        SSConstLanguage.LanguageData.MailSendTitleLineAbnormal = strText;
                                        break;

                                    case "MAIL_SEND_TITLE_TROUBLE_NORMAL":     // [Email] - Normal monitoring (Title)
                                        SSConstLanguage.LanguageData.MailSendTitleTroubleNormal = strText;
                                        break;

                                    case "MAIL_SEND_TITLE_TROUBLE_ABNORMAL":   // [Email] - Abnormal trouble monitoring (Title)
                                        SSConstLanguage.LanguageData.MailSendTitleTroubleAbnormal = strText;
                                        break;

                                    // Any key not listed above, including new or differently spelt
                                    // ones, goes to LanguageData.Add together with its text. What
                                    // Add does with a repeated key is up to LanguageData.
                                    default:
                                        // All languages received
                                        SSConstLanguage.LanguageData.Add(strDefine, strText);
                                        break;
                                }
                            }
                        }

                        // Both readers are closed here and then disposed by their using blocks.
                        // The file is released on the exception path as well, because the using
                        // blocks dispose the readers there too.
                        xr.Close();
                    }

                    sr.Close();
                }

                // Reached only after every node has been read without an exception.
                blnRet = true;
            }
            catch (Exception)
            {
                blnRet = false;
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// Language change of detail display member
        /// </summary>
        /// <returns>Return value</returns>
        private static bool GetDialogXML()
        {
            // Same read pattern as GetDetailXML, but for DIALOG elements in the file named by
            // g_FileDialogCaptionList. A missing file returns false with no log entry.
            bool blnRet = false;

            // Exceptions are rethrown to ChangeLanguageConfigMember, which reports them and
            // returns false for the whole load.
            try
            {
                // Get file path
                string strFile = Application.StartupPath + @"\Config" + SSCommon.g_FileDialogCaptionList;

                // Exit when the file does not exist
                if (!File.Exists(strFile))
                {
                    // Returns false without a log entry, unlike GetDetailXML;
                    // ChangeLanguageConfigMember then returns false while the Detail texts stay
                    // loaded.
                    return blnRet;
                }

                // xml text processing
                using (StreamReader sr = new StreamReader(strFile, SSCommon.g_FileFormatEncoding))
                {
                    using (XmlReader xr = XmlReader.Create(sr))
                    {
                        string strDefine = string.Empty;
                        string strText = string.Empty;

                        // As in the Detail loader, strDefine and strText carry over between
                        // elements. A DIALOG element without TEXT therefore gets its own KEYNAME
                        // value as its text.
                        while (xr.Read())
                        {
                            // Change to the content of XML message data
                            xr.MoveToContent();

                            // DIALOG element end time? Whether there is an attribute
                            if (xr.LocalName == "DIALOG" && xr.NodeType == XmlNodeType.Element && xr.HasAttributes)
                            {
                                // Attribute value (definition)
                                xr.MoveToAttribute("KEYNAME");
                                // With KEYNAME missing, the reader stays on the element, so no
                                // attribute value is read for the key.
                                strDefine = xr.Value;

                                // Attribute value (text)
                                xr.MoveToAttribute("TEXT");
                                strText = xr.Value;

                                // Known DLG_, LOGIN_, SELTERM_, SYS_ and VER_ keys go to typed
                                // properties on LanguageData; everything else falls to the default
                                // branch.
                                switch (strDefine)
                                {
                                    // DLG_CMN_ keys fill the button and label captions shared by
                                    // several dialogs.
                                    case "DLG_CMN_BTN_LOGIN":                  // [Common] [Button] Login
                                        SSConstLanguage.LanguageData.DlgCommonBtnLogin = strText;
                                        break;

                                    case "DLG_CMN_BTN_FINISH":                 // [Common] [Button] Ok
                                        SSConstLanguage.LanguageData.DlgCommonBtnFinish = strText;
                                        break;

                                    case "DLG_CMN_BTN_CANCEL":                 // [Common] [Button] Cancel
                                        SSConstLanguage.LanguageData.DlgCommonBtnCancel = strText;
                                        break;

                                    case "DLG_CMN_BTN_BACK":                   // [Common] [Button] Back
                                        SSConstLanguage.LanguageData.DlgCommonBtnBack = strText;
                                        break;

                                    case "DLG_CMN_BTN_SKIP":                   // [Common] [Button] Pass
                                        SSConstLanguage.LanguageData.DlgCommonBtnSkip = strText;
                                        break;

                                    case "DLG_CMN_BTN_BULK_SELECT":            // [Common] [Button] Batch selection
                                        SSConstLanguage.LanguageData.DlgCommonBtnBulkSelect = strText;
                                        break;

                                    case "DLG_CMN_BTN_BULK_RELEASE":           // [Common] [Button] All release
                                        SSConstLanguage.LanguageData.DlgCommonBtnBulkRelease = strText;
                                        break;

                                    case "DLG_CMN_BTN_REGISTER":               // [Common] [Button] Register
                                        SSConstLanguage.LanguageData.DlgCommonBtnRegister = strText;
                                        break;

                                    case "DLG_CMN_BTN_TERM_NO_SELECT":         // [Common] [Button] Terminal number selection
                                        SSConstLanguage.LanguageData.DlgCommonBtnTermNoSelect = strText;
                                        break;

                                    case "DLG_CMN_BTN_CLOSE":                  // [Common] [Button] Close
                                        SSConstLanguage.LanguageData.DlgCommonBtnClose = strText;
                                        break;

                                    case "DLG_CMN_LBL_TERMLIST":               // [Common] List of observation target terminals
                                        SSConstLanguage.LanguageData.DlgCommonLblTermList = strText;
                                        break;

                                    // DLG_CMN_BTN_ALLCANCEL and DLG_CMN_BTN_BULK_RELEASE carry the
                                    // same comment text but are separate keys with separate
                                    // properties; a dialog file needs both.
                                    case "DLG_CMN_BTN_ALLCANCEL":              // [Common] [Button] All release
                                        SSConstLanguage.LanguageData.DlgCommonBtnAllCancel = strText;
                                        break;

                                    // The two required-item markers come from two keys,
                                    // DLG_CMN_LBL_REQUIRED_MARK and DLG_CMN_LBL_ESSENTIAL_ITEM,
                                    // stored in different properties.
                                    case "DLG_CMN_LBL_REQUIRED_MARK":          // [Common] "※" required item
                                        SSConstLanguage.LanguageData.DlgCommonLblReqMark = strText;
                                        break;

                                    case "DLG_CMN_BTN_YES":                    // [Common] [Button] Yes
                                        SSConstLanguage.LanguageData.DlgCommonBtnYes = strText;
                                        break;

                                    case "DLG_CMN_BTN_NO":                     // [Common] [Button] No
                                        SSConstLanguage.LanguageData.DlgCommonBtnNo = strText;
                                        break;

                                    case "DLG_CMN_LBL_ESSENTIAL_ITEM":         // [Common] "★" required item
                                        SSConstLanguage.LanguageData.DlgCommonLblEssentialItem = strText;
                                        break;

                                    case "DLG_TITLE_LOGIN":                    // [Title] Login
                                        SSConstLanguage.LanguageData.DlgTitleLogin = strText;
                                        break;

                                    // DLG_TITLE_FILE_LOAD_SELECT is stored in TitleFileLoadSelect,
                                    // without the Dlg prefix its neighbouring title properties
                                    // use.
                                    case "DLG_TITLE_FILE_LOAD_SELECT":         // [Title] File select
                                        SSConstLanguage.LanguageData.TitleFileLoadSelect = strText;
                                        break;

                                    case "DLG_TITLE_EXPORT":                   // [Title] Export
                                        SSConstLanguage.LanguageData.DlgTitleExport = strText;
                                        break;

                                    case "LOGIN_LBL_DISPLAY_TITLE":            // [Login] Screen title
                                        SSConstLanguage.LanguageData.LoginLblDisplayTitle = strText;
                                        break;

                                    case "LOGIN_LBL_ID":                       // [Login] ID
                                        SSConstLanguage.LanguageData.LoginLblId = strText;
                                        break;

                                    case "LOGIN_LBL_PASSWORD":                 // [Login] Password
                                        SSConstLanguage.LanguageData.LoginLblPassword = strText;
                                        break;

                                    // The line and trouble selection screens have separate title
                                    // keys but share SELTERM_LBL_TER_SELECT and
                                    // SELTERM_BTN_EXECUTION.
                                    case "SELTERM_LBL_DISPLAY_TITLE_LINE_WATCH": // [Terminal monitor selection screen] - Screen title
                                        SSConstLanguage.LanguageData.SelTermLblDisplayTitleLineWatch = strText;
                                        break;

                                    case "SELTERM_LBL_DISPLAY_TITLE_TROUBLE_WATCH": // [Trouble monitoring terminal selection screen] - Screen title
                                        SSConstLanguage.LanguageData.SelTermLblDisplayTitleTroubleWatch = strText;
                                        break;

                                    case "SELTERM_LBL_TER_SELECT":             // [Terminal monitor selection screen] - Terminal selection column title
                                        SSConstLanguage.LanguageData.SelTermLblTerSelect = strText;
                                        break;

                                    case "SELTERM_BTN_EXECUTION":              // [Terminal monitoring selection screen] - Button to start line monitoring manually / Start manual trouble monitoring
                                        SSConstLanguage.LanguageData.SelTermBtnExecution = strText;
                                        break;

                                    // The key SYS_LBL_DISPLAY_TEXT is stored in
                                    // SysLblDisplayTitle; key and property differ in their last
                                    // word.
                                    case "SYS_LBL_DISPLAY_TEXT":               // [System settings screen] - Screen title
                                        SSConstLanguage.LanguageData.SysLblDisplayTitle = strText;
                                        break;

                                    case "SYS_LBL_SOFTWARE_SETTING_GROUP":     // [System settings screen] - Group of software settings
                                        SSConstLanguage.LanguageData.SysLblSoftwareSettingGroup = strText;
                                        break;

                                    case "SYS_LBL_ID_PASSWORD_SETTING":        // [System settings screen] - ID and password settings
                                        SSConstLanguage.LanguageData.SysLblIdPasswordSetting = strText;
                                        break;

                                    case "SYS_LBL_ADMIN_ID":                   // [System settings screen] - Administrator ID (half-width alphanumeric characters)
                                        SSConstLanguage.LanguageData.SysLblAdminId = strText;
                                        break;

                                    case "SYS_LBL_ADMIN_PASS":                 // [System settings screen] - Administrator password (half-width alphanumeric characters)
                                        SSConstLanguage.LanguageData.SysLblAdminPass = strText;
                                        break;

                                    case "SYS_LBL_ADMIN_PASS_CONFIRM":         // [System settings screen] - Administrator password confirmation (half-width alphanumeric characters)
                                        SSConstLanguage.LanguageData.SysLblAdminPassConfirm = strText;
                                        break;

                                    case "SYS_LBL_SYSTEM_SETTING_GROUP":       // [System setting screen] - System setting group
                                        SSConstLanguage.LanguageData.SysLblSystemSettingGroup = strText;
                                        break;

                                    case "SYS_LBL_SYS_NAME":                   // [System settings screen] - System name (half-width alphanumeric characters)
                                        SSConstLanguage.LanguageData.SysLblSysName = strText;
                                        break;

                                    case "SYS_LBL_COMMUNICATION":              // [System settings screen] - Communication
                                        SSConstLanguage.LanguageData.SysLblCommunication = strText;
                                        break;

                                    case "SYS_LBL_REFERENCE_INPUT":            // [System settings screen] - Reference input
                                        SSConstLanguage.LanguageData.SysLblReferenceInput = strText;
                                        break;

                                    case "SYS_LBL_COMP":                       // [System settings screen] - Company
                                        SSConstLanguage.LanguageData.SysLblComp = strText;
                                        break;

                                    case "SYS_LBL_DATA":                       // [System settings screen] - Data
                                        SSConstLanguage.LanguageData.SysLblData = strText;
                                        break;

                                    case "SYS_LBL_CALL":                       // [System settings screen] - Call
                                        SSConstLanguage.LanguageData.SysLblCall = strText;
                                        break;

                                    case "SYS_BTN_OK":                         // [System settings screen] - [Button] OK
                                        SSConstLanguage.LanguageData.SysBtnOK = strText;
                                        break;

                                    // VER_ keys fill the version information screen;
                                    // VER_LBL_REFERENCE_INPUT is separate from
                                    // SYS_LBL_REFERENCE_INPUT above.
                                    case "VER_LBL_DISPLAY_TITLE":              // [Version information screen] - Screen title
                                        SSConstLanguage.LanguageData.VerLblDisplayTitle = strText;
                                        break;

                                    case "VER_LBL_VERSION":                    // [Version information screen] - Version
                                        SSConstLanguage.LanguageData.VerLblVersion = strText;
                                        break;

                                    case "VER_LBL_REFERENCE_INPUT":            // [Version information screen] - Reference input
                                        SSConstLanguage.LanguageData.VerLblReferenceInput = strText;
                                        break;

                                    case "VER_LBL_COPYRIGHT":                  // [Version information screen] - Copyright
                                        SSConstLanguage.LanguageData.VerLblCopyright = strText;
                                        break;

                                    case "VER_LBL_ALLRIGHTS":                  // [Version information screen] - All rights reserved
                                        SSConstLanguage.LanguageData.VerLblAllRights = strText;
                                        break;

                                    // Unlisted dialog keys are added to LanguageData in the same
                                    // way as unlisted detail keys.
                                    default:
                                        // All languages received
                                        SSConstLanguage.LanguageData.Add(strDefine, strText);
                                        break;
                                }
                            }
                        }

                        xr.Close();
                    }

                    sr.Close();
                }

                // Set only after the whole Dialog file has been read.
                blnRet = true;
            }
            catch (Exception)
            {
                blnRet = false;
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// Language change of message and others
        /// </summary>
        /// <returns>Return value</returns>
        private static bool GetConfigMemberXML()
        {
            // Same read pattern as the other loaders, for CONFIG elements in the file named by
            // g_FileConfigCaptionList, returning false without a log entry when the file is
            // missing.
            bool blnRet = false;

            // Exceptions are rethrown; the texts assigned before the failing node remain in place.
            try
            {
                // Get file path
                string strFile = Application.StartupPath + @"\Config" + SSCommon.g_FileConfigCaptionList;

                // Exit when the file does not exist
                if (!File.Exists(strFile))
                {
                    return blnRet;
                }

                // xml text processing
                using (StreamReader sr = new StreamReader(strFile, SSCommon.g_FileFormatEncoding))
                {
                    using (XmlReader xr = XmlReader.Create(sr))
                    {
                        string strDefine = string.Empty;
                        string strText = string.Empty;

                        // As in the other loaders, a CONFIG element without TEXT receives its
                        // KEYNAME value as text, because strText is not reset between elements.
                        while (xr.Read())
                        {
                            // Change to the content of XML message data
                            xr.MoveToContent();

                            // CONFIG element end time? Whether there is an attribute
                            if (xr.LocalName == "CONFIG" && xr.NodeType == XmlNodeType.Element && xr.HasAttributes)
                            {
                                // Attribute value (definition)
                                xr.MoveToAttribute("KEYNAME");
                                strDefine = xr.Value;

                                // Attribute value (text)
                                xr.MoveToAttribute("TEXT");
                                strText = xr.Value;

                                // Unlike the other two loaders, this switch also writes to
                                // MessageCommon and StatusCommon. ChangeLanguageConfigMember
                                // clears only LanguageData, so a key missing from the new file
                                // leaves the previous language's message or status text in those
                                // classes. The #region markers only group cases for the editor and
                                // have no effect on matching.
                                switch (strDefine)
                                {
                                    #region System Function 1 [G0001] Terminal Data Manager

                                    // The MSG_COM_ERR_ keys in this group and the next fill
                                    // MessageCommon, not LanguageData.
                                    case "MSG_COM_ERR_SEPARATOR_DATA":         // MSG_COM_ERR_SEPARATOR_DATA
                                        MessageCommon.MsgComErrSeparatorData = strText;
                                        break;
                                    #endregion System Function 1 [G0001] Terminal Data Manager

                                    #region Common[G0000] Format
                                    // Both format messages go to MessageCommon under names close
                                    // to their keys.
                                    case "MSG_COM_ERR_WITH_AMPERSAND":          // MSG_COM_ERR_WITH_AMPERSAND
                                        MessageCommon.MsgComErrWithAmpersand = strText;
                                        break;

                                    case "MSG_COM_ERR_NEWLINE_CONVERT_CODE":    // MSG_COM_ERR_NEWLINE_CONVERT_CODE
                                        MessageCommon.MsgComErrNewlineConvertCode = strText;
                                        break;

                                        #endregion  Common[G0000] Format

                                    #region System Function 0 [G0000] GUI Common

                                    // CMN_ and MAIN_TITLE_ keys, the file-dialog texts and the
                                    // context-menu captions go to LanguageData like the Detail and
                                    // Dialog keys.
                                    case "CMN_MESSAGE_CAPTION":                 // [Common] Message box
                                        SSConstLanguage.LanguageData.CmnMessageCaption = strText;
                                        break;

                                    case "CMN_MAIN_CAPTION":                    // [Common] Main screen title
                                        SSConstLanguage.LanguageData.CmnMainCaption = strText;
                                        break;

                                    case "MAIN_TITLE_ADDRESS_CREATE":           // [Common] Address book creation
                                        SSConstLanguage.LanguageData.MainTitleAddressCreate = strText;
                                        break;

                                    case "MAIN_TITLE_ABNORMAL":                 // [Common] Abnormal monitoring result
                                        SSConstLanguage.LanguageData.MainTitleAbnormal = strText;
                                        break;

                                    case "MAIN_TITLE_ABNORMAL_RECORD":          // [Common] Abnormal monitoring result record
                                        SSConstLanguage.LanguageData.MainTitleAbnormalRecord = strText;
                                        break;

                                    // The key is matched exactly as written,
                                    // "MAIN_TITLE_FUCN_SETTING", and stored in
                                    // MainTitleEnvSetting.
                                    case "MAIN_TITLE_FUCN_SETTING":             // [Common] Environmental setting
                                        SSConstLanguage.LanguageData.MainTitleEnvSetting = strText;
                                        break;

                                    case "MAIN_TITLE_VD_SELECT_TER":            // [Video download] List acquisition
                                        SSConstLanguage.LanguageData.MainTitleVideoTermSelect = strText;
                                        break;

                                    case "MAIN_TITLE_VIDEO_DOWNLOAD":           // [Video download]
                                        SSConstLanguage.LanguageData.MainTitleVideoDownload = strText;
                                        break;

                                    // FILTER_TXT_FILE_SELECT and DEFAULT_TXT_FILE_NAME fill
                                    // DlgFilterTxtSelectDialog and DlgDefaultTxtFileName on
                                    // LanguageData.
                                    case "FILTER_TXT_FILE_SELECT":              // Text file selection dialog title
                                        SSConstLanguage.LanguageData.DlgFilterTxtSelectDialog = strText;
                                        break;

                                    case "DEFAULT_TXT_FILE_NAME":               // [Common] Default file name
                                        SSConstLanguage.LanguageData.DlgDefaultTxtFileName = strText;
                                        break;

                                    case "CONTEXT_COPY":                        // [Common] [Right click menu] Copy
                                        SSConstLanguage.LanguageData.ContextCopy = strText;
                                        break;

                                    case "CONTEXT_PASTE":                       // [Common] [Right click menu] Paste
                                        SSConstLanguage.LanguageData.ContextPaste = strText;
                                        break;

                                    // ST_OVER_WATCH_ keys are stored on StatusCommon, so
                                    // status-bar texts survive the LanguageData.Clear call and
                                    // change only when the new file supplies them.
                                    case "ST_OVER_WATCH_ALL":                   // [Status bar display] Monitoring in progress
                                        StatusCommon.OverWatchAll = strText;
                                        break;

                                    case "ST_OVER_WATCH_OK":                    // [Status bar display] Monitoring completed (normal)
                                        StatusCommon.OverWatchOK = strText;
                                        break;

                                    case "ST_OVER_WATCH_NG":                    // [Status bar display] Monitoring completed (abnormal)
                                        StatusCommon.OverWatchNG = strText;
                                        break;

                                    case "ST_OVER_WATCH_NODATA":                // [Status bar display] No monitoring item
                                        StatusCommon.OverWatchNodata = strText;
                                        break;

                                    case "ST_OVER_WATCH_MANUAL":                // [Status bar display] Manual
                                        StatusCommon.OverWatchManual = strText;
                                        break;

                                    case "ST_OVER_WATCH_AUTOMATIC":             // [Status bar display] Automatic
                                        StatusCommon.OverWatchAutomatic = strText;
                                        break;

                                    case "ST_OVER_WATCH_ABNORMAL":              // [Status bar display] Abnormal
                                        StatusCommon.OverWatchAbnormal = strText;
                                        break;

                                    case "ST_OVER_WATCH_UN_DETECTION":          // [Status bar display] Undetected
                                        StatusCommon.OverWatchUnDetection = strText;
                                        break;

                                    case "ST_OVER_WATCH_COMMUNICATION_FAILURE": // [Status bar display] Communication failure
                                        StatusCommon.OverWatchCommunicationFailure = strText;
                                        break;

                                    #endregion System Function 0 [G0000] GUI Common

                                    #region System Function 2 [A0001] Line Monitor

                                    // MSG_COM_ERR_WRITE_SETTING_FILE is stored in
                                    // MsgErrWriteSettingFile; the Com part of the key is dropped
                                    // in the property name.
                                    case "MSG_COM_ERR_WRITE_SETTING_FILE":      // MSG_COM_ERR_WRITE_SETTING_FILE
                                        MessageCommon.MsgErrWriteSettingFile = strText;
                                        break;
                                    #endregion System Function 2 [A0001] Line Monitor

                                    #region System Function 5 [C0001] Video Download
                                    // The key is matched with the spelling
                                    // "MSG_COM_WAR_INVAILD_EXTENTION" and stored in
                                    // MsgWarInvalidExtention.
                                    case "MSG_COM_WAR_INVAILD_EXTENTION":       // MSG_COM_WAR_INVAILD_EXTENTION
                                        MessageCommon.MsgWarInvalidExtention = strText;
                                        break;

                                    case "MSG_COM_WAR_SYSTEM_IS_BUSY":          // MSG_COM_WAR_SYSTEM_IS_BUSY
                                        MessageCommon.MsgWarSystemIsBusy = strText;
                                        break;

                                    case "MSG_COM_ERR_SAVE_FILE":               // MSG_COM_ERR_SAVE_FILE
                                        MessageCommon.MsgErrSaveFile = strText;
                                        break;

                                    case "MSG_COM_ERR_TERM_NOTHING":            // MSG_COM_ERR_TERM_NOTHING
                                        MessageCommon.MsgErrTermNothing = strText;
                                        break;

                                    case "MSG_COM_COMP_CANCEL":                 // MSG_COM_COMP_CANCEL
                                        MessageCommon.MsgComCompCancel = strText;
                                        break;

                                    // The login messages sit inside the video-download region but
                                    // are handled like every other case; region labels do not
                                    // change where a key goes.
                                    case "MSG_WAR_LOGIN_ID_NOT_INPUT":          // [Login] Entering ID is required
                                        MessageCommon.MsgWarLoginIDNotInput = strText;
                                        break;

                                    case "MSG_WAR_LOGIN_PW_NOT_INPUT":          // [Login] Need to enter password
                                        MessageCommon.MsgWarLoginPWNotInput = strText;
                                        break;

                                    case "MSG_WAR_LOGIN_ID_OR_PW":              // [Login] Either ID or Password has not been registered
                                        MessageCommon.MsgWarLoginIDorPW = strText;
                                        break;

                                    case "MSG_WAR_VD_LOC_NOT_SELECT":           // [Video download] Storage destination not selected
                                        MessageCommon.MsgWarVDLOCNotSelect = strText;
                                        break;

                                    case "MSG_WAR_VD_FAIL":                     // [Common] Video download failure
                                        MessageCommon.MsgWarVideoDownloadErr = strText;
                                        break;

                                    case "MSG_CONF_VD_CANCEL":                  // [Video Download] Cancellation Confirmation
                                        MessageCommon.MsgConfDownloadCancel = strText;
                                        break;

                                    // MSG_COMP_VD_AUTO fills MsgConfDownloadFinish. Key and
                                    // property names differ, so trace a message by its key rather
                                    // than by its name.
                                    case "MSG_COMP_VD_AUTO":                    // [Video download] Video data list acquisition complete
                                        MessageCommon.MsgConfDownloadFinish = strText;
                                        break;

                                    case "MSG_INFO_VIDEO_DOWNLOAD":             // [Video download] Download in progress
                                        MessageCommon.MsgInfoVideoDownload = strText;
                                        break;

                                    case "MSG_WAR_VDLIST_FAIL":                 // [Video download] Failed to get video data list
                                        MessageCommon.MsgListDownloadErr = strText;
                                        break;

                                    // MSG_WAR_VDLIST_FAIL_1 to _5 fill MsgListDownloadErr1 to
                                    // MsgListDownloadErr5, number for number.
                                    case "MSG_WAR_VDLIST_FAIL_1":               // [Video download] Failed to acquire video data list (line monitoring normal)
                                        MessageCommon.MsgListDownloadErr1 = strText;
                                        break;

                                    case "MSG_WAR_VDLIST_FAIL_2":               // [Video download] Failed to acquire video data list (line monitoring error)
                                        MessageCommon.MsgListDownloadErr2 = strText;
                                        break;

                                    case "MSG_WAR_VDLIST_FAIL_3":               // [Video download] Failed to acquire video data list (trouble monitoring normal)
                                        MessageCommon.MsgListDownloadErr3 = strText;
                                        break;

                                    case "MSG_WAR_VDLIST_FAIL_4":               // [Video download] Failed to acquire video data list (trouble monitoring error)
                                        MessageCommon.MsgListDownloadErr4 = strText;
                                        break;

                                    // The fourth and fifth keys share the same comment text but
                                    // are separate keys with separate properties.
                                    case "MSG_WAR_VDLIST_FAIL_5":               // [Video download] Failed to acquire video data list (trouble monitoring error)
                                        MessageCommon.MsgListDownloadErr5 = strText;
                                        break;

                                    case "MSG_ERR_VD_CONNECT_TERM":             // [Video download] Failed to connect with terminal
                                        MessageCommon.MsgErrVdConnectTerm = strText;
                                        break;

                                    case "MSG_WAR_VD_DATA_NOT_SELECT":          // [Video download] Data not selected
                                        MessageCommon.MsgWarVdDataNotSelect = strText;
                                        break;

                                    case "MSG_WAR_VD_CASE_NO_NOT_BATCH_SELECT": // [Video Download] Record numbers continue
                                        MessageCommon.MsgWarVdCaseNoNotBatchSelect = strText;
                                        break;

                                    // The three CGI messages each have their own key and property.
                                    case "MSG_ERR_VD_NOUSE_CGI":                // [Video download] Terminal using old CGI
                                        MessageCommon.MsgErrVdNouseCgi = strText;
                                        break;

                                    case "MSG_ERR_VD_CGI_USE_CGI":              // [Video Download] New CGI with SupervisionTool
                                        MessageCommon.MsgErrVdCgiUseCgi = strText;
                                        break;

                                    case "MSG_ERR_VD_CGI_NOT_USE":              // [Video Download] Set new CGI for target of new CGI
                                        MessageCommon.MsgErrVdCgiNotUse = strText;
                                        break;
                                    #endregion System Function 5 [C0001] Video Download

                                    #region System Function 7 [F00001] Terminal Monitoring Selection Screen

                                    // MSG_WAR_TER_NOT_SELECT fills MsgWarningSelectTerNotSelect,
                                    // whose name spells out Warning in full.
                                    case "MSG_WAR_TER_NOT_SELECT":              // MSG_WAR_TER_NOT_SELECT
                                        MessageCommon.MsgWarningSelectTerNotSelect = strText;
                                        break;
                                    #endregion System Function 7 [F00001] Terminal Monitoring Selection Screen

                                    #region System Function 8 [F10002] System Settings Screen

                                    // The system-settings messages split into NO_INPUT and
                                    // ERR_INPUT pairs for ID and password, each pair stored
                                    // separately.
                                    case "MSG_WAR_APP_SETTING_NO_INPUT_ID":     // MSG_WAR_APP_SETTING_NO_INPUT_ID
                                        MessageCommon.MsgWarAppSettingNoInputID = strText;
                                        break;

                                    case "MSG_WAR_APP_SETTING_NO_INPUT_PW":     // MSG_WAR_APP_SETTING_NO_INPUT_PW
                                        MessageCommon.MsgWarAppSettingNoInputPW = strText;
                                        break;

                                    case "MSG_WAR_APP_SETTING_NO_INPUT_SYS_NAME": // MSG_WAR_APP_SETTING_NO_INPUT_SYS_NAME
                                        MessageCommon.MsgWarAppSettingNoInputSysName = strText;
                                        break;

                                    case "MSG_WAR_APP_SETTING_ERR_INPUT_ID":    // MSG_WAR_APP_SETTING_ERR_INPUT_ID
                                        MessageCommon.MsgWarAppSettingErrInputID = strText;
                                        break;

                                    case "MSG_WAR_APP_SETTING_ERR_INPUT_PW":    // MSG_WAR_APP_SETTING_ERR_INPUT_PW
                                        MessageCommon.MsgWarAppSettingErrInputPW = strText;
                                        break;

                                    case "MSG_ERR_NEW_SYS_NAME_NO_GOOD":        // MSG_ERR_NEW_SYS_NAME_NO_GOOD
                                        MessageCommon.MsgErrNewSysNameNoGood = strText;
                                        break;

                                    case "MSG_WAR_APP_SETTING_NO_SELECTED_TRANS_METHOD": // MSG_WAR_APP_SETTING_NO_SELECTED_TRANS_METHOD
                                        MessageCommon.MsgWarAppSettingNoSelectedTransMethod = strText;
                                        break;
                                    #endregion System Function 8 [F10002] System Settings Screen

                                    #region System Function 9 [E00001] Line Manual Monitoring Execution

                                    // Manual and automatic line monitoring each have a start and a
                                    // finish message, four properties in all.
                                    case "MSG_OVER_WATCH_LINE_MANUAL_START":    // MSG_OVER_WATCH_LINE_MANUAL_START
                                        MessageCommon.MsgOverWatchLineManualStart = strText;
                                        break;

                                    case "MSG_OVER_WATCH_LINE_MANUAL_FINISH":   // MSG_OVER_WATCH_LINE_MANUAL_FINISH
                                        MessageCommon.MsgOverWatchLineManualFinish = strText;
                                        break;
                                    #endregion System Function 9 [E00001] Line Manual Monitoring Execution

                                    #region System Function 11 [E00003] Line Auto Monitoring Execution
                                    case "MSG_OVER_WATCH_LINE_AUTOMATIC_START": // MSG_OVER_WATCH_LINE_AUTOMATIC_START
                                        MessageCommon.MsgOverWatchLineAutomaticStart = strText;
                                        break;

                                    case "MSG_OVER_WATCH_LINE_AUTOMATIC_FINISH": // MSG_OVER_WATCH_LINE_AUTOMATIC_FINISH
                                        MessageCommon.MsgOverWatchLineAutomaticFinish = strText;
                                        break;
                                    #endregion System Function 11 [E00003] Line Auto Monitoring Execution

                                    #region System Function 12 [E00004] Trouble Manual Monitoring Execution

                                    case "MSG_OVER_WATCH_TROUBLE_MANUAL_START": // MSG_OVER_WATCH_TROUBLE_MANUAL_START
                                        MessageCommon.MsgOverWatchTroubleManualStart = strText;
                                        break;

                                    case "MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH": // MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH
                                        MessageCommon.MsgOverWatchTroubleManualFinish = strText;
                                        break;
                                    #endregion System Function 12 [E00004] Trouble Manual Monitoring Execution

                                    #region System Function 13 [E00005] Trouble Auto Monitoring Execution

                                    case "MSG_OVER_WATCH_TROUBLE_AUTOMATIC_START": // MSG_OVER_WATCH_TROUBLE_AUTOMATIC_START
                                        MessageCommon.MsgOverWatchTroubleAutomaticStart = strText;
                                        break;

                                    case "MSG_OVER_WATCH_TROUBLE_AUTOMATIC_FINISH": // MSG_OVER_WATCH_TROUBLE_AUTOMATIC_FINISH
                                        MessageCommon.MsgOverWatchTroubleAutomaticFinish = strText;
                                        break;

                                    // MSG_LINE_WATCH and MSG_TROUBLE_WATCH fill MsgLineWatch and
                                    // MsgTroubleWatch; the progress keys that follow fill
                                    // MsgOverWatch properties.
                                    case "MSG_LINE_WATCH":                      // MSG_LINE_WATCH
                                        MessageCommon.MsgLineWatch = strText;
                                        break;

                                    case "MSG_TROUBLE_WATCH":                   // MSG_TROUBLE_WATCH
                                        MessageCommon.MsgTroubleWatch = strText;
                                        break;

                                    case "MSG_WATCH_PROGRESS":                  // MSG_WATCH_PROGRESS
                                        MessageCommon.MsgOverWatchProgress = strText;
                                        break;

                                    case "MSG_WATCH_PROGRESS_TERM":             // MSG_WATCH_PROGRESS_TERM
                                        MessageCommon.MsgOverWatchProgressTerm = strText;
                                        break;

                                    // MSG_WATCH_NOTROUBLE fills MsgOverWatchNormal and
                                    // MSG_WATCH_TROUBLEOVERWATCH fills MsgOverWatchAbnormal.
                                    case "MSG_WATCH_NOTROUBLE":                 // MSG_WATCH_NOTROUBLE
                                        MessageCommon.MsgOverWatchNormal = strText;
                                        break;

                                    case "MSG_WATCH_TROUBLEOVERWATCH":          // MSG_WATCH_TROUBLEOVERWATCH
                                        MessageCommon.MsgOverWatchAbnormal = strText;
                                        break;

                                    case "MSG_CONF_ALLWATCH_STOP":              // MSG_CONF_ALLWATCH_STOP
                                        MessageCommon.MsgConfOverWatchAllStop = strText;
                                        break;

                                    case "MSG_ERR_OVER_DETECT_LINE":            // MSG_ERR_OVER_DETECT_LINE
                                        MessageCommon.MsgErrOverWatchDetectLine = strText;
                                        break;

                                    case "MSG_ERR_OVER_DETECT_TROUBLE":         // MSG_ERR_OVER_DETECT_TROUBLE
                                        MessageCommon.MsgErrOverWatchDetectTrouble = strText;
                                        break;

                                    // The mail-send error text goes to
                                    // MessageCommon.MsgErrMailSend.
                                    case "MSG_ERR_MAIL_SEND":                   // SMTP mail transmission error
                                        MessageCommon.MsgErrMailSend = strText;
                                        break;

                                    case "MSG_WAR_OVER_WATCH_LINE_MANUAL_NOT_START": // MSG_WAR_OVER_WATCH_LINE_MANUAL_NOT_START
                                        MessageCommon.MsgWarOverWatchLineManualNotStart = strText;
                                        break;

                                    case "MSG_WAR_OVER_WATCH_TROUBLE_MANUAL_NOT_START": // MSG_WAR_OVER_WATCH_TROUBLE_MANUAL_NOT_START
                                        MessageCommon.MsgWarOverWatchTroubleManualNotStart = strText;
                                        break;

                                    case "MSG_WAR_OVER_WATCH_DATA_NOT_FOUND":   // MSG_WAR_OVER_WATCH_DATA_NOT_FOUND
                                        MessageCommon.MsgWarOverWatchDataNotFound = strText;
                                        break;

                                    case "MSG_OVER_WATCH_RECORD_EXIST":         // MSG_OVER_WATCH_RECORD_EXIST
                                        MessageCommon.MsgOverWatchRecordExist = strText;
                                        break;

                                    case "MSG_OVER_WATCH_RECORD_LIST":          // MSG_OVER_WATCH_RECORD_LIST
                                        MessageCommon.MsgOverWatchRecordList = strText;
                                        break;
                                    #endregion System Function 13 [E00005] Trouble Auto Monitoring Execution

                                    #region System Function 14[B0001] Video Play
                                    case "MSG_WAR_VD_TERMINAL_NOT_FOUND":       // [Video reproduction] Play target terminal information is not found
                                        MessageCommon.MsgWarVdTerminalNotFound = strText;
                                        break;

                                    case "MSG_WAR_VD_DATA_NOT_FOUND":           // [Video reproduction] Data to be reproduced is not found
                                        MessageCommon.MsgWarVdDataNotFound = strText;
                                        break;
                                    #endregion System Function 14[B0001] Video Play

                                    #region System Function 15[D00001] Address Book List Management.

                                    // MSG_ keys for the address book follow; several are stored
                                    // under property names whose prefix differs from the key's.
                                    case "MSG_WAR_LIST_UPDATE":                 // MSG_WAR_LIST_UPDATE
                                        MessageCommon.MsgWarListUpdate = strText;
                                        break;

                                    case "MSG_WAR_TERMINAL_NUMBER_DUPLICATE":   // MSG_WAR_TERMINAL_NUMBER_DUPLICATE
                                        MessageCommon.MsgWarTerminalNumberDuplicate = strText;
                                        break;

                                    case "MSG_COMP_ADDRESS_IMPORT":             // MSG_COMP_ADDRESS_IMPORT
                                        MessageCommon.MsgConfAddressImport = strText;
                                        break;

                                    case "MSG_ERR_ADDRESS_IMPORT":              // MSG_ERR_ADDRESS_IMPORT
                                        MessageCommon.MsgErrAddressImport = strText;
                                        break;

                                    case "MSG_WAR_TERMINAL_IP_DUPLICATE":       // MSG_WAR_TERMINAL_IP_DUPLICATE
                                        MessageCommon.MsgWarTerminalIPDuplicate = strText;
                                        break;

                                    // MSG_WAR_TERMINAL_MAX_OVER fills MsgErrAddressMaxOver, and
                                    // MSG_WAR_TERMINAL_NOINPUT below fills MsgErrAddressNoExport,
                                    // so WAR in a key can map to an Err property.
                                    case "MSG_WAR_TERMINAL_MAX_OVER":           // MSG_WAR_TERMINAL_MAX_OVER
                                        MessageCommon.MsgErrAddressMaxOver = strText;
                                        break;

                                    case "MSG_WAR_ADDRESS_ISNOT":               // MSG_WAR_ADDRESS_ISNOT
                                        MessageCommon.MsgWarAddressIsNot = strText;
                                        break;

                                    case "MSG_WAR_TERMINAL_NOINPUT":            // MSG_WAR_TERMINAL_NOINPUT
                                        MessageCommon.MsgErrAddressNoExport = strText;
                                        break;

                                    // MSG_COMP_ADDRESS_CREATE fills MsgConfAddressExport, and the
                                    // MSG_COMP_ finish keys below fill MsgConf properties.
                                    case "MSG_COMP_ADDRESS_CREATE":             // MSG_COMP_ADDRESS_CREATE
                                        MessageCommon.MsgConfAddressExport = strText;
                                        break;

                                    case "MSG_COMP_IMPORT_FINISH":              // MSG_COMP_IMPORT_FINISH
                                        MessageCommon.MsgConfImportFinish = strText;
                                        break;

                                    case "MSG_COMP_EXPORT_FINISH":              // MSG_COMP_EXPORT_FINISH
                                        MessageCommon.MsgConfExportFinish = strText;
                                        break;

                                    case "MSG_COMP_DELETE_FINISH":              // MSG_COMP_DELETE_FINISH
                                        MessageCommon.MsgConfDeleteFinish = strText;
                                        break;

                                    case "MSG_COMP_SAVE_FINISH":                // MSG_COMP_SAVE_FINISH
                                        MessageCommon.MsgConfSaveFinish = strText;
                                        break;

                                    case "MSG_WAR_NOADDRESS_NOINPUT":           // MSG_WAR_NOADDRESS_NOINPUT
                                        MessageCommon.MsgErrNoAddressNoExport = strText;
                                        break;

                                    case "MSG_WAR_DEL_TERM_NOT_SELECT":         // MSG_WAR_DEL_TERM_NOT_SELECT
                                        MessageCommon.MsgWarDelTermNotSelect = strText;
                                        break;

                                    case "MSG_CONF_DEL_TERM":                   // MSG_CONF_DEL_TERM
                                        MessageCommon.MsgConfDelTerm = strText;
                                        break;
                                    #endregion System Function 15[D00001] Address Book List Management.

                                    #region System Function 17 D00003[Function Setting]

                                    // The engineering keys fill properties spelled MsgWarEnginner
                                    // and MsgCompEnginner, while the error keys use
                                    // MsgErrEngineering.
                                    case "MSG_WAR_ENGINEERING_MAIL_SEND_TEST":  // MSG_WAR_ENGINEERING_MAIL_SEND_TEST
                                        MessageCommon.MsgWarEnginnerMailSendTest = strText;
                                        break;

                                    // This and the next two cases follow the same key-to-property
                                    // pattern as the commented ones.
                                    case "MSG_COMP_ENGINEERING_MAIL_SEND_TEST":
                                        MessageCommon.MsgCompEnginnerMailSendTest = strText;
                                        break;

                                    case "MSG_WAR_ENGINEERING_INPUT_DATA":
                                        MessageCommon.MsgWarEnginnerInputData = strText;
                                        break;

                                    case "MSG_WAR_ENGINEERING_NO_INPUT":
                                        MessageCommon.MsgWarEnginnerNoInput = strText;
                                        break;

                                    case "MSG_ERR_ENGINEERING_MAIL_SERVER":     // MSG_ERR_ENGINEERING_MAIL_SERVER
                                        MessageCommon.MsgErrEngineeringMailServer = strText;
                                        break;

                                    case "MSG_ERR_ENGINEERING_MAIL_AUTH":       // MSG_ERR_ENGINEERING_MAIL_AUTH
                                        MessageCommon.MsgErrEngineeringMailAuth = strText;
                                        break;

                                    case "MSG_ERR_ENGINEERING_MAIL_INDISPENSABLE": // MSG_ERR_ENGINEERING_MAIL_INDISPENSABLE
                                        MessageCommon.MsgErrEngineeringMailIndispensable = strText;
                                        break;

                                    #endregion System Function 17 D00003[Function Setting]

                                    #region System Function 18 [B0000] F10000 Environmental Setting Content Change

                                    // MSG_CONF_SYSTEM_SETTING1 to 4 and the company and address
                                    // keys fill MsgWar properties, although the keys carry CONF.
                                    case "MSG_CONF_SYSTEM_SETTING1":            // MSG_CONF_SYSTEM_SETTING1
                                        MessageCommon.MsgWarSystemSetting1 = strText;
                                        break;

                                    case "MSG_CONF_SYSTEM_SETTING2":            // MSG_CONF_SYSTEM_SETTING2
                                        MessageCommon.MsgWarSystemSetting2 = strText;
                                        break;

                                    case "MSG_CONF_SYSTEM_SETTING3":            // MSG_CONF_SYSTEM_SETTING3
                                        MessageCommon.MsgWarSystemSetting3 = strText;
                                        break;

                                    case "MSG_CONF_SYSTEM_SETTING4":            // MSG_CONF_SYSTEM_SETTING4
                                        MessageCommon.MsgWarSystemSetting4 = strText;
                                        break;

                                    case "MSG_CONF_CONST_COMPANY":              // MSG_CONF_CONST_COMPANY
                                        MessageCommon.MsgWarConstCompany = strText;
                                        break;

                                    case "MSG_CONF_CREATE_COMPANY":             // MSG_CONF_CREATE_COMPANY
                                        MessageCommon.MsgWarCreateCompany = strText;
                                        break;

                                    case "MSG_CONF_CALL_COMPANY":               // MSG_CONF_CALL_COMPANY
                                        MessageCommon.MsgWarCallCompany = strText;
                                        break;

                                    case "MSG_CONF_ADDRESS_SETTING1":           // MSG_CONF_ADDRESS_SETTING1
                                        MessageCommon.MsgWarAddressSetting1 = strText;
                                        break;

                                    case "MSG_CONF_ADDRESS_SETTING2":           // MSG_CONF_ADDRESS_SETTING2
                                        MessageCommon.MsgWarAddressSetting2 = strText;
                                        break;

                                        #endregion System Function 18 [B0000] F10000 Environmental Setting Content Change

                                    #region System Function 19 [A0000] DisplayForm OperationLog
                                    // The key MSG_EDIT_01 is stored in MsgEdit; the property name
                                    // has no numeric suffix.
                                    case "MSG_EDIT_01":                         // MSG_EDIT
                                        MessageCommon.MsgEdit = strText;
                                        break;

                                    case "MSG_TRANS":                           // MSG_TRANS
                                        MessageCommon.MsgTrans = strText;
                                        break;

                                    // The video-download log message and its count variant are
                                    // separate keys with separate properties.
                                    case "MSG_TRANS_VIDEO_DOWNLOAD":            // MSG_TRANS_VIDEO_DOWNLOAD
                                        MessageCommon.MsgTransVideoDownload = strText;
                                        break;

                                    case "MSG_TRANS_VIDEO_DOWNLOAD_COUNT":      // MSG_TRANS_VIDEO_DOWNLOAD_COUNT
                                        MessageCommon.MsgTransVideoDownloadCount = strText;
                                        break;

                                    case "MSG_TRANS_OVERWATCH_CLOSE":           // MSG_TRANS_OVERWATCH_CLOSE
                                        MessageCommon.MsgTransOverWatchClose = strText;
                                        break;
                                    #endregion System Function 19 [A0000] DisplayForm OperationLog

                                    // Unlisted config keys are added to LanguageData, not to
                                    // MessageCommon, even when they begin with MSG_.
                                    default:
                                        // All languages received
                                        SSConstLanguage.LanguageData.Add(strDefine, strText);
                                        break;
                                }
                            }
                        }

                        xr.Close();
                    }

                    sr.Close();
                }

                // Set only after the whole Config file has been read.
                blnRet = true;
            }
            catch (Exception)
            {
                blnRet = false;
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// Write terminals information message
        /// </summary>
        /// <returns>Return value</returns>
        private static bool ChangeTermInfoMessage()
        {
            // Runs even when loading returned false, so it copies whatever the fourteen captions
            // hold at that moment.
            bool blnRet = true;

            // Only a failing assignment can make this method return false; missing caption text
            // does not.
            try
            {
                // You need to prepare an image of each by language.
                // Language display Write to array
                Transmissions.TransConst.g_dicTermInfoMessage[0X0001] = SSConstLanguage.LanguageData.GridCaptionSpeakerMic;
                // Each key is a single bit, in the same order as the GRID_ keys from
                // GRID_SPEAKER_MIC to GRID_OPTION_IN6. Assigning to the same keys on every
                // language change replaces the earlier language's text.
                Transmissions.TransConst.g_dicTermInfoMessage[0X0002] = SSConstLanguage.LanguageData.GridCaptionProgram;
                // The three call inputs take bits 0x0004, 0x0008 and 0x0010, that is 4, 8 and 16.
                Transmissions.TransConst.g_dicTermInfoMessage[0X0004] = SSConstLanguage.LanguageData.GridCaptionCall1;
                Transmissions.TransConst.g_dicTermInfoMessage[0X0008] = SSConstLanguage.LanguageData.GridCaptionCall2;
                Transmissions.TransConst.g_dicTermInfoMessage[0X0010] = SSConstLanguage.LanguageData.GridCaptionCall3;
                // The three restoration inputs take bits 0x0020, 0x0040 and 0x0080, that is 32, 64
                // and 128.
                Transmissions.TransConst.g_dicTermInfoMessage[0X0020] = SSConstLanguage.LanguageData.GridCaptionRestoration1;
                Transmissions.TransConst.g_dicTermInfoMessage[0X0040] = SSConstLanguage.LanguageData.GridCaptionRestoration2;
                Transmissions.TransConst.g_dicTermInfoMessage[0X0080] = SSConstLanguage.LanguageData.GridCaptionRestoration3;
                // The six option inputs take bits 0x0100 to 0x2000, each double the previous one:
                // 256, 512, 1024, 2048, 4096 and 8192.
                Transmissions.TransConst.g_dicTermInfoMessage[0X0100] = SSConstLanguage.LanguageData.GridCaptionOptionIn1;
                Transmissions.TransConst.g_dicTermInfoMessage[0X0200] = SSConstLanguage.LanguageData.GridCaptionOptionIn2;
                Transmissions.TransConst.g_dicTermInfoMessage[0X0400] = SSConstLanguage.LanguageData.GridCaptionOptionIn3;
                Transmissions.TransConst.g_dicTermInfoMessage[0X0800] = SSConstLanguage.LanguageData.GridCaptionOptionIn4;
                Transmissions.TransConst.g_dicTermInfoMessage[0X1000] = SSConstLanguage.LanguageData.GridCaptionOptionIn5;
                // 0x2000 is the fourteenth bit, so all fourteen keys OR-ed together give 0x3FFF
                // (16383).
                Transmissions.TransConst.g_dicTermInfoMessage[0X2000] = SSConstLanguage.LanguageData.GridCaptionOptionIn6;
            }
            catch (Exception ex)
            {
                // Any exception here is reported through the shared error routine and turned into
                // false, which the caller folds into its result with &=.
                blnRet = false;
                SSCommon.MessageError("LanguageCommon", MethodBase.GetCurrentMethod().Name, ex);
            }

            return blnRet;
        }

        /// <summary>
        /// Combo box items Name Setting of "DisplayMember" property
        /// Name Setting of "DisplayMember" property of each grid column
        /// </summary>
        /// <returns>Return value</returns>
        private static bool ChangeLanguageDisplayMember()
        {
            // Only an exception makes this false; the return values of the two SSCommon loaders
            // are not checked.
            bool blnRet = true;

            // The menu bar is updated first, on the form that ChangeLanguage stored in m_Parent.
            try
            {
                // Combobox item name set (data read)
                // This will be setting screen start up time.
                m_Parent.ChangeLanguage_MenuBar();

                // SetFilePath has already set g_FileComboItems to the new language's name before
                // this point.
                SSCommon.IsComboBoxItemsFileLoad();

                // Device Type Setting Data Read
                ConfigFiles.MainDataList.DeviceTypes = new Dictionary<string, ConfigFiles.DeviceTypeData>();
                // Runs against the empty dictionary assigned just above, so device types from the
                // previous language are replaced rather than merged with the new ones.
                SSCommon.IsDeviceTypeSettingFileLoad();
            }
            catch (Exception ex)
            {
                // Any exception, including a NullReferenceException when m_Parent was never set,
                // is reported and turned into false.
                blnRet = false;
                // Reports with this class and method name; MethodBase.GetCurrentMethod().Name
                // yields "ChangeLanguageDisplayMember".
                SSCommon.MessageError("LanguageCommon", MethodBase.GetCurrentMethod().Name, ex);
            }

            return blnRet;
        }
    }
}
#pragma warning restore SA1515 // Single-line comment should be preceded by blank line
