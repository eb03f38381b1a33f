/*
 * Declares a dialog that combines a BackgroundWorker with status and message labels and a close
 * button, and handles the worker's work, progress and completion events and the form's load,
 * closing and closed events. Dispose releases the designer container when called explicitly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PLCBuilder.UI
{
	public partial class PowerStopForm : Form
	{
		public PowerStopForm()
		{
			this.InitializeComponent();
		}

		private void Worker_DoWork(object sender, DoWorkEventArgs e)
		{
		}

		private void PowerStopForm_Load(object sender, EventArgs e)
		{
		}

		private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
		}

		private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		private void PowerStopForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// FormClosing runs before the form closes and can stop it by setting e.Cancel, while
		/// FormClosed runs after the close and cannot stop it.
		/// </summary>
		private void PowerStopForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Releases the container only when disposing is true, so the finalizer path never touches
		/// other managed objects.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		private PowerStopForm.iNa5HChmvTT74wGgfC stopResult;

		private int timeout = 100;

		private IContainer components = null;

		private TableLayoutPanel buttonPanel;

		private Label statusLabel;

		private Button closeButton;
		/// <summary>
		/// DoWork runs on a thread-pool thread, so it must not touch the labels or button directly;
		/// UI updates go through ProgressChanged or RunWorkerCompleted.
		/// </summary>
		private BackgroundWorker worker;
		private Label messageLabel;
	}
}
