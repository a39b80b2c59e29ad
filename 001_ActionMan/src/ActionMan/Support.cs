using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace ActionMan
{
	public static class Support
	{
		/// <summary>
		/// Starts a program and returns its exit code; without waiting it returns 0 once started.
		/// The output is collected only when waiting.
		/// </summary>
		public static int StartProcess( string path, string args, bool wait, bool hide, out string output )
		{
			output = string.Empty;
			var info = new ProcessStartInfo( path, args )
			{
				UseShellExecute = false,
				CreateNoWindow = hide,
				RedirectStandardOutput = wait
			};
			using( Process process = Process.Start( info ) )
			{
				if( !wait )
				{
					return 0;
				}
				output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return process.ExitCode;
			}
		}

		/// <summary>
		/// The type of the drive that ActionMan runs from.
		/// </summary>
		public static DriveType GetCurrentDriveType()
		{
			return new DriveInfo( Path.GetPathRoot( Assembly.GetExecutingAssembly().Location ) ).DriveType;
		}
	}
}
