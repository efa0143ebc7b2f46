/*
 * A Windows Forms window drives the map conversion workflow through the single DomainController
 * instance. The user loads a .bin/.map file pair, scans it, saves, loads or resets the scan
 * result, and converts an N64 .map into a .bin using two default bytes typed in hex. Every button
 * handler calls into the controller and then ResetButtons, which reads the controller's state to
 * enable the next steps: scanning needs loaded maps whose clear space matches, and saving,
 * resetting and converting need a scan. The form registers itself with the controller once its
 * controls exist, and showMessage and showQuestionMessage run their dialogs on the form's thread
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using N64mapconverter.domain;
using N64mapconverter.domain.constants;

namespace N64mapconverter
{
	public class Main : Form, UI
	{
		/// <summary>
		/// Delegate signatures for Control.Invoke; showMessage uses invoke_delegate_with_arg and
		/// showQuestionMessage uses invoke_delegate_for_questionbox.
		/// </summary>
		public delegate void invoke_delegate_with_arg(Object value);
		public delegate void invoke_delegate();
		public delegate void invoke_delegate_control_command(Control c);
		public delegate void invoke_delegate_single_parameter(Object c, Object value);
		public delegate Boolean invoke_delegate_for_listHasItemsSelected(ListControl lb);
		public delegate Boolean invoke_delegate_for_questionbox(String message, Boolean okcancel);

		private DomainController domainController;

		private IContainer components = null;
		private Button btnLoadPair;
		private Button btnScanMap;
		private Button btnSaveScan;
		private Button btnLoadScan;
		private Button btnResetScanResult;
		private Button btnConvertMap;
		private TextBox txtPathBin;
		private TextBox txtPathMap;
		private Label lblClearTerrainScanStatus;
		private ListBox lbxScanResults;
		private Label lblPathBin;
		private Label lblPathMap;
		private Label lblScanResults;
		private Label lblClearTerrainScanLabel;
		private Label lblScanCountLabel;
		private Label lblScanCountStatus;
		private TextBox txtDefHiByte;
		private TextBox txtDefLowByte;
		private Label lblDefHiByte;
		private Label lblDefLowByte;

		public Main()
		{
			domainController = DomainController.Instance();
			InitializeComponent();
			// Uses the designer's starting size as the minimum, so the window can't shrink below
			// its laid-out controls.
			MinimumSize = new Size(Size.Width, Size.Height);
			// Registered only after InitializeComponent, so any dialog requested through this form
			// has a window handle and controls to work with.
			domainController.setUI(this);
		}

		public void showMessage(String message, MessageBoxIcon icon)
		{
			invoke_delegate_with_arg d = new invoke_delegate_with_arg(showMessageBox);
			// Invoke takes params object[], so the pair is wrapped in an outer array; the delegate
			// then gets the inner {message, icon} array as its one argument, which showMessageBox
			// unpacks by index.
			Object[] p = { new Object[] { message, icon } };
			Invoke(d, p);
		}

		public Boolean showQuestionMessage(String message, Boolean okcancel)
		{
			invoke_delegate_for_questionbox d = new invoke_delegate_for_questionbox(showQuestionMessageBox);
			Object[] p = { message, okcancel };
			// Invoke blocks until the dialog closes and returns the boxed Boolean from
			// showQuestionMessageBox.
			return Convert.ToBoolean(Invoke(d, p));
		}

		public void update(Boolean refreshUI)
		{
			Update();
		}

		private void ResetButtons()
		{
			// Controller state is read once, and the enabled flags below are all derived from
			// these three values.
			Boolean loaded = domainController.MapsLoaded();
			Boolean clearSpaceOK = domainController.IsClearSpaceOK();
			Boolean scanDone = domainController.HasScan();

			btnLoadPair.Enabled = true;
			if (!loaded)
			{
				lblClearTerrainScanStatus.Text = "-";
				lblClearTerrainScanStatus.BackColor = SystemColors.Control;
			}
			else if (clearSpaceOK)
			{
				lblClearTerrainScanStatus.Text = "OK";
				lblClearTerrainScanStatus.BackColor = Color.Green;
			}
			else
			{
				lblClearTerrainScanStatus.Text = "FAILED";
				lblClearTerrainScanStatus.BackColor = Color.Red;
			}
			// Scanning needs both a loaded pair and matching clear space, so FAILED also keeps it
			// disabled.
			btnScanMap.Enabled = loaded && clearSpaceOK;

			// Loading a scan is always allowed, even before any maps are loaded.
			btnLoadScan.Enabled = true;
			btnSaveScan.Enabled = scanDone;
			btnResetScanResult.Enabled = scanDone;

			btnConvertMap.Enabled = scanDone;
		}

		private void showMessageBox(Object o)
		{
			String message = Convert.ToString(((Object[])o)[0]);
			MessageBoxIcon icon = (MessageBoxIcon)((Object[])o)[1];
			MessageBox.Show(this, message, Text,
					MessageBoxButtons.OK, icon);
		}

		private Boolean showQuestionMessageBox(String message, Boolean okcancel)
		{
			DialogResult res = MessageBox.Show(
				this,
				message,
				Text,
				okcancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);
			// OK and Yes both count as consent; Cancel, No or closing the box give false.
			if (res == DialogResult.OK || res == DialogResult.Yes)
				return true;
			else
				return false;
		}

		private void LoadMapFiles()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = ProgramConstants.FILTER_MAPS;
			DialogResult dr = ofd.ShowDialog();
			if (dr == DialogResult.Cancel)
				return;

			String filename = ofd.FileName;
			ofd.Dispose();

			if (String.IsNullOrEmpty(filename))
				return;

			// The extension check ignores case, and the partner file is found by swapping the
			// extension, e.g. "level.BIN" gives "level.map".
			Boolean binFile = filename.EndsWith(ProgramConstants.EXT_BIN, StringComparison.InvariantCultureIgnoreCase);
			if (!binFile && !filename.EndsWith(ProgramConstants.EXT_MAP, StringComparison.InvariantCultureIgnoreCase))
			{
				MessageBox.Show(this, "Error: no .bin or .map file selected!", Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			String filenameBin = null;
			String filenameMap = null;
			if (binFile)
			{
				filenameBin = filename;
				filenameMap = filename.Substring(0, filename.Length - ProgramConstants.EXT_BIN.Length) + ProgramConstants.EXT_MAP;
			}
			else
			{
				filenameMap = filename;
				filenameBin = filename.Substring(0, filename.Length - ProgramConstants.EXT_MAP.Length) + ProgramConstants.EXT_BIN;
			}
			if (!System.IO.File.Exists(filenameBin))
			{
				MessageBox.Show(this, "Error: .bin file does not exist!", Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!System.IO.File.Exists(filenameMap))
			{
				MessageBox.Show(this, "Error: .map file does not exist!", Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The paths are shown before reading, so they stay on screen even if ReadMaps throws.
			txtPathBin.Text = filenameBin;
			txtPathMap.Text = filenameMap;

			try
			{
				domainController.ReadMaps(filenameBin, filenameMap);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error loading files: " + ex.Message, Text,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// A mismatch is only a warning here; ResetButtons then shows FAILED and leaves
			// scanning disabled.
			if (!domainController.IsClearSpaceOK())
			{
				MessageBox.Show(this, "Clear space on maps doesn't match!", Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void Main_Load(object sender, EventArgs e)
		{
			// The startup check runs before the first ResetButtons, so the initial button states
			// reflect its result.
			domainController.startupcheck();
			ResetButtons();
		}

		private void btnLoadPair_Click(object sender, EventArgs e)
		{
			LoadMapFiles();
			ResetButtons();
		}

		private void btnScanMap_Click(object sender, EventArgs e)
		{
			// A false result only means a conflict; the scan info is still listed below.
			Boolean noConflict = domainController.ScanMaps();
			if (!noConflict)
			{
				MessageBox.Show(this, "Conflict in scan results!", Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			List<String> scanInfo = domainController.GetScanInfo();
			// Assigning a new list as DataSource refreshes the list box, and the count label shows
			// its length.
			lbxScanResults.DataSource = scanInfo;
			lblScanCountStatus.Text = scanInfo.Count.ToString();
			ResetButtons();
		}

		private void btnSaveScan_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = ProgramConstants.FILTER_SCAN;
			DialogResult dr = sfd.ShowDialog();
			if (dr == DialogResult.Cancel)
				return;

			String filename = sfd.FileName;
			sfd.Dispose();

			if (String.IsNullOrEmpty(filename))
				return;

			try
			{
				domainController.SaveScan(filename);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			ResetButtons();
		}

		private void btnLoadScan_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = ProgramConstants.FILTER_SCAN;
			DialogResult dr = ofd.ShowDialog();
			if (dr == DialogResult.Cancel)
				return;

			String filename = ofd.FileName;
			ofd.Dispose();

			if (String.IsNullOrEmpty(filename))
				return;

			try
			{
				domainController.LoadScan(filename);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Refreshed even when loading failed, so the list shows whatever scan the controller
			// currently holds.
			List<String> scanInfo = domainController.GetScanInfo();
			lbxScanResults.DataSource = scanInfo;
			lblScanCountStatus.Text = scanInfo.Count.ToString();
			ResetButtons();
		}

		private void btnResetScanResult_Click(object sender, EventArgs e)
		{
			domainController.ResetScan();
			// After the reset the list is rebound, so it shows whatever GetScanInfo returns for
			// the cleared scan.
			List<String> scanInfo = domainController.GetScanInfo();
			lbxScanResults.DataSource = scanInfo;
			lblScanCountStatus.Text = scanInfo.Count.ToString();
			ResetButtons();
		}

		private void btnConvertMap_Click(object sender, EventArgs e)
		{
			// Accepts one or two hex digits, e.g. "A" gives 10 and "1F" gives 31, while "100" is
			// rejected, so Convert.ToByte below can't overflow. Empty fields are filled with 01
			// and 00 before validation.
			String hexPattern = "^[0-9a-fA-F][0-9a-fA-F]?$";
			if (String.IsNullOrEmpty(txtDefHiByte.Text))
				txtDefHiByte.Text = "01";
			if (String.IsNullOrEmpty(txtDefLowByte.Text))
				txtDefLowByte.Text = "00";
			if (!Regex.IsMatch(txtDefHiByte.Text, hexPattern))
			{
				MessageBox.Show(this, "Default high byte is not a valid hexadecimal number!", Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!Regex.IsMatch(txtDefLowByte.Text, hexPattern))
			{
				MessageBox.Show(this, "Default low byte is not a valid hexadecimal number!", Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			Byte defaultHi = Convert.ToByte(txtDefHiByte.Text, 16);
			Byte defaultLow = Convert.ToByte(txtDefLowByte.Text, 16);

			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = ProgramConstants.FILTER_MAP;
			DialogResult dr = ofd.ShowDialog();
			if (dr == DialogResult.Cancel)
				return;

			String filename = ofd.FileName;
			ofd.Dispose();

			if (String.IsNullOrEmpty(filename))
				return;

			// Suggested save name: a ".map" ending (matched case-sensitively) becomes ".bin", e.g.
			// "level.map" gives "level.bin", and any other extension except ".bin" is replaced.
			// Otherwise only the part after the last backslash is suggested.
			String filenameConv = filename.Substring(filename.LastIndexOf('\\') + 1);
			if (filename.EndsWith(ProgramConstants.EXT_MAP))
			{
				filenameConv = filename.Substring(0, filename.Length - ProgramConstants.EXT_MAP.Length)
						+ ProgramConstants.EXT_BIN;
			}
			else if (!filename.EndsWith(ProgramConstants.EXT_BIN) && filename.Contains('.'))
			{
				filenameConv = filename.Substring(0, filename.LastIndexOf('.')) + ProgramConstants.EXT_BIN;
			}
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = ProgramConstants.FILTER_BIN;
			sfd.FileName = filenameConv;
			dr = sfd.ShowDialog();
			if (dr == DialogResult.Cancel)
				return;

			String filenameSave = sfd.FileName;
			sfd.Dispose();

			if (String.IsNullOrEmpty(filenameSave))
				return;

			try
			{
				// False means the map was only partly converted, which is reported as a warning
				// rather than an error.
				Boolean ok = domainController.ConvertMap(filename, filenameSave,
						defaultHi, defaultLow);
				if (ok)
				{
					MessageBox.Show(this, "Map successfully converted!", Text,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(this, "Map could not be fully converted!", Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			ResetButtons();
		}

		/// <summary>
		/// Disposes the designer component container only on explicit disposal, then lets the base
		/// form release its handle.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout. Buttons and the status, default-byte and path fields are
		/// anchored right so they follow the right edge when the window resizes, and the scan list
		/// stretches vertically.
		/// </summary>
		private void InitializeComponent()
		{
			btnLoadPair = new Button();
			btnScanMap = new Button();
			btnSaveScan = new Button();
			btnLoadScan = new Button();
			btnResetScanResult = new Button();
			btnConvertMap = new Button();
			txtPathBin = new TextBox();
			txtPathMap = new TextBox();
			lblClearTerrainScanStatus = new Label();
			lbxScanResults = new ListBox();
			lblPathBin = new Label();
			lblPathMap = new Label();
			lblScanResults = new Label();
			lblClearTerrainScanLabel = new Label();
			lblScanCountLabel = new Label();
			lblScanCountStatus = new Label();
			txtDefHiByte = new TextBox();
			txtDefLowByte = new TextBox();
			lblDefHiByte = new Label();
			lblDefLowByte = new Label();
			SuspendLayout();
			// 
			// btnLoadPair
			// 
			btnLoadPair.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnLoadPair.Location = new Point(185, 77);
			btnLoadPair.Name = "btnLoadPair";
			btnLoadPair.Size = new Size(151, 23);
			btnLoadPair.TabIndex = 1;
			btnLoadPair.Text = "Load file pair (bin/map)";
			btnLoadPair.UseVisualStyleBackColor = true;
			btnLoadPair.Click += new EventHandler(btnLoadPair_Click);
			// 
			// btnScanMap
			// 
			btnScanMap.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnScanMap.Enabled = false;
			btnScanMap.Location = new Point(185, 133);
			btnScanMap.Name = "btnScanMap";
			btnScanMap.Size = new Size(151, 23);
			btnScanMap.TabIndex = 3;
			btnScanMap.Text = "Scan map";
			btnScanMap.UseVisualStyleBackColor = true;
			btnScanMap.Click += new EventHandler(btnScanMap_Click);
			// 
			// btnSaveScan
			// 
			btnSaveScan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnSaveScan.Enabled = false;
			btnSaveScan.Location = new Point(185, 162);
			btnSaveScan.Name = "btnSaveScan";
			btnSaveScan.Size = new Size(151, 23);
			btnSaveScan.TabIndex = 4;
			btnSaveScan.Text = "Save scan result";
			btnSaveScan.UseVisualStyleBackColor = true;
			btnSaveScan.Click += new EventHandler(btnSaveScan_Click);
			// 
			// btnLoadScan
			// 
			btnLoadScan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnLoadScan.Location = new Point(185, 192);
			btnLoadScan.Name = "btnLoadScan";
			btnLoadScan.Size = new Size(151, 23);
			btnLoadScan.TabIndex = 5;
			btnLoadScan.Text = "Load scan result";
			btnLoadScan.UseVisualStyleBackColor = true;
			btnLoadScan.Click += new EventHandler(btnLoadScan_Click);
			// 
			// btnResetScanResult
			// 
			btnResetScanResult.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnResetScanResult.Enabled = false;
			btnResetScanResult.Location = new Point(185, 222);
			btnResetScanResult.Name = "btnResetScanResult";
			btnResetScanResult.Size = new Size(151, 23);
			btnResetScanResult.TabIndex = 6;
			btnResetScanResult.Text = "Reset scan result";
			btnResetScanResult.UseVisualStyleBackColor = true;
			btnResetScanResult.Click += new EventHandler(btnResetScanResult_Click);
			// 
			// btnConvertMap
			// 
			btnConvertMap.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnConvertMap.Enabled = false;
			btnConvertMap.Location = new Point(185, 252);
			btnConvertMap.Name = "btnConvertMap";
			btnConvertMap.Size = new Size(151, 23);
			btnConvertMap.TabIndex = 7;
			btnConvertMap.Text = "Convert map...";
			btnConvertMap.UseVisualStyleBackColor = true;
			btnConvertMap.Click += new EventHandler(btnConvertMap_Click);
			// 
			// txtPathBin
			// 
			txtPathBin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtPathBin.Location = new Point(67, 14);
			txtPathBin.Name = "txtPathBin";
			txtPathBin.ReadOnly = true;
			txtPathBin.Size = new Size(269, 20);
			txtPathBin.TabIndex = 8;
			// 
			// txtPathMap
			// 
			txtPathMap.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtPathMap.Location = new Point(67, 45);
			txtPathMap.Name = "txtPathMap";
			txtPathMap.ReadOnly = true;
			txtPathMap.Size = new Size(269, 20);
			txtPathMap.TabIndex = 8;
			// 
			// lblClearTerrainScanStatus
			// 
			lblClearTerrainScanStatus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblClearTerrainScanStatus.Location = new Point(280, 107);
			lblClearTerrainScanStatus.Name = "lblClearTerrainScanStatus";
			lblClearTerrainScanStatus.Size = new Size(56, 23);
			lblClearTerrainScanStatus.TabIndex = 9;
			lblClearTerrainScanStatus.Text = "-";
			lblClearTerrainScanStatus.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbxScanResults
			// 
			lbxScanResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			lbxScanResults.FormattingEnabled = true;
			lbxScanResults.Location = new Point(18, 98);
			lbxScanResults.Name = "lbxScanResults";
			lbxScanResults.Size = new Size(145, 212);
			lbxScanResults.TabIndex = 10;
			// 
			// lblPathBin
			// 
			lblPathBin.AutoSize = true;
			lblPathBin.Location = new Point(12, 17);
			lblPathBin.Name = "lblPathBin";
			lblPathBin.Size = new Size(44, 13);
			lblPathBin.TabIndex = 11;
			lblPathBin.Text = "BIN file:";
			// 
			// lblPathMap
			// 
			lblPathMap.AutoSize = true;
			lblPathMap.Location = new Point(12, 48);
			lblPathMap.Name = "lblPathMap";
			lblPathMap.Size = new Size(49, 13);
			lblPathMap.TabIndex = 11;
			lblPathMap.Text = "MAP file:";
			// 
			// lblScanResults
			// 
			lblScanResults.AutoSize = true;
			lblScanResults.Location = new Point(15, 82);
			lblScanResults.Name = "lblScanResults";
			lblScanResults.Size = new Size(68, 13);
			lblScanResults.TabIndex = 12;
			lblScanResults.Text = "Scan results:";
			// 
			// lblClearTerrainScanLabel
			// 
			lblClearTerrainScanLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblClearTerrainScanLabel.AutoSize = true;
			lblClearTerrainScanLabel.Location = new Point(182, 112);
			lblClearTerrainScanLabel.Name = "lblClearTerrainScanLabel";
			lblClearTerrainScanLabel.Size = new Size(92, 13);
			lblClearTerrainScanLabel.TabIndex = 9;
			lblClearTerrainScanLabel.Text = "Clear terrain scan:";
			lblClearTerrainScanLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblScanCountLabel
			// 
			lblScanCountLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblScanCountLabel.AutoSize = true;
			lblScanCountLabel.Location = new Point(18, 321);
			lblScanCountLabel.Name = "lblScanCountLabel";
			lblScanCountLabel.Size = new Size(38, 13);
			lblScanCountLabel.TabIndex = 13;
			lblScanCountLabel.Text = "Count:";
			// 
			// lblScanCountStatus
			// 
			lblScanCountStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblScanCountStatus.AutoSize = true;
			lblScanCountStatus.Location = new Point(62, 321);
			lblScanCountStatus.Name = "lblScanCountStatus";
			lblScanCountStatus.Size = new Size(13, 13);
			lblScanCountStatus.TabIndex = 14;
			lblScanCountStatus.Text = "0";
			// 
			// txtDefHiByte
			// 
			txtDefHiByte.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txtDefHiByte.Location = new Point(283, 281);
			txtDefHiByte.Name = "txtDefHiByte";
			txtDefHiByte.Size = new Size(53, 20);
			txtDefHiByte.TabIndex = 15;
			txtDefHiByte.Text = "01";
			// 
			// txtDefLowByte
			// 
			txtDefLowByte.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txtDefLowByte.Location = new Point(283, 307);
			txtDefLowByte.Name = "txtDefLowByte";
			txtDefLowByte.Size = new Size(53, 20);
			txtDefLowByte.TabIndex = 15;
			txtDefLowByte.Text = "00";
			// 
			// lblDefHiByte
			// 
			lblDefHiByte.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblDefHiByte.AutoSize = true;
			lblDefHiByte.Location = new Point(185, 287);
			lblDefHiByte.Name = "lblDefHiByte";
			lblDefHiByte.Size = new Size(90, 13);
			lblDefHiByte.TabIndex = 16;
			lblDefHiByte.Text = "Default high byte:";
			// 
			// lblDefLowByte
			// 
			lblDefLowByte.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblDefLowByte.AutoSize = true;
			lblDefLowByte.Location = new Point(185, 307);
			lblDefLowByte.Name = "lblDefLowByte";
			lblDefLowByte.Size = new Size(86, 13);
			lblDefLowByte.TabIndex = 16;
			lblDefLowByte.Text = "Default low byte:";
			// 
			// Main
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(348, 349);
			Controls.Add(lblDefLowByte);
			Controls.Add(lblDefHiByte);
			Controls.Add(txtDefLowByte);
			Controls.Add(txtDefHiByte);
			Controls.Add(lblScanCountStatus);
			Controls.Add(lblScanCountLabel);
			Controls.Add(lblScanResults);
			Controls.Add(lblPathMap);
			Controls.Add(lblPathBin);
			Controls.Add(lbxScanResults);
			Controls.Add(lblClearTerrainScanLabel);
			Controls.Add(lblClearTerrainScanStatus);
			Controls.Add(txtPathMap);
			Controls.Add(txtPathBin);
			Controls.Add(btnConvertMap);
			Controls.Add(btnResetScanResult);
			Controls.Add(btnLoadScan);
			Controls.Add(btnSaveScan);
			Controls.Add(btnScanMap);
			Controls.Add(btnLoadPair);
			Icon = N64mapconverter.Properties.Resources.mapicon;
			Name = "Main";
			Text = "N64 Map Converter";
			Load += new EventHandler(Main_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
