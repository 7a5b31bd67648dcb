using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PrileTix.Properties;
using VoteWorks.VoteCollector;

namespace PrileTix
{
	/// <summary>
	/// The main window: the current topic, the logo, the delegates grids and the vote
	/// </summary>
	public class FormMain : Form
	{
		private const int HeaderHeight = 24;
		private const int RowHeight = 22;
		private const int VoteColumn = 3;
		private Panel panelTop;
		private Label labelTopic;
		private PictureBox pictureBoxLogo;
		private TableLayoutPanel tableLayoutPanelGrids;
		private Panel panelBottom;
		private Button buttonSetup;
		private Button buttonPrevious;
		private Button buttonNext;
		private CheckBox checkBoxVote;
		private Label labelResult;
		private FormSetup formSetup;
		private List<DataGridView> grids = new List<DataGridView>();
		private int topicIndex;
		private bool ownerClosingRaised;

		/// <summary>
		/// The base station's collector; the setup dialog reads the licence through it
		/// </summary>
		public VoteCollector vc;

		public FormMain()
		{
			this.InitializeComponent();
			this.vc = new VoteCollector();
			this.vc.KeyPressed += new KeyPressedEventHandler(this.vc_KeyPressed);
			this.formSetup = new FormSetup(this);
			this.formSetup.FormClosing += new FormClosingEventHandler(this.formSetup_FormClosing);
			this.LoadDataGrids(1);
			this.formSetup.DelegatesView = 1;
			this.formSetup.Initialize();
			this.UpdateTitle();
		}

		/// <summary>
		/// Gets whether a vote is running
		/// </summary>
		public bool Polling { get; private set; }

		/// <summary>
		/// Gets whether the result of a vote is shown
		/// </summary>
		public bool HasResult { get; private set; }

		/// <summary>
		/// Gets whether the operator has edited the delegates since they were loaded, saved or made new
		/// </summary>
		public bool GridDirty { get; private set; }

		/// <summary>
		/// Gets the colour of the base's state
		/// </summary>
		public Color BaseColor { get; private set; }

		/// <summary>
		/// Gets the number of rows of each delegates grid: those that fit below the topic area
		/// </summary>
		public int LinesPerGrid
		{
			get
			{
				int height = this.ClientSize.Height - this.TopicHeight - this.panelBottom.Height - FormMain.HeaderHeight - 4;
				return Math.Max(1, height / FormMain.RowHeight);
			}
		}

		private int TopicHeight
		{
			get
			{
				return this.formSetup.TopicLines * this.labelTopic.Font.Height + this.labelTopic.Padding.Vertical;
			}
		}

		/// <summary>
		/// Shows the current topic in the topic area and in the window title
		/// </summary>
		public void UpdateTitle()
		{
			this.topicIndex = Math.Max(0, Math.Min(this.topicIndex, this.formSetup.TopicCount - 1));
			string topic = this.formSetup.GetTopic(this.topicIndex);
			this.panelTop.Height = this.TopicHeight;
			this.labelTopic.Text = topic;
			this.Text = topic.Length > 0 ? Application.ProductName + " - " + topic.Replace(Environment.NewLine, " ") : Application.ProductName;
		}

