// Stand-in for the web server's admin manager behind the AppHostAdminLibrary interfaces. It keeps
// the server's configuration (sites and their applications) in the XML file that the
// WebServerConfig setting names, and is compiled into ActionMan, as those interfaces are.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AppHostAdminLibrary
{
	public class WritableAdminManagerClass : WritableAdminManager
	{
		private readonly string file = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings[ "WebServerConfig" ] );
		private readonly XDocument config;

		public WritableAdminManagerClass()
		{
			// A new server has its default site only.
			config = File.Exists( file )
				? XDocument.Load( file )
				: new XDocument( new XElement( "configuration",
					new XElement( "system.applicationHost",
						new XElement( "sites", new XElement( "site", new XAttribute( "name", "Default Web Site" ), new XAttribute( "id", "1" ) ) ) ) ) );
		}

		/// <summary>
		/// The element of the section, such as "system.applicationHost/sites"; only the server's own
		/// configuration path exists here.
		/// </summary>
		public IAppHostElement GetAdminSection( string bstrSectionName, string bstrPath )
		{
			XElement element = config.Root;
			foreach( string name in bstrSectionName.Split( '/' ) )
			{
				XElement child = element.Element( name );
				if( child == null )
				{
					element.Add( child = new XElement( name ) );
				}
				element = child;
			}
			return new Element( element );
		}

		public void CommitChanges()
		{
			config.Save( file );
		}

		private sealed class Element : IAppHostElement, IAppHostElementCollection, IAppHostChildElementCollection, IAppHostPropertyCollection
		{
			public readonly XElement Xml;

			public Element( XElement xml )
			{
				Xml = xml;
			}

			public IAppHostElementCollection Collection => this;
			public IAppHostPropertyCollection Properties => this;
			public IAppHostChildElementCollection ChildElements => this;

			public IAppHostProperty GetPropertyByName( string bstrSubName )
			{
				return new Property( Xml, bstrSubName );
			}

			IAppHostProperty IAppHostPropertyCollection.this[ object cIndex ] => GetPropertyByName( (string)cIndex );

			// A named child element, made when missing.
			IAppHostElement IAppHostChildElementCollection.this[ object cIndex ]
			{
				get
				{
					XElement child = Xml.Element( (string)cIndex );
					if( child == null )
					{
						Xml.Add( child = new XElement( (string)cIndex ) );
					}
					return new Element( child );
				}
			}

			public uint Count => (uint)Xml.Elements().Count();

			IAppHostElement IAppHostElementCollection.this[ object cIndex ] => new Element( Xml.Elements().ElementAt( Convert.ToInt32( cIndex ) ) );

			public void AddElement( IAppHostElement pElement, int cPosition = -1 )
			{
				XElement added = ( (Element)pElement ).Xml;
				if( cPosition < 0 || cPosition >= Count )
				{
					Xml.Add( added );
				}
				else
				{
					Xml.Elements().ElementAt( cPosition ).AddBeforeSelf( added );
				}
			}

			public void DeleteElement( object cIndex )
			{
				Xml.Elements().ElementAt( Convert.ToInt32( cIndex ) ).Remove();
			}

			public IAppHostElement CreateNewElement( string bstrElementName = "" )
			{
				return new Element( new XElement( bstrElementName ) );
			}
		}

		private sealed class Property : IAppHostProperty
		{
			private readonly XElement owner;
			private readonly string name;

			public Property( XElement owner, string name )
			{
				this.owner = owner;
				this.name = name;
			}

			public object Value
			{
				get { return (string)owner.Attribute( name ); }
				set { owner.SetAttributeValue( name, value ); }
			}
		}
	}
}
