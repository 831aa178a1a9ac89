/*
 * Starts the editor by running MainForm on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace ilogic2
{
	//
	// 起動
	//

	internal static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run( new MainForm() );
		}
	}
}
