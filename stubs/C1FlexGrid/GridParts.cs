// Stand-in for the ComponentOne grid (C1.Win.C1FlexGrid), written for this project: rows,
// columns, cell styles and cell ranges with the members SupervisionTool's grids use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Look and data settings of cells. Unset values (empty colour, null) are taken from the next
    /// style: cell, then row, then column, then the grid's normal or fixed style.
    /// </summary>
    public class CellStyle
    {
        private readonly C1FlexGrid m_Grid;
        private Color m_BackColor = Color.Empty;
        private Control m_Editor;
        private IDictionary m_DataMap;
        private Type m_DataType;
        private TextAlignEnum? m_TextAlign;

        internal CellStyle(C1FlexGrid grid)
        {
            m_Grid = grid;
        }

        /// <summary>Back colour of the cells.</summary>
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; Changed(); }
        }

        /// <summary>Control used instead of the built-in editor (null: built-in editor).</summary>
        public Control Editor
        {
            get { return m_Editor; }
            set { m_Editor = value; }
        }

        /// <summary>Stored value (key) to displayed text; such cells are edited with a ComboBox.</summary>
        public IDictionary DataMap
        {
            get { return m_DataMap; }
            set { m_DataMap = value; Changed(); }
        }

        /// <summary>Type values are converted to when stored; bool gives check box cells.</summary>
        public Type DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; Changed(); }
        }

        internal TextAlignEnum? TextAlign
        {
            get { return m_TextAlign; }
            set { m_TextAlign = value; Changed(); }
        }

        /// <summary>
        /// Takes over every value still unset here from the given style.
        /// </summary>
        internal void Fill(CellStyle s)
        {
            if (s == null) return;
            if (m_BackColor.IsEmpty) m_BackColor = s.m_BackColor;
            if (m_Editor == null) m_Editor = s.m_Editor;
            if (m_DataMap == null) m_DataMap = s.m_DataMap;
            if (m_DataType == null) m_DataType = s.m_DataType;
            if (m_TextAlign == null) m_TextAlign = s.m_TextAlign;
        }

        private void Changed()
        {
            if (m_Grid != null) m_Grid.Invalidate();
        }
    }

    /// <summary>
    /// The grid's named styles and its built-in ones.
    /// </summary>
    public class CellStyleCollection
    {
        private readonly C1FlexGrid m_Grid;
        private readonly Dictionary<string, CellStyle> m_Named = new Dictionary<string, CellStyle>();

        internal CellStyleCollection(C1FlexGrid grid)
        {
            m_Grid = grid;
            Normal = new CellStyle(grid);
            Normal.BackColor = SystemColors.Window;
            Fixed = new CellStyle(grid);
            Fixed.BackColor = SystemColors.Control;
            Focus = new CellStyle(grid);
            EmptyArea = new CellStyle(grid);
            EmptyArea.BackColor = SystemColors.AppWorkspace;
        }

        internal CellStyle Normal { get; private set; }

        internal CellStyle Fixed { get; private set; }

        /// <summary>Style of the cursor cell (empty back colour: the cell's own).</summary>
        public CellStyle Focus { get; private set; }

        /// <summary>Style of the area outside the cells.</summary>
        public CellStyle EmptyArea { get; private set; }

        /// <summary>
        /// Returns the style of that name, creating it first if there is none.
        /// </summary>
        public CellStyle Add(string name)
        {
            string key = name ?? string.Empty;
            CellStyle s;
            if (!m_Named.TryGetValue(key, out s))
            {
                s = new CellStyle(m_Grid);
                m_Named.Add(key, s);
            }
            return s;
        }
    }

    /// <summary>
    /// Data, style and image of one cell.
    /// </summary>
    internal class Cell
    {
        internal object Data;
        internal CellStyle Style;
        internal Image Image;
    }

    /// <summary>
    /// What a row and a column have alike: visibility, merging and an own style.
    /// </summary>
    public abstract class RowCol
    {
        protected readonly C1FlexGrid m_Grid;
        private bool m_Visible = true;
        internal CellStyle OwnStyle;
        internal bool Merge;

        internal RowCol(C1FlexGrid grid)
        {
            m_Grid = grid;
        }

        /// <summary>The own style, created if there is none.</summary>
        public CellStyle StyleNew
        {
            get
            {
                if (OwnStyle == null) OwnStyle = new CellStyle(m_Grid);
                return OwnStyle;
            }
        }

        /// <summary>False hides the row or column (it still counts).</summary>
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Grid.Changed(); }
        }

        /// <summary>True lets equal neighbouring cells merge.</summary>
        public bool AllowMerging
        {
            set { Merge = value; m_Grid.Invalidate(); }
        }

        /// <summary>Text placement of the cells.</summary>
        public TextAlignEnum TextAlign
        {
            set { StyleNew.TextAlign = value; }
        }
    }

    /// <summary>
    /// One grid row; it holds the cells of the row.
    /// </summary>
    public class Row : RowCol
    {
        internal readonly Dictionary<int, Cell> Cells = new Dictionary<int, Cell>();

        internal Row(C1FlexGrid grid) : base(grid)
        {
        }

        /// <summary>
        /// The cell at that column, or null (created when create is true).
        /// </summary>
        internal Cell CellAt(int col, bool create)
        {
            Cell c;
            if (!Cells.TryGetValue(col, out c) && create)
            {
                c = new Cell();
                Cells.Add(col, c);
            }
            return c;
        }
    }

    /// <summary>
    /// The grid's rows.
    /// </summary>
    public class RowCollection
    {
        private readonly C1FlexGrid m_Grid;
        private readonly List<Row> m_List = new List<Row>();
        private int m_Fixed;
        private int m_DefaultSize;

        internal RowCollection(C1FlexGrid grid, int defaultSize)
        {
            m_Grid = grid;
            m_DefaultSize = defaultSize;
        }

        /// <summary>Number of rows, fixed ones included; a smaller value removes rows at the end.</summary>
        public int Count
        {
            get { return m_List.Count; }
            set
            {
                while (m_List.Count < value) m_List.Add(new Row(m_Grid));
                if (m_List.Count > value) m_List.RemoveRange(value, m_List.Count - value);
                m_Grid.Changed();
            }
        }

        /// <summary>Number of header rows at the top, which do not scroll.</summary>
        public int Fixed
        {
            get { return m_Fixed; }
            set { m_Fixed = value; m_Grid.Changed(); }
        }

        /// <summary>Height of every row in pixels.</summary>
        public int DefaultSize
        {
            set { m_DefaultSize = value; m_Grid.Changed(); }
        }

        internal int Height
        {
            get { return m_DefaultSize; }
        }

        /// <summary>Row at that index.</summary>
        public Row this[int index]
        {
            get { return m_List[index]; }
        }
    }

    /// <summary>
    /// One grid column; its data settings live in its style.
    /// </summary>
    public class Column : RowCol
    {
        private int m_Width = 75;

        internal Column(C1FlexGrid grid) : base(grid)
        {
        }

        /// <summary>Name used to find the column (Cols[name]).</summary>
        public string Name { get; set; }

        /// <summary>Position of the column in the grid.</summary>
        public int Index
        {
            get { return m_Grid.Cols.IndexOf(this); }
        }

        /// <summary>Width in pixels; set by the screens, or by the user dragging the border in the header.</summary>
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; m_Grid.Changed(); }
        }

        /// <summary>Type of the column's values (bool: check boxes).</summary>
        public Type DataType
        {
            get { return OwnStyle == null ? null : OwnStyle.DataType; }
            set { StyleNew.DataType = value; }
        }

        /// <summary>Key-to-text map of the column (edited with a ComboBox).</summary>
        public IDictionary DataMap
        {
            get { return OwnStyle == null ? null : OwnStyle.DataMap; }
            set { StyleNew.DataMap = value; }
        }

        /// <summary>Control used to edit the column instead of the built-in editor.</summary>
        public Control Editor
        {
            get { return OwnStyle == null ? null : OwnStyle.Editor; }
            set { StyleNew.Editor = value; }
        }

        /// <summary>The column's own style (null if none).</summary>
        public CellStyle Style
        {
            get { return OwnStyle; }
            set { OwnStyle = value; m_Grid.Invalidate(); }
        }

        /// <summary>The column's style completed with the grid's normal style.</summary>
        public CellStyle StyleDisplay
        {
            get
            {
                CellStyle s = new CellStyle(null);
                s.Fill(OwnStyle);
                s.Fill(m_Grid.Styles.Normal);
                return s;
            }
        }
    }

    /// <summary>
    /// The grid's columns.
    /// </summary>
    public class ColumnCollection
    {
        private readonly C1FlexGrid m_Grid;
        private readonly List<Column> m_List = new List<Column>();
        private int m_Fixed;
        private int m_Frozen;

        internal ColumnCollection(C1FlexGrid grid)
        {
            m_Grid = grid;
        }

        /// <summary>Number of columns; a smaller value removes columns (and their cells) at the end.</summary>
        public int Count
        {
            get { return m_List.Count; }
            set
            {
                while (m_List.Count < value) m_List.Add(new Column(m_Grid));
                if (m_List.Count > value)
                {
                    m_List.RemoveRange(value, m_List.Count - value);
                    m_Grid.RemoveCellsFrom(value);
                }
                m_Grid.Changed();
            }
        }

        /// <summary>Number of header columns at the left.</summary>
        public int Fixed
        {
            get { return m_Fixed; }
            set { m_Fixed = value; m_Grid.Changed(); }
        }

        /// <summary>Number of columns after the fixed ones that do not scroll sideways.</summary>
        public int Frozen
        {
            get { return m_Frozen; }
            set { m_Frozen = value; m_Grid.Changed(); }
        }

        /// <summary>Column at that index.</summary>
        public Column this[int index]
        {
            get { return m_List[index]; }
        }

        /// <summary>First column with that name, or null.</summary>
        public Column this[string name]
        {
            get
            {
                int i = IndexOf(name);
                return i < 0 ? null : m_List[i];
            }
        }

        /// <summary>True if a column has that name.</summary>
        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        internal int IndexOf(Column col)
        {
            return m_List.IndexOf(col);
        }

        internal int IndexOf(string name)
        {
            return m_List.FindIndex(c => c.Name == name);
        }
    }

    /// <summary>
    /// A block of cells from (r1, c1) to (r2, c2).
    /// </summary>
    public class CellRange
    {
        private readonly C1FlexGrid m_Grid;

        /// <summary>Top row.</summary>
        public int r1;

        /// <summary>Left column.</summary>
        public int c1;

        /// <summary>Bottom row.</summary>
        public int r2;

        /// <summary>Right column.</summary>
        public int c2;

        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
        {
            m_Grid = grid;
            r1 = row1;
            c1 = col1;
            r2 = row2;
            c2 = col2;
        }

        /// <summary>Text shown in the top-left cell (DataMap applied).</summary>
        public string DataDisplay
        {
            get { return m_Grid.GetDataDisplay(r1, c1); }
        }

        /// <summary>Effective style of the top-left cell.</summary>
        public CellStyle StyleDisplay
        {
            get { return m_Grid.GetStyleDisplay(r1, c1); }
        }

        /// <summary>Style of the top-left cell, created if it has none, given to every cell of the range.</summary>
        public CellStyle StyleNew
        {
            get
            {
                CellStyle s = m_Grid.GetCell(r1, c1, true).Style ?? new CellStyle(m_Grid);
                for (int r = r1; r <= r2; r++)
                {
                    for (int c = c1; c <= c2; c++)
                    {
                        m_Grid.GetCell(r, c, true).Style = s;
                    }
                }
                return s;
            }
        }

        /// <summary>Image drawn in the top-left cell.</summary>
        public Image Image
        {
            get
            {
                Cell cell = m_Grid.GetCell(r1, c1, false);
                return cell == null ? null : cell.Image;
            }
            set
            {
                m_Grid.GetCell(r1, c1, true).Image = value;
                m_Grid.Invalidate();
            }
        }
    }
}
