using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrileTix;
using PrileTix.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrileTix.Tests
{
	/// <summary>
	/// Starts the program as Program does and reaches its parts
	/// </summary>
	internal static class App
	{
		private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// A new folder for a test's files
		/// </summary>
		internal static string Folder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "PrileTixTests", Guid.NewGuid().ToString())).FullName;
		}

		internal static string WriteFile(string folder, string name, params string[] lines)
		{
			string fileName = Path.Combine(folder, name);
			File.WriteAllLines(fileName, lines);
			return fileName;
		}

		/// <summary>
		/// Starts with the default settings, changed by setup, and the result file in folder
		/// </summary>
		internal static FormMain Start(string folder, Action setup = null)
		{
			Settings.Default.Reset();
			Settings.Default.ResultFileName = Path.Combine(folder, "results.txt");

			if (setup != null)
				setup();

			Program.ApplyCulture();
			return new FormMain();
		}

		internal static FormSetup Setup(FormMain main)
		{
			return App.Get<FormSetup>(main, "formSetup");
		}

		internal static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, App.Members).GetValue(owner);
		}

		internal static object Call(object owner, string method, params object[] args)
		{
			return owner.GetType().GetMethod(method, App.Members).Invoke(owner, args);
		}

		/// <summary>
		/// Raises a control's Click handler, as a click on it does
		/// </summary>
		internal static void Click(object owner, string handler)
		{
			App.Call(owner, handler, owner, EventArgs.Empty);
		}

		/// <summary>
		/// Opens the setup dialog from the main window and hands it to handle
		/// </summary>
		internal static void OpenSetup(FormMain main, Action<Form> handle)
		{
			App.WithModal(handle, () => App.Click(main, "buttonSetup_Click"));
		}

		internal static List<DataGridView> Grids(FormMain main)
		{
			return App.Get<List<DataGridView>>(main, "grids");
		}

		/// <summary>
		/// Runs action and hands each modal form that it opens to handle
		/// </summary>
		internal static void WithModal(Action<Form> handle, Action action)
		{
			HashSet<Form> handled = new HashSet<Form>();

			using (Timer timer = new Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						if (form.Visible && form.Modal && handled.Add(form))
							handle(form);
					}
				};
				timer.Start();
				action();
			}
		}

		/// <summary>
		/// Runs action, answers each message box that it shows and returns their texts
		/// </summary>
		internal static List<string> Messages(DialogResult answer, Action action)
		{
			List<string> texts = new List<string>();
			App.WithModal(delegate(Form form)
			{
				texts.Add(App.Get<string>(form, "msgbox_text"));
				form.DialogResult = answer;
			}, action);
			return texts;
		}
	}
}
