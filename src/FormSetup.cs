/*
 * Runs a tabbed setup dialog that edits keypad range, agenda topics, delegate grids, voting
 * options, result and logo files, language and license, and pushes most of them into the owning
 * FormMain, to which Owner is cast throughout. Persisted settings are read only when Initialize
 * runs, and written back only when the owner form closes and every pending save prompt succeeds.
 * Agenda text is tracked with a snapshot and two flags, so edits dismissed with Cancel roll back
 * and never trigger a save prompt. Delegate data lives in the owner's grids; this dialog only
 * tracks their file name and asks the owner to load or save them.
 */
#define REMOTE
#define RH

using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using PrileTix.Properties;
using VoteWorks.VoteCollector;

namespace PrileTix
{
	public class FormSetup : Form
	{
		/// <summary>
		/// Number of keypads in the registered range, counted from keypadStart; AcceptUserInput
		/// sets it to high - low + 1, and it starts equal to the license count.
		/// </summary>
		private int keypadRegisteredCount;
		/// <summary>
		/// Keypad limit taken from the fourth field of the license info; it stays 0 if that info
		/// does not have exactly four fields.
		/// </summary>
		private int keypadLicenseCount;
		/// <summary>
		/// Set by every TextChanged on the agenda box, including changes made by code, so callers
		/// that set the text reset it afterwards.
		/// </summary>
		private bool agendaChanged;
		/// <summary>
		/// Set only when OK accepts a changed agenda; it alone drives the save prompt, so edits
		/// dismissed with Cancel never ask to be saved.
		/// </summary>
		private bool agendaDirty;
		/// <summary>
		/// Re-entry guard so that restoring the topic-lines value after a cancelled save does not
		/// run the value-changed handler again.
		/// </summary>
		private bool updatingTopicLines;
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private Label label2;
		private Label label3;
		private TextBox textBoxKeypadHigh;
		private TextBox textBoxKeypadLow;
		public TextBox textBoxStatus;
		private Label label4;
		private Button buttonOK;
		private Button buttonCancel;
		private Button buttonAgendaSave;
		private Button buttonAgendaOpen;
		private TextBox textBoxAgenda;
		private CheckBox checkBoxPercent;
		private CheckBox checkBoxAnonymous;
		private Button buttonDelegatesSave;
		private Button buttonDelegatesOpen;
		private Button buttonDelegatesClear;
		private Button buttonAgendaNew;
		private TextBox textBoxAgendaFile;
		private Button buttonAgendaSaveAs;
		public TextBox textBoxLED;
		private TextBox textBoxDelegatesFile;
		private Button buttonDelegatesSaveAs;
		private Label label5;
		private ComboBox comboBoxDelegatesView;
		private Label label6;
		private TabControl tabControl1;
		private TabPage tabPage3;
		private TabPage tabPage2;
		private TabPage tabPage1;
		private TabPage tabPage4;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private TextBox textBoxResultFile;
		private Label label8;
		private Button buttonResultFile;
		private TextBox textBoxLicense;
		private Label labelLicense;
		private Label labelCopyright;
		private Label labelProduct;
		private GroupBox groupBox4;
		private GroupBox groupBox5;
		private GroupBox groupBox6;
		private TextBox textBoxLogoFile;
		private Label label7;
		private Button buttonLogoFile;
		private Button buttonLogoDelete;
		private PictureBox pictureBoxLogo;
		private Label labelVersion;
		private Button buttonLicense;
		private Label labelLegal;
		private CheckBox checkBoxResultByName;
		private Label label9;
		private ComboBox comboBoxLanguage;
		private ToolTip toolTip1;
		private TextBox textBoxLicenseKey;
		private CheckBox checkBoxResultByFaction;
		public Button buttonRegister;
		private CheckBox checkBoxConnectedLED;
		private CheckBox checkBoxRevisable;
		private CheckBox checkBoxAccessible;
		public Button buttonDisconnect;
		private GroupBox groupBox7;
		private NumericUpDown numUpDownTopicLines;
		private Label labelTopicLines;
		private readonly string filterTextFiles = Resources.TextFiles + " (*.txt)|*.txt|" + Resources.AllFiles + " (*.*)|*.*";
		private readonly string filterDelegatesFiles = Resources.DelegatesFiles + " (*.edf)|*.edf|" + Resources.AllFiles + " (*.*)|*.*";
		private readonly string filterImageFiles = Resources.ImageFiles + " (*.bmp; *.jpg; *.gif; *.tif; *.png)|*.bmp;*.jpg;*.gif;*.tif;*.png|" + Resources.AllFiles + " (*.*)|*.*";
		/// <summary>
		/// First keypad number, kept within 1..250 by AcceptUserInput and checked again by
		/// AutoConnect.
		/// </summary>
		private int keypadStart = 1;
		private string agendaFileName = string.Empty;
		private string delegatesFileName = string.Empty;
		/// <summary>
		/// Agenda text as of the last load, save, new or dialog open; Cancel and non-OK closes
		/// restore it.
		/// </summary>
		private string oldAgenda = string.Empty;

		/// <summary>
		/// Owner must be assigned before UpdateLicense, which casts it to FormMain to read the
		/// license. Setting the agenda text fires TextChanged, so agendaChanged is cleared right
		/// after.
		/// </summary>
		public FormSetup(Form owner)
		{
			this.InitializeComponent();
			this.Owner = owner;
			this.textBoxAgenda.Text = Application.ProductName;
			this.agendaChanged = false;
			this.labelProduct.Text = Application.ProductName;
			this.labelVersion.Text = Resources.Version + " " + Application.ProductVersion;
			this.UpdateLicense();
			this.keypadRegisteredCount = this.keypadLicenseCount;
			this.buttonAgendaSave.Enabled = false;
			this.buttonDelegatesSave.Enabled = false;
		}

		/// <summary>
		/// Gets the number of Topics
		/// </summary>
		public int TopicCount
		{
			// Counts raw text box lines, so this matches the indices that GetTopic accepts.
			get
			{
				return this.textBoxAgenda.Lines.Length;
			}
		}

		/// <summary>
		/// Gets the Topic at the specified zero-based index
		/// </summary>
		public string GetTopic(int index)
		{
			// Out-of-range indices give an empty string instead of throwing. A literal backslash-n
			// typed in a topic becomes a real line break, so "Budget\nVote" shows on two lines.
			if (index >= 0 && index < this.textBoxAgenda.Lines.Length)
				return this.textBoxAgenda.Lines[index].Replace("\\n", Environment.NewLine);

			return string.Empty;
		}

