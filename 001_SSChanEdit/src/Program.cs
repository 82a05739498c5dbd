using System;
using System.Windows.Forms;


namespace SSChanEdit
{
	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Runs the message loop on this STA thread, which Windows Forms dialogs and the audio
			// callbacks rely on.
			Application.Run(new sscEditMain());
		}
	}
}
