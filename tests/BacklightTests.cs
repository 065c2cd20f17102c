using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace contrast1
{
	/// <summary>
	/// Presses Backlight's buttons and reads the contrast back from the display driver with the
	/// escape the form uses on opening.
	/// </summary>
	public class BacklightTests
	{
		[DllImport("coredll")] static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("coredll")] static extern int ExtEscape(IntPtr hDC, int Escape, int cbInData, int[] InData, int cbOutData, [Out] int[] OutData);

		// CONTRASTCOMMAND, CONTRAST_CMD_GET
		static int Level()
		{
			int[] OutData = new int[1];
			ExtEscape(GetDC(IntPtr.Zero), 6149, 4, new int[] { 0 }, 4, OutData);
			return OutData[0];
		}

		// Opens the form, presses the named buttons and gives the level they leave.
		static int Press(params string[] names)
		{
			using (Backlight form = new Backlight())
			{
				form.Show();
				foreach (string name in names)
					((Button)form.Controls[name]).PerformClick();
			}
			return Level();
		}

		[Fact]
		public void PlusStepsContrastUp()
		{
			int before = Level();
			Assert.Equal(before + 16, Press("plus"));
		}

		[Fact]
		public void MinusStepsContrastDown()
		{
			int before = Level();
			Assert.Equal(before - 16, Press("minus"));
		}

		[Fact]
		public void FactoryRestoresDriverDefault()
		{
			int standard = Press("factory");
			Assert.NotEqual(standard, Press("plus"));
			Assert.Equal(standard, Press("factory"));
		}
	}
}