		public string ResultFileName
		{
			get
			{
				return this.textBoxResultFile.Text;
			}
		}

		/// <summary>
		/// Initialize dialog with saved settings
		/// </summary>
		public void Initialize()
		{
			// Must be called after construction to restore persisted state; the constructor alone
			// shows only defaults.
			this.LoadSettings();
		}

		/// <summary>
		/// Loads logo, result file and, when last-user settings are enabled, agenda, delegates,
		/// options and keypad range, then connects automatically. The value "%default%" stands for
		/// a path beside the executable (logo) or in a documents subfolder named after the product
		/// plus "3" (results), created here if absent.
		/// </summary>
		private void LoadSettings()
		{
			string folderDocs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Application.ProductName + "3");

			if (!Directory.Exists(folderDocs))
				Directory.CreateDirectory(folderDocs);

			string fileName = Settings.Default.LogoFileName;

			if (fileName == "%default%")
				fileName = Path.Combine(Application.StartupPath, Application.ProductName + ".jpg");

			if (File.Exists(fileName))
			{
				FormMain frmMain = (FormMain)this.Owner;
				// The logo path is shown only if the owner accepted the image.
				if (frmMain.LoadLogo(fileName))
					this.textBoxLogoFile.Text = fileName;
			}

			fileName = Settings.Default.ResultFileName;

			if (fileName == "%default%")
				fileName = folderDocs + "\\VotingResults.txt";

			this.textBoxResultFile.Text = fileName;

			if (Settings.Default.LastUserSettingsEnabled)
			{
				fileName = Settings.Default.AgendaFileName;

				if (File.Exists(fileName))
					this.LoadAgenda(fileName);

				fileName = Settings.Default.DelegatesFileName;

				if (File.Exists(fileName))
					this.LoadDelegates(fileName);

				this.Anonymous = Settings.Default.Anonymous;
				this.Percentage = Settings.Default.Percentage;
				this.ResultByName = Settings.Default.SaveResultByName;
				this.ResultByFaction = Settings.Default.SaveResultByFaction;
				this.Revisable = Settings.Default.Revisable;
				this.ConnectedLED = Settings.Default.ConnectedLED;
				this.Accessible = Settings.Default.Accessible;
				// TopicLines is set after the delegates file is loaded: a changed value fires the
				// value-changed handler, which reloads the grids from delegatesFileName. The
				// control only takes 1 to 4.
				this.TopicLines = Settings.Default.TopicLines;

				this.keypadStart = Settings.Default.KeypadStart;

				// A stored count of 0 or less keeps the license count set in the constructor.
				if (Settings.Default.KeypadRegisteredCount > 0)
					this.keypadRegisteredCount = Settings.Default.KeypadRegisteredCount;

				this.AutoConnect();
			}

			// Runs whether or not last-user settings were restored, so the view labels always show
			// row counts.
			this.UpdateDelegatesViewItems();
		}

		/// <summary>
		/// Called only from Form_Closing when the owner closes. TopicLines and Culture are not set
		/// here; the value-changed and OK handlers write them into Settings.Default, and Save
		/// persists them too.
		/// </summary>
		private void SaveSettings()
		{
			Settings.Default.LogoFileName = this.textBoxLogoFile.Text;
			Settings.Default.ResultFileName = this.textBoxResultFile.Text;
			Settings.Default.AgendaFileName = this.agendaFileName;
			Settings.Default.DelegatesFileName = this.delegatesFileName;
			Settings.Default.Anonymous = this.Anonymous;
			Settings.Default.Percentage = this.Percentage;
			Settings.Default.SaveResultByName = this.ResultByName;
			Settings.Default.SaveResultByFaction = this.ResultByFaction;
			Settings.Default.Revisable = this.Revisable;
			Settings.Default.ConnectedLED = this.ConnectedLED;
			Settings.Default.Accessible = this.Accessible;
			Settings.Default.KeypadStart = this.keypadStart;
			Settings.Default.KeypadRegisteredCount = this.keypadRegisteredCount;
			Settings.Default.Save();
		}

