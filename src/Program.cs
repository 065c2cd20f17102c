using System;
using System.Windows.Forms;

namespace contrast1
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main()
		{
            // Runs the contrast form on the main thread until it closes.
            Application.Run(new Backlight());
		}

	}
}
