using System.Collections.Generic;
using System.Data.SqlClient;

namespace KlodsClassLibraryDB
{
	public static class RektangelGateway
	{
		/// <summary>
		/// Finder alle rektangler
		/// </summary>
		/// <returns>Returnerer en liste der indeholder alle rektanglerne</returns>
		
		public static List<RektangelDB> FindAlleRektangler()
		{
			List<RektangelDB> r = new List<RektangelDB>();
			//ny forbindelse til SqlConnection
			SqlConnection sqlConn = new SqlConnection();
			
			//forbindelse til databasen i datamappen
			sqlConn.ConnectionString = "Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\MinDatabase.mdf;Integrated Security=True;User Instance=True";

			sqlConn.Open();
			

			try
			{
				var cmd = sqlConn.CreateCommand();

				cmd.CommandText = "SELECT * FROM TREGTANGEL";

				var reader = cmd.ExecuteReader();
				//Leder efter næste række.
				//read returnerer næste post, når der ikke længere er nogen rækker retuneres fals.
				//reader["Id"] accesorer bruges til at læse kolonnerne, og de konverteres til en string.
				while (reader.Read()) {
					// Each column is turned into text and parsed back, so a NULL cell gives an empty
					// string and int.Parse throws.
					string id = reader["ID"].ToString();
					string len = reader["Laengde"].ToString();
					string width = reader["Bredde"].ToString();
				
					//Her konverteres strengen til at ve en int og en float.
					int newID = int.Parse(id);
					// float.Parse follows the current culture, so the decimal separator in the text
					// must match it.
					float newLen = float.Parse(len);
					float newWidth = float.Parse(width);
				
					//laver et rektangel med indsat værdier.
					RektangelDB rekt = new RektangelDB(newID, newWidth, newLen);
					//tilføjer rekt til collection efter den er lavet.
					r.Add(rekt);

				}
			}
			finally
			{
				// Close runs also when the query or a parse fails, so the connection and its reader are
				// released.
				sqlConn.Close();
			}

			return r;
		}
	}
}
