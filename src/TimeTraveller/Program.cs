using System;
using System.Windows.Forms;

namespace TimeTraveller
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			// Set once, before Application.Run: under Mono each change makes the handle anew and runs
			// OnLoad again.
			Application.Run(new FormMain { ShowInTaskbar = false });
		}
	}
}
