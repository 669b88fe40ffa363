using System.Windows.Forms;

namespace LibIx.Controls
{
    /// <summary>データグリッドビュー ボタン</summary>
    public class GridButton : IxButton
    {
    }
}
