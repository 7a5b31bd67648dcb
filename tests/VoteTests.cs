/*
 * Drives the voting flow of the main form from key to result file. Start writes four delegates and
 * two agenda topics, starts the form and connects keypads 1 to 10. The tests then toggle polling,
 * press keys through main.vc or type into the first grid, and read the vote column, the result
 * label and results.txt. Votes count only between checking and unchecking checkBoxVote. Unchecking
 * ends the poll, sets the result and writes the file. The optional setup action varies anonymity,
 * percentages and what the result file lists.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrileTix.Properties;
using Xunit;

namespace PrileTix.Tests
{
	public class VoteTests
	{
		/// <summary>
		/// Starts with four delegates, the last without a keypad, and keypads 1 to 10 connected
		/// </summary>
		private static FormMain Start(string folder, Action setup = null)
		{
			// Rows come out as Anna, Ben, Carl and Dora. Dora's keypad field is empty, so she can
			// vote only from the keyboard.
			string delegates = App.WriteFile(folder, "delegates.edf", "1\tAnna\tGreen", "2\tBen\tGreen", "3\tCarl\tRed", "\tDora\tRed");
			string agenda = App.WriteFile(folder, "agenda.txt", "Budget", "Elections");
			FormMain main = App.Start(folder, delegate
			{
				Settings.Default.DelegatesFileName = delegates;
				Settings.Default.AgendaFileName = agenda;

				// The extra setup runs after the file names are set and inside the same delegate,
				// so a test can add or override settings, as the failed-write test does with
				// ResultFileName.
				if (setup != null)
					setup();
			});
			main.Show();
			// Keypad 9 is connected but belongs to no delegate, which one test relies on.
			main.Connect(1, 10);
			return main;
		}

		private static void Poll(FormMain main, bool polling)
		{
			// Checking the box starts a poll; unchecking it ends the poll and produces the result.
			App.Get<CheckBox>(main, "checkBoxVote").Checked = polling;
		}

		/// <summary>
		/// Selects a row and types a key, as the operator does
		/// </summary>
		private static void Type(FormMain main, int row, char key)
		{
			DataGridView grid = App.Grids(main)[0];
			// Setting CurrentCell chooses the delegate row that receives the key; column 1 holds
			// the name.
			grid.CurrentCell = grid.Rows[row].Cells[1];
			App.Call(grid, "OnKeyPress", new KeyPressEventArgs(key));
		}

		private static object Vote(FormMain main, int row)
		{
			// Column 3 holds the vote shown for the row, null when none is recorded.
			return App.Grids(main)[0].Rows[row].Cells[3].Value;
		}

		private static string Result(FormMain main)
		{
			return App.Get<Label>(main, "labelResult").Text;
		}

		[Fact]
		public void Vote_KeypadAndKeyboardVotesGiveTheResultOnScreenAndInTheFile()
		{
			string folder = App.Folder();

			using (FormMain main = VoteTests.Start(folder))
			{
				VoteTests.Poll(main, true);
				Assert.True(main.Polling);
				// PressKey takes the keypad number and then the key: key 1 gives Yes and key 2
				// gives No, while typing 'a' gives Abstain.
				main.vc.PressKey(1, 1);
				main.vc.PressKey(2, 2);
				VoteTests.Type(main, 3, 'a');
				Assert.Equal(new object[] { Resources.Yes, Resources.No, null, Resources.Abstain }, Enumerable.Range(0, 4).Select(row => VoteTests.Vote(main, row)));

				VoteTests.Poll(main, false);
				Assert.False(main.Polling);
				Assert.True(main.HasResult);
				// Traced: Anna Yes, Ben No, Dora Abstain and Carl without a vote, so 3 of the 4
				// delegates cast votes.
				Assert.Equal("Yes: 1   No: 1   Abstain: 1   Not voted: 1", VoteTests.Result(main));
				string[] lines = File.ReadAllLines(Path.Combine(folder, "results.txt"));
				Assert.StartsWith("Date: ", lines[0]);
				// Skip(1) passes over the date line, whose value changes with each run.
				Assert.Equal(new[] { "Topic: Budget", "Open vote", "Distribution of votes", "Yes: 1", "No: 1", "Abstain: 1", "Not voted: 1", "Votes cast: 3", "Registered delegates: 4", string.Empty }, lines.Skip(1));
			}
		}

		[Fact]
		public void Vote_ALaterKeyReplacesTheFirstOnlyWhenRevisable()
		{
			using (FormMain main = VoteTests.Start(App.Folder()))
			{
				VoteTests.Poll(main, true);
				main.vc.PressKey(1, 1);
				// Without Revisable, both the second key and the typed 'n' are ignored, and the
				// first answer stands.
				main.vc.PressKey(1, 2);
				VoteTests.Type(main, 0, 'n');
				Assert.Equal(Resources.Yes, VoteTests.Vote(main, 0));

				// Turning Revisable on in the middle of a poll lets the next key or keystroke
				// replace the earlier answer.
				App.Setup(main).Revisable = true;
				main.vc.PressKey(1, 2);
				Assert.Equal(Resources.No, VoteTests.Vote(main, 0));
				VoteTests.Type(main, 0, 'y');
				Assert.Equal(Resources.Yes, VoteTests.Vote(main, 0));
			}
		}

		[Fact]
		public void Vote_AnonymousShowsOnlyThatADelegateVotedAndSavesNoNames()
		{
			string folder = App.Folder();

			using (FormMain main = VoteTests.Start(folder, delegate
			{
				Settings.Default.Anonymous = true;
				Settings.Default.SaveResultByName = true;
			}))
			{
				VoteTests.Poll(main, true);
				main.vc.PressKey(1, 2);
				// Anonymous mode shows only "X" in the grid, but the vote is still counted as No
				// in the result.
				Assert.Equal("X", VoteTests.Vote(main, 0));
				VoteTests.Poll(main, false);
				Assert.Equal("Yes: 0   No: 1   Abstain: 0   Not voted: 3", VoteTests.Result(main));
				string text = File.ReadAllText(Path.Combine(folder, "results.txt"));
				// Anonymity outweighs SaveResultByName: the file marks the vote as secret and
				// lists no individual section and no names.
				Assert.Contains(Resources.SecretVote, text);
				Assert.DoesNotContain(Resources.IndividualVotingBehavior, text);
				Assert.DoesNotContain("Anna", text);
			}
		}

		[Fact]
		public void Vote_PercentagesFactionsAndNamesInTheResult()
		{
			string folder = App.Folder();

			using (FormMain main = VoteTests.Start(folder, delegate
			{
				Settings.Default.Percentage = true;
				Settings.Default.SaveResultByFaction = true;
				Settings.Default.SaveResultByName = true;
			}))
			{
				VoteTests.Poll(main, true);
				main.vc.PressKey(1, 1);
				main.vc.PressKey(2, 1);
				main.vc.PressKey(3, 2);
				VoteTests.Poll(main, false);
				// Percentages are taken over votes cast: 2 of 3 gives 66.7 and 1 of 3 gives 33.3,
				// while Not voted carries no percentage.
				Assert.Equal("Yes: 2 (66.7 %)   No: 1 (33.3 %)   Abstain: 0 (0.0 %)   Not voted: 1", VoteTests.Result(main));
				// Skip(3) drops the date, topic and vote-type lines. Each faction block counts
				// only its own delegates, so Red shows 1 No out of 1 cast, which is 100.0 %.
				Assert.Equal(new[]
				{
					"Distribution of votes", "All factions", "Yes: 2 (66.7 %)", "No: 1 (33.3 %)", "Abstain: 0 (0.0 %)", "Not voted: 1", "Votes cast: 3", "Registered delegates: 4",
					"Green", "Yes: 2 (100.0 %)", "No: 0 (0.0 %)", "Abstain: 0 (0.0 %)", "Not voted: 0", "Votes cast: 2", "Registered delegates: 2",
					"Red", "Yes: 0 (0.0 %)", "No: 1 (100.0 %)", "Abstain: 0 (0.0 %)", "Not voted: 1", "Votes cast: 1", "Registered delegates: 2",
					"Individual voting behavior", "1\tAnna\tGreen\tYes", "2\tBen\tGreen\tYes", "3\tCarl\tRed\tNo", "\tDora\tRed\tNot voted", string.Empty
				}, File.ReadAllLines(Path.Combine(folder, "results.txt")).Skip(3));
			}
		}

		[Fact]
		public void Vote_KeysOutsideAPollForNoDelegateOrNoAnswerAreNotCounted()
		{
			using (FormMain main = VoteTests.Start(App.Folder()))
			{
				// Keys before the poll don't count. Neither do keypad 9 (no delegate), row 5 (no
				// delegate) or 'q' (not an answer key), so all four delegates end as not voted.
				main.vc.PressKey(1, 1);
				VoteTests.Type(main, 3, 'y');
				VoteTests.Poll(main, true);
				main.vc.PressKey(9, 1);
				VoteTests.Type(main, 5, 'y');
				VoteTests.Type(main, 0, 'q');
				VoteTests.Poll(main, false);
				Assert.Equal("Yes: 0   No: 0   Abstain: 0   Not voted: 4", VoteTests.Result(main));
			}
		}

		[Fact]
		public void Vote_AFailedWriteOfTheResultIsReported()
		{
			string folder = App.Folder();
			// A plain file named "file" makes the result path beneath it unusable, so writing the
			// result fails.
			string file = App.WriteFile(folder, "file", "not a folder");

			using (FormMain main = VoteTests.Start(folder, () => Settings.Default.ResultFileName = Path.Combine(file, "results.txt")))
			{
				VoteTests.Poll(main, true);
				// Exactly one message is expected, beginning with SaveResultError and a line
				// break, followed by further detail.
				Assert.StartsWith(Resources.SaveResultError + "\n", App.Messages(DialogResult.OK, () => VoteTests.Poll(main, false)).Single());
			}
		}

		[Fact]
		public void Topic_MovingClearsTheResultAndTheSetupLocksWhatAVoteRestsOn()
		{
			using (FormMain main = VoteTests.Start(App.Folder()))
			{
				FormSetup setup = App.Setup(main);
				VoteTests.Poll(main, true);
				// Form_Load is called directly to refresh the enabled state of the setup controls
				// for the current poll state.
				App.Call(setup, "Form_Load", setup, EventArgs.Empty);
				Assert.False(App.Get<Button>(main, "buttonNext").Enabled);
				Assert.False(App.Get<Button>(setup, "buttonDelegatesOpen").Enabled);
				Assert.False(App.Get<CheckBox>(setup, "checkBoxRevisable").Enabled);
				main.vc.PressKey(1, 1);
				VoteTests.Poll(main, false);
				// After the poll the delegates file can be changed again, but topic lines stay
				// locked while a result exists.
				App.Call(setup, "Form_Load", setup, EventArgs.Empty);
				Assert.True(App.Get<Button>(setup, "buttonDelegatesOpen").Enabled);
				Assert.False(App.Get<NumericUpDown>(setup, "numUpDownTopicLines").Enabled);

				// Moving to the next topic clears the result, the votes and the result label.
				App.Click(main, "buttonNext_Click");
				Assert.Equal("Elections", App.Get<Label>(main, "labelTopic").Text);
				Assert.False(main.HasResult);
				Assert.Null(VoteTests.Vote(main, 0));
				Assert.Equal(string.Empty, VoteTests.Result(main));
				// At the last topic, Next leaves the topic unchanged, and Previous goes back to
				// the first one.
				App.Click(main, "buttonNext_Click");
				Assert.Equal("Elections", App.Get<Label>(main, "labelTopic").Text);
				App.Click(main, "buttonPrevious_Click");
				Assert.Equal("Budget", App.Get<Label>(main, "labelTopic").Text);
			}
		}
	}
}
