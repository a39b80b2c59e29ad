using System;
using System.Linq;
using System.Reflection;

namespace ActionMan
{
	/// <summary>
	/// Runs one setup action: ActionMan.exe &lt;Action&gt; [key=value ...] [value].
	/// </summary>
	public static class Program
	{
		private static readonly Type[] ActionTypes = { typeof( KernelActions ), typeof( Kernel9Actions ), typeof( SetupActions ) };

		[STAThread]
		public static int Main( string[] args )
		{
			// This runs outside the try, so a failure here escapes Main instead of printing
			// "Error:" and returning 1.
			Localizer.Init( ProgramLib.GetVariable( "Language" ) );
			try
			{
				if( args.Length == 0 )
				{
					throw new ArgumentException( "Usage: ActionMan <Action> [key=value ...] [value]" );
				}
				Run( args[ 0 ], args.Skip( 1 ).ToArray() );
				// Changed variables go to standard output only after the action returned without
				// an exception.
				foreach( string line in ProgramLib.ChangedVariables() )
				{
					Console.WriteLine( line );
				}
				return 0;
			}
			catch( Exception e )
			{
				Console.Error.WriteLine( "Error: " + e.Message );
				return 1;
			}
		}

		/// <summary>
		/// Calls the public static method of that name on one of the action classes.
		/// </summary>
		public static void Run( string action, string[] args )
		{
			// Only a public static method taking exactly one Dictionary<string, string> matches;
			// the first class in ActionTypes order that has one wins.
			MethodInfo method = ActionTypes
				.Select( t => t.GetMethod( action, BindingFlags.Public | BindingFlags.Static, null, new[] { typeof( System.Collections.Generic.Dictionary<string, string> ) }, null ) )
				.FirstOrDefault( m => m != null );
			if( method == null )
			{
				throw new ArgumentException( $"Unknown action '{action}'" );
			}
			try
			{
				method.Invoke( null, new object[] { Parameters.Parse( args ) } );
			}
			catch( TargetInvocationException e )
			{
				// The reflection wrapper is dropped so Main prints the action's own message.
				throw e.InnerException;
			}
		}
	}
}
