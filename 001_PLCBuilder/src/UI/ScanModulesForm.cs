/*
 * Dockable, single-instance view that draws every project scan module as a labelled box on a
 * 1200×800 picture inside a scrolling panel, and lets the user pick one. A left press selects the
 * module under the pointer, and a right release does the same and opens a menu. A double click, 属性
 * or 修改配置 opens ScanModulePropForm for the current selection. The selection lives in scanModule
 * and is marked by focusRect, an overlay on the panel, while the toolbar label describes the
 * selected module.
 */
namespace PLCBuilder.UI {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ScanModulesForm : DockContentEx {
        private static ScanModulesForm instance;

        private PLCBuilder.Doc.Data.ScanModule scanModule;
        /// <summary>
        /// Frame drawn around the selected module; it is parented to the panel only while a module
        /// is selected.
        /// </summary>
        private FocusRect focusRect;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picModules;
        private System.Windows.Forms.ContextMenuStrip pmModule;
        private System.Windows.Forms.ToolStripMenuItem pmiProperty;
        private System.Windows.Forms.ToolStripMenuItem pmiConfig;
        private System.Windows.Forms.ToolStripMenuItem pmiCancelSelect;
        private System.Windows.Forms.ToolStripMenuItem pmiRefresh;
        private System.Windows.Forms.ToolStripSeparator pmiSeparator;
        private System.Windows.Forms.ToolStrip tsInfo;
        private System.Windows.Forms.ToolStripLabel lblTitle;
        private System.Windows.Forms.ToolStripLabel lblRefresh;
        private System.Windows.Forms.ToolStripLabel lblSelected;
        private System.Windows.Forms.ToolStripLabel lblModuleInfo;
        private System.Windows.Forms.Panel pnlModules;

        public static ScanModulesForm Instance {
            get {
                if (instance == null)
                    instance = new ScanModulesForm();
                return instance;
            }
        }

        private ScanModulesForm() {
            InitializeComponent();
            this.focusRect = new FocusRect(pnlModules);
            // Starts detached; setSelectedModule later gives it its place and size.
            this.focusRect.Parent = null;
            this.focusRect.Rect = new Rectangle(10, 10, 120, 40);
        }

        private void setSelectedModule(PLCBuilder.Doc.Data.ScanModule module) {
            // Null clears the selection and hides the frame but leaves the info label as it was;
            // clearSelection also empties the label.
            if (module == null) {
                this.scanModule = null;
                this.focusRect.Parent = null;
                this.focusRect.Visible = false;
                return;
            }
            this.pnlModules.Focus();
            this.scanModule = module;
            // The frame is hidden while it is reparented and moved, then shown at its new place.
            this.focusRect.Visible = false;
            // Parented to the panel, so its location is in panel coordinates. With the picture
            // scrolled so that its Top is -100, a module at (20, 150) gets its frame at (20, 50).
            this.focusRect.Parent = this.pnlModules;
            // The module's place in the picture, moved by the picture's place in the scrolled panel.
            this.focusRect.Location = new Point(module.Location.X + this.picModules.Left, module.Location.Y + this.picModules.Top);
            this.focusRect.Size = Const.ModuleSize;
            this.focusRect.Visible = true;

            this.lblModuleInfo.Text = module.Code;
            // Types not listed add no suffix; the station number and the config, or 无 when there
            // is none, follow in every case.
            switch (module.Type) {
                case PLCBuilder.Doc.Data.ModuleType.Ethernet:
                    this.lblModuleInfo.Text += "（以太网模块）";
                    break;
                case PLCBuilder.Doc.Data.ModuleType.ModbusRTU:
                    this.lblModuleInfo.Text += "（Modbus RTU模块）";
                    break;
                case PLCBuilder.Doc.Data.ModuleType.ModbusTCP:
                    this.lblModuleInfo.Text += "（Modbus TCP模块）";
                    break;
                case PLCBuilder.Doc.Data.ModuleType.CANOpen:
                    this.lblModuleInfo.Text += "（CANOpen模块）";
                    break;
                case PLCBuilder.Doc.Data.ModuleType.EtherCAT:
                    this.lblModuleInfo.Text += "（EtherCAT模块）";
                    break;
                case PLCBuilder.Doc.Data.ModuleType.DeviceNet:
                    this.lblModuleInfo.Text += "（DeviceNet模块）";
                    break;
            }
            this.lblModuleInfo.Text += " 站号='" + module.StationNo + "' 配置：" + (module.ConfigValue == null ? "无" : module.ConfigValue);
        }

        private void pic_Paint(object sender, PaintEventArgs e) {
            // Each box is drawn at the module's Location with Const.ModuleSize, the same rectangle
            // findModule tests, so a click hits the box that is seen.
            foreach (var iiModule in ProjectDocument.Instance.ScanModules) {
                Rectangle rect = new Rectangle(iiModule.Location, Const.ModuleSize);
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, rect);
                e.Graphics.DrawRectangle(Pens.Black, rect);
                TextRenderer.DrawText(e.Graphics, iiModule.Code, this.Font, rect, Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private PLCBuilder.Doc.Data.ScanModule findModule(Point location) {
            // Checks modules in list order and returns the first whose box holds the point, so for
            // overlapping boxes that is the earlier module, while paint draws the later one on
            // top. Null means empty space.
            foreach (var iiModule in ProjectDocument.Instance.ScanModules) {
                if (new Rectangle(iiModule.Location, Const.ModuleSize).Contains(location))
                    return iiModule;
            }
            return null;
        }

        private void pic_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Left)
                return;
            // A press on empty space selects nothing, which clears the current selection.
            this.setSelectedModule(this.findModule(e.Location));
        }

