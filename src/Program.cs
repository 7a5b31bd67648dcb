using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using PrileTix.Properties;

namespace PrileTix
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point of the application
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Program.ApplyCulture();
			Application.Run(new FormMain());
		}

		/// <summary>
		/// Sets the UI culture chosen in the setup dialog; an empty Culture keeps the machine's own
		/// </summary>
		internal static void ApplyCulture()
		{
			if (!string.IsNullOrEmpty(Settings.Default.Culture))
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Culture);
		}
	}
}
