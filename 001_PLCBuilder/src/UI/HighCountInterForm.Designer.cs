namespace PLCBuilder.UI
{
    partial class HighCountInterForm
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
            this.labelVar = new System.Windows.Forms.Label();
            this.comboBoxVar = new System.Windows.Forms.ComboBox();
            this.textBoxVar = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxInOut.SuspendLayout();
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
            // labelVar
            // 
            this.labelVar.AutoSize = true;
            this.labelVar.Location = new System.Drawing.Point(12, 76);
            this.labelVar.Name = "labelVar";
            this.labelVar.Size = new System.Drawing.Size(90, 12);
            this.labelVar.TabIndex = 1;
            this.labelVar.Text = "交换缓冲区变量";
            // 
            // comboBoxVar
            // 
            this.comboBoxVar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVar.Location = new System.Drawing.Point(12, 96);
            this.comboBoxVar.Name = "comboBoxVar";
            this.comboBoxVar.Size = new System.Drawing.Size(320, 20);
            this.comboBoxVar.TabIndex = 2;
            // 
            // textBoxVar
            // 
            this.textBoxVar.Location = new System.Drawing.Point(12, 96);
            this.textBoxVar.Name = "textBoxVar";
            this.textBoxVar.Size = new System.Drawing.Size(320, 21);
            this.textBoxVar.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(166, 132);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(257, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // HighCountInterForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 169);
            this.Controls.Add(this.groupBoxInOut);
            this.Controls.Add(this.labelVar);
            this.Controls.Add(this.comboBoxVar);
            this.Controls.Add(this.textBoxVar);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HighCountInterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高速计数扩展模块交换缓冲区定义";
            this.Load += new System.EventHandler(this.HighCountInterForm_Load);
            this.groupBoxInOut.ResumeLayout(false);
            this.groupBoxInOut.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxInOut;
        private System.Windows.Forms.RadioButton radioIn;
        private System.Windows.Forms.RadioButton radioOut;
        private System.Windows.Forms.Label labelVar;
        private System.Windows.Forms.ComboBox comboBoxVar;
        private System.Windows.Forms.TextBox textBoxVar;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
