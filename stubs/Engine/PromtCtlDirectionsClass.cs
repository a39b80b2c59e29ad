// Stand-in for the translation engine's directions control: it keeps each imported template file
// for its direction under the engine's folder (the root folder that the engine's registry key
// names) and calls the AddTemplate sinks advised to it.
using System;
using System.IO;
using Microsoft.Win32;

namespace FenteTia
{
	public class PromtCtlDirectionsClass : ConnectionPointContainer
	{
		private string folder;

		public bool ImportOverwritePrompt { get; set; }
		public bool ImportShowProgress { get; set; }

		public void Initialize( string client )
		{
			var key = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\PROject MT\PRMT9\Folders" );
			folder = key?.GetValue( "Root" ) as string;
			if( string.IsNullOrEmpty( folder ) )
			{
				throw new InvalidOperationException( "The engine is not installed: no root folder in its registry key" );
			}
		}

		public object get_Templates( int dirId )
		{
			return new Templates( this, Path.Combine( folder, "Templates", dirId.ToString() ) );
		}

		private sealed class Templates : IPromtCtlTemplates3
		{
			private readonly PromtCtlDirectionsClass engine;
			private readonly string folder;

			public Templates( PromtCtlDirectionsClass engine, string folder )
			{
				this.engine = engine;
				this.folder = folder;
			}

			public void ImportTemplate2( string bstrFileName, bool bOverwrite, bool bSilent )
			{
				if( !File.Exists( bstrFileName ) )
				{
					throw new FileNotFoundException( $"Template file not found: {bstrFileName}", bstrFileName );
				}
				Directory.CreateDirectory( folder );
				File.Copy( bstrFileName, Path.Combine( folder, Path.GetFileName( bstrFileName ) ), bOverwrite );
				engine.Raise<DSoldevioCtlEvents>( sink => sink.AddTemplate() );
				engine.Raise<DSoldevioCtlEvents2>( sink => sink.AddTemplate() );
				engine.Raise<DSoldevioCtlEvents3>( sink => sink.AddTemplate() );
				engine.Raise<DSoldevioCtlEvents4>( sink => sink.AddTemplate() );
			}
		}
	}
}
