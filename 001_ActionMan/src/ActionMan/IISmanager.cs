using System;
using AppHostAdminLibrary;

namespace ActionMan
{
	/// <summary>
	/// Adds applications to the web server through its admin manager.
	/// </summary>
	public static class IISmanager
	{
		private const string DefaultSite = "Default Web Site";

		/// <summary>
		/// Adds the application /name, served from physicalPath, to the default web site and
		/// commits. An application already at that path is replaced when replace is set, and
		/// otherwise fails the call.
		/// </summary>
		public static void AddWebApplication( string name, string physicalPath, bool replace )
		{
			var manager = new WritableAdminManager();
			IAppHostElementCollection sites = manager.GetAdminSection( "system.applicationHost/sites", "MACHINE/WEBROOT/APPHOST" ).Collection;
			IAppHostElementCollection applications = null;
			for( int i = 0; i < (int)sites.Count && applications == null; ++i )
			{
				if( (string)sites[ i ].Properties[ "name" ].Value == DefaultSite )
				{
					applications = sites[ i ].Collection;
				}
			}
			if( applications == null )
			{
				throw new InvalidOperationException( $"The web server has no '{DefaultSite}'" );
			}

			string path = "/" + name;
			for( int i = 0; i < (int)applications.Count; ++i )
			{
				if( (string)applications[ i ].GetPropertyByName( "path" ).Value == path )
				{
					if( !replace )
					{
						throw new InvalidOperationException( $"The application '{path}' already exists" );
					}
					applications.DeleteElement( i );
					break;
				}
			}

			IAppHostElement application = applications.CreateNewElement( "application" );
			application.GetPropertyByName( "path" ).Value = path;
			IAppHostElement directory = application.Collection.CreateNewElement( "virtualDirectory" );
			directory.GetPropertyByName( "path" ).Value = "/";
			directory.GetPropertyByName( "physicalPath" ).Value = physicalPath;
			application.Collection.AddElement( directory );
			applications.AddElement( application );
			manager.CommitChanges();
		}
	}
}
