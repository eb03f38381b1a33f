/*
 * A user control that edits an IPv4 address in four borderless text boxes separated by dot labels,
 * starting at 127.0.0.1. Text joins the boxes with dots and strips spaces. Setting Text splits the
 * value on dots into the boxes and raises IPAddressChanged. Value parses and formats through Text,
 * and Type derives the address class from the first box. Key handlers shared by all four boxes
 * filter what can be typed.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace PLCBuilder.UI.Ctl
{
    public class IPv4TextBox : UserControl
    {
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Public delegate field, invoked by the Text setter only when the joined text differs from
        /// the new value.
        /// </summary>
        public EventHandler IPAddressChanged;
        private System.ComponentModel.IContainer components;


        public IPv4TextBox()
        {
            InitializeComponent();
            // Moves the first box to top 4, overriding the designer location of (5,5).
            textBox1.Left = 5;
            textBox1.Top = 4;
            textBox1.Text = "127";
            textBox2.Text = "0";
            textBox3.Text = "0";
            textBox4.Text = "1";
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Swallows the numeric-pad minus key when Alt, Control or Shift is held.
            if ((e.Alt || e.Control || e.Shift) && e.KeyCode == Keys.Subtract)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            // In an empty box, any key except Backspace first fills in 0 and selects it, so a
            // typed digit replaces the 0.
            if (e.KeyCode != Keys.Back && string.IsNullOrEmpty(tb.Text))
            {
                tb.Text = "0";
                tb.SelectAll();
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Backspace and digits always pass. A space passes only at the start or just after a
            // leading '-'. A '-' passes only at the start when the text is not fully selected.
            // Every other character, the dot included, is suppressed.
            e.Handled = !((e.KeyChar == '\b' || char.IsDigit(e.KeyChar)) ||
                (e.KeyChar == ' ' && ((tb.SelectionStart == 0) || (tb.SelectionStart == 1 && tb.Text[0] == '-'))) ||
                (e.KeyChar == '-' && tb.SelectionStart == 0 && tb.SelectionLength != tb.Text.Length));
        }

        public override string Text
        {
            get
            {
                string address = textBox1.Text + "." + textBox2.Text + "." + textBox3.Text + "." + textBox4.Text;
                // Spaces accepted by the key filter are dropped here, e.g. boxes ' 10', '0', '0',
                // '1' give 10.0.0.1.
                return address.Replace(" ", String.Empty);
            }
            set
            {
                // Case-sensitive, culture-aware compare with the current joined text; an equal value
                // sets nothing and raises no event.
                if (string.Compare(this.Text, value, false) != 0)
                {
                    // Parts beyond four are ignored and missing parts leave boxes empty, e.g.
                    // '10.1' fills 10, 1, empty, empty.
                    string[] parts = (value ?? string.Empty).Split('.');
                    TextBox[] boxes = new TextBox[] { textBox1, textBox2, textBox3, textBox4 };
                    for (int j = 0; j < boxes.Length; j++)
                    {
                        boxes[j].Text = j < parts.Length ? parts[j] : string.Empty;
                    }
                    if (IPAddressChanged != null)
                        IPAddressChanged(this, new EventArgs());
                }
            }
        }

        public IPAddress Value
        {
            get
            {
                // Can throw when the joined text does not parse, for instance when an empty box
                // leaves two dots together.
                return IPAddress.Parse(this.Text);
            }
            set
            {
                // Goes through the Text setter, so IPAddressChanged fires on a change; a null
                // value throws at ToString.
                this.Text = value.ToString();
            }
        }

        public IPType Type
        {
            get
            {
                // Reads the first octet only; throws when that box is empty or not a number. The
                // class follows from its range: A below 128, B below 192, C below 224, D below 240.
                int first = int.Parse(this.textBox1.Text);
                return first < 128 ? IPType.A : first < 192 ? IPType.B : first < 224 ? IPType.C : first < 240 ? IPType.D : IPType.E;
            }
        }

        /// <summary>
        /// Hides the inherited property and simply passes reads and writes through to the base.
        /// </summary>
        public new BorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(5, 5);
            this.textBox1.Margin = new System.Windows.Forms.Padding(0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(24, 14);
            this.textBox1.TabIndex = 1;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(42, 5);
            this.textBox2.Margin = new System.Windows.Forms.Padding(0);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(24, 14);
            this.textBox2.TabIndex = 2;
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = ".";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox3
            // 
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Location = new System.Drawing.Point(73, 5);
            this.textBox3.Margin = new System.Windows.Forms.Padding(0);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(24, 14);
            this.textBox3.TabIndex = 3;
            this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(62, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = ".";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox4
            // 
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4.Location = new System.Drawing.Point(104, 5);
            this.textBox4.Margin = new System.Windows.Forms.Padding(0);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(24, 14);
            this.textBox4.TabIndex = 4;
            this.textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(93, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = ".";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Object
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Name = "UC_Object";
            this.Size = new System.Drawing.Size(136, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

}