		/// <summary>
		/// Shows the logo; an empty file name removes it
		/// </summary>
		public bool LoadLogo(string fileName)
		{
			try
			{
				this.pictureBoxLogo.Image = fileName.Length > 0 ? Image.FromFile(fileName) : null;
				return true;
			}
			catch (Exception exc)
			{
				MessageBox.Show(Resources.OpenLogoError + "\n" + exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}

			return false;
		}

		/// <summary>
		/// Shows that many empty delegates grids side by side
		/// </summary>
		public void LoadDataGrids(int pages)
		{
			this.panelTop.Height = this.TopicHeight;
			this.tableLayoutPanelGrids.SuspendLayout();
			this.tableLayoutPanelGrids.Controls.Clear();
			this.tableLayoutPanelGrids.ColumnStyles.Clear();
			this.tableLayoutPanelGrids.ColumnCount = pages;
			this.grids.Clear();

			for (int i = 0; i < pages; i++)
			{
				DataGridView grid = new DataGridView();
				grid.AllowUserToAddRows = false;
				grid.AllowUserToDeleteRows = false;
				grid.AllowUserToResizeRows = false;
				grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
				grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
				grid.ColumnHeadersHeight = FormMain.HeaderHeight;
				grid.Dock = DockStyle.Fill;
				grid.RowHeadersVisible = false;
				grid.RowTemplate.Height = FormMain.RowHeight;
				grid.Columns.Add("Number", Resources.Number);
				grid.Columns.Add("Name", Resources.Name);
				grid.Columns.Add("Faction", Resources.Faction);
				grid.Columns.Add("Vote", Resources.Vote);
				grid.Columns[0].FillWeight = 30;
				grid.Columns[2].FillWeight = 50;
				grid.Columns[FormMain.VoteColumn].FillWeight = 40;
				grid.Columns[FormMain.VoteColumn].ReadOnly = true;
				grid.Rows.Add(this.LinesPerGrid);
				grid.CellValueChanged += new DataGridViewCellEventHandler(this.grid_CellValueChanged);
				grid.KeyPress += new KeyPressEventHandler(this.grid_KeyPress);
				this.tableLayoutPanelGrids.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / pages));
				this.tableLayoutPanelGrids.Controls.Add(grid, i, 0);
				this.grids.Add(grid);
			}

			this.tableLayoutPanelGrids.ResumeLayout();
			this.GridDirty = false;
		}

