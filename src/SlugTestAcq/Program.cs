/*
 * Entry point that sets WinForms rendering defaults, calls StartupCheck.Instance.Verify, and then
 * runs the SlugTestAcq form until it closes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SlugTestAcq
{
	internal static class Program
	{
		[STAThread]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			StartupCheck.Instance.Verify();
			Application.Run(new SlugTestAcq());
		}
	}
}
