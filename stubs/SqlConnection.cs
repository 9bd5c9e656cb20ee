// Stand-in for System.Data.SqlClient together with SQL Server Express, which do not run here:
// the file named by AttachDbFilename is opened as a SQLite database through Microsoft.Data.Sqlite.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
	public class SqlConnection
	{
		private SqliteConnection _forbindelse;

		public string ConnectionString { get; set; }

		/// <summary>
		/// |DataDirectory| er AppDomain'ets "DataDirectory", ellers programmets mappe.
		/// En manglende fil er en fejl, som en manglende database er for SQL Server.
		/// </summary>
		public void Open()
		{
			var felter = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
			string mappe = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
			string fil = ((string)felter["AttachDbFilename"]).Replace("|DataDirectory|", mappe).Replace('\\', '/');
			_forbindelse = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = fil, Mode = SqliteOpenMode.ReadWrite }.ToString());
			_forbindelse.Open();
		}

		public SqliteCommand CreateCommand()
		{
			return _forbindelse.CreateCommand();
		}

		public void Close()
		{
			_forbindelse.Close();
		}
	}
}
