/*
 * Shows a small Windows CE form whose three buttons change display contrast by sending escape
 * codes to the display driver through ExtEscape. Each handler gets the screen device context with
 * GetDC(IntPtr.Zero), sends one CONTRASTCOMMAND escape, then releases the context. The first int
 * of each input array selects the sub-command and the optional second int carries its argument. No
 * state is kept between calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace contrast1
{
	public class Backlight : System.Windows.Forms.Form
	{
		/// <summary>
		/// The escape numbers and sub-command values must match what the display driver
		/// understands; only CONTRASTCOMMAND and its sub-commands are sent in this form.
		/// </summary>
		private const int SETPOWERMANAGEMENT  = 6147;
		private const int GETPOWERMANAGEMENT  = 6148;
		private const int CONTRASTCOMMAND  = 6149;
		private const int CONTRAST_CMD_GET  = 0;
		private const int CONTRAST_CMD_SET  = 1;
		private const int CONTRAST_CMD_INCREASE  = 2;
		private const int CONTRAST_CMD_DECREASE  = 3;
		private const int CONTRAST_CMD_DEFAULT  = 4;
		private const int CONTRAST_CMD_MAX  = 5;
		private const int CONTRAST_POWER_ON  = 91;
		private const int CONTRAST_POWER_OFF  = 92;
		private const int CONTRAST_GET_POWER_STATE  = 93;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button plus;
		private System.Windows.Forms.Button minus;
		private System.Windows.Forms.Button factory;


		[DllImport("coredll")] static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("coredll")] static extern void ReleaseDC(IntPtr hWnd, IntPtr hDC);
		/// <summary>
		/// cbInData and cbOutData are byte counts, so each int in an array accounts for 4 bytes: 8
		/// for a command plus an argument, 4 for a command alone.
		/// </summary>
		[DllImport("coredll")] static extern int ExtEscape(IntPtr hDC, int Escape, int cbInData, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int[] InData, int cbOutData, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]
		int[] OutData);

		public Backlight()
		{
			InitializeComponent();
			
			IntPtr hDC = GetDC(IntPtr.Zero);
			// escape call to read out the current value of contrast
			int[] InData = {CONTRAST_CMD_GET, 0};
			int[] OutData = new int[1];
			// The driver writes the current contrast into OutData[0], the one int the 4-byte
			// output size allows.
			ExtEscape(hDC, CONTRASTCOMMAND, 4, InData, 4, OutData);
			ReleaseDC(IntPtr.Zero, hDC);
		}



		private void contrast_set(int value)
		{
			IntPtr hDC = GetDC(IntPtr.Zero);
			
			// escape call to set the value of contrast
			int[] InData = { CONTRAST_CMD_SET, value };
			// No reply is requested, so the output size is 0 and the buffer is null.
			ExtEscape(hDC, CONTRASTCOMMAND, 8, InData, 0, null);

			ReleaseDC(IntPtr.Zero, hDC);

		}



		private void plus_Click(object sender, System.EventArgs e)
		{
			IntPtr hDC = GetDC(IntPtr.Zero);
			// escape call to increase the value of contrast
			int[] InData = { CONTRAST_CMD_INCREASE, 16 };
			// The 16 is sent as the argument of the increase sub-command; minus_Click sends the
			// same value with the decrease sub-command.
			ExtEscape(hDC, CONTRASTCOMMAND, 8, InData, 0, null);
			ReleaseDC(IntPtr.Zero, hDC);
		}

		private void minus_Click(object sender, System.EventArgs e)
		{
			IntPtr hDC = GetDC(IntPtr.Zero);
			// escape call to decrease the value of contrast
			int[] InData = { CONTRAST_CMD_DECREASE, 16 };
			ExtEscape(hDC, CONTRASTCOMMAND, 8, InData, 0, null);
			ReleaseDC(IntPtr.Zero, hDC);
		}

		private void factory_Click(object sender, System.EventArgs e)
		{
			IntPtr hDC = GetDC(IntPtr.Zero);
			// escape call to set the factory default of contrast
			int[] InData = { CONTRAST_CMD_DEFAULT };
			// Only the command int is sent, so the input size is 4 bytes instead of 8.
			ExtEscape(hDC, CONTRASTCOMMAND, 4, InData, 0, null);
			ReleaseDC(IntPtr.Zero, hDC);

		}

		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose call, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.plus = new System.Windows.Forms.Button();
			this.minus = new System.Windows.Forms.Button();
			this.factory = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// plus
			// 
			this.plus.Location = new System.Drawing.Point(129, 29);
			this.plus.Name = "plus";
			this.plus.Size = new System.Drawing.Size(72, 20);
			this.plus.TabIndex = 0;
			this.plus.Text = ">>";
			this.plus.Click += new System.EventHandler(this.plus_Click);
			// 
			// minus
			// 
			this.minus.Location = new System.Drawing.Point(30, 29);
			this.minus.Name = "minus";
			this.minus.Size = new System.Drawing.Size(72, 20);
			this.minus.TabIndex = 1;
			this.minus.Text = "<<";
			this.minus.Click += new System.EventHandler(this.minus_Click);
			// 
			// factory
			// 
			this.factory.Location = new System.Drawing.Point(228, 29);
			this.factory.Name = "factory";
			this.factory.Size = new System.Drawing.Size(72, 20);
			this.factory.TabIndex = 2;
			this.factory.Text = "default";
			this.factory.Click += new System.EventHandler(this.factory_Click);
			// 
			// Backlight
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(337, 73);
			this.Controls.Add(this.factory);
			this.Controls.Add(this.minus);
			this.Controls.Add(this.plus);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "Backlight";
			this.Text = "Backlight Control v1.00";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
