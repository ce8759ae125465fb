using System;
using System.Windows.Forms;

namespace PrzeksiegowanieKosztowWynik
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			fm_about Splash = new fm_about();
			Splash.SplashTime = 2000;
			Splash.ShowDialog();
			Application.Run(new Form1());
		}
	}
}