        private void pmiCancelSelect_Click(object sender, EventArgs e) {
            this.unselectModule();
        }

        private void pmiProperty_Click(object sender, EventArgs e) {
            if (this.scanModule == null)
                return;

            ScanModulePropForm form = new ScanModulePropForm(this.scanModule);
            // Only OK copies the new config and calls setSelectedModule again to refresh the info
            // label.
            if (form.ShowDialog() == DialogResult.OK) {
                this.scanModule.ConfigValue = form.Scan.ConfigValue;
                this.setSelectedModule(this.scanModule);
            }
        }

        private void pmiRefresh_Click(object sender, EventArgs e) {
            this.clearSelection();
            // Invalidate repaints the picture from ProjectDocument's current module list.
            this.picModules.Invalidate();
        }

        private void clearSelection() {
            this.lblModuleInfo.Text = "";
            this.scanModule = null;
            this.focusRect.Visible = false;
            this.focusRect.Parent = null;
        }

        private void pmiConfig_Click(object sender, EventArgs e) {
            // Also reached by a double click on the picture, which acts on the module that the
            // first press of that click selected.
            this.pmiProperty_Click(sender, e);
        }

        private void pic_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                PLCBuilder.Doc.Data.ScanModule module = findModule(e.Location);
                this.setSelectedModule(module);
                // The property and config items are enabled only when the right click landed on a
                // module.
                this.pmiProperty.Enabled = this.scanModule != null;
                this.pmiConfig.Enabled = this.scanModule != null;
                this.pmModule.Show(this.picModules, e.Location);
            }
        }

        private void unselectModule() {
            this.setSelectedModule(null);
        }

        private void lblRefresh_Click(object sender, EventArgs e) {
            pmiRefresh_Click(sender, new EventArgs());
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            // Cleared so that Instance creates a new form the next time it is read.
            instance = null;
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.picModules = new System.Windows.Forms.PictureBox();
            this.pmModule = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmiProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiCancelSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsInfo = new System.Windows.Forms.ToolStrip();
            this.lblTitle = new System.Windows.Forms.ToolStripLabel();
            this.lblRefresh = new System.Windows.Forms.ToolStripLabel();
            this.lblSelected = new System.Windows.Forms.ToolStripLabel();
            this.lblModuleInfo = new System.Windows.Forms.ToolStripLabel();
            this.pnlModules = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picModules)).BeginInit();
            this.pmModule.SuspendLayout();
            this.tsInfo.SuspendLayout();
            this.pnlModules.SuspendLayout();
            this.SuspendLayout();

            this.picModules.BackColor = Color.White;
            this.picModules.Location = new Point(0, 0);
            this.picModules.Size = new Size(1200, 800);
            this.picModules.Paint += new PaintEventHandler(this.pic_Paint);
            this.picModules.MouseDown += new MouseEventHandler(this.pic_MouseDown);
            this.picModules.MouseUp += new MouseEventHandler(this.pic_MouseUp);
            this.picModules.DoubleClick += new EventHandler(this.pmiConfig_Click);

            this.pmModule.Items.AddRange(new ToolStripItem[] {
                this.pmiProperty, this.pmiConfig, this.pmiCancelSelect, this.pmiSeparator, this.pmiRefresh });

            this.pmiProperty.Text = "属性";
            this.pmiProperty.Click += new EventHandler(this.pmiProperty_Click);

            this.pmiConfig.Text = "修改配置";
            this.pmiConfig.Click += new EventHandler(this.pmiConfig_Click);

            this.pmiCancelSelect.Text = "取消选择";
            this.pmiCancelSelect.Click += new EventHandler(this.pmiCancelSelect_Click);

            this.pmiRefresh.Text = "刷新";
            this.pmiRefresh.Click += new EventHandler(this.pmiRefresh_Click);

            this.tsInfo.Items.AddRange(new ToolStripItem[] {
                this.lblTitle, this.lblRefresh, this.lblSelected, this.lblModuleInfo });

            this.lblTitle.Text = "扫描模块";

            this.lblRefresh.IsLink = true;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.Click += new EventHandler(this.lblRefresh_Click);

            this.lblSelected.Text = "选中：";

            this.lblModuleInfo.Text = "";

            this.pnlModules.AutoScroll = true;
            this.pnlModules.Dock = DockStyle.Fill;
            this.pnlModules.Controls.Add(this.picModules);

            this.ClientSize = new Size(640, 400);
            this.Controls.Add(this.pnlModules);
            this.Controls.Add(this.tsInfo);
            this.Text = "扫描模块";
            ((System.ComponentModel.ISupportInitialize)(this.picModules)).EndInit();
            this.pmModule.ResumeLayout(false);
            this.tsInfo.ResumeLayout(false);
            this.tsInfo.PerformLayout();
            this.pnlModules.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
