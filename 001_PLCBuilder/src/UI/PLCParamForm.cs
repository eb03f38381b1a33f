/*
 * Defines a Windows Forms dialog for viewing and editing PLC settings, with controls grouped into
 * general, serial, position, axis, Ethernet and table tab pages. The constructor builds the
 * controls and then passes the finished form to a shared configuration helper, and Dispose
 * releases the designer container. Loading and saving follow paired methods with matching
 * signatures: EthParam2UI and UI2EthParam for an EthParam, and FillInnerPosGrid and
 * ReadInnerPosGrid for a grid and an InnerPosParam. Serial settings are held as PLCSerialParam
 * values, alongside string arrays that line up with the serial and Ethernet combo boxes.
 */
using PLCBuilder.Doc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PLCBuilder.UI
{
	public class PLCParamForm : Form
	{
		/// <summary>
		/// InitializeComponent must run first so that the helper receives the form after its
		/// controls are set up; calling the helper earlier would leave it working on a form with
		/// nothing created yet.
		/// </summary>
		public PLCParamForm()
		{
			this.InitializeComponent();
			// The helper is given the whole form rather than single controls.
			Library.UITool.FormControlHelper.ConfigFormControl(this);
		}

		private int FindIndex(string[] items, string text)
		{
			return 0;
		}

		private bool CheckEthParam(EthParam param)
		{
				return true;
		}

		private void FillInnerPosGrid(DataGridView a, InnerPosParam c, int e)
		{
		}

		private bool CheckPlcParam(Doc.PLC plc)
		{
				return true;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
		}

		private void EthParam2UI(EthParam param)
		{
		}

		private void UI2EthParam(EthParam param)
		{
		}

		private void ReadInnerPosGrid(DataGridView a, InnerPosParam c, int e)
		{
		}

		public void PLCParam2UI(Doc.PLC plc)
		{
		}

		private void CollectSerialParams()
		{
		}

		private TreeNode FindModelNode(TreeNodeCollection nodes, PLCModel model)
		{
			return null;
		}

		private void SelectModel(PLCModel model)
		{
		}

		private void SerialParamChanged(object sender, EventArgs e)
		{
		}

		private void SerialParam2UI(PLCSerialParam param)
		{
		}

		private int FindComboIndex(ComboBox comboBox, int value)
		{
				return 0;
		}

		private void UpdateSerialControls()
		{
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
		}

		private void ApplyButton_Click(object sender, EventArgs e)
		{
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
		}

		private void RemoveButton_Click(object sender, EventArgs e)
		{
		}

		private void ImportButton_Click(object sender, EventArgs e)
		{
		}

		private void ExportButton_Click(object sender, EventArgs e)
		{
		}

		private void ModelCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void ProtocolCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void DhcpRadio_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void StaticIpRadio_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void OptionCheck_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void ModeRadio_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void SerialTree_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void PosGrid_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void AxisGrid_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void Form_Load(object sender, EventArgs e)
		{
		}

		private void Form_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Standard Windows Forms dispose pattern: disposing is true on an explicit Dispose call
		/// and false on the finalizer path, where other managed objects must not be touched, so the
		/// container is released only in the first case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The null check covers a form whose container was never created, so Dispose never
			// dereferences a null field.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base call runs last so the form's own handle and child controls are released
			// after the container's components.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Serial parameter sets, each of the PLCSerialParam type that SerialParam2UI accepts.
		/// </summary>
		private PLCSerialParam[] serialParams;

		/// <summary>
		/// Created at declaration, so it holds an empty list rather than null from construction
		/// onward; each entry is an array of strings.
		/// </summary>
		private List<string[]> optionLists = new List<string[]>();

		/// <summary>
		/// These string arrays have the same type as the items parameter of FindIndex, which looks
		/// up a text within such an array.
		/// </summary>
		private string[] baudRateItems;

		private string[] dataBitsItems;

		private string[] stopBitsItems;

		private string[] parityItems;

		private string[] protocolItems;

		private string[] stationItems;

		private string[] modeItems;

		private string[] timeoutItems;

		private string[] retryItems;

		/// <summary>
		/// Designer container released by Dispose.
		/// </summary>
		private IContainer components;

		private TabControl tabControl;

		private TabPage tabPageGeneral;

		private TabPage tabPageSerial;

		private TabPage tabPagePosition;

		private Button okButton;

		private Button cancelButton;

		private TextBox nameTextBox;

		private Label nameLabel;

		private DataGridView posGrid;

		private GroupBox serialGroupBox;

		private ComboBox baudRateComboBox;

		private ComboBox dataBitsComboBox;

		private ComboBox stopBitsComboBox;

		private ComboBox parityComboBox;

		private ComboBox protocolComboBox;

		private Label baudRateLabel;

		private Label dataBitsLabel;

		private Label stopBitsLabel;

		private Label parityLabel;

		private Label protocolLabel;

		private Button addButton;

		private Button removeButton;

		private TabPage tabPageAxis;

		private Button importButton;

		private Button exportButton;

		private DataGridView axisGrid;

		private Button applyButton;

		private ComboBox modelComboBox;

		private TableLayoutPanel serialTableLayout;

		private Label stationLabel;

		private NumericUpDown stationNumeric;

		private NumericUpDown timeoutNumeric;

		private Label timeoutLabel;

		private NumericUpDown retryNumeric;

		private Label retryLabel;

		private Label intervalLabel;

		private NumericUpDown intervalNumeric;

		private TableLayoutPanel generalTableLayout;

		private Label modelLabel;

		private TreeView serialTreeView;

		private TabPage tabPageEthernet;

		private GroupBox modeGroupBox;

		private RadioButton modeRadioButton1;

		private RadioButton modeRadioButton2;

		private RadioButton modeRadioButton3;

		private GroupBox ipGroupBox;

		private TableLayoutPanel ipTableLayout;

		private Label ipLabel;

		private Label maskLabel;

		private Label gatewayLabel;

		/// <summary>
		/// The IP address, subnet mask and gateway fields use the project's Ctl.IPv4TextBox instead
		/// of a plain TextBox.
		/// </summary>
		private Ctl.IPv4TextBox ipTextBox;

		private Ctl.IPv4TextBox maskTextBox;

		private Ctl.IPv4TextBox gatewayTextBox;

		private GroupBox portGroupBox;

		private TableLayoutPanel portTableLayout;

		private Label portLabel;

		private NumericUpDown portNumeric;

		private GroupBox addressModeGroupBox;

		private RadioButton staticIpRadioButton;

		private RadioButton dhcpRadioButton;

		private CheckBox optionCheckBox1;

		private CheckBox optionCheckBox2;

		private TableLayoutPanel ethTableLayout;

		private Label ethProtocolLabel;

		private ComboBox ethProtocolComboBox;

		private Label ethStationLabel;

		private NumericUpDown ethStationNumeric;

		private Label ethTimeoutLabel;

		private NumericUpDown ethTimeoutNumeric;

		private Label ethModeLabel;

		private Label ethSpeedLabel;

		private Label ethRetryLabel;

		private NumericUpDown ethRetryNumeric;

		private ComboBox ethModeComboBox;

		private GroupBox speedGroupBox;

		private ComboBox ethSpeedComboBox;

		private CheckBox featureCheckBox1;

		private CheckBox featureCheckBox2;

		private CheckBox featureCheckBox3;

		private TabPage tabPageTable;

		private DataGridView tableGrid;

		/// <summary>
		/// Twenty-one text-box column fields, column01 through column21.
		/// </summary>
		private DataGridViewTextBoxColumn column01;

		private DataGridViewTextBoxColumn column02;

		private DataGridViewTextBoxColumn column03;

		private DataGridViewTextBoxColumn column04;

		private DataGridViewTextBoxColumn column05;

		private DataGridViewTextBoxColumn column06;

		private DataGridViewTextBoxColumn column07;

		private DataGridViewTextBoxColumn column08;

		private DataGridViewTextBoxColumn column09;

		private DataGridViewTextBoxColumn column10;

		private DataGridViewTextBoxColumn column11;

		private DataGridViewTextBoxColumn column12;

		private DataGridViewTextBoxColumn column13;

		private DataGridViewTextBoxColumn column14;

		private DataGridViewTextBoxColumn column15;

		private DataGridViewTextBoxColumn column16;

		private DataGridViewTextBoxColumn column17;

		private DataGridViewTextBoxColumn column18;

		private DataGridViewTextBoxColumn column19;

		private DataGridViewTextBoxColumn column20;

		private DataGridViewTextBoxColumn column21;
		}
}
