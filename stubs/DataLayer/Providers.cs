// Stand-in for the translation data library's providers: the database server's backup and
// restore, the membership tables of an application-services database, and the deploy service's
// client (a plain stand-in for a server that commands other machines).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Promt.Data;

namespace Promt.Providers
{
	public class Dbs16Provider
	{
		public Dbs16Provider( string connectionString )
		{
			ConnectionString = connectionString;
		}

		public string ConnectionString { get; private set; }

		public void SetSmtModelData( Guid id, byte[] data )
		{
			Store.Change( ConnectionString, s => s.SmtModelData[ id ] = Store.Deserialize<SmtModelData>( data ) );
		}

		private static string BackupFolder( string serverCs )
		{
			return Path.Combine( Store.ServerFolder( serverCs ), "Backup" );
		}

		/// <summary>
		/// Copies the database to the server's backup folder (folder null) as &lt;name&gt;.bak.
		/// </summary>
		public static void Backup( string serverCs, string name, string folder )
		{
			folder = folder ?? BackupFolder( serverCs );
			Directory.CreateDirectory( folder );
			Store.Load( serverCs, name );
			File.Copy( Store.FileOf( serverCs, name ), Path.Combine( folder, name + ".bak" ), true );
		}

		public static string[] GetBackupedFiles( string serverCs )
		{
			string folder = BackupFolder( serverCs );
			return Directory.Exists( folder ) ? Directory.GetFiles( folder, "*.bak" ) : new string[ 0 ];
		}

		/// <summary>
		/// Replaces the database with the backup file, which must hold a database.
		/// </summary>
		public static void Restore( string serverCs, string name, string file )
		{
			Store.Deserialize<Store>( File.ReadAllBytes( file ) ).Save( serverCs, name );
		}
	}

	/// <summary>
	/// The membership tables; each row comes in the column order that its caller reads.
	/// </summary>
	public class ApplicationProvider
	{
		private readonly string cs;

		public ApplicationProvider( string connectionString )
		{
			cs = connectionString;
		}

		/// <summary>
		/// Rows: application id, application name.
		/// </summary>
		public IEnumerable<object[]> aspnet_GetApplications()
		{
			return Store.Load( cs ).Members.Select( m => m.Application ).Distinct()
				.Select( name => new object[] { name.ToLowerInvariant(), name } ).ToArray();
		}

		/// <summary>
		/// Rows: user name, email, password question, comment, approved, created, last login, last activity,
		/// password changed, user id, locked out, last lockout.
		/// </summary>
		public IEnumerable<object[]> aspnet_Membership_GetAllUsers( string applicationName, int pageIndex, int pageSize, ref int totalRecords )
		{
			var users = Store.Load( cs ).Members.Where( m => m.Application == applicationName ).OrderBy( m => m.UserName ).ToArray();
			totalRecords = users.Length;
			return users.Skip( pageIndex * pageSize ).Take( pageSize ).Select( m => new object[]
			{
				m.UserName, m.Email, m.PasswordQuestion, m.Comment, m.IsApproved, m.CreateDate, m.LastLoginDate,
				m.LastActivityDate, m.LastPasswordChangedDate, m.UserId, m.IsLockedOut, m.LastLockoutDate
			} ).ToArray();
		}

		/// <summary>
		/// Rows: password, password format, salt, failed password attempts, failed answer
		/// attempts, approved, last login, last activity.
		/// </summary>
		public IEnumerable<object[]> aspnet_Membership_GetPasswordWithFormat( string applicationName, string userName, bool updateLastLoginActivityDate, DateTime currentTimeUtc )
		{
			return Store.Load( cs ).Members.Where( m => m.Application == applicationName && m.UserName == userName ).Select( m => new object[]
			{
				m.Password, m.PasswordFormat, m.PasswordSalt, m.FailedPasswordAttemptCount, m.FailedPasswordAnswerAttemptCount,
				m.IsApproved, m.LastLoginDate, m.LastActivityDate
			} ).ToArray();
		}

		/// <summary>
		/// Adds the user with the password data as given; returns 0, or 6 when the user exists.
		/// </summary>
		public int aspnet_Membership_CreateUser( string applicationName, string userName, string password, string passwordSalt, string email,
			string passwordQuestion, string passwordAnswer, bool isApproved, DateTime createDate, ref Guid? userId, bool uniqueEmail, int passwordFormat )
		{
			Guid id = userId.HasValue && userId.Value != Guid.Empty ? userId.Value : Guid.NewGuid();
			int result = Store.Change( cs, s =>
			{
				if( s.Members.Any( m => m.Application == applicationName && m.UserName == userName ) )
				{
					return 6;
				}
				s.Members.Add( new MemberRecord
				{
					Application = applicationName, UserName = userName, UserId = id, Email = email, Password = password,
					PasswordSalt = passwordSalt, PasswordFormat = passwordFormat, PasswordQuestion = passwordQuestion, IsApproved = isApproved, CreateDate = createDate,
					LastLoginDate = createDate, LastActivityDate = createDate, LastPasswordChangedDate = createDate, LastLockoutDate = createDate
				} );
				return 0;
			} );
			if( result == 0 )
			{
				userId = id;
			}
			return result;
		}

		public void aspnet_Profile_DeleteProfiles( string applicationName, string userName )
		{
			Store.Change( cs, s => s.Profiles.RemoveAll( p => p.Key == applicationName && p.Value == userName ) );
		}
	}
}

namespace Promt.Data.Extensions
{
	/// <summary>
	/// Reads the columns of a row.
	/// </summary>
	public static class RecordExtensions
	{
		public static string String( this object value )
		{
			return value as string;
		}

		public static bool Boolean( this object value )
		{
			return Convert.ToBoolean( value );
		}

		public static System.DateTime DateTime( this object value )
		{
			return Convert.ToDateTime( value );
		}

		public static System.Guid Guid( this object value )
		{
			return (System.Guid)value;
		}

		public static int Int32( this object value )
		{
			return Convert.ToInt32( value );
		}
	}
}

namespace Promt.Data.DbsClient
{
	public class DeployTask
	{
		public enum DeployState
		{
			Started,
			Ok,
			Error
		}

		public DeployState State { get; set; }
		public int Percent { get; set; }
		public Exception Exception { get; set; }
	}

	/// <summary>
	/// A plain stand-in for the deploy service's client: a deploy finishes at once, and the
	/// deployed models are kept in the database that the connection string names.
	/// </summary>
	public class DeployClientProxy
	{
		public DeployClientProxy( string host, int port )
		{
		}

		public Guid[] GetDeployedModels( string cs )
		{
			return Store.Load( cs ).DeployedModels.ToArray();
		}

		public bool TryGetDeployModelTask( string cs, Guid model, out DeployTask task )
		{
			task = GetDeployedModels( cs ).Contains( model ) ? new DeployTask { State = DeployTask.DeployState.Ok, Percent = 100 } : null;
			return task != null;
		}

		public DeployTask GetOrStartDeployModelTask( string cs, Guid model )
		{
			Store.Change( cs, s =>
			{
				if( !s.SmtModels.Any( m => m.Guid == model ) )
				{
					throw new InvalidOperationException( $"Model {model} does not exist" );
				}
				s.DeployedModels.Add( model );
				return 0;
			} );
			return new DeployTask { State = DeployTask.DeployState.Ok, Percent = 100 };
		}
	}
}
