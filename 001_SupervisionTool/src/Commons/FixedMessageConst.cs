/*
 * Builds a fixed, read-only table of localized startup texts keyed by a language number string.
 * Each entry holds three strings: a message that the tool has become inaccessible and must be
 * reinstalled, a message that it is already running, and the tool's title. The texts are compiled
 * in, so they stay available even when other message resources cannot be loaded.
 */
using static SupervisionTool.Commons.MessageCommon;
using System.Collections.Generic;
using System.Linq;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// Static and never instantiated; the dictionary is built once, when the class is first
    /// touched, and is then shared by every caller.
    /// </summary>
    internal static class FixedMessageConst
    {
        /// <summary>
        /// Keys come from each entry's LangNo ("1" is Japanese, "2" is English, up to "12"), so a
        /// lookup needs the number as a string, for example MessageDic["2"]. ToDictionary throws on
        /// a duplicate LangNo, and that would make every access to this class fail. Indexing an
        /// absent key such as "13" throws KeyNotFoundException, so use TryGetValue for numbers that
        /// may not be listed.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, FixedMessages> MessageDic = new List<FixedMessages>
        {
            new FixedMessages("1",
                              "監視ソフトが利用できなくなりました、再インストールを行ってください。",
                              "監視ソフトは既に起動されています。",
                              "監視ソフト"),
            new FixedMessages("2",
                              "IXG Supervision Tool has become inaccessible. Please re-install the software.",
                              "Error: IXG Supervision Tool already running",
                              "IXG Supervision Tool"),
            new FixedMessages("3",
                              "Le supervision IXG est désormais inaccessible. Veuillez réinstaller le logiciel.",
                              "Erreur\u00A0: L’outil de supervision IXG est déjà lancé",
                              "Outil de supervision IXG"),
            new FixedMessages("4", "No se puede acceder al supervisión de IXG. Vuelva a instalar el software.",
                              "Error: La herramienta de supervisión de IXG ya está en ejecución",
                              "Herramienta de supervisión de IXG"),
            new FixedMessages("5", "IXG Supervision Tool is niet langer toegankelijk. U dient de software opnieuw te installeren.",
                              "Fout: IXG Supervision Tool is al actief",
                              "IXG Supervision Tool"),
            new FixedMessages("6", "無法存取IXG 監督工具。請重新安裝此軟體。",
                              "錯誤：IXG 監督工具已執行",
                              "IXG 監督工具"),
            new FixedMessages("7", "无法存取IXG 自检工具。请重新安装此软件。",
                              "错误：IXG 自检工具正在运行",
                              "IXG 监控工具"),
            new FixedMessages("8", "Fehler: Kein Zugriff auf IXG Supervision Tool. Installieren Sie die Software neu.",
                              "Fehler: IXG Supervision Tool wird bereits ausgeführt",
                              "IXG Supervision Tool"),
            new FixedMessages("9", "Errore: non è possibile accedere allo strumento di supervisione IXG. Installare nuovamente il software.",
                              "Errore: IXG Supervision Tool già in esecuzione",
                              "Strumento di supervisione IXG"),
            new FixedMessages("10", "Feil: kan ikke åpne IXG overvåkingsverktøy. Installer programvaren på nytt.",
                              "Feil: IXG Supervision Tool kjører allerede",
                              "IXG overvåkingsverktøy"),
            new FixedMessages("11", "Virhe: IXG-valvontatyökalu ei voida avata. Asenna ohjelmisto uudelleen.",
                              "Virhe: IXG-valvontatyökalu on jo käynnissä",
                              "IXG-valvontatyökalu"),
            new FixedMessages("12", "Hata: IXG Denetim Aracı’na erişilemiyor. Lütfen yazılımı yeniden yükleyin.",
                              "Hata: IXG Denetim Aracı zaten çalışıyor",
                              "IXG Denetim Aracı"),
        }.ToDictionary(k => k.LangNo, v => v);

    }
}
