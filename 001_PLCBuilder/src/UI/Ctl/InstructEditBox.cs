/*
 * A popup editor for one instruction cell. Show places it at the given coordinates, remembers the
 * target row and column, and focuses the text box. Enter or OK calls EditComplete, which hands the
 * trimmed text to OnEditCompleteEvent; Escape or Cancel clear the text and hide the editor. On
 * each text change, the first word is uppercased and compared with every InsID in the shared
 * instruction table; a match sets an owner-drawn tooltip and rewrites the typed name in upper
 * case. InitAutoComplete fills the suggestion list from the same table and must be called for
 * suggestions to appear.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PLCBuilder.Doc;

namespace PLCBuilder.UI.Ctl
{
    public partial class InstructEditBox: UserControl
    {
        /// <summary>
        /// Taken from DockObject in the constructor, so the table must exist before this control is
        /// created.
        /// </summary>
        private InstructFmtTable instructTable;
        private ToolTip toolTip1;
        public OnEditCompleteDelegate OnEditCompleteEvent;

        private int iCurrentRow;
        private int iCurrentColumn;
        private SolidBrush itemTextBrush;
        private Font itemDefaultFont;
        private Font itemRegFont;
        /// <summary>
        /// Index of the last matched table entry; it is -1 until textBox1_TextChanged finds a
        /// match.
        /// </summary>
        private int currItemIndex;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;

        public InstructEditBox()
        {
            InitializeComponent();
                        
            instructTable = DockObject.InstructTable;

            currItemIndex = -1;
            // The brush and both fonts are created once here and reused by every toolTip1_Draw
            // call.
            itemTextBrush = new SolidBrush(Color.MediumBlue);
            itemDefaultFont = new Font(DockObject.SystemFontName, 12, FontStyle.Regular);
            itemRegFont = new Font("Consolas", 12, FontStyle.Bold);
        }

        public void InitAutoComplete()
        {
            // Adds each entry's format string to the custom source that the textbox suggests from.
            for (int i = 0; i < instructTable.InstructCount; i++)
            {
                var instructItem = instructTable.Table[i];
                string key = instructItem.DotNetFormatStr;

                textBox1.AutoCompleteCustomSource.Add(key);
            }
        }

        public string InstructCmd
        {
            get { return textBox1.Text; }
        }

        private Size GetToolTipSize()
        {
            // Takes the largest width and height over all format strings in the default font, then
            // adds 20 and 10 pixels of margin.
            int maxWidth = 0;
            int maxHeight = 0;
            for (int i = 0; i < instructTable.InstructCount; i++)
            {
                var instructItem = instructTable.Table[i];
                string str = instructItem.DotNetFormatStr;
                Size size = TextRenderer.MeasureText(str, itemDefaultFont);
                if (size.Width > maxWidth)
                    maxWidth = size.Width;
                if (size.Height > maxHeight)
                    maxHeight = size.Height;
            }
            //返回最大宽度的Size  
            return new Size(maxWidth + 20, maxHeight + 10);
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            // Only the computed width is kept; the height is fixed at 50, which leaves room for
            // two 25-pixel lines.
            e.ToolTipSize = GetToolTipSize();
            e.ToolTipSize = new Size(e.ToolTipSize.Width, 50);
        }

        //画出备注(行为单位);//  
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            if (e.ToolTipText != null)
            {
                // The text is split on single spaces. The first word is drawn black in the system
                // font and later words bold blue, placed end to end with the spaces dropped. Once
                // a word ends past the bounds width minus 20, the next word starts 25 pixels lower
                // at x 10.
                string[] ss = e.ToolTipText.Split(' ');
                int stringX = 10;
                int stringY = 0;
                int lineHeight = 25;
                Graphics g = e.Graphics;
                for (int i = 0; i < ss.Length; i++)
                {
                    if (i == 0)
                    {
                        g.DrawString(ss[i], itemDefaultFont, Brushes.Black, stringX, stringY);
                        stringX += g.MeasureString(ss[i], itemDefaultFont).ToSize().Width;
                    }
                    else
                    {
                        g.DrawString(ss[i], itemRegFont, itemTextBrush, stringX, stringY);
                        stringX += g.MeasureString(ss[i], itemRegFont).ToSize().Width;
                    }
                    if (stringX > e.Bounds.Width - 20)
                    {
                        stringX = 10;
                        stringY += lineHeight;
                    }
                }
            }
            e.DrawBorder();
        } 

        private void UpdateInstruct(string instr)
        {
            textBox1.Text = instr;
        }

        private void UpdateInstruct(string instr, string param)
        {
            textBox1.Text = instr + " " + param;
        }

        private void UndoEdit()
        {
            UpdateInstruct(string.Empty);
        }

        #region 对象外界的接口
        public void Show(string text, int x, int y, int row, int col)
        {
            // The row and column are stored so EditComplete can hand them back; x and y are in the
            // parent's coordinates.
            iCurrentRow = row;
            iCurrentColumn = col;
            Left = x;
            Top = y;
            textBox1.Text = text;
            this.Visible = true;
            this.Focus();
            textBox1.Focus();
            // Puts the caret at the end so further typing appends.
            textBox1.SelectionStart = textBox1.Text.Length;
        }

        public void HideEdit()
        {
            this.Visible = false;
        }

        public void EditComplete()
        {
            // The text is trimmed before the handler runs; the editor is hidden only after the
            // handler returns.
            string instr = textBox1.Text.Trim();
            if (OnEditCompleteEvent != null)
                OnEditCompleteEvent(instr, iCurrentRow, iCurrentColumn);
            this.Visible = false;
        }
        #endregion

        #region 控件内部事件,比如onvaluechange等

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            int i;
            string input = textBox1.Text.Trim();
            string[] words = input.Split(' ');
            // The instruction name is the first space-separated word; the rest are kept as
            // parameters.
            string instr = words[0];
            string upperInstr = instr.ToUpper();
            bool valid = false;
            for (i = 0; i < instructTable.InstructCount; i++)
            {
                var item = instructTable.Table[i];
                if (upperInstr.Equals(item.InsID))
                {
                    currItemIndex = i;
                    // Only a match replaces the tooltip, so text that matches nothing keeps the
                    // previous tooltip.
                    toolTip1.SetToolTip(textBox1, item.DotNetFormatStr);
                    valid = true;
                    break;
                }
            }
            // Rewrites only when the name was typed in lower or mixed case. If ADD is in the
            // table, 'add  x1' becomes 'ADD x1'. Setting Text raises TextChanged again, and that
            // second pass finds the name already upper case and stops.
            if (valid && !instr.Equals(upperInstr))
            {
                UpdateInstruct(upperInstr, input.Remove(0, instr.Length).Trim());
                textBox1.SelectionStart = textBox1.Text.Length;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            EditComplete();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:   //esc//
                    // Escape clears the text before hiding, so the edit is discarded and no
                    // completion event fires.
                    UndoEdit();
                    HideEdit();
                    break;
                case Keys.Enter:    //Enter//
                    EditComplete();
                    break;
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            UndoEdit();
            HideEdit(); 
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_ok, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_cancel, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(360, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(3, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(258, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // btn_ok
            // 
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ok.Location = new System.Drawing.Point(267, 3);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(42, 24);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_cancel.Location = new System.Drawing.Point(315, 3);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(42, 24);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // InstructEditBox
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "InstructEditBox";
            this.Size = new System.Drawing.Size(360, 30);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