		/// <summary>
		/// Returns false only on Cancel or a failed save; when nothing is dirty or the user picks
		/// No it returns true, so callers go ahead and may discard the edits.
		/// </summary>
		private bool SaveModifiedAgenda()
		{
			if (this.agendaDirty)
			{
				DialogResult result = MessageBox.Show(Resources.PromptSaveAgenda, Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

				if (result == DialogResult.Cancel)
					return false;
				else if (result == DialogResult.Yes)
				{
					if (this.agendaFileName != string.Empty)
						return this.SaveAgenda(this.agendaFileName);
					else
						return this.SaveAgendaAs();
				}
			}

			return true;
		}

		/// <summary>
		/// Open new file for Agenda
		/// </summary>
		private void NewAgenda()
		{
			// Clearing fires TextChanged, which is why both flags are reset afterwards.
			this.textBoxAgenda.Clear();
			this.agendaFileName = string.Empty;
			this.textBoxAgendaFile.Clear();
			this.oldAgenda = string.Empty;
			this.agendaDirty = false;
			this.agendaChanged = false;
			FormMain owner = (FormMain)this.Owner;
			owner.UpdateTitle();
		}

		/// <summary>
		/// On a read error the message box is shown and the current agenda, file name and flags
		/// stay untouched.
		/// </summary>
		private void LoadAgenda(string fileName)
		{
			try
			{
				this.textBoxAgenda.Text = File.ReadAllText(fileName, Encoding.Default);
				// Trims before taking the snapshot, so oldAgenda holds the normalized text and a
				// later Cancel does not undo the trim.
				this.TrimTopics();
				this.agendaFileName = fileName;
				this.textBoxAgendaFile.Text = fileName;
				this.oldAgenda = this.textBoxAgenda.Text;
				this.agendaDirty = false;
				this.agendaChanged = false;
				this.buttonAgendaSave.Enabled = true;
				FormMain owner = (FormMain)this.Owner;
				owner.UpdateTitle();
			}
			catch (Exception exc)
			{
				MessageBox.Show(Resources.OpenAgendaError + "\n" + exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// The Save button is enabled only after a successful write, so a plain Save always has a
		/// file name to use.
		/// </summary>
		private bool SaveAgendaAs()
		{
			SaveFileDialog dlgSaveFile = new SaveFileDialog();
			dlgSaveFile.FileName = this.agendaFileName;
			dlgSaveFile.Filter = this.filterTextFiles;

			if (dlgSaveFile.ShowDialog() == DialogResult.OK)
			{
				if (this.SaveAgenda(dlgSaveFile.FileName))
				{
					this.buttonAgendaSave.Enabled = true;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The trimmed text is shown before the write, and oldAgenda follows it only once it is
		/// written. After a failed write, Cancel puts back the text from before the edits and the
		/// file name stays unchanged.
		/// </summary>
		private bool SaveAgenda(string fileName)
		{
			try
			{
				this.TrimTopics();
				FormMain owner = (FormMain)this.Owner;
				owner.UpdateTitle();
				File.WriteAllText(fileName, this.textBoxAgenda.Text, Encoding.Default);
				this.oldAgenda = this.textBoxAgenda.Text;
				this.agendaFileName = fileName;
				this.textBoxAgendaFile.Text = fileName;
				this.agendaDirty = false;
				this.agendaChanged = false;
				return true;
			}
			catch (Exception exc)
			{
				MessageBox.Show(Resources.SaveAgendaError + "\n" + exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}

			return false;
		}

		/// <summary>
		/// Dirtiness of delegates is owned by FormMain's grids, unlike the agenda, whose flag lives
		/// here.
		/// </summary>
		private bool SaveModifiedDelegates()
		{
			FormMain owner = (FormMain)this.Owner;

			if (owner.GridDirty)
			{
				DialogResult result = MessageBox.Show(Resources.PromptSaveDelegates, Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

				if (result == DialogResult.Cancel)
					return false;
				else if (result == DialogResult.Yes)
				{
					if (this.delegatesFileName != string.Empty)
						return this.SaveDelegates();
					else
						return this.SaveDelegatesAs();
				}
			}

			return true;
		}

		/// <summary>
		/// The owner returns how many grid pages it loaded; 0 counts as failure and leaves file
		/// name and view unchanged. For 3 pages the view combo selects index 2.
		/// </summary>
		private void LoadDelegates(string fileName)
		{
			FormMain owner = (FormMain)this.Owner;
			int pagesLoaded = owner.LoadDataGrids(fileName);

			if (pagesLoaded > 0)
			{
				this.comboBoxDelegatesView.SelectedIndex = pagesLoaded - 1;
				this.delegatesFileName = fileName;
				this.textBoxDelegatesFile.Text = this.delegatesFileName;
				this.buttonDelegatesSave.Enabled = true;
			}
		}

		/// <summary>
		/// Saves to the current file name with no dialog; SaveModifiedDelegates calls it only when
		/// a name is set.
		/// </summary>
		private bool SaveDelegates()
		{
			FormMain owner = (FormMain)this.Owner;
			return owner.SaveDataGrids(this.delegatesFileName);
		}

		private bool SaveDelegatesAs()
		{
			SaveFileDialog dlgSaveFile = new SaveFileDialog();
			dlgSaveFile.FileName = this.delegatesFileName;
			dlgSaveFile.Filter = this.filterDelegatesFiles;

			if (dlgSaveFile.ShowDialog() == DialogResult.OK)
			{
				FormMain owner = (FormMain)this.Owner;

				if (owner.SaveDataGrids(dlgSaveFile.FileName))
				{
					// The file name is adopted only after the owner reports a successful save.
					this.delegatesFileName = dlgSaveFile.FileName;
					this.textBoxDelegatesFile.Text = this.delegatesFileName;
					this.buttonDelegatesSave.Enabled = true;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Silently skips the connect when the stored start is outside 1..250 or the count exceeds
		/// the license, such as a count kept from a larger earlier license.
		/// </summary>
		private void AutoConnect()
		{
			if (this.keypadStart < 1 || this.keypadStart > 250 || this.keypadRegisteredCount < 0 || this.keypadRegisteredCount > this.keypadLicenseCount)
				return;

			FormMain owner = (FormMain)this.Owner;
			owner.Connect(this.keypadStart, this.keypadRegisteredCount);
		}

		/// <summary>
		/// Text that fails to parse leaves the value at 0, so it fails the range checks below
		/// instead of throwing.
		/// </summary>
		private bool AcceptUserInput()
		{
			string msg1 = Resources.InvalidKeypad + "\n";
			int low = 0;

			try
			{
				low = Convert.ToInt32(textBoxKeypadLow.Text);
			}
			catch (Exception)
			{
			}

			if (low < 1 || low > 250)
			{
				this.textBoxKeypadLow.Focus();
				string msg = msg1 + string.Format(Resources.InvalidKeypadNumbers, 1, 250);
				MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			// Highest keypad allowed, shown in the message: low 10 with a 20-keypad license gives
			// min(29, 250) = 29.
			int maxKp = Math.Min(low + this.keypadLicenseCount - 1, 250);
			string msg2 = string.Format(Resources.InvalidKeypadNumbers, this.textBoxKeypadLow.Text, maxKp);
			int high = 0;

			try
			{
				high = Convert.ToInt32(textBoxKeypadHigh.Text);
			}
			catch (Exception)
			{
			}

			if (high < low)
			{
				this.textBoxKeypadHigh.Focus();
				MessageBox.Show(msg1 + msg2, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			// The license check runs before the 250 check. With low 240, a 20-keypad license and
			// high 255, it passes (255 <= 259) and the 250 check rejects it.
			if (high > low + this.keypadLicenseCount - 1)
			{
				this.textBoxKeypadHigh.Focus();
				string msg3 = string.Format(Resources.InvalidKeypadCount, this.keypadLicenseCount) + "\n";
				MessageBox.Show(msg3 + msg2, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			if (high > 250)
			{
				this.textBoxKeypadHigh.Focus();
				MessageBox.Show(msg1 + Resources.InvalidKeypadMax, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			this.keypadStart = low;
			// Range 10..29 stores start 10 and count 20.
			this.keypadRegisteredCount = high - low + 1;
			return true;
		}

		/// <summary>
		/// Trims each line, then the whole text. Removing "\n\r" drops blank lines: "a\r\n\r\nb"
		/// becomes "a\r\nb", and several blank lines in a row collapse the same way.
		/// </summary>
		private void TrimTopics()
		{
			string[] lines = textBoxAgenda.Lines;

			for (int i = 0; i < lines.Length; i++)
				lines[i] = lines[i].Trim();

			textBoxAgenda.Text = string.Join("\r\n", lines);
			textBoxAgenda.Text = textBoxAgenda.Text.Trim();
			textBoxAgenda.Text = textBoxAgenda.Text.Replace("\n\r", string.Empty);
		}

		/// <summary>
		/// Rewrites each view label as its text before "(" plus a row count, so repeated calls
		/// replace the old count rather than append. With LinesPerGrid 25, the third item shows 75
		/// rows.
		/// </summary>
		private void UpdateDelegatesViewItems()
		{
			for (int i = 0; i < this.comboBoxDelegatesView.Items.Count; i++)
			{
				int rowsCount = ((FormMain)this.Owner).LinesPerGrid * (i + 1);
				this.comboBoxDelegatesView.Items[i] = string.Format("{0}({1} {2})", ((string)this.comboBoxDelegatesView.Items[i]).Split(new char[] { '(' })[0], rowsCount, Resources.Rows);
			}
		}

		/// <summary>
		/// With no key given it only refreshes the display from the current license. The info is
		/// comma-separated as serial, base number, expiry and keypad count. The display is
		/// refreshed even when the key is rejected, and false keeps the key in its text box.
		/// </summary>
		private bool UpdateLicense(string licenseKey = null)
		{
			FormMain owner = (FormMain)this.Owner;
			bool valid = true;

			if (!string.IsNullOrEmpty(licenseKey))
				valid = owner.vc.SetLicense(licenseKey);

			string[] info = owner.vc.GetLicenseInfo().Split(',');

			if (info.Length == 4)
			{
				this.keypadLicenseCount = int.Parse(info[3]);
				string expDate = info[2];
				string serialNo = info[0];
				string baseNo = info[1].Length > 0 ? ", Base-No.: " + info[1] : string.Empty;
				this.textBoxLicense.Text = "Serial-No.: " + serialNo + baseNo + "\r\nExpiration Date: " + expDate + "\r\nKeypads: " + info[3];
			}

			if (!valid)
			{
				MessageBox.Show(Resources.InvalidLicenseKey, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Runs each time the dialog is shown, so the keypad boxes and the agenda snapshot reflect
		/// the latest accepted state.
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			this.textBoxKeypadLow.Text = this.keypadStart.ToString();
			this.textBoxKeypadHigh.Text = Convert.ToString(this.keypadStart + this.keypadRegisteredCount - 1);

			FormMain frmMain = (FormMain)this.Owner;
			// While the owner is polling, opening or clearing delegates and changing revisability
			// are blocked.
			this.buttonDelegatesClear.Enabled = this.buttonDelegatesOpen.Enabled = this.checkBoxRevisable.Enabled = !frmMain.Polling;
			this.textBoxLED.BackColor = frmMain.BaseColor;

			if (this.textBoxStatus.TextLength == 0)
				this.textBoxStatus.Text = "Keyboard-Mode";

			this.oldAgenda = this.textBoxAgenda.Text;
			this.agendaChanged = false;
			this.textBoxAgenda.SelectionStart = this.textBoxAgenda.Text.Length;

			LanguageCode langCode = LanguageCode.system;
			// On a failed parse, including an empty culture string, the out value is the enum
			// default, system, which is item 0.
			Enum.TryParse<LanguageCode>(Settings.Default.Culture, out langCode);

			this.comboBoxLanguage.SelectedIndex = (int)langCode;
			// Topic lines can change only when no vote is running and no result exists, because
			// changing it reloads the grids.
			this.numUpDownTopicLines.Enabled = !frmMain.Polling && !frmMain.HasResult;
		}

		/// <summary>
		/// The save prompts run only when the owner form is closing. The order is: confirm exit
		/// during polling, then agenda, then delegates. Any cancel keeps the application open, and
		/// settings are saved only after all three succeed. Closing the dialog other than with OK,
		/// as with its close box, puts the agenda text back as Cancel does.
		/// </summary>
		private void Form_Closing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.FormOwnerClosing)
			{
				FormMain owner = (FormMain)this.Owner;
				
				if (owner.Polling)
				{
					DialogResult dres = MessageBox.Show(Resources.PromptExit, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

					if (dres == DialogResult.No)
					{
						e.Cancel = true;
						return;
					}
				}

				if (!SaveModifiedAgenda())
				{
					e.Cancel = true;
					return;
				}

				if (!SaveModifiedDelegates())
				{
					e.Cancel = true;
					return;
				}

				this.SaveSettings();
			}
			else if (this.DialogResult != DialogResult.OK)
				this.textBoxAgenda.Text = this.oldAgenda;
		}

		/// <summary>
		/// Connects only after the typed range passes validation; the validated start and count are
		/// what SaveSettings later stores.
		/// </summary>
		private void buttonRegister_Click(object sender, EventArgs e)
		{
			if (!this.AcceptUserInput())
				return;

			FormMain owner = (FormMain)this.Owner;
			owner.Connect(this.keypadStart, this.keypadRegisteredCount);
		}

		private void buttonDisconnect_Click(object sender, EventArgs e)
		{
			FormMain owner = (FormMain)this.Owner;
			owner.Disconnect();
		}

		private void textBoxAgenda_TextChanged(object sender, EventArgs e)
		{
			this.agendaChanged = true;
		}

		private void buttonAgendaNew_Click(object sender, EventArgs e)
		{
			if (!this.SaveModifiedAgenda())
				return;

			this.NewAgenda();
			// NewAgenda leaves the Save button alone, so it is disabled here until Save As
			// supplies a file name.
			this.buttonAgendaSave.Enabled = false;
		}

		private void buttonAgendaOpen_Click(object sender, EventArgs e)
		{
			if (!this.SaveModifiedAgenda())
				return;

			OpenFileDialog dlgOpenFile = new OpenFileDialog();
			dlgOpenFile.Filter = this.filterTextFiles;
			dlgOpenFile.CheckFileExists = true;

			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
				this.LoadAgenda(dlgOpenFile.FileName);
		}

		private void buttonAgendaSave_Click(object sender, EventArgs e)
		{
			this.SaveAgenda(this.agendaFileName);
		}

		private void buttonAgendaSaveAs_Click(object sender, EventArgs e)
		{
			this.SaveAgendaAs();
		}

		private void buttonDelegatesNew_Click(object sender, EventArgs e)
		{
			if (!this.SaveModifiedDelegates())
				return;

			this.delegatesFileName = string.Empty;
			this.textBoxDelegatesFile.Clear();
			FormMain owner = (FormMain)this.Owner;
			// Starts empty grids sized by the selected view, which is 1-based for the owner.
			owner.LoadDataGrids(this.comboBoxDelegatesView.SelectedIndex + 1);
			this.buttonDelegatesSave.Enabled = false;
		}

		private void buttonDelegatesOpen_Click(object sender, EventArgs e)
		{
			if (!this.SaveModifiedDelegates())
				return;

			OpenFileDialog dlgOpenFile = new OpenFileDialog();
			dlgOpenFile.Filter = this.filterDelegatesFiles;
			dlgOpenFile.CheckFileExists = true;

			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
				this.LoadDelegates(dlgOpenFile.FileName);
		}

		private void buttonDelegatesSave_Click(object sender, EventArgs e)
		{
			this.SaveDelegates();
		}

		private void buttonDelegatesSaveAs_Click(object sender, EventArgs e)
		{
			this.SaveDelegatesAs();
		}

		private void buttonLogoFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlgOpenFile = new OpenFileDialog();
			dlgOpenFile.Filter = this.filterImageFiles;
			dlgOpenFile.CheckFileExists = true;

			if (this.textBoxLogoFile.Text != string.Empty)
				dlgOpenFile.FileName = this.textBoxLogoFile.Text;

			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
			{
				FormMain owner = (FormMain)this.Owner;

				if (owner.LoadLogo(dlgOpenFile.FileName))
					this.textBoxLogoFile.Text = dlgOpenFile.FileName;
			}
		}

		private void buttonLogoDelete_Click(object sender, EventArgs e)
		{
			FormMain owner = (FormMain)this.Owner;
			// An empty path asks the owner to remove the logo; the text box is cleared whatever
			// the owner returns.
			owner.LoadLogo(string.Empty);
			this.textBoxLogoFile.Text = string.Empty;
		}

		private void buttonResultFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlgOpenFile = new OpenFileDialog();
			dlgOpenFile.Filter = this.filterTextFiles;
			// The result file may not exist yet, so the open dialog is used only to pick a path.
			dlgOpenFile.CheckFileExists = false;
			dlgOpenFile.FileName = this.textBoxResultFile.Text;

			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
				this.textBoxResultFile.Text = dlgOpenFile.FileName;
		}

		private void buttonLicense_Click(object sender, EventArgs e)
		{
			if (UpdateLicense(this.textBoxLicenseKey.Text))
				this.textBoxLicenseKey.Text = string.Empty;
		}

		/// <summary>
		/// The button's DialogResult closes the dialog after this handler. Only an accepted change
		/// marks the agenda dirty; the language is stored as the enum name, or empty for system.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			this.TrimTopics();

			if (this.agendaChanged)
				this.agendaDirty = true;

			LanguageCode lan = (LanguageCode)this.comboBoxLanguage.SelectedIndex;
			Settings.Default.Culture = lan == LanguageCode.system ? string.Empty : lan.ToString();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Restores the snapshot; Form_Closing repeats this for other non-OK closes such as the
			// close box.
			this.textBoxAgenda.Text = this.oldAgenda;
		}

		/// <summary>
		/// Anonymous voting and results by name or faction exclude each other; checking one side
		/// clears the other.
		/// </summary>
		private void checkBoxAnonymous_Click(object sender, EventArgs e)
		{
			if (this.Anonymous)
				this.ResultByName = this.ResultByFaction = false;
		}

		private void checkBoxResultByName_Click(object sender, EventArgs e)
		{
			if (this.ResultByName)
				this.Anonymous = false;
		}

		private void checkBoxResultByFaction_Click(object sender, EventArgs e)
		{
			if (this.ResultByFaction)
				this.Anonymous = false;
		}

		private void textBoxLicenseKey_TextChanged(object sender, EventArgs e)
		{
			this.buttonLicense.Enabled = this.textBoxLicenseKey.Text.Length > 0;
		}

		public bool Anonymous
		{
			get
			{
				return this.checkBoxAnonymous.Checked;
			}

			set
			{
				this.checkBoxAnonymous.Checked = value;
			}
		}

		public bool Percentage
		{
			get
			{
				return this.checkBoxPercent.Checked;
			}

			set
			{
				this.checkBoxPercent.Checked = value;
			}
		}

		public bool ResultByName
		{
			get
			{
				return this.checkBoxResultByName.Checked;
			}

			set
			{
				this.checkBoxResultByName.Checked = value;
			}
		}

		public bool ResultByFaction
		{
			get
			{
				return this.checkBoxResultByFaction.Checked;
			}

			set
			{
				this.checkBoxResultByFaction.Checked = value;
			}
		}

		public bool Revisable
		{
			get
			{
				return this.checkBoxRevisable.Checked;
			}

			set
			{
				this.checkBoxRevisable.Checked = value;
			}
		}

		public bool ConnectedLED
		{
			get
			{
				return this.checkBoxConnectedLED.Checked;
			}

			set
			{
				this.checkBoxConnectedLED.Checked = value;
			}
		}

		public bool Accessible
		{
			get
			{
				return this.checkBoxAccessible.Checked;
			}

			set
			{
				this.checkBoxAccessible.Checked = value;
			}
		}

		/// <summary>
		/// One-based view number; values outside the item range are ignored.
		/// </summary>
		public int DelegatesView
		{
			get
			{
				return this.comboBoxDelegatesView.SelectedIndex + 1;
			}

			set
			{
				if (value > 0 && value <= this.comboBoxDelegatesView.Items.Count)
					this.comboBoxDelegatesView.SelectedIndex = value - 1;
			}
		}

		public int TopicLines
		{
			get
			{
				return (int)this.numUpDownTopicLines.Value;
			}

			set
			{
				this.numUpDownTopicLines.Value = value;
			}
		}

		/// <summary>
		/// Changing topic lines first offers to save the delegates, then reloads the grids from
		/// their file or as empty grids and refreshes the row counts. If the save prompt is
		/// cancelled, the stored value is restored under the guard flag.
		/// </summary>
		private void numUpDownTopicLines_ValueChanged(object sender, EventArgs e)
		{
			if (this.updatingTopicLines)
				return;

			if (this.SaveModifiedDelegates())
			{
				FormMain owner = (FormMain)this.Owner;

				if (string.IsNullOrEmpty(this.delegatesFileName))
					owner.LoadDataGrids(this.comboBoxDelegatesView.SelectedIndex + 1);
				else
					owner.LoadDataGrids(this.delegatesFileName);

				this.UpdateDelegatesViewItems();
				Settings.Default.TopicLines = (int)this.numUpDownTopicLines.Value;
			}
			else
			{
				this.updatingTopicLines = true;
				this.numUpDownTopicLines.Value = Settings.Default.TopicLines;
				this.updatingTopicLines = false;
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns the tooltip.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls from the resource file and wires their events. The delegates Clear
		/// button is wired to buttonDelegatesNew_Click, and topic lines are limited to 1..4 with a
		/// default of 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetup));
			this.groupBox1 = new GroupBox();
			this.buttonDisconnect = new Button();
			this.buttonRegister = new Button();
			this.label3 = new Label();
			this.textBoxLED = new TextBox();
			this.textBoxStatus = new TextBox();
			this.textBoxKeypadHigh = new TextBox();
			this.textBoxKeypadLow = new TextBox();
			this.label4 = new Label();
			this.label2 = new Label();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.textBoxAgendaFile = new TextBox();
			this.buttonAgendaSaveAs = new Button();
			this.buttonAgendaSave = new Button();
			this.buttonAgendaNew = new Button();
			this.buttonAgendaOpen = new Button();
			this.textBoxAgenda = new TextBox();
			this.textBoxDelegatesFile = new TextBox();
			this.buttonDelegatesSaveAs = new Button();
			this.buttonDelegatesSave = new Button();
			this.buttonDelegatesOpen = new Button();
			this.checkBoxPercent = new CheckBox();
			this.buttonDelegatesClear = new Button();
			this.label6 = new Label();
			this.label5 = new Label();
			this.checkBoxAnonymous = new CheckBox();
			this.comboBoxDelegatesView = new ComboBox();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.groupBox7 = new GroupBox();
			this.numUpDownTopicLines = new NumericUpDown();
			this.labelTopicLines = new Label();
			this.groupBox6 = new GroupBox();
			this.textBoxLogoFile = new TextBox();
			this.label7 = new Label();
			this.buttonLogoDelete = new Button();
			this.buttonLogoFile = new Button();
			this.groupBox5 = new GroupBox();
			this.tabPage2 = new TabPage();
			this.groupBox4 = new GroupBox();
			this.tabPage3 = new TabPage();
			this.groupBox3 = new GroupBox();
			this.checkBoxResultByFaction = new CheckBox();
			this.checkBoxResultByName = new CheckBox();
			this.textBoxResultFile = new TextBox();
			this.label8 = new Label();
			this.buttonResultFile = new Button();
			this.groupBox2 = new GroupBox();
			this.checkBoxConnectedLED = new CheckBox();
			this.checkBoxRevisable = new CheckBox();
			this.checkBoxAccessible = new CheckBox();
			this.tabPage4 = new TabPage();
			this.textBoxLicenseKey = new TextBox();
			this.label9 = new Label();
			this.comboBoxLanguage = new ComboBox();
			this.buttonLicense = new Button();
			this.pictureBoxLogo = new PictureBox();
			this.textBoxLicense = new TextBox();
			this.labelLegal = new Label();
			this.labelLicense = new Label();
			this.labelVersion = new Label();
			this.labelCopyright = new Label();
			this.labelProduct = new Label();
			this.toolTip1 = new ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numUpDownTopicLines).BeginInit();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxLogo).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonDisconnect);
			this.groupBox1.Controls.Add(this.buttonRegister);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.textBoxLED);
			this.groupBox1.Controls.Add(this.textBoxStatus);
			this.groupBox1.Controls.Add(this.textBoxKeypadHigh);
			this.groupBox1.Controls.Add(this.textBoxKeypadLow);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label2);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// buttonDisconnect
			// 
			resources.ApplyResources(this.buttonDisconnect, "buttonDisconnect");
			this.buttonDisconnect.Name = "buttonDisconnect";
			this.buttonDisconnect.UseVisualStyleBackColor = true;
			this.buttonDisconnect.Click += new EventHandler(this.buttonDisconnect_Click);
			// 
			// buttonRegister
			// 
			resources.ApplyResources(this.buttonRegister, "buttonRegister");
			this.buttonRegister.Name = "buttonRegister";
			this.buttonRegister.UseVisualStyleBackColor = true;
			this.buttonRegister.Click += new EventHandler(this.buttonRegister_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// textBoxLED
			// 
			resources.ApplyResources(this.textBoxLED, "textBoxLED");
			this.textBoxLED.Name = "textBoxLED";
			this.textBoxLED.ReadOnly = true;
			this.textBoxLED.TabStop = false;
			// 
			// textBoxStatus
			// 
			resources.ApplyResources(this.textBoxStatus, "textBoxStatus");
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.ReadOnly = true;
			this.textBoxStatus.TabStop = false;
			// 
			// textBoxKeypadHigh
			// 
			resources.ApplyResources(this.textBoxKeypadHigh, "textBoxKeypadHigh");
			this.textBoxKeypadHigh.Name = "textBoxKeypadHigh";
			// 
			// textBoxKeypadLow
			// 
			resources.ApplyResources(this.textBoxKeypadLow, "textBoxKeypadLow");
			this.textBoxKeypadLow.Name = "textBoxKeypadLow";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			// 
			// textBoxAgendaFile
			// 
			resources.ApplyResources(this.textBoxAgendaFile, "textBoxAgendaFile");
			this.textBoxAgendaFile.Name = "textBoxAgendaFile";
			this.textBoxAgendaFile.ReadOnly = true;
			this.textBoxAgendaFile.TabStop = false;
			// 
			// buttonAgendaSaveAs
			// 
			resources.ApplyResources(this.buttonAgendaSaveAs, "buttonAgendaSaveAs");
			this.buttonAgendaSaveAs.Name = "buttonAgendaSaveAs";
			this.buttonAgendaSaveAs.UseVisualStyleBackColor = true;
			this.buttonAgendaSaveAs.Click += new EventHandler(this.buttonAgendaSaveAs_Click);
			// 
			// buttonAgendaSave
			// 
			resources.ApplyResources(this.buttonAgendaSave, "buttonAgendaSave");
			this.buttonAgendaSave.Name = "buttonAgendaSave";
			this.buttonAgendaSave.UseVisualStyleBackColor = true;
			this.buttonAgendaSave.Click += new EventHandler(this.buttonAgendaSave_Click);
			// 
			// buttonAgendaNew
			// 
			resources.ApplyResources(this.buttonAgendaNew, "buttonAgendaNew");
			this.buttonAgendaNew.Name = "buttonAgendaNew";
			this.buttonAgendaNew.UseVisualStyleBackColor = true;
			this.buttonAgendaNew.Click += new EventHandler(this.buttonAgendaNew_Click);
			// 
			// buttonAgendaOpen
			// 
			resources.ApplyResources(this.buttonAgendaOpen, "buttonAgendaOpen");
			this.buttonAgendaOpen.Name = "buttonAgendaOpen";
			this.buttonAgendaOpen.UseVisualStyleBackColor = true;
			this.buttonAgendaOpen.Click += new EventHandler(this.buttonAgendaOpen_Click);
			// 
			// textBoxAgenda
			// 
			this.textBoxAgenda.AcceptsReturn = true;
			resources.ApplyResources(this.textBoxAgenda, "textBoxAgenda");
			this.textBoxAgenda.Name = "textBoxAgenda";
			this.textBoxAgenda.TextChanged += new EventHandler(this.textBoxAgenda_TextChanged);
			// 
			// textBoxDelegatesFile
			// 
			resources.ApplyResources(this.textBoxDelegatesFile, "textBoxDelegatesFile");
			this.textBoxDelegatesFile.Name = "textBoxDelegatesFile";
			this.textBoxDelegatesFile.ReadOnly = true;
			this.textBoxDelegatesFile.TabStop = false;
			// 
			// buttonDelegatesSaveAs
			// 
			resources.ApplyResources(this.buttonDelegatesSaveAs, "buttonDelegatesSaveAs");
			this.buttonDelegatesSaveAs.Name = "buttonDelegatesSaveAs";
			this.buttonDelegatesSaveAs.UseVisualStyleBackColor = true;
			this.buttonDelegatesSaveAs.Click += new EventHandler(this.buttonDelegatesSaveAs_Click);
			// 
			// buttonDelegatesSave
			// 
			resources.ApplyResources(this.buttonDelegatesSave, "buttonDelegatesSave");
			this.buttonDelegatesSave.Name = "buttonDelegatesSave";
			this.buttonDelegatesSave.UseVisualStyleBackColor = true;
			this.buttonDelegatesSave.Click += new EventHandler(this.buttonDelegatesSave_Click);
			// 
			// buttonDelegatesOpen
			// 
			resources.ApplyResources(this.buttonDelegatesOpen, "buttonDelegatesOpen");
			this.buttonDelegatesOpen.Name = "buttonDelegatesOpen";
			this.buttonDelegatesOpen.UseVisualStyleBackColor = true;
			this.buttonDelegatesOpen.Click += new EventHandler(this.buttonDelegatesOpen_Click);
			// 
			// checkBoxPercent
			// 
			resources.ApplyResources(this.checkBoxPercent, "checkBoxPercent");
			this.checkBoxPercent.Name = "checkBoxPercent";
			this.checkBoxPercent.UseVisualStyleBackColor = true;
			// 
			// buttonDelegatesClear
			// 
			resources.ApplyResources(this.buttonDelegatesClear, "buttonDelegatesClear");
			this.buttonDelegatesClear.Name = "buttonDelegatesClear";
			this.buttonDelegatesClear.UseVisualStyleBackColor = true;
			this.buttonDelegatesClear.Click += new EventHandler(this.buttonDelegatesNew_Click);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// checkBoxAnonymous
			// 
			resources.ApplyResources(this.checkBoxAnonymous, "checkBoxAnonymous");
			this.checkBoxAnonymous.Name = "checkBoxAnonymous";
			this.checkBoxAnonymous.UseVisualStyleBackColor = true;
			this.checkBoxAnonymous.Click += new EventHandler(this.checkBoxAnonymous_Click);
			// 
			// comboBoxDelegatesView
			// 
			this.comboBoxDelegatesView.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxDelegatesView.FormattingEnabled = true;
			this.comboBoxDelegatesView.Items.AddRange(new object[] {
				resources.GetString("comboBoxDelegatesView.Items"),
				resources.GetString("comboBoxDelegatesView.Items1"),
				resources.GetString("comboBoxDelegatesView.Items2"),
				resources.GetString("comboBoxDelegatesView.Items3"),
				resources.GetString("comboBoxDelegatesView.Items4"),
				resources.GetString("comboBoxDelegatesView.Items5"),
				resources.GetString("comboBoxDelegatesView.Items6"),
				resources.GetString("comboBoxDelegatesView.Items7")});
			resources.ApplyResources(this.comboBoxDelegatesView, "comboBoxDelegatesView");
			this.comboBoxDelegatesView.Name = "comboBoxDelegatesView";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox7);
			this.tabPage1.Controls.Add(this.groupBox6);
			this.tabPage1.Controls.Add(this.groupBox5);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.numUpDownTopicLines);
			this.groupBox7.Controls.Add(this.labelTopicLines);
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// numUpDownTopicLines
			// 
			resources.ApplyResources(this.numUpDownTopicLines, "numUpDownTopicLines");
			this.numUpDownTopicLines.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
			this.numUpDownTopicLines.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numUpDownTopicLines.Name = "numUpDownTopicLines";
			this.numUpDownTopicLines.ReadOnly = true;
			this.numUpDownTopicLines.Value = new decimal(new int[] { 2, 0, 0, 0 });
			this.numUpDownTopicLines.ValueChanged += new EventHandler(this.numUpDownTopicLines_ValueChanged);
			// 
			// labelTopicLines
			// 
			resources.ApplyResources(this.labelTopicLines, "labelTopicLines");
			this.labelTopicLines.Name = "labelTopicLines";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.textBoxLogoFile);
			this.groupBox6.Controls.Add(this.label7);
			this.groupBox6.Controls.Add(this.buttonLogoDelete);
			this.groupBox6.Controls.Add(this.buttonLogoFile);
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// textBoxLogoFile
			// 
			resources.ApplyResources(this.textBoxLogoFile, "textBoxLogoFile");
			this.textBoxLogoFile.Name = "textBoxLogoFile";
			this.textBoxLogoFile.ReadOnly = true;
			this.textBoxLogoFile.TabStop = false;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// buttonLogoDelete
			// 
			resources.ApplyResources(this.buttonLogoDelete, "buttonLogoDelete");
			this.buttonLogoDelete.Name = "buttonLogoDelete";
			this.buttonLogoDelete.UseVisualStyleBackColor = true;
			this.buttonLogoDelete.Click += new EventHandler(this.buttonLogoDelete_Click);
			// 
			// buttonLogoFile
			// 
			resources.ApplyResources(this.buttonLogoFile, "buttonLogoFile");
			this.buttonLogoFile.Name = "buttonLogoFile";
			this.buttonLogoFile.UseVisualStyleBackColor = true;
			this.buttonLogoFile.Click += new EventHandler(this.buttonLogoFile_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.comboBoxDelegatesView);
			this.groupBox5.Controls.Add(this.textBoxDelegatesFile);
			this.groupBox5.Controls.Add(this.buttonDelegatesClear);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.buttonDelegatesOpen);
			this.groupBox5.Controls.Add(this.buttonDelegatesSaveAs);
			this.groupBox5.Controls.Add(this.label6);
			this.groupBox5.Controls.Add(this.buttonDelegatesSave);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox4);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.textBoxAgenda);
			this.groupBox4.Controls.Add(this.textBoxAgendaFile);
			this.groupBox4.Controls.Add(this.buttonAgendaNew);
			this.groupBox4.Controls.Add(this.buttonAgendaSave);
			this.groupBox4.Controls.Add(this.buttonAgendaSaveAs);
			this.groupBox4.Controls.Add(this.buttonAgendaOpen);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Controls.Add(this.groupBox2);
			this.tabPage3.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBoxResultByFaction);
			this.groupBox3.Controls.Add(this.checkBoxResultByName);
			this.groupBox3.Controls.Add(this.textBoxResultFile);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.buttonResultFile);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// checkBoxResultByFaction
			// 
			resources.ApplyResources(this.checkBoxResultByFaction, "checkBoxResultByFaction");
			this.checkBoxResultByFaction.Name = "checkBoxResultByFaction";
			this.checkBoxResultByFaction.UseVisualStyleBackColor = true;
			this.checkBoxResultByFaction.Click += new EventHandler(this.checkBoxResultByFaction_Click);
			// 
			// checkBoxResultByName
			// 
			resources.ApplyResources(this.checkBoxResultByName, "checkBoxResultByName");
			this.checkBoxResultByName.Name = "checkBoxResultByName";
			this.checkBoxResultByName.UseVisualStyleBackColor = true;
			this.checkBoxResultByName.Click += new EventHandler(this.checkBoxResultByName_Click);
			// 
			// textBoxResultFile
			// 
			resources.ApplyResources(this.textBoxResultFile, "textBoxResultFile");
			this.textBoxResultFile.Name = "textBoxResultFile";
			this.textBoxResultFile.ReadOnly = true;
			this.textBoxResultFile.TabStop = false;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// buttonResultFile
			// 
			resources.ApplyResources(this.buttonResultFile, "buttonResultFile");
			this.buttonResultFile.Name = "buttonResultFile";
			this.buttonResultFile.UseVisualStyleBackColor = true;
			this.buttonResultFile.Click += new EventHandler(this.buttonResultFile_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBoxConnectedLED);
			this.groupBox2.Controls.Add(this.checkBoxRevisable);
			this.groupBox2.Controls.Add(this.checkBoxAnonymous);
			this.groupBox2.Controls.Add(this.checkBoxAccessible);
			this.groupBox2.Controls.Add(this.checkBoxPercent);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// checkBoxConnectedLED
			// 
			resources.ApplyResources(this.checkBoxConnectedLED, "checkBoxConnectedLED");
			this.checkBoxConnectedLED.Name = "checkBoxConnectedLED";
			this.checkBoxConnectedLED.UseVisualStyleBackColor = true;
			// 
			// checkBoxRevisable
			// 
			resources.ApplyResources(this.checkBoxRevisable, "checkBoxRevisable");
			this.checkBoxRevisable.Name = "checkBoxRevisable";
			this.checkBoxRevisable.UseVisualStyleBackColor = true;
			// 
			// checkBoxAccessible
			// 
			resources.ApplyResources(this.checkBoxAccessible, "checkBoxAccessible");
			this.checkBoxAccessible.Name = "checkBoxAccessible";
			this.checkBoxAccessible.UseVisualStyleBackColor = true;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.textBoxLicenseKey);
			this.tabPage4.Controls.Add(this.label9);
			this.tabPage4.Controls.Add(this.comboBoxLanguage);
			this.tabPage4.Controls.Add(this.buttonLicense);
			this.tabPage4.Controls.Add(this.pictureBoxLogo);
			this.tabPage4.Controls.Add(this.textBoxLicense);
			this.tabPage4.Controls.Add(this.labelLegal);
			this.tabPage4.Controls.Add(this.labelLicense);
			this.tabPage4.Controls.Add(this.labelVersion);
			this.tabPage4.Controls.Add(this.labelCopyright);
			this.tabPage4.Controls.Add(this.labelProduct);
			resources.ApplyResources(this.tabPage4, "tabPage4");
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// textBoxLicenseKey
			// 
			resources.ApplyResources(this.textBoxLicenseKey, "textBoxLicenseKey");
			this.textBoxLicenseKey.Name = "textBoxLicenseKey";
			this.textBoxLicenseKey.TextChanged += new EventHandler(this.textBoxLicenseKey_TextChanged);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.FormattingEnabled = true;
			this.comboBoxLanguage.Items.AddRange(new object[] {
				resources.GetString("comboBoxLanguage.Items"),
				resources.GetString("comboBoxLanguage.Items1"),
				resources.GetString("comboBoxLanguage.Items2"),
				resources.GetString("comboBoxLanguage.Items3")});
			resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.toolTip1.SetToolTip(this.comboBoxLanguage, resources.GetString("comboBoxLanguage.ToolTip"));
			// 
			// buttonLicense
			// 
			resources.ApplyResources(this.buttonLicense, "buttonLicense");
			this.buttonLicense.Name = "buttonLicense";
			this.toolTip1.SetToolTip(this.buttonLicense, resources.GetString("buttonLicense.ToolTip"));
			this.buttonLicense.UseVisualStyleBackColor = true;
			this.buttonLicense.Click += new EventHandler(this.buttonLicense_Click);
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.TabStop = false;
			// 
			// textBoxLicense
			// 
			resources.ApplyResources(this.textBoxLicense, "textBoxLicense");
			this.textBoxLicense.Name = "textBoxLicense";
			this.textBoxLicense.ReadOnly = true;
			this.textBoxLicense.TabStop = false;
			// 
			// labelLegal
			// 
			resources.ApplyResources(this.labelLegal, "labelLegal");
			this.labelLegal.Name = "labelLegal";
			// 
			// labelLicense
			// 
			resources.ApplyResources(this.labelLicense, "labelLicense");
			this.labelLicense.Name = "labelLicense";
			// 
			// labelVersion
			// 
			resources.ApplyResources(this.labelVersion, "labelVersion");
			this.labelVersion.Name = "labelVersion";
			// 
			// labelCopyright
			// 
			resources.ApplyResources(this.labelCopyright, "labelCopyright");
			this.labelCopyright.Name = "labelCopyright";
			// 
			// labelProduct
			// 
			resources.ApplyResources(this.labelProduct, "labelProduct");
			this.labelProduct.Name = "labelProduct";
			// 
			// FormSetup
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetup";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new FormClosingEventHandler(this.Form_Closing);
			this.Load += new EventHandler(this.Form_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numUpDownTopicLines).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxLogo).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Values match comboBoxLanguage items by index, so their order must stay aligned. system
		/// is stored as an empty culture.
		/// </summary>
		private enum LanguageCode
		{
			system,
			en,
			de,
			it
		}
	}
}
