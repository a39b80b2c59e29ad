// Stand-in for the connection points of the translation engine's COM classes: it keeps the sinks
// advised to it, keyed by the interface id that it is asked for, and calls them when its own
// operations happen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace FenteTia
{
	public class ConnectionPointContainer : IConnectionPointContainer
	{
		private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

		public void FindConnectionPoint( ref Guid riid, out IConnectionPoint ppCP )
		{
			ConnectionPoint point;
			if( !points.TryGetValue( riid, out point ) )
			{
				points[ riid ] = point = new ConnectionPoint( this, riid );
			}
			ppCP = point;
		}

		public void EnumConnectionPoints( out IEnumConnectionPoints ppEnum )
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Calls every advised sink that implements the event interface TSink.
		/// </summary>
		public void Raise<TSink>( Action<TSink> call ) where TSink : class
		{
			foreach( TSink sink in points.Values.SelectMany( p => p.Sinks.Values ).OfType<TSink>().ToArray() )
			{
				call( sink );
			}
		}

		private sealed class ConnectionPoint : IConnectionPoint
		{
			private readonly ConnectionPointContainer container;
			private readonly Guid iid;
			private int lastCookie;
			public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();

			public ConnectionPoint( ConnectionPointContainer container, Guid iid )
			{
				this.container = container;
				this.iid = iid;
			}

			public void Advise( object pUnkSink, out int pdwCookie )
			{
				pdwCookie = ++lastCookie;
				Sinks.Add( pdwCookie, pUnkSink );
			}

			public void Unadvise( int dwCookie )
			{
				if( !Sinks.Remove( dwCookie ) )
				{
					throw new ArgumentException( $"No sink is advised with cookie {dwCookie}" );
				}
			}

			public void GetConnectionInterface( out Guid pIID )
			{
				pIID = iid;
			}

			public void GetConnectionPointContainer( out IConnectionPointContainer ppCPC )
			{
				ppCPC = container;
			}

			public void EnumConnections( out IEnumConnections ppEnum )
			{
				throw new NotSupportedException();
			}
		}
	}
}
