namespace ActionMan
{
	/// <summary>
	/// The databases of the setup; Enum.Parse receives these names.
	/// </summary>
	public enum Db
	{
		Main,
		ED,
		AP
	}

	public class DbInfo
	{
		public string Name { get; set; }
		/// <summary>
		/// Connection string of the database on the server.
		/// </summary>
		public string CS { get; set; }
		public int Type { get; set; }
	}
}
