using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using FenteTia;
using Xunit;

namespace Tests
{
	public class FenteTiaTests
	{
		private readonly ConnectionPointContainer engine = new ConnectionPointContainer();
		private int calls;

		private void Called()
		{
			++calls;
		}

		// The provider that the _Event interface names, created for the engine as the runtime does.
		private object CreateProvider( Type source )
		{
			Type eventInterface = source.Assembly.GetType( source.FullName + "_Event" );
			Type provider = eventInterface.GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
			return Activator.CreateInstance( provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { engine }, null );
		}

		// A handler of the event's delegate type that counts its calls.
		private Delegate Handler( object provider, string eventName )
		{
			Type type = provider.GetType().GetMethod( "add_" + eventName ).GetParameters()[ 0 ].ParameterType;
			var parameters = type.GetMethod( "Invoke" ).GetParameters().Select( p => Expression.Parameter( p.ParameterType ) );
			return Expression.Lambda( type, Expression.Call( Expression.Constant( this ), GetType().GetMethod( nameof( Called ), BindingFlags.Instance | BindingFlags.NonPublic ) ), parameters ).Compile();
		}

		private void Call( object provider, string method, Delegate handler )
		{
			try
			{
				provider.GetType().GetMethod( method ).Invoke( provider, new object[] { handler } );
			}
			catch( TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		// The source calls the event on every sink advised to it.
		private int Raise( Type source, string eventName )
		{
			calls = 0;
			MethodInfo method = source.GetMethod( eventName );
			engine.Raise<object>( sink => method.Invoke( sink, method.GetParameters().Select( p => p.ParameterType.GetElementType() ?? p.ParameterType ).Select( t => t.IsValueType ? Activator.CreateInstance( t ) : null ).ToArray() ) );
			return calls;
		}

		[Theory]
		[InlineData( typeof( DSoldevioCtlEvents ) )]
		[InlineData( typeof( DSoldevioCtlEvents2 ) )]
		[InlineData( typeof( DSoldevioCtlEvents3 ) )]
		[InlineData( typeof( DSoldevioCtlEvents4 ) )]
		[InlineData( typeof( DSoldevioDictionariesEvents ) )]
		[InlineData( typeof( DSoldevioSvrDirectionsEvents ) )]
		[InlineData( typeof( ISoldevioGOTEvents ) )]
		public void HandlersReachTheSourceUntilRemovedOrDisposed( Type source )
		{
			string eventName = source.GetMethods().Last().Name;
			object provider = CreateProvider( source );
			Delegate first = Handler( provider, eventName ), second = Handler( provider, eventName );
			Call( provider, "add_" + eventName, first );
			Call( provider, "add_" + eventName, second );
			Assert.Equal( 2, Raise( source, eventName ) );

			Call( provider, "remove_" + eventName, first );
			Assert.Equal( 1, Raise( source, eventName ) );

			( (IDisposable)provider ).Dispose();
			Assert.Equal( 0, Raise( source, eventName ) );

			// A provider that is never disposed unadvises its sinks when it is finalized.
			// Made on a thread of its own, so no stack of this one still holds it.
			var thread = new Thread( () => Call( CreateProvider( source ), "add_" + eventName, Handler( provider, eventName ) ) );
			thread.Start();
			thread.Join();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Assert.Equal( 0, Raise( source, eventName ) );
		}

		[Fact]
		public void EachAddMakesASinkAndEachRemoveTakesOne()
		{
			var provider = (DSoldevioDictionariesEvents_Event)CreateProvider( typeof( DSoldevioDictionariesEvents ) );
			DSoldevioDictionariesEvents_AddDictionaryEventHandler handler = Called;
			provider.remove_AddDictionary( handler );
			provider.add_AddDictionary( handler );
			provider.add_AddDictionary( handler );
			provider.add_UseAll( Called );
			Assert.Equal( 2, Raise( typeof( DSoldevioDictionariesEvents ), "AddDictionary" ) );

			provider.remove_AddDictionary( handler );
			provider.remove_AddDictionary( () => { } );
			provider.remove_UseAll( handler.Invoke );
			Assert.Equal( 1, Raise( typeof( DSoldevioDictionariesEvents ), "AddDictionary" ) );

			provider.remove_AddDictionary( handler );
			// The last remove releases the connection point, which Mono refuses for a managed
			// object; the sink was unadvised before that.
			Assert.Throws<ArgumentException>( () => provider.remove_UseAll( Called ) );
			Assert.Equal( 0, Raise( typeof( DSoldevioDictionariesEvents ), "AddDictionary" ) + Raise( typeof( DSoldevioDictionariesEvents ), "UseAll" ) );
		}
	}
}
