/*
 * A Windows Forms screen that reads a USB serial device's type, version, number, ID and ten memory
 * slots of controller IDs and names, and writes an ID and name into one chosen slot. Every device
 * operation opens serialPort1 for portName through USBSerial and closes it again in a finally
 * block. A device-arrival message starts a WMI scan for a COM port, and a removal message clears
 * the screen. A 3-second timer asks the TCP client for controller status, and its replies fill the
 * ID box; ID and name can also be saved to or loaded from an XML file. ButtonFlagCheck enables
 * Start when both connected and ready are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using MK9_System_Manager.Common;
using static MK9_System_Manager.Common.CommonLog;
using MK9_System_Manager.Properties;

namespace MK9_System_Manager
{
	public class FormEasySetting : FormBase
	{
		/// <summary>
		/// Used with PBM_SETSTATE to switch the write progress bar between the normal state and the
		/// error state.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, uint wParam, IntPtr lParam);

		/// <summary>
		/// Handles device-change messages itself, then always passes the message on to the base
		/// class so default handling still runs.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// WParam carries the DBT event code, compared against the DBT enum values below.
			if (m.Msg == (int)FormEasySetting.Windows_Message.WM_DEVICECHANGE)
			{
				switch ((FormEasySetting.DBT)m.WParam.ToInt32())
				{
				case FormEasySetting.DBT.DBT_DEVICEARRIVAL:
					// The arrival message returns at once: a thread hands the scan to the UI thread
					// (CheckComPort invokes itself there), where the grid, portName and serialPort1
					// are used by the button handlers too. The thread copies the form's UI culture
					// so resource strings shown from it match the screen's language.
					new Thread(delegate()
					{
						this.CheckComPort();
					})
					{
						IsBackground = true,
						CurrentUICulture = new System.Globalization.CultureInfo(this.culture)
					}.Start();
					break;
				// The removal event clears the port name and every read value, and ButtonFlagCheck
				// then disables Start because connected is now false.
				case FormEasySetting.DBT.DBT_DEVICEMOVECOMPLETE:
					this.WriteLog(FormEasySetting.LogLevel.Info, "接続が解除されました");
					this.connected = false;
					this.portName = null;
					this.USB_Clear();
					this.ButtonFlagCheck();
					break;
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Scans the serial devices in WMI order and tries each one until a device answers a full
		/// read. A port that fails to read shows an error, is closed, and the loop moves on to the
		/// next device.
		/// </summary>
		private void CheckComPort()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(this.CheckComPort));
				return;
			}
			try
			{
				List<ManagementObject> serialDevices = this.GetSerialDevices();
				foreach (ManagementObject device in serialDevices)
				{
					string name;
					this.GetComPortName(device, out name);
					// COM1 is skipped, so only other numbered ports are opened. portName takes
					// each port tried, and the loop stops at the first one read, so it is kept.
					if (!string.IsNullOrEmpty(name) && !(name == "COM1"))
					{
						this.portName = name;
						this.WriteLog(FormEasySetting.LogLevel.Info, this.portName + "を見つけました");
						this.USB_SerialOpen();
						if (this.serialPort1.IsOpen)
						{
							try
							{
								// Set before the read so that a failure inside USB_Read shows the
								// initial-read message.
								this.Error_str = Resources.FailedInitializeRead;
								this.USB_Read();
								this.connected = true;
								this.ButtonFlagCheck();
								// The break runs the finally block first, so the port is closed
								// after a successful read as well.
								break;
							}
							catch (Exception e)
							{
								Console.WriteLine(e);
								MessageBox.Show(this.Error_str, "MK9 System Manger", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							finally
							{
								this.serialPort1.Close();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A WMI failure is only logged, and the scan ends without a connection.
				this.WriteLog(FormEasySetting.LogLevel.Error, ex.Message);
			}
		}

		/// <summary>
		/// Queries every Win32_PnPEntity and keeps those whose Name contains "COM" followed by one
		/// to three digits, the first not zero. For example, "COM10" matches but "COM0" does not.
		/// </summary>
		private List<ManagementObject> GetSerialDevices()
		{
			List<ManagementObject> list = new List<ManagementObject>();
			ManagementClass managementClass = new ManagementClass("Win32_PnPEntity");
			ManagementObjectCollection instances = managementClass.GetInstances();
			Regex regex = new Regex("(COM[1-9][0-9]?[0-9]?)");
			foreach (ManagementObject managementObject in instances)
			{
				object propertyValue = managementObject.GetPropertyValue("Name");
				if (propertyValue != null)
				{
					string deviceName = propertyValue.ToString();
					if (regex.IsMatch(deviceName))
					{
						list.Add(managementObject);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Sets portName to null first, so a device without a Name returns null. A name that
		/// matches only without parentheses, such as "COM5 Port", yields an empty string, which
		/// CheckComPort skips.
		/// </summary>
		private void GetComPortName(ManagementObject device, out string portName)
		{
			portName = null;
			Regex regex = new Regex("(COM[1-9][0-9]?[0-9]?)");
			object propertyValue = device.GetPropertyValue("Name");
			if (propertyValue == null)
			{
				return;
			}
			string deviceName = propertyValue.ToString();
			if (regex.IsMatch(deviceName))
			{
				// Takes the COM name in parentheses, e.g. "USB Serial Device (COM5)" gives
				// "COM5"; other parenthesised text before it is passed over.
				portName = Regex.Match(deviceName, "(\\()(?<portName>COM[1-9][0-9]?[0-9]?)(\\))").Groups["portName"].Value;
				Console.WriteLine(portName);
			}
		}

		/// <summary>
		/// Takes the text between "VID_" and the first '+' in DeviceID (a lazy match) and returns
		/// true only when that text equals "TBD". With no match the group is empty and the result
		/// is false.
		/// </summary>
		private bool IsBelbenixBP(ManagementObject device)
		{
			if (device.GetPropertyValue("Name") == null)
			{
				return false;
			}
			string deviceId = device.GetPropertyValue("DeviceID").ToString();
			if (!string.IsNullOrEmpty(deviceId))
			{
				string value = Regex.Match(deviceId, "(VID_)(?<vid>.+?)(\\+)").Groups["vid"].Value;
				Console.WriteLine(value);
				if (value == "TBD")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A call from a worker thread is re-run on the UI thread through Invoke before the level
		/// prefix is added.
		/// </summary>
		public void WriteLog(FormEasySetting.LogLevel level, string text)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<FormEasySetting.LogLevel, string>(this.WriteLog), new object[] { level, text });
				return;
			}
			switch (level)
			{
			case FormEasySetting.LogLevel.Debug:
				text = "D: " + text;
				break;
			case FormEasySetting.LogLevel.Info:
				text = "I: " + text;
				break;
			case FormEasySetting.LogLevel.Error:
				text = "E: " + text;
				break;
			}
		}

		/// <summary>
		/// The Adjustment menu item from FormBase is switched off for this screen.
		/// </summary>
		public FormEasySetting()
		{
			this.InitializeComponent();
			base.FormShowing += this.FormEasySetting_Shown;
			base.FormClosed += this.FormEasySetting_FormClosed;
			this.labelPageTitle.Text = Resources.EasySetting;
			this.ToolStripMenuItemAdjustment.Enabled = false;
		}

		/// <summary>
		/// Builds ten combo items and ten grid rows with the same "MemoryNN" labels, for example 3
		/// becomes "Memory03". It also sets the monitor interval and picks label wording for the
		/// connected device kind.
		/// </summary>
		private void FormEasySetting_Load(object sender, EventArgs e)
		{
			List<ItemSet> list = new List<ItemSet>();
			DataGridViewCellStyle dataGridViewCellStyle = this.dataGridViewMCIDDisplay.ColumnHeadersDefaultCellStyle;
			DataGridViewCellStyle dataGridViewCellStyle2 = this.dataGridViewMCIDDisplay.DefaultCellStyle;
			// The header style and the cell style are both centred.
			dataGridViewCellStyle2.Alignment = (dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter);
			this.dataGridViewMCIDDisplay.RowTemplate.Height = 32;
			this.dataGridViewMCIDDisplay.Font = new Font(this.dataGridViewMCIDDisplay.Font.Name, 14f);
			// Rows and combo items are both numbered 1 to 10; slot n lives at grid row n-1, which
			// all later [col, memoryNo - 1] indexing relies on.
			for (int i = 1; i < 11; i++)
			{
				list.Add(new ItemSet(i, "Memory" + string.Format("{0:D2}", i)));
				this.dataGridViewMCIDDisplay.Rows.Add();
				this.dataGridViewMCIDDisplay[0, i - 1].Value = "Memory" + string.Format("{0:D2}", i);
			}
			this.comboBoxMemory.DataSource = list;
			this.comboBoxMemory.ValueMember = "ItemValue";
			this.comboBoxMemory.DisplayMember = "ItemDisp";
			// The timer is switched off before the interval is set and then back on, so the 3000
			// ms count starts fresh.
			this.timerMonitor.Enabled = false;
			this.timerMonitor.Interval = 3000;
			this.timerMonitor.Enabled = true;
			if (FormBase.tcpClient != null)
			{
				// The early return only skips the portable-controller check, because nothing
				// follows it in this method.
				if (FormBase.tcpClient.connected_machine_kind == AppCommon.DeviceType.MainController)
				{
					this.label2.Text = "メインコントローラID:";
					this.label5.Text = "メインコントローラ名称:";
					return;
				}
				if (FormBase.tcpClient.connected_machine_kind == AppCommon.DeviceType.PoratbleController)
				{
					this.label2.Text = "コントローラID:";
					this.label5.Text = "コントローラ名称:";
				}
			}
		}

		/// <summary>
		/// Takes the port chosen on the main menu, hooks the TCP events and does the first device
		/// read. A read failure shows a message but does not stop the screen from opening.
		/// </summary>
		private void FormEasySetting_Shown(object sender, EventArgs e)
		{
			int height = Screen.GetWorkingArea(this).Height;
			int width = Screen.GetWorkingArea(this).Width;
			// A form taller or wider than the working area is maximised.
			if (height < base.Height || width < base.Width)
			{
				base.WindowState = FormWindowState.Maximized;
			}
			this.portName = AppCommon.MainMenu.m_strPortName;
			try
			{
				this.Error_str = Resources.FailedInitializeRead;
				if (FormBase.tcpClient != null)
				{
					this.AddTcpEventHandler();
				}
				this.USB_SerialOpen();
				// Without an open port nothing is read, but the lines after the block still run,
				// so status responses fill the ID and name fields.
				if (this.serialPort1.IsOpen)
				{
					this.USB_Read();
					this.connected = true;
					this.ButtonFlagCheck();
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				MessageBox.Show(this.Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// The port is closed whether or not the read succeeded, so later operations each
				// open it again.
				this.serialPort1.Close();
			}
			this.dataGridViewMCIDDisplay.CurrentCell = null;
			this.textBoxMCID.Text = "";
			// Set last, so monitor replies that arrive before this point store the info but leave
			// the text boxes alone.
			this.isShowWindow = true;
		}

		private void buttonBack_Click(object sender, EventArgs e)
		{
			this.isShowWindow = false;
			this.timerMonitor.Enabled = false;
			this.backbutton = true;
			AppCommon.MainMenu.Show();
			base.Close();
		}

		/// <summary>
		/// Checks the ID and name, then writes both to the selected slot. The progress bar has a
		/// maximum of 20 and goes up 5 per step, so the label reads 25%, 50%, 75% and 100% in turn.
		/// </summary>
		private void buttonStart_Click(object sender, EventArgs e)
		{
			this.progressBarWriting.Maximum = 20;
			this.progressBarWriting.Minimum = 0;
			this.progressBarWriting.Value = 0;
			this.progressBarWriting.Update();
			FormEasySetting.SendMessage(new HandleRef(this.progressBarWriting, this.progressBarWriting.Handle), FormEasySetting.PBM_SETSTATE, FormEasySetting.PBST_NORMAL, IntPtr.Zero);
			this.labelprogress.Visible = true;
			this.labelprogress.Text = "0%";
			this.labelprogress.Update();
			this.USB_SerialOpen();
			if (this.serialPort1.IsOpen)
			{
				try
				{
					this.Form_Disabled();
					string mcId = this.textBoxMCID.Text;
					// The ID must be 1 to 8 characters long; each check throws with Error_str
					// already set, so the catch shows the matching message.
					if (mcId.Length > 8)
					{
						this.Error_str = Resources.MCIDTooLarge;
						throw new Exception();
					}
					if (mcId.Length == 0)
					{
						this.Error_str = Resources.BlankInputMCIDMCName;
						throw new Exception();
					}
					this.progressBarWriting.Value += 5;
					this.progressBarWriting.Update();
					this.labelprogress.Text = (this.progressBarWriting.Value * 100 / this.progressBarWriting.Maximum).ToString() + "%";
					this.labelprogress.Update();
					string mcName = this.textBoxMCName.Text;
					// Names of 11 or more characters are rejected, so the allowed length is 1 to
					// 10, the same limit the monitor handler uses.
					if (mcName.Length >= 11)
					{
						this.Error_str = Resources.MCIDNameTooLong;
						throw new Exception();
					}
					if (mcName.Length == 0)
					{
						this.Error_str = Resources.BlankInputMCIDMCName;
						throw new Exception();
					}
					this.progressBarWriting.Value += 5;
					this.progressBarWriting.Update();
					this.labelprogress.Text = (this.progressBarWriting.Value * 100 / this.progressBarWriting.Maximum).ToString() + "%";
					this.labelprogress.Update();
					this.Error_str = Resources.FailedWrite;
					// SelectedValue is the 1-based slot number from ItemSet, so the grid row is
					// memoryNo - 1.
					int memoryNo = (int)this.comboBoxMemory.SelectedValue;
					// The grid cell is updated only after WriteMCID returns, because an exception
					// jumps straight to the catch; the name below is handled the same way.
					this.serial.WriteMCID(ref this.Error_str, mcId, memoryNo);
					this.dataGridViewMCIDDisplay[1, memoryNo - 1].Value = mcId;
					this.progressBarWriting.Value += 5;
					this.progressBarWriting.Update();
					this.labelprogress.Text = (this.progressBarWriting.Value * 100 / this.progressBarWriting.Maximum).ToString() + "%";
					this.labelprogress.Update();
					this.serial.WriteMCName(ref this.Error_str, mcName, memoryNo);
					this.dataGridViewMCIDDisplay[2, memoryNo - 1].Value = mcName;
					this.progressBarWriting.Value += 5;
					this.progressBarWriting.Update();
					this.labelprogress.Text = (this.progressBarWriting.Value * 100 / this.progressBarWriting.Maximum).ToString() + "%";
					this.labelprogress.Update();
					MessageBox.Show(Resources.CompleteWrite, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				catch (Exception ex)
				{
					// The bar keeps its last value and turns to the error state, which shows how
					// far the write got.
					FormEasySetting.SendMessage(new HandleRef(this.progressBarWriting, this.progressBarWriting.Handle), FormEasySetting.PBM_SETSTATE, FormEasySetting.PBST_ERROR, IntPtr.Zero);
					Console.WriteLine(ex);
					MessageBox.Show(this.Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					// The form is re-enabled and the grid selection cleared on both success and
					// failure.
					this.serialPort1.Close();
					this.Form_Enabled();
					this.dataGridViewMCIDDisplay.CurrentCell = null;
				}
			}
		}

		/// <summary>
		/// Application.Exit runs only when the user closed this window directly, and not when Back
		/// or the IP menu set backbutton first.
		/// </summary>
		private void FormEasySetting_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (FormBase.tcpClient != null)
			{
				this.RemoveTcpEventHandler();
			}
			this.timerMonitor.Enabled = false;
			if (!this.backbutton && e.CloseReason == CloseReason.UserClosing)
			{
				Application.Exit();
			}
		}

		/// <summary>
		/// backbutton keeps FormClosed from exiting the app while the IP address screen takes over,
		/// and PreviousPage records this screen to come back to.
		/// </summary>
		public override void ToolStripMenuItemSettingIPAddress_Click(object sender, EventArgs e)
		{
			this.backbutton = true;
			FormIPAddressSetting formIPAddressSetting = new FormIPAddressSetting();
			formIPAddressSetting.Show();
			AppCommon.PreviousPage = AppCommon.Page.Easy;
			base.Close();
		}

		/// <summary>
		/// Keeps the title panel as wide as the client area, at a fixed height of 25.
		/// </summary>
		private void FormEasySetting_SizeChanged(object sender, EventArgs e)
		{
			this.panelPageTitle.Size = new Size(base.ClientSize.Width, 25);
		}

		/// <summary>
		/// Opens serialPort1 for the current portName through USBSerial; portName can be null after
		/// a device removal.
		/// </summary>
		public void USB_SerialOpen()
		{
			this.serial.USB_SerialOpen(this.portName, this.serialPort1);
		}

		private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
		}

		/// <summary>
		/// Closing is refused while the port is open, which keeps a read or write in progress from
		/// being cut off.
		/// </summary>
		private void FormEasySetting_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.serialPort1.IsOpen)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Swallows every key, so the ID and BP number boxes get text only from code.
		/// </summary>
		private void textBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Pads the number to three digits, so 7 shows as "No.007".
		/// </summary>
		internal void setText(int num_bpno, string res_bpid)
		{
			this.textBoxBPNo.Text = "No." + string.Format("{0:D3}", num_bpno);
			this.labelBPID.Text = "ID:" + res_bpid;
		}

		/// <summary>
		/// Reads type, version, number and ID first, then slots 1 to 10 into grid rows 0 to 9.
		/// Error_str is passed by reference to each serial call.
		/// </summary>
		private void USB_Read()
		{
			this.serial.ReadBPType(ref this.res_model, ref this.Error_str);
			this.serial.ReadCMVer(ref this.res_ver, ref this.Error_str);
			int bpNo = this.serial.ReadBPNo(ref this.Error_str);
			string bpId = null;
			this.serial.ReadBPID(ref bpId, ref this.Error_str);
			// USB_Read runs on the UI thread (the device-arrival scan is invoked there too); the
			// Invoke branch is kept for any other caller.
			if (this.InvokeRequired)
			{
				this.Invoke(new FormEasySetting.setTextDelegate(this.setText), new object[] { bpNo, bpId });
			}
			else
			{
				this.setText(bpNo, bpId);
			}
			for (int i = 1; i < 11; i++)
			{
				string mcId = null;
				this.serial.ReadMCID(ref mcId, ref this.Error_str, i);
				if (this.dataGridViewMCIDDisplay.RowCount > 0)
				{
					this.dataGridViewMCIDDisplay[1, i - 1].Value = mcId;
				}
				string mcName = null;
				this.serial.ReadMCName(ref mcName, ref this.Error_str, i);
				if (this.dataGridViewMCIDDisplay.RowCount > 1)
				{
					this.dataGridViewMCIDDisplay[2, i - 1].Value = mcName;
				}
			}
			// The first call after the form opens shows no completion box, and every later read
			// does.
			if (this.initialize)
			{
				MessageBox.Show(Resources.CompleteRead, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			this.initialize = true;
		}

		/// <summary>
		/// Puts the number and ID fields back to their placeholder text and empties the ID and name
		/// columns of all ten rows.
		/// </summary>
		private void USB_Clear()
		{
			this.textBoxBPNo.Text = "No.000";
			this.labelBPID.Text = "ID:**********";
			this.res_model = null;
			this.res_ver = null;
			for (int i = 0; i < 10; i++)
			{
				if (this.dataGridViewMCIDDisplay.RowCount > 0)
				{
					this.dataGridViewMCIDDisplay[1, i].Value = null;
					this.dataGridViewMCIDDisplay[2, i].Value = null;
				}
			}
		}

		/// <summary>
		/// Copies the ID from the latest monitor reply, so its value depends on the last TCP
		/// response that was received.
		/// </summary>
		private void buttonGetID_Click(object sender, EventArgs e)
		{
			try
			{
				this.textBoxMCID.Text = this.monitorInfoMC.Mcid;
				if (this.textBoxMCID.Text.Length > 8)
				{
					this.Error_str = Resources.MCIDTooLarge;
					throw new Exception();
				}
				// The ID is in place, so Start depends only on connected, and Save is enabled.
				this.ready = true;
				this.ButtonFlagCheck();
				this.buttonMemorySave.Enabled = true;
				MessageBox.Show(Resources.GetID, "MK9 System Manger", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				MessageBox.Show(this.Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Disabling the whole form during a write blocks a second click, and Form_Enabled undoes
		/// it in the finally block.
		/// </summary>
		private void Form_Disabled()
		{
			base.Enabled = false;
		}

		private void Form_Enabled()
		{
			base.Enabled = true;
		}

		/// <summary>
		/// Applies the same character range that the file load checks for each name character.
		/// </summary>
		private void textBoxMCName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Allows printable ASCII from '!' to '~' plus backspace, so spaces and DEL are
			// rejected, as in the load path.
			if ((e.KeyChar < '!' || '~' < e.KeyChar) && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Both fields must be filled in. The file name uses the ID, so ID "12" suggests
		/// "MCID_12.xml".
		/// </summary>
		private void buttonMemorySave_Click(object sender, EventArgs e)
		{
			if (this.textBoxMCID.Text.Length == 0 || this.textBoxMCName.Text.Length == 0)
			{
				MessageBox.Show(Resources.BlankInputMCIDMCName, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = "MCID_" + this.textBoxMCID.Text + ".xml";
			saveFileDialog.Filter = Resources.XMLFilter;
			saveFileDialog.Title = Resources.SaveDestination;
			saveFileDialog.RestoreDirectory = true;
			StreamWriter streamWriter = null;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					this.Error_str = Resources.SaveFileFailed;
					FormEasySetting.SaveXML saveXML = new FormEasySetting.SaveXML();
					saveXML.MCID = this.textBoxMCID.Text;
					saveXML.MCName = this.textBoxMCName.Text;
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(FormEasySetting.SaveXML));
					// The file is overwritten rather than appended to and written as UTF-8 without
					// a byte-order mark; public fields of SaveXML become child elements.
					streamWriter = new StreamWriter(saveFileDialog.FileName, false, new UTF8Encoding(false));
					xmlSerializer.Serialize(streamWriter, saveXML);
					MessageBox.Show(Resources.FileSaved, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
					MessageBox.Show(this.Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					if (streamWriter != null)
					{
						streamWriter.Close();
					}
					// Cleared so that no stale message is left for the next operation.
					this.Error_str = null;
				}
			}
		}

		/// <summary>
		/// Reads an ID and a name from a file with a SaveXML root and checks them against the same
		/// limits as a write. Success fills both boxes and enables Start and Save directly.
		/// </summary>
		private void buttonMemoryLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = Resources.XMLFilter;
			openFileDialog.Title = Resources.OpenDestination;
			openFileDialog.RestoreDirectory = true;
			this.Error_str = Resources.FailedRead;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					XElement saveXmlElement;
					// DTD processing is prohibited and no resolver is set, so the reader fetches
					// no external entities.
					XmlReaderSettings xmlReaderSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
					using (XmlReader xmlReader = XmlReader.Create(openFileDialog.FileName, xmlReaderSettings))
					{
						// Element returns null if the root has another name, and the next line
						// then throws, which shows the read-failure message.
						saveXmlElement = XDocument.Load(xmlReader).Element("SaveXML");
					}
					string mcId = saveXmlElement.Element("MCID").Value;
					string mcName = saveXmlElement.Element("MCName").Value;
					if (mcId.Length > 8)
					{
						this.Error_str = Resources.MCIDTooLarge;
						throw new Exception();
					}
					if (mcName.Length > 10)
					{
						this.Error_str = Resources.MCIDNameTooLong;
						throw new Exception();
					}
					// An empty name in the file falls back to the grid name of the selected slot.
					if (mcName.Length == 0)
					{
						int selectedIndex = this.comboBoxMemory.SelectedIndex;
						if (this.dataGridViewMCIDDisplay.RowCount > 0)
						{
							mcName = this.dataGridViewMCIDDisplay[2, selectedIndex].Value.ToString();
						}
					}
					// Every character must lie from '!' to '~'; for example "AB C" fails on the
					// space.
					for (int i = 0; i < mcName.Length; i++)
					{
						if (mcName[i] < '!' || '~' < mcName[i])
						{
							this.Error_str = Resources.OverRangeMCName;
							throw new Exception();
						}
					}
					this.textBoxMCID.Text = mcId;
					this.textBoxMCName.Text = mcName;
					this.buttonStart.Enabled = true;
					this.buttonMemorySave.Enabled = true;
					this.ready = true;
					MessageBox.Show(Resources.FileRead, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
					MessageBox.Show(this.Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					this.Error_str = null;
				}
			}
		}

		/// <summary>
		/// Start is enabled only when a device has been read (connected) and an ID and name are
		/// available (ready).
		/// </summary>
		public void ButtonFlagCheck()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new FormEasySetting.ButtonFlagCheckDelegate(this.ButtonFlagCheck));
				return;
			}
			if (this.connected && this.ready)
			{
				this.buttonStart.Enabled = true;
				return;
			}
			this.buttonStart.Enabled = false;
		}

		/// <summary>
		/// Runs again on the UI thread when needed. It always stores the reply for Get ID, but
		/// changes the text boxes only while the screen is shown.
		/// </summary>
		public override void OnTcpRecvMonitorMCResp(object sender, TcpClient.RecvMCMonitorEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate()
				{
					this.OnTcpRecvMonitorMCResp(sender, e);
				}));
				return;
			}
			CLog.AddLog(enLogLevel.LINFO, "メインコントローラシステム状態取得完了");
			this.monitorInfoMC = e.MonitorInfo;
			if (this.isShowWindow)
			{
				// A new ID replaces the box text, and the selected slot's stored name fills the
				// name box if that name is not empty.
				if (this.textBoxMCID.Text.CompareTo(this.monitorInfoMC.Mcid) != 0)
				{
					this.textBoxMCID.Text = this.monitorInfoMC.Mcid;
					int memoryNo = (int)this.comboBoxMemory.SelectedValue;
					if (Convert.ToString(this.dataGridViewMCIDDisplay[2, memoryNo - 1].Value).Length > 0)
					{
						this.textBoxMCName.Text = this.dataGridViewMCIDDisplay[2, memoryNo - 1].Value.ToString();
					}
				}
				// The same limits as a write, IDs of 1 to 8 and names of 1 to 10 characters,
				// decide whether Start can be offered.
				if (this.textBoxMCID.Text.Length > 0 && this.textBoxMCID.Text.Length <= 8 && this.textBoxMCName.Text.Length > 0 && this.textBoxMCName.Text.Length <= 10)
				{
					this.ready = true;
					this.ButtonFlagCheck();
					this.buttonMemorySave.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Sends a new status request only when the client's send list is empty, so requests do not
		/// pile up at the 3-second rate.
		/// </summary>
		private void timerMonitor_Tick(object sender, EventArgs e)
		{
			if (FormBase.tcpClient != null && FormBase.tcpClient.currentSendList != null && FormBase.tcpClient.currentSendList.Count == 0)
			{
				FormBase.tcpClient.Send_SystemMonitorMCRequest();
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns serialPort1 and timerMonitor.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, applies localized resources and wires the handlers. The grid
		/// columns are read-only and not sortable, so rows stay in slot order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormEasySetting));
			this.progressBarWriting = new ProgressBar();
			this.buttonBack = new Button();
			this.label1 = new Label();
			this.labelprogress = new Label();
			this.buttonStart = new Button();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.dataGridViewMCIDDisplay = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.textBoxMCID = new TextBox();
			this.buttonGetID = new Button();
			this.label2 = new Label();
			this.comboBoxMemory = new ComboBox();
			this.label3 = new Label();
			this.label4 = new Label();
			this.textBoxBPNo = new TextBox();
			this.labelBPID = new Label();
			this.label5 = new Label();
			this.textBoxMCName = new TextBox();
			this.buttonMemorySave = new Button();
			this.buttonMemoryLoad = new Button();
			this.timerMonitor = new System.Windows.Forms.Timer(this.components);
			this.panelPageTitle.SuspendLayout();
			((ISupportInitialize)this.dataGridViewMCIDDisplay).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.panelPageTitle, "panelPageTitle");
			componentResourceManager.ApplyResources(this.progressBarWriting, "progressBarWriting");
			this.progressBarWriting.Name = "progressBarWriting";
			componentResourceManager.ApplyResources(this.buttonBack, "buttonBack");
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Click += this.buttonBack_Click;
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.labelprogress, "labelprogress");
			this.labelprogress.Name = "labelprogress";
			componentResourceManager.ApplyResources(this.buttonStart, "buttonStart");
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += this.buttonStart_Click;
			this.serialPort1.DataReceived += this.serialPort1_DataReceived;
			this.dataGridViewMCIDDisplay.AllowUserToAddRows = false;
			this.dataGridViewMCIDDisplay.AllowUserToDeleteRows = false;
			this.dataGridViewMCIDDisplay.AllowUserToResizeColumns = false;
			this.dataGridViewMCIDDisplay.AllowUserToResizeRows = false;
			this.dataGridViewMCIDDisplay.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewMCIDDisplay.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column1,
				this.Column2,
				this.Column3
			});
			componentResourceManager.ApplyResources(this.dataGridViewMCIDDisplay, "dataGridViewMCIDDisplay");
			this.dataGridViewMCIDDisplay.Name = "dataGridViewMCIDDisplay";
			this.dataGridViewMCIDDisplay.RowHeadersVisible = false;
			this.dataGridViewMCIDDisplay.RowTemplate.Height = 21;
			componentResourceManager.ApplyResources(this.Column1, "Column1");
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Resizable = DataGridViewTriState.False;
			this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
			componentResourceManager.ApplyResources(this.Column2, "Column2");
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.Resizable = DataGridViewTriState.False;
			this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
			componentResourceManager.ApplyResources(this.Column3, "Column3");
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.Resizable = DataGridViewTriState.False;
			this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
			componentResourceManager.ApplyResources(this.textBoxMCID, "textBoxMCID");
			this.textBoxMCID.Name = "textBoxMCID";
			this.textBoxMCID.KeyPress += this.textBox_KeyPress;
			componentResourceManager.ApplyResources(this.buttonGetID, "buttonGetID");
			this.buttonGetID.Name = "buttonGetID";
			this.buttonGetID.UseVisualStyleBackColor = true;
			this.buttonGetID.Click += this.buttonGetID_Click;
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.comboBoxMemory, "comboBoxMemory");
			this.comboBoxMemory.FormattingEnabled = true;
			this.comboBoxMemory.Name = "comboBoxMemory";
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			componentResourceManager.ApplyResources(this.textBoxBPNo, "textBoxBPNo");
			this.textBoxBPNo.Name = "textBoxBPNo";
			this.textBoxBPNo.KeyPress += this.textBox_KeyPress;
			componentResourceManager.ApplyResources(this.labelBPID, "labelBPID");
			this.labelBPID.Name = "labelBPID";
			componentResourceManager.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			componentResourceManager.ApplyResources(this.textBoxMCName, "textBoxMCName");
			this.textBoxMCName.Name = "textBoxMCName";
			this.textBoxMCName.KeyPress += this.textBoxMCName_KeyPress;
			componentResourceManager.ApplyResources(this.buttonMemorySave, "buttonMemorySave");
			this.buttonMemorySave.Name = "buttonMemorySave";
			this.buttonMemorySave.UseVisualStyleBackColor = true;
			this.buttonMemorySave.Click += this.buttonMemorySave_Click;
			componentResourceManager.ApplyResources(this.buttonMemoryLoad, "buttonMemoryLoad");
			this.buttonMemoryLoad.Name = "buttonMemoryLoad";
			this.buttonMemoryLoad.UseVisualStyleBackColor = true;
			this.buttonMemoryLoad.Click += this.buttonMemoryLoad_Click;
			this.timerMonitor.Tick += this.timerMonitor_Tick;
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Dpi;
			base.Controls.Add(this.buttonMemoryLoad);
			base.Controls.Add(this.buttonMemorySave);
			base.Controls.Add(this.textBoxMCName);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.labelBPID);
			base.Controls.Add(this.textBoxBPNo);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.comboBoxMemory);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.buttonGetID);
			base.Controls.Add(this.textBoxMCID);
			base.Controls.Add(this.dataGridViewMCIDDisplay);
			base.Controls.Add(this.buttonStart);
			base.Controls.Add(this.labelprogress);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.buttonBack);
			base.Controls.Add(this.progressBarWriting);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "FormEasySetting";
			base.FormClosing += this.FormEasySetting_FormClosing;
			base.FormClosed += this.FormEasySetting_FormClosed;
			base.Load += this.FormEasySetting_Load;
			base.Shown += this.FormEasySetting_Shown;
			base.SizeChanged += this.FormEasySetting_SizeChanged;
			base.Controls.SetChildIndex(this.progressBarWriting, 0);
			base.Controls.SetChildIndex(this.buttonBack, 0);
			base.Controls.SetChildIndex(this.label1, 0);
			base.Controls.SetChildIndex(this.labelprogress, 0);
			base.Controls.SetChildIndex(this.buttonStart, 0);
			base.Controls.SetChildIndex(this.panelPageTitle, 0);
			base.Controls.SetChildIndex(this.dataGridViewMCIDDisplay, 0);
			base.Controls.SetChildIndex(this.textBoxMCID, 0);
			base.Controls.SetChildIndex(this.buttonGetID, 0);
			base.Controls.SetChildIndex(this.label2, 0);
			base.Controls.SetChildIndex(this.comboBoxMemory, 0);
			base.Controls.SetChildIndex(this.label3, 0);
			base.Controls.SetChildIndex(this.label4, 0);
			base.Controls.SetChildIndex(this.textBoxBPNo, 0);
			base.Controls.SetChildIndex(this.labelBPID, 0);
			base.Controls.SetChildIndex(this.label5, 0);
			base.Controls.SetChildIndex(this.textBoxMCName, 0);
			base.Controls.SetChildIndex(this.buttonMemorySave, 0);
			base.Controls.SetChildIndex(this.buttonMemoryLoad, 0);
			this.panelPageTitle.ResumeLayout(false);
			this.panelPageTitle.PerformLayout();
			((ISupportInitialize)this.dataGridViewMCIDDisplay).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Set by every path that leaves this screen for another one, so closing does not end the
		/// application.
		/// </summary>
		public bool backbutton;

		public string portName;

		/// <summary>
		/// The message shown by the next catch block; each step sets it before the code that can
		/// fail.
		/// </summary>
		public string Error_str;

		/// <summary>
		/// Set once an ID, and through the monitor path a name as well, is available for a write.
		/// </summary>
		public bool ready;

		/// <summary>
		/// False until the first read, which suppresses the completion message on the initial read.
		/// </summary>
		public bool initialize;

		/// <summary>
		/// Captured when the form is built and copied to the scan thread on device arrival.
		/// </summary>
		public string culture = System.Globalization.CultureInfo.CurrentUICulture.ToString();

		public string res_model;

		public string res_ver;

		/// <summary>
		/// Starts true, and the Shown read, the arrival scan and removal set it.
		/// </summary>
		public bool connected = true;

		private const uint WM_USER = 1024U;

		/// <summary>
		/// The progress bar's set-state message, WM_USER + 16.
		/// </summary>
		private const uint PBM_SETSTATE = 1040U;

		private const uint PBST_NORMAL = 1U;

		private const uint PBST_ERROR = 2U;

		private const uint PBST_PAUSED = 3U;

		/// <summary>
		/// Handles all device commands on serialPort1.
		/// </summary>
		private USBSerial serial = new USBSerial();

		/// <summary>
		/// The latest controller status reply; buttonGetID reads its ID.
		/// </summary>
		private TcpClient.MonitorInfoMC monitorInfoMC = new TcpClient.MonitorInfoMC();

		/// <summary>
		/// True from the end of Shown until Back is clicked; it gates monitor updates to the text
		/// boxes.
		/// </summary>
		private bool isShowWindow;

		private IContainer components;

		private ProgressBar progressBarWriting;

		private Button buttonBack;

		private Label label1;

		private Label labelprogress;

		private Button buttonStart;

		private System.IO.Ports.SerialPort serialPort1;

		private DataGridView dataGridViewMCIDDisplay;

		private TextBox textBoxMCID;

		private Button buttonGetID;

		private Label label2;

		private ComboBox comboBoxMemory;

		private Label label3;

		private Label label4;

		private TextBox textBoxBPNo;

		private Label labelBPID;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private Label label5;

		private TextBox textBoxMCName;

		private Button buttonMemorySave;

		private Button buttonMemoryLoad;

		private System.Windows.Forms.Timer timerMonitor;

		/// <summary>
		/// Serialized with XmlSerializer as root SaveXML with MCID and MCName child elements, the
		/// names the load handler looks for.
		/// </summary>
		public class SaveXML
		{
			public string MCID;

			public string MCName;
		}

		private delegate void WriteLogDelegate();

		public enum LogLevel
		{
			Debug,
			Info,
			Error
		}

		/// <summary>
		/// Windows device-change event codes that WM_DEVICECHANGE carries in WParam.
		/// </summary>
		private enum DBT
		{
			DBT_DEVICEARRIVAL = 32768,
			DBT_DEVICEMOVECOMPLETE = 32772
		}

		private enum Windows_Message
		{
			WM_DEVICECHANGE = 537
		}

		/// <summary>
		/// Used to marshal setText to the UI thread from USB_Read.
		/// </summary>
		private delegate void setTextDelegate(int num_bpno, string res_bpid);

		private delegate void ButtonFlagCheckDelegate();
	}
}
