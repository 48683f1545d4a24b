using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Principal;

namespace UpdateNotifier {
	internal static class NativeMethods {
		[DllImport("user32", EntryPoint = "SendMessage")]
		public static extern uint SendMessage(nint hWnd, uint msg, uint wParam, uint lParam);
		internal static bool IsRunningAsAdmin() {
			return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
		}
		/// <summary>
		/// FlatStyle.System comes first so the system draws the button and can show the shield.
		/// Reading Handle creates the handle if needed.
		/// </summary>
		internal static void ApplyShieldStyle(Button button) {
			button.FlatStyle = FlatStyle.System;
			// A nonzero lParam turns the shield on.
			SendMessage(button.Handle, ShieldButtonMessage, 0, 0xffffffff);
		}
		internal const int ButtonMessageBase = 0x1600;
		internal const int ShieldButtonMessage = 0x160C;
	}
}
