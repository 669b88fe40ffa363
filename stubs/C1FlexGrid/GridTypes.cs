// Stand-in for the ComponentOne grid (C1.Win.C1FlexGrid), written for this project: the enums,
// event arguments and delegates that SupervisionTool's grids use, nothing more.
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// How equal neighbouring cells are merged. Free merges equal captions of rows/columns whose
    /// AllowMerging is true; Custom merges only ranges the program defines (none here).
    /// </summary>
    public enum AllowMergingEnum
    {
        None,
        Free,
        Custom
    }

    /// <summary>
    /// Dragging of rows/columns by the user. This grid never drags.
    /// </summary>
    public enum AllowDraggingEnum
    {
        None
    }

    /// <summary>
    /// Scrolling options. DelayedScroll: the grid scrolls when the scroll bar thumb is released.
    /// </summary>
    [Flags]
    public enum ScrollFlags
    {
        None = 0,
        DelayedScroll = 1
    }

    /// <summary>
    /// Horizontal placement of cell text (always centred vertically).
    /// </summary>
    public enum TextAlignEnum
    {
        LeftCenter,
        RightCenter
    }

    /// <summary>
    /// Normal: the grid draws its cells. OwnerDraw: OwnerDrawCell is raised for each cell first.
    /// </summary>
    public enum DrawModeEnum
    {
        Normal,
        OwnerDraw
    }

    /// <summary>
    /// Selection behaviour. Default: a range of cells, by mouse drag or Shift with arrows/click.
    /// </summary>
    public enum SelectionModeEnum
    {
        Default
    }

    /// <summary>
    /// Column headers (fixed rows) drawn with a raised look when Columns.
    /// </summary>
    public enum ShowThemedHeadersEnum
    {
        None,
        Columns
    }

    /// <summary>
    /// Check state of a cell. None: the cell is not a check box cell.
    /// </summary>
    public enum CheckEnum
    {
        None,
        Checked,
        Unchecked
    }

    /// <summary>
    /// Row and column of the cell an event is about.
    /// </summary>
    public class RowColEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for the cell (row, col).
        /// </summary>
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        /// <summary>Row of the cell.</summary>
        public int Row { get; private set; }

        /// <summary>Column of the cell.</summary>
        public int Col { get; private set; }
    }

    /// <summary>
    /// A key pressed down in the cell editor. Handled = true cancels the key.
    /// </summary>
    public class KeyEditEventArgs : KeyEventArgs
    {
        internal KeyEditEventArgs(Keys keyData) : base(keyData)
        {
        }
    }

    /// <summary>
    /// A character typed in the cell editor. Handled = true rejects the character.
    /// </summary>
    public class KeyPressEditEventArgs : KeyPressEventArgs
    {
        internal KeyPressEditEventArgs(char keyChar) : base(keyChar)
        {
        }
    }

    /// <summary>
    /// An edit about to be stored; the grid's Editor still holds the new text.
    /// </summary>
    public class ValidateEditEventArgs : EventArgs
    {
        internal ValidateEditEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        /// <summary>Row of the edited cell.</summary>
        public int Row { get; private set; }

        /// <summary>Column of the edited cell.</summary>
        public int Col { get; private set; }
    }

    /// <summary>
    /// A cell about to be drawn; Text may be replaced to change what is shown.
    /// </summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        internal OwnerDrawCellEventArgs(int row, int col, string text)
        {
            Row = row;
            Col = col;
            Text = text;
        }

        /// <summary>Row of the cell.</summary>
        public int Row { get; private set; }

        /// <summary>Column of the cell.</summary>
        public int Col { get; private set; }

        /// <summary>Text drawn in the cell.</summary>
        public string Text { get; set; }
    }

    /// <summary>Handler for events about one cell.</summary>
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>Handler for KeyDownEdit.</summary>
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);

    /// <summary>Handler for KeyPressEdit.</summary>
    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);

    /// <summary>Handler for ValidateEdit.</summary>
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

    /// <summary>Handler for OwnerDrawCell.</summary>
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
}
