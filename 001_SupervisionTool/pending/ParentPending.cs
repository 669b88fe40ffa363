// Build placeholder, not part of the program: stands in for the main window's missing half
// (Displays/Parent*.cs) only so that LanguageCommon.cs compiles while those files are excluded
// from the build. Delete this file when Parent*.cs are brought into the build.
using SupervisionTool.Forms;

namespace SupervisionTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        /// <summary>メニューバーの文言を切り替える（Parent の本体で置き換える）</summary>
        public void ChangeLanguage_MenuBar()
        {
        }
    }
}
