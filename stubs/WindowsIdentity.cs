// Stand-in for Windows' System.Security.Principal.WindowsIdentity, whose User Mono does not
// implement. Only what RegKeyFile calls: the running account's SID, in the S-1-22-1-<uid> form
// that Unix user accounts take. Compiled into Security.exe off Windows only.
using System.Runtime.InteropServices;

namespace System.Security.Principal
{
	internal class WindowsIdentity
	{
		[DllImport("libc")]
		private static extern uint getuid();

		public static WindowsIdentity GetCurrent()
		{
			return new WindowsIdentity();
		}

		public SecurityIdentifier User
		{
			get { return new SecurityIdentifier("S-1-22-1-" + getuid()); }
		}
	}
}
