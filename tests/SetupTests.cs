/*
 * Tests that drive the setup dialog and the main window from outside, through App's reflection
 * helpers. Each test builds a new FormMain with reset settings and a fresh temporary folder, then
 * calls private handlers and methods by name and checks what they do to the topic, the grids, the
 * logo and the base's state. Message boxes and the setup dialog are answered by App.WithModal's
 * timer, so a call that shows one returns only after it has been answered. The tests run one at a
 * time because they share Settings.Default.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrileTix.Properties;
using Xunit;

namespace PrileTix.Tests
{
	public class SetupTests
	{
		[Fact]
		public void SetupDialog_OkKeepsTheEditsAndCancelPutsTheAgendaBack()
		{
			using (FormMain main = App.Start(App.Folder()))
			{
				FormSetup setup = App.Setup(main);
				// ShowDialog blocks inside buttonSetup_Click, and the handler runs from the timer
				// while the dialog is open. When OK closes the dialog, UpdateTitle puts topic 0
				// into labelTopic.
				App.OpenSetup(main, delegate(Form form)
				{
					// The assertions expect the blank line to be dropped and the spaces around
					// "Budget" to be trimmed.
					App.Get<TextBox>(form, "textBoxAgenda").Text = " Budget \r\n\r\nElections";
					App.Get<Button>(form, "buttonOK").PerformClick();
				});
				Assert.Equal(new[] { "Budget", "Elections" }, new[] { setup.GetTopic(0), setup.GetTopic(1) });
				Assert.Equal(2, setup.TopicCount);
				Assert.Equal("Budget", App.Get<Label>(main, "labelTopic").Text);

				App.OpenSetup(main, delegate(Form form)
				{
					App.Get<TextBox>(form, "textBoxAgenda").Text = "Other";
					App.Get<Button>(form, "buttonCancel").PerformClick();
				});
				Assert.Equal("Budget", setup.GetTopic(0));

				// Closing the window itself must undo the edit just as Cancel does.
				App.OpenSetup(main, delegate(Form form)
				{
					App.Get<TextBox>(form, "textBoxAgenda").Text = "Other";
					form.Close();
				});
				Assert.Equal("Budget", setup.GetTopic(0));
			}
		}

		[Fact]
		public void Agenda_OpenTrimsAndShowsTheTopicsSaveWritesThemNewClears()
		{
			string folder = App.Folder();
			// The third line holds a backslash and an n as two characters. The label shows them as
			// a line break, and SaveAgenda writes them back unchanged.
			string agenda = App.WriteFile(folder, "agenda.txt", "  Budget  ", "", "Elections\\nof the board");

			using (FormMain main = App.Start(folder))
			{
				FormSetup setup = App.Setup(main);
				App.Call(setup, "LoadAgenda", agenda);
				Assert.Equal(2, setup.TopicCount);
				Assert.Equal("Budget", App.Get<Label>(main, "labelTopic").Text);
				App.Click(main, "buttonNext_Click");
				Assert.Equal("Elections" + Environment.NewLine + "of the board", App.Get<Label>(main, "labelTopic").Text);

				string copy = Path.Combine(folder, "copy.txt");
				Assert.True((bool)App.Call(setup, "SaveAgenda", copy));
				Assert.Equal(new[] { "Budget", "Elections\\nof the board" }, File.ReadAllLines(copy));
				App.Get<TextBox>(setup, "textBoxAgenda").Text = "Other";
				// The target path lies under a file, so the write fails. The expected message is
				// SaveAgendaError, a newline, and then the exception's text.
				Assert.StartsWith(Resources.SaveAgendaError + "\n", App.Messages(DialogResult.OK, () => Assert.False((bool)App.Call(setup, "SaveAgenda", Path.Combine(copy, "agenda.txt")))).Single());
				App.Click(setup, "buttonCancel_Click");
				Assert.Equal("Budget", setup.GetTopic(0));

				// With no topics, UpdateTitle clamps the index to 0 (Math.Min gives -1, Math.Max
				// gives 0). The title then falls back to the product name alone.
				App.Click(setup, "buttonAgendaNew_Click");
				Assert.Equal(0, setup.TopicCount);
				Assert.Equal("PrileTix", main.Text);
			}
		}

		[Fact]
		public void Delegates_OpenEditSaveNewAndTheViewsRowCounts()
		{
			string folder = App.Folder();
			string delegates = App.WriteFile(folder, "delegates.edf", "1\tAnna\tGreen", "2\tBen\tRed");

			using (FormMain main = App.Start(folder))
			{
				FormSetup setup = App.Setup(main);
				App.Call(setup, "LoadDelegates", delegates);
				Assert.Equal(delegates, App.Get<TextBox>(setup, "textBoxDelegatesFile").Text);
				// The second view's label counts two full grids, that is 2 × LinesPerGrid rows.
				Assert.Equal("2 grids (" + (2 * main.LinesPerGrid) + " rows)", App.Get<ComboBox>(setup, "comboBoxDelegatesView").Items[1]);

				DataGridView grid = App.Grids(main)[0];
				// Editing a cell outside the vote column raises CellValueChanged, which sets
				// GridDirty.
				grid.Rows[2].Cells[1].Value = "Carl";
				Assert.True(main.GridDirty);
				App.Click(setup, "buttonDelegatesSave_Click");
				Assert.False(main.GridDirty);
				// Fields trims each cell and writes empty ones as empty strings, so Carl's row
				// becomes "\tCarl\t". Rows with no fields at all are skipped by DelegateRows.
				Assert.Equal(new[] { "1\tAnna\tGreen", "2\tBen\tRed", "\tCarl\t" }, File.ReadAllLines(delegates));

				grid.Rows[0].Cells[1].Value = "Anne";
				// Cancel at the save prompt must keep the current grids, which Assert.Same checks
				// by identity.
				Assert.Equal(new[] { Resources.PromptSaveDelegates }, App.Messages(DialogResult.Cancel, () => App.Click(setup, "buttonDelegatesNew_Click")));
				Assert.Same(grid, App.Grids(main)[0]);

				setup.DelegatesView = 3;
				// Answering No discards the edit, and New builds as many empty grids as the view
				// asks for.
				App.Messages(DialogResult.No, () => App.Click(setup, "buttonDelegatesNew_Click"));
				Assert.Equal(3, App.Grids(main).Count);
				Assert.Null(App.Grids(main)[0].Rows[0].Cells[1].Value);
				Assert.Equal(string.Empty, App.Get<TextBox>(setup, "textBoxDelegatesFile").Text);
			}
		}

		[Fact]
		public void Delegates_UnreadableTooManyOrDuplicatedAreRefusedAndEmptyKeypadsLoad()
		{
			string folder = App.Folder();

			using (FormMain main = App.Start(folder))
			{
				int lines = main.LinesPerGrid;
				string missing = Path.Combine(folder, "missing.edf");
				// One delegate more than eight full grids hold. With 20 lines a grid, that is 161
				// delegates: (161 + 19) / 20 gives 9 pages, which is more than 8.
				string tooMany = App.WriteFile(folder, "many.edf", Enumerable.Range(1, 8 * lines + 1).Select(i => i + "\tD" + i).ToArray());
				string duplicated = App.WriteFile(folder, "duplicated.edf", "4\tAnna", "4\tBen");
				// Both keypad fields trim to empty, and empty numbers are never added to the set,
				// so they cannot count as duplicates.
				string keyboard = App.WriteFile(folder, "keyboard.edf", "\tAnna\tGreen", " \tBen\tRed");

				Assert.StartsWith(Resources.OpenDelegatesError + "\n", App.Messages(DialogResult.OK, () => Assert.Equal(0, main.LoadDataGrids(missing))).Single());
				Assert.Equal(new[] { string.Format(Resources.TooManyDelegates, 8 * lines) }, App.Messages(DialogResult.OK, () => Assert.Equal(0, main.LoadDataGrids(tooMany))));
				Assert.Equal(new[] { string.Format(Resources.DuplicatedKeypad, 4) }, App.Messages(DialogResult.OK, () => Assert.Equal(0, main.LoadDataGrids(duplicated))));
				// Every refused load returns 0 before LoadDataGrids(pages) runs, so the grids keep
				// their earlier empty state.
				Assert.Null(App.Grids(main)[0].Rows[0].Cells[1].Value);

				Assert.Empty(App.Messages(DialogResult.OK, () => Assert.Equal(1, main.LoadDataGrids(keyboard))));
				Assert.Equal("Ben", App.Grids(main)[0].Rows[1].Cells[1].Value);
			}
		}

		[Fact]
		public void LinesPerTopic_RaiseTheTopicAreaAndReloadFewerRows()
		{
			string folder = App.Folder();
			string delegates = App.WriteFile(folder, "delegates.edf", "1\tAnna\tGreen", "2\tBen\tRed");

			// The delegates file is set in the settings before the window is built.
			using (FormMain main = App.Start(folder, () => Settings.Default.DelegatesFileName = delegates))
			{
				FormSetup setup = App.Setup(main);
				int rows = main.LinesPerGrid;
				int height = App.Get<Panel>(main, "panelTop").Height;
				// TopicHeight grows with the number of lines, so fewer rows of RowHeight fit below
				// it. The assertions expect the grids to be rebuilt with the new row count and the
				// delegates to be kept.
				setup.TopicLines = 4;
				Assert.True(main.LinesPerGrid < rows);
				Assert.True(App.Get<Panel>(main, "panelTop").Height > height);
				Assert.Equal(main.LinesPerGrid, App.Grids(main)[0].Rows.Count);
				Assert.Equal("Ben", App.Grids(main)[0].Rows[1].Cells[1].Value);
				Assert.Equal("1 grid (" + main.LinesPerGrid + " rows)", App.Get<ComboBox>(setup, "comboBoxDelegatesView").Items[0]);
			}
		}

		[Fact]
		public void Logo_ShownRemovedAndAnUnreadableFileReported()
		{
			string folder = App.Folder();
			string logo = Path.Combine(folder, "logo.png");
			new Bitmap(4, 4).Save(logo, ImageFormat.Png);
			// A text file with an image extension makes Image.FromFile throw, so LoadLogo reports
			// the error and returns false.
			string text = App.WriteFile(folder, "logo.jpg", "no image");

			using (FormMain main = App.Start(folder))
			{
				PictureBox pictureBox = App.Get<PictureBox>(main, "pictureBoxLogo");
				Assert.True(main.LoadLogo(logo));
				Assert.NotNull(pictureBox.Image);
				App.Click(App.Setup(main), "buttonLogoDelete_Click");
				Assert.Null(pictureBox.Image);
				Assert.StartsWith(Resources.OpenLogoError + "\n", App.Messages(DialogResult.OK, () => Assert.False(main.LoadLogo(text))).Single());
			}
		}

		[Fact]
		public void Keypads_ARangeBeyondTheLicenceIsRefusedAndTheBaseConnectsAndDisconnects()
		{
			using (FormMain main = App.Start(App.Folder()))
			{
				FormSetup setup = App.Setup(main);
				App.Get<TextBox>(setup, "textBoxKeypadLow").Text = "0";
				App.Get<TextBox>(setup, "textBoxKeypadHigh").Text = "10";
				// Keypad 0 lies outside the range 1 to 250 that the message reports.
				Assert.Equal(Resources.InvalidKeypad + "\n" + string.Format(Resources.InvalidKeypadNumbers, 1, 250), App.Messages(DialogResult.OK, () => App.Click(setup, "buttonRegister_Click")).Single());
				App.Get<TextBox>(setup, "textBoxKeypadLow").Text = "1";
				// The range 1 to 10 is valid, but the collector reports no licence, so the
				// expected count of allowed keypads is 0.
				Assert.StartsWith(string.Format(Resources.InvalidKeypadCount, 0) + "\n", App.Messages(DialogResult.OK, () => App.Click(setup, "buttonRegister_Click")).Single());

				// Connect on this collector always succeeds, so ShowBaseState paints the LED green
				// and enables Disconnect.
				main.Connect(1, 10);
				Assert.Equal(Resources.Connected, setup.textBoxStatus.Text);
				Assert.Equal(Color.LimeGreen, setup.textBoxLED.BackColor);
				Assert.True(setup.buttonDisconnect.Enabled);

				App.Click(setup, "buttonDisconnect_Click");
				Assert.Equal(Resources.Disconnected, setup.textBoxStatus.Text);
				Assert.Equal(main.BaseColor, setup.textBoxLED.BackColor);
				// Gray is neither yellow nor green, so Register becomes enabled again and
				// Disconnect disabled.
				Assert.False(setup.buttonDisconnect.Enabled);
				Assert.True(setup.buttonRegister.Enabled);
			}
		}

		[Fact]
		public void Licence_ATypedKeyIsRefusedByTheBase()
		{
			using (FormMain main = App.Start(App.Folder()))
			{
				FormSetup setup = App.Setup(main);
				App.Get<TextBox>(setup, "textBoxLicenseKey").Text = "1234-5678";
				Assert.True(App.Get<Button>(setup, "buttonLicense").Enabled);
				// SetLicense returns false for every key. The typed key stays in its box, and no
				// licence text appears.
				Assert.Equal(new[] { Resources.InvalidLicenseKey }, App.Messages(DialogResult.OK, () => App.Click(setup, "buttonLicense_Click")));
				Assert.Equal("1234-5678", App.Get<TextBox>(setup, "textBoxLicenseKey").Text);
				Assert.Equal(string.Empty, App.Get<TextBox>(setup, "textBoxLicense").Text);
			}
		}
	}
}
