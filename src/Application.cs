/*
 * Starts the program: it measures the primary screen and its horizontal DPI scale into a new
 * Application, builds the main form with it, then runs the message loop on app.MainForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace APP
{
	internal enum KeyCodes { Enter = 13, Escape = 27, Up = 38, Down = 40 }

	internal class Application
	{
		#region Variables

		internal _Common.Survey.PELTELIN.MainForm._MainForm MainForm;
		internal double ScreenScale;
		internal int ScreenWidth;
		internal int ScreenHeight;
		internal string EFB_Version_String = "EFB 3.2";
		internal bool Activate_Polling_Log;
		internal bool CEFB_Mode;

		#endregion

		[STAThread]
		static void Main()
		{
			Application app = new Application();
			app.ScreenWidth = Screen.PrimaryScreen.Bounds.Width;
			app.ScreenHeight = Screen.PrimaryScreen.Bounds.Height;
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
			{
				// DpiX is a float, so the division keeps fractions: 144 DPI gives 1.5 and 96 DPI
				// gives 1.
				app.ScreenScale = g.DpiX / 96;
			}
			new Mobile.PPC50.MainForm.MainForm(app);
			System.Windows.Forms.Application.Run(app.MainForm);
		}
	}
}
