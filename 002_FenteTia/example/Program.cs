// Does the runtime's part for one event source: finds the provider that the _Event interface
// names, joins a handler to the engine stand-in through it, has the source call it, then removes
// the handler and disposes the provider.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using FenteTia;

namespace Example
{
	public static class Program
	{
		public static void Main()
		{
			var engine = new ConnectionPointContainer();
			var attribute = typeof( DSoldevioCtlEvents2_Event ).GetCustomAttribute<ComEventInterfaceAttribute>();
			Console.WriteLine( $"provider: {attribute.EventProvider.Name}" );
			var events = (DSoldevioCtlEvents2_Event)Activator.CreateInstance( attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { engine }, null );

			DSoldevioCtlEvents2_UseDictionaryEventHandler handler = () => Console.WriteLine( "handler: UseDictionary called" );
			events.UseDictionary += handler;
			Console.WriteLine( "added a UseDictionary handler" );
			engine.Raise<DSoldevioCtlEvents2>( sink => sink.UseDictionary() );

			try
			{
				events.UseDictionary -= handler;
			}
			catch( ArgumentException e )
			{
				// Mono releases only real COM objects; the sink was unadvised before.
				Console.WriteLine( $"release of the connection point refused: {e.Message}" );
			}
			Console.WriteLine( "removed the handler" );
			engine.Raise<DSoldevioCtlEvents2>( sink => sink.UseDictionary() );

			events.UseDictionary += handler;
			( (IDisposable)events ).Dispose();
			Console.WriteLine( "added it again and disposed the provider" );
			engine.Raise<DSoldevioCtlEvents2>( sink => sink.UseDictionary() );
			Console.WriteLine( "done" );
		}
	}
}
