using System;
using System.Windows.Forms;
using Software_Update;

namespace UpdateNotifier {
	static class Program {
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The two settings above must come before any window this check opens.
			Update_Checker.UpdateCheck.Check();
		}
	}
}
