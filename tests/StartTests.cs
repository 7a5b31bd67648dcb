/*
 * Checks how the main form starts and closes against the stored settings. One test seeds settings
 * before start and expects the form and the setup dialog to show them. One drives the exit prompts
 * during a poll and after it. One saves a language choice and expects the next form to use it.
 * Each test works in a fresh folder from App.Folder and reads state back through Settings.Default.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PrileTix.Properties;
using Xunit;

namespace PrileTix.Tests
{
	public class StartTests
	{
		[Fact]
		public void Start_RestoresTheSavedChoicesAndConnects()
		{
			string folder = App.Folder();
			string logo = Path.Combine(folder, "logo.png");
			// A 4 by 4 bitmap is enough for the logo picture box to end up with a non-null Image.
			new Bitmap(4, 4).Save(logo, ImageFormat.Png);
			string agenda = App.WriteFile(folder, "agenda.txt", "Budget", "Elections");
			string delegates = App.WriteFile(folder, "delegates.edf", "7\tAnna\tGreen");

			// The settings are written inside the delegate handed to App.Start, and the assertions
			// below expect the form to have picked them up by the time it is returned.
			using (FormMain main = App.Start(folder, delegate
			{
				Settings.Default.LogoFileName = logo;
				Settings.Default.AgendaFileName = agenda;
				Settings.Default.DelegatesFileName = delegates;
				Settings.Default.Percentage = true;
				Settings.Default.TopicLines = 3;
				Settings.Default.KeypadStart = 5;
			}))
			{
				FormSetup setup = App.Setup(main);
				Assert.Equal("Budget", App.Get<Label>(main, "labelTopic").Text);
				Assert.Equal("PrileTix - Budget", main.Text);
				Assert.Equal("Anna", App.Grids(main)[0].Rows[0].Cells[1].Value);
				Assert.NotNull(App.Get<PictureBox>(main, "pictureBoxLogo").Image);
				Assert.True(setup.Percentage);
				Assert.Equal(3, setup.TopicLines);
				// The grid's row count follows LinesPerGrid, not the single delegate in the file,
				// so spare rows are empty.
				Assert.Equal(main.LinesPerGrid, App.Grids(main)[0].Rows.Count);
				Assert.Equal(Resources.Connected, setup.textBoxStatus.Text);
				Assert.Equal(Color.LimeGreen, main.BaseColor);
			}
		}

		[Fact]
		public void Exit_AsksWhilePollingOffersSavingAndKeepsTheChoices()
		{
			string folder = App.Folder();
			FormMain main = App.Start(folder);
			FormSetup setup = App.Setup(main);
			main.Show();
			App.OpenSetup(main, delegate(Form form)
			{
				App.Get<TextBox>(form, "textBoxAgenda").Text = "Budget";
				App.Get<CheckBox>(form, "checkBoxPercent").Checked = true;
				App.Get<Button>(form, "buttonOK").PerformClick();
			});
			App.Grids(main)[0].Rows[0].Cells[1].Value = "Anna";
			App.Get<CheckBox>(main, "checkBoxVote").Checked = true;

			// While checkBoxVote is checked, closing shows only the exit prompt, and answering No
			// leaves the form undisposed.
			Assert.Equal(new[] { Resources.PromptExit }, App.Messages(DialogResult.No, main.Close));
			Assert.False(main.IsDisposed);

			App.Get<CheckBox>(main, "checkBoxVote").Checked = false;
			// Once polling stops, closing asks to save the agenda and then the delegates, both of
			// which were edited above; answering No to both still closes the form.
			Assert.Equal(new[] { Resources.PromptSaveAgenda, Resources.PromptSaveDelegates }, App.Messages(DialogResult.No, main.Close));
			Assert.True(main.IsDisposed);
			// Reload reads the persisted values back, so these checks show that closing stored the
			// choices, including the default result file of results.txt in the folder.
			Settings.Default.Reload();
			Assert.True(Settings.Default.Percentage);
			Assert.Equal(Path.Combine(folder, "results.txt"), Settings.Default.ResultFileName);
		}

		[Fact]
		public void Language_TheSavedChoiceGivesThatLanguageAtTheNextStart()
		{
			// The UI culture belongs to the thread and ApplyCulture changes it, so the finally
			// block restores it for later tests.
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

			try
			{
				using (FormMain main = App.Start(App.Folder()))
				{
					App.OpenSetup(main, delegate(Form form)
					{
						// Index 2 in the language list is expected to store the culture name "de".
						App.Get<ComboBox>(form, "comboBoxLanguage").SelectedIndex = 2;
						App.Get<Button>(form, "buttonOK").PerformClick();
					});
				}

				Assert.Equal("de", Settings.Default.Culture);
				// ApplyCulture reads Settings.Default.Culture, so the FormMain built afterwards
				// and the Resources lookups come out in German.
				Program.ApplyCulture();

				using (FormMain main = new FormMain())
				{
					Assert.Equal("&Abstimmen", App.Get<CheckBox>(main, "checkBoxVote").Text);
					Assert.Equal("Tagesordnung", App.Get<TabPage>(App.Setup(main), "tabPage2").Text);
					Assert.Equal("Ja", Resources.Yes);
				}

				// Changing the setting and applying it again switches Resources lookups without
				// building a new form.
				Settings.Default.Culture = "it";
				Program.ApplyCulture();
				Assert.Equal("Sì", Resources.Yes);
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = culture;
			}
		}
	}
}
