namespace PLCBuilder.UI
{
    partial class ExtInterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxInOut = new System.Windows.Forms.GroupBox();
            this.radioIn = new System.Windows.Forms.RadioButton();
            this.radioOut = new System.Windows.Forms.RadioButton();
            this.groupBoxVar = new System.Windows.Forms.GroupBox();
            this.comboBoxVar = new System.Windows.Forms.ComboBox();
            this.textBoxVar = new System.Windows.Forms.TextBox();
            this.radioVarIn = new System.Windows.Forms.RadioButton();
            this.radioVarOut = new System.Windows.Forms.RadioButton();
            this.labelRows = new System.Windows.Forms.Label();
            this.textBoxRows = new System.Windows.Forms.TextBox();
            this.labelCols = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxInOut.SuspendLayout();
            this.groupBoxVar.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInOut
            // 
            this.groupBoxInOut.Controls.Add(this.radioIn);
            this.groupBoxInOut.Controls.Add(this.radioOut);
            this.groupBoxInOut.Location = new System.Drawing.Point(12, 12);
            this.groupBoxInOut.Name = "groupBoxInOut";
            this.groupBoxInOut.Size = new System.Drawing.Size(320, 50);
            this.groupBoxInOut.TabIndex = 0;
            this.groupBoxInOut.TabStop = false;
            this.groupBoxInOut.Text = "输入和输出";
            // 
            // radioIn
            // 
            this.radioIn.AutoSize = true;
            this.radioIn.Location = new System.Drawing.Point(20, 20);
            this.radioIn.Name = "radioIn";
            this.radioIn.Size = new System.Drawing.Size(60, 20);
            this.radioIn.TabIndex = 0;
            this.radioIn.TabStop = true;
            this.radioIn.Text = "输入";
            this.radioIn.UseVisualStyleBackColor = true;
            this.radioIn.CheckedChanged += new System.EventHandler(this.radioIn_CheckedChanged);
            this.radioIn.Click += new System.EventHandler(this.radioIn_Click);
            // 
            // radioOut
            // 
            this.radioOut.AutoSize = true;
            this.radioOut.Location = new System.Drawing.Point(140, 20);
            this.radioOut.Name = "radioOut";
            this.radioOut.Size = new System.Drawing.Size(60, 20);
            this.radioOut.TabIndex = 1;
            this.radioOut.TabStop = true;
            this.radioOut.Text = "输出";
            this.radioOut.UseVisualStyleBackColor = true;
            this.radioOut.CheckedChanged += new System.EventHandler(this.radioOut_CheckedChanged);
            this.radioOut.Click += new System.EventHandler(this.radioOut_Click);
            // 
            // groupBoxVar
            // 
            this.groupBoxVar.Controls.Add(this.comboBoxVar);
            this.groupBoxVar.Controls.Add(this.textBoxVar);
            this.groupBoxVar.Controls.Add(this.radioVarIn);
            this.groupBoxVar.Controls.Add(this.radioVarOut);
            this.groupBoxVar.Controls.Add(this.labelRows);
            this.groupBoxVar.Controls.Add(this.textBoxRows);
            this.groupBoxVar.Controls.Add(this.labelCols);
            this.groupBoxVar.Location = new System.Drawing.Point(12, 70);
            this.groupBoxVar.Name = "groupBoxVar";
            this.groupBoxVar.Size = new System.Drawing.Size(320, 110);
            this.groupBoxVar.TabIndex = 1;
            this.groupBoxVar.TabStop = false;
            this.groupBoxVar.Text = "交换缓冲区变量";
            // 
            // comboBoxVar
            // 
            this.comboBoxVar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVar.Location = new System.Drawing.Point(20, 22);
            this.comboBoxVar.Name = "comboBoxVar";
            this.comboBoxVar.Size = new System.Drawing.Size(280, 20);
            this.comboBoxVar.TabIndex = 0;
            // 
            // textBoxVar
            // 
            this.textBoxVar.Location = new System.Drawing.Point(20, 22);
            this.textBoxVar.Name = "textBoxVar";
            this.textBoxVar.Size = new System.Drawing.Size(280, 21);
            this.textBoxVar.TabIndex = 1;
            // 
            // radioVarIn
            // 
            this.radioVarIn.AutoSize = true;
            this.radioVarIn.Location = new System.Drawing.Point(20, 52);
            this.radioVarIn.Name = "radioVarIn";
            this.radioVarIn.Size = new System.Drawing.Size(60, 20);
            this.radioVarIn.TabIndex = 2;
            this.radioVarIn.Text = "输入";
            this.radioVarIn.UseVisualStyleBackColor = true;
            // 
            // radioVarOut
            // 
            this.radioVarOut.AutoSize = true;
            this.radioVarOut.Location = new System.Drawing.Point(140, 52);
            this.radioVarOut.Name = "radioVarOut";
            this.radioVarOut.Size = new System.Drawing.Size(60, 20);
            this.radioVarOut.TabIndex = 3;
            this.radioVarOut.Text = "输出";
            this.radioVarOut.UseVisualStyleBackColor = true;
            // 
            // labelRows
            // 
            this.labelRows.AutoSize = true;
            this.labelRows.Location = new System.Drawing.Point(18, 82);
            this.labelRows.Name = "labelRows";
            this.labelRows.Size = new System.Drawing.Size(60, 12);
            this.labelRows.TabIndex = 4;
            this.labelRows.Text = "包含行数";
            // 
            // textBoxRows
            // 
            this.textBoxRows.Location = new System.Drawing.Point(84, 78);
            this.textBoxRows.Name = "textBoxRows";
            this.textBoxRows.Size = new System.Drawing.Size(50, 21);
            this.textBoxRows.TabIndex = 5;
            // 
            // labelCols
            // 
            this.labelCols.AutoSize = true;
            this.labelCols.Location = new System.Drawing.Point(160, 82);
            this.labelCols.Name = "labelCols";
            this.labelCols.Size = new System.Drawing.Size(60, 12);
            this.labelCols.TabIndex = 6;
            this.labelCols.Text = "包含列数";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(166, 192);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(257, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ExtInterForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 229);
            this.Controls.Add(this.groupBoxInOut);
            this.Controls.Add(this.groupBoxVar);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtInterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "扩展功能卡交换缓冲区定义";
            this.Load += new System.EventHandler(this.ExtInterForm_Load);
            this.groupBoxInOut.ResumeLayout(false);
            this.groupBoxInOut.PerformLayout();
            this.groupBoxVar.ResumeLayout(false);
            this.groupBoxVar.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxInOut;
        private System.Windows.Forms.RadioButton radioIn;
        private System.Windows.Forms.RadioButton radioOut;
        private System.Windows.Forms.GroupBox groupBoxVar;
        private System.Windows.Forms.ComboBox comboBoxVar;
        private System.Windows.Forms.TextBox textBoxVar;
        private System.Windows.Forms.RadioButton radioVarIn;
        private System.Windows.Forms.RadioButton radioVarOut;
        private System.Windows.Forms.Label labelRows;
        private System.Windows.Forms.TextBox textBoxRows;
        private System.Windows.Forms.Label labelCols;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