		/// <summary>
		/// Reads a delegates file (a line a delegate: keypad number, name and faction, separated by
		/// tabs) into as many grids as it needs. Returns the number of grids, or 0 on failure with
		/// the grids unchanged.
		/// </summary>
		public int LoadDataGrids(string fileName)
		{
			List<string[]> delegates = new List<string[]>();
			HashSet<string> keypads = new HashSet<string>();

			try
			{
				foreach (string line in File.ReadAllLines(fileName, Encoding.Default))
				{
					if (line.Trim().Length == 0)
						continue;

					string[] fields = (line + "\t\t").Split('\t');
					fields[0] = fields[0].Trim();

					// Delegates without a keypad vote at the keyboard, so only given numbers must differ.
					if (fields[0].Length > 0 && !keypads.Add(fields[0]))
					{
						MessageBox.Show(string.Format(Resources.DuplicatedKeypad, fields[0]), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return 0;
					}

					delegates.Add(fields);
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(Resources.OpenDelegatesError + "\n" + exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return 0;
			}

			int lines = this.LinesPerGrid;
			int pages = Math.Max(1, (delegates.Count + lines - 1) / lines);

			if (pages > 8)
			{
				MessageBox.Show(string.Format(Resources.TooManyDelegates, 8 * lines), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return 0;
			}

			this.LoadDataGrids(pages);

			for (int i = 0; i < delegates.Count; i++)
			{
				for (int column = 0; column < 3; column++)
					this.grids[i / lines].Rows[i % lines].Cells[column].Value = delegates[i][column].Trim();
			}

			this.GridDirty = false;
			return pages;
		}

		/// <summary>
		/// Writes the delegates in the format that LoadDataGrids reads
		/// </summary>
		public bool SaveDataGrids(string fileName)
		{
			try
			{
				StringBuilder text = new StringBuilder();

				foreach (DataGridViewRow row in this.DelegateRows())
					text.AppendLine(string.Join("\t", FormMain.Fields(row)));

				File.WriteAllText(fileName, text.ToString(), Encoding.Default);
				this.GridDirty = false;
				return true;
			}
			catch (Exception exc)
			{
				MessageBox.Show(Resources.SaveDelegatesError + "\n" + exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}

			return false;
		}

		/// <summary>
		/// Connects the base with the keypads firstKeypad .. firstKeypad + count - 1
		/// </summary>
		public void Connect(int firstKeypad, int count)
		{
			this.ShowBaseState(Resources.Connecting, Color.Yellow);

			if (this.vc.Connect(firstKeypad, count, this.formSetup.ConnectedLED, this.formSetup.Accessible))
				this.ShowBaseState(Resources.Connected, Color.LimeGreen);
			else
				this.ShowBaseState(Resources.NoBaseFound, Color.Red);
		}

		public void Disconnect()
		{
			this.ShowBaseState(Resources.Disconnecting, Color.Yellow);
			this.vc.Disconnect();
			this.ShowBaseState(Resources.Disconnected, Color.Gray);
		}

		/// <summary>
		/// Shows the base's state in the setup dialog. Yellow: the base is busy; green: connected.
		/// </summary>
		private void ShowBaseState(string status, Color color)
		{
			this.BaseColor = color;
			this.formSetup.textBoxStatus.Text = status;
			this.formSetup.textBoxLED.BackColor = color;
			this.formSetup.buttonRegister.Enabled = color != Color.Yellow;
			this.formSetup.buttonDisconnect.Enabled = color == Color.LimeGreen;
			this.formSetup.Refresh();
		}

		private static string[] Fields(DataGridViewRow row)
		{
			string[] fields = new string[3];

			for (int i = 0; i < 3; i++)
				fields[i] = Convert.ToString(row.Cells[i].Value).Trim();

			return fields;
		}

		/// <summary>
		/// Gets whether a row holds a delegate: a number, a name or a faction
		/// </summary>
		private static bool IsDelegate(DataGridViewRow row)
		{
			return string.Concat(FormMain.Fields(row)).Length > 0;
		}

		/// <summary>
		/// Gets the rows of all grids that hold a delegate
		/// </summary>
		private IEnumerable<DataGridViewRow> DelegateRows()
		{
			foreach (DataGridView grid in this.grids)
			{
				foreach (DataGridViewRow row in grid.Rows)
				{
					if (FormMain.IsDelegate(row))
						yield return row;
				}
			}
		}

		/// <summary>
		/// Counts a vote (1 Yes, 2 No, 3 Abstain) while polling. Unless revisable, the first vote stands.
		/// </summary>
		private void CastVote(DataGridViewRow row, int vote)
		{
			if (!this.Polling || vote < 1 || vote > 3 || (row.Tag != null && !this.formSetup.Revisable))
				return;

			row.Tag = vote;
			row.Cells[FormMain.VoteColumn].Value = this.formSetup.Anonymous ? "X" : FormMain.VoteText(vote);
		}

		private static string VoteText(object vote)
		{
			string[] texts = { Resources.NotVoted, Resources.Yes, Resources.No, Resources.Abstain };
			return texts[vote == null ? 0 : (int)vote];
		}

		private void ClearResult()
		{
			this.HasResult = false;
			this.labelResult.Text = string.Empty;

			foreach (DataGridView grid in this.grids)
			{
				foreach (DataGridViewRow row in grid.Rows)
				{
					row.Tag = null;
					row.Cells[FormMain.VoteColumn].Value = null;
				}
			}
		}

		/// <summary>
		/// Counts Yes, No, Abstain and not voted of all delegates, or of one faction's
		/// </summary>
		private int[] CountVotes(string faction)
		{
			int[] counts = new int[4];

			foreach (DataGridViewRow row in this.DelegateRows())
			{
				if (faction == null || FormMain.Fields(row)[2] == faction)
					counts[row.Tag == null ? 3 : (int)row.Tag - 1]++;
			}

			return counts;
		}

		private string FormatCounts(int[] counts, string separator)
		{
			string[] names = { Resources.Yes, Resources.No, Resources.Abstain, Resources.NotVoted };
			int casted = counts[0] + counts[1] + counts[2];
			string[] parts = new string[4];

			for (int i = 0; i < 4; i++)
			{
				parts[i] = names[i] + ": " + counts[i];

				if (this.formSetup.Percentage && i < 3 && casted > 0)
					parts[i] += string.Format(" ({0:0.0} %)", 100.0 * counts[i] / casted);
			}

			return string.Join(separator, parts);
		}

		private void AppendCounts(StringBuilder text, int[] counts)
		{
			int casted = counts[0] + counts[1] + counts[2];
			text.AppendLine(this.FormatCounts(counts, Environment.NewLine));
			text.AppendLine(Resources.CastedVotes + ": " + casted);
			text.AppendLine(Resources.RegisteredDelegates + ": " + (casted + counts[3]));
		}

		/// <summary>
		/// Shows the result and appends it to the result file
		/// </summary>
		private void ShowResult()
		{
			int[] counts = this.CountVotes(null);
			this.labelResult.Text = this.FormatCounts(counts, "   ");
			StringBuilder text = new StringBuilder();
			text.AppendLine(Resources.Date + ": " + DateTime.Now.ToString("g"));
			text.AppendLine(Resources.Topic + ": " + this.formSetup.GetTopic(this.topicIndex).Replace(Environment.NewLine, " "));
			text.AppendLine(this.formSetup.Anonymous ? Resources.SecretVote : Resources.OpenVote);
			text.AppendLine(Resources.DistributionOfVotes);

			if (this.formSetup.ResultByFaction)
				text.AppendLine(Resources.AllFactions);

			this.AppendCounts(text, counts);

			if (this.formSetup.ResultByFaction)
			{
				List<string> factions = new List<string>();

				foreach (DataGridViewRow row in this.DelegateRows())
				{
					string faction = FormMain.Fields(row)[2];

					if (faction.Length > 0 && !factions.Contains(faction))
					{
						factions.Add(faction);
						text.AppendLine(faction);
						this.AppendCounts(text, this.CountVotes(faction));
					}
				}
			}

			if (this.formSetup.ResultByName && !this.formSetup.Anonymous)
			{
				text.AppendLine(Resources.IndividualVotingBehavior);

				foreach (DataGridViewRow row in this.DelegateRows())
					text.AppendLine(string.Join("\t", FormMain.Fields(row)) + "\t" + FormMain.VoteText(row.Tag));
			}

			text.AppendLine();

			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(this.formSetup.ResultFileName)));
				File.AppendAllText(this.formSetup.ResultFileName, text.ToString(), Encoding.Default);
			}
			catch (Exception exc)
			{
				MessageBox.Show(Resources.SaveResultError + "\n" + exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Moves to another topic; the result of the last one is cleared
		/// </summary>
		private void MoveTopic(int step)
		{
			int index = this.topicIndex + step;

			if (index >= 0 && index < this.formSetup.TopicCount)
			{
				this.topicIndex = index;
				this.ClearResult();
				this.UpdateTitle();
			}
		}

		private void buttonPrevious_Click(object sender, EventArgs e)
		{
			this.MoveTopic(-1);
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			this.MoveTopic(1);
		}

		private void buttonSetup_Click(object sender, EventArgs e)
		{
			this.formSetup.ShowDialog(this);
			this.UpdateTitle();
		}

		/// <summary>
		/// Starts a vote on the current topic when checked, and stops it with the result when unchecked
		/// </summary>
		private void checkBoxVote_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBoxVote.Checked)
				this.ClearResult();

			this.Polling = this.checkBoxVote.Checked;
			this.buttonPrevious.Enabled = this.buttonNext.Enabled = !this.Polling;

			foreach (DataGridView grid in this.grids)
			{
				grid.ReadOnly = this.Polling;
				grid.Columns[FormMain.VoteColumn].ReadOnly = true;
			}

			if (!this.Polling)
			{
				this.HasResult = true;
				this.ShowResult();
			}
		}

		private void vc_KeyPressed(int keypad, int key)
		{
			foreach (DataGridViewRow row in this.DelegateRows())
			{
				if (FormMain.Fields(row)[0] == keypad.ToString())
					this.CastVote(row, key);
			}
		}

		/// <summary>
		/// In keyboard mode the operator selects a delegate's row and types a key of Resources.YNA
		/// </summary>
		private void grid_KeyPress(object sender, KeyPressEventArgs e)
		{
			DataGridViewRow row = ((DataGridView)sender).CurrentRow;
			int vote = Resources.YNA.IndexOf(char.ToUpper(e.KeyChar)) + 1;

			if (row != null && vote > 0 && FormMain.IsDelegate(row))
			{
				this.CastVote(row, vote);
				e.Handled = true;
			}
		}

		private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != FormMain.VoteColumn)
				this.GridDirty = true;
		}

		private void formSetup_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.FormOwnerClosing)
				this.ownerClosingRaised = true;
		}

		/// <summary>
		/// .NET raises FormClosing with FormOwnerClosing on the setup dialog before this, and the
		/// dialog's prompts and settings run there; Mono never does, so it is raised here instead.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!this.ownerClosingRaised)
			{
				FormClosingEventArgs args = new FormClosingEventArgs(CloseReason.FormOwnerClosing, e.Cancel);
				typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.formSetup, new object[] { args });
				e.Cancel = args.Cancel;
			}

			this.ownerClosingRaised = false;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.panelTop = new Panel();
			this.labelTopic = new Label();
			this.pictureBoxLogo = new PictureBox();
			this.tableLayoutPanelGrids = new TableLayoutPanel();
			this.panelBottom = new Panel();
			this.labelResult = new Label();
			this.checkBoxVote = new CheckBox();
			this.buttonNext = new Button();
			this.buttonPrevious = new Button();
			this.buttonSetup = new Button();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxLogo).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.labelTopic);
			this.panelTop.Controls.Add(this.pictureBoxLogo);
			resources.ApplyResources(this.panelTop, "panelTop");
			this.panelTop.Name = "panelTop";
			// 
			// labelTopic
			// 
			resources.ApplyResources(this.labelTopic, "labelTopic");
			this.labelTopic.Name = "labelTopic";
			// 
			// pictureBoxLogo
			// 
			resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBoxLogo.TabStop = false;
			// 
			// tableLayoutPanelGrids
			// 
			resources.ApplyResources(this.tableLayoutPanelGrids, "tableLayoutPanelGrids");
			this.tableLayoutPanelGrids.Name = "tableLayoutPanelGrids";
			this.tableLayoutPanelGrids.RowCount = 1;
			this.tableLayoutPanelGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.labelResult);
			this.panelBottom.Controls.Add(this.checkBoxVote);
			this.panelBottom.Controls.Add(this.buttonNext);
			this.panelBottom.Controls.Add(this.buttonPrevious);
			this.panelBottom.Controls.Add(this.buttonSetup);
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.Name = "panelBottom";
			// 
			// labelResult
			// 
			resources.ApplyResources(this.labelResult, "labelResult");
			this.labelResult.Name = "labelResult";
			// 
			// checkBoxVote
			// 
			this.checkBoxVote.Appearance = Appearance.Button;
			resources.ApplyResources(this.checkBoxVote, "checkBoxVote");
			this.checkBoxVote.Name = "checkBoxVote";
			this.checkBoxVote.UseVisualStyleBackColor = true;
			this.checkBoxVote.CheckedChanged += new EventHandler(this.checkBoxVote_CheckedChanged);
			// 
			// buttonNext
			// 
			resources.ApplyResources(this.buttonNext, "buttonNext");
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
			// 
			// buttonPrevious
			// 
			resources.ApplyResources(this.buttonPrevious, "buttonPrevious");
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.UseVisualStyleBackColor = true;
			this.buttonPrevious.Click += new EventHandler(this.buttonPrevious_Click);
			// 
			// buttonSetup
			// 
			resources.ApplyResources(this.buttonSetup, "buttonSetup");
			this.buttonSetup.Name = "buttonSetup";
			this.buttonSetup.UseVisualStyleBackColor = true;
			this.buttonSetup.Click += new EventHandler(this.buttonSetup_Click);
			// 
			// FormMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelGrids);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Name = "FormMain";
			this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.pictureBoxLogo).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
