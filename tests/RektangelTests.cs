/*
 * xUnit tests for RektangelDB's area, square check, text form and ordering by area, and for
 * RektangelGateway.FindAlleRektangler against a throwaway SQLite file built from MinDatabase.sql
 * in the test output folder and reached by pointing the AppDomain's DataDirectory at its temporary
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using Xunit;

namespace KlodsClassLibraryDB.Tests
{
	public class RektangelTests
	{
		[Fact]
		public void ArealFølgerÆndredeSider()
		{
			var r = new RektangelDB(1, 2.5f, 4f);
			Assert.Equal(10.0, r.BeregnAreal());
			r.RetBredde(3f);
			Assert.Equal(12.0, r.Areal);
			r.Bredde = 0.1f;
			r.Længde = 3f;
			// Expected value is float 0.1 widened to double times 3, not exactly 0.3.
			Assert.Equal((double)0.1f * 3.0, r.BeregnAreal());
		}

		[Fact]
		public void KunLigeSiderErKvadrat()
		{
			Assert.True(new RektangelDB(1, 4f, 4f).IsKvadrat());
			Assert.False(new RektangelDB(2, 4f, 5f).IsKvadrat());
		}

		[Fact]
		public void ToStringViserBreddeOgLængde()
		{
			Assert.Equal("Bredde:2 Længde:8", new RektangelDB(1, 2f, 8f).ToString());
		}

		[Fact]
		public void SortOrdnerEfterAreal()
		{
			var stor = new RektangelDB(1, 5f, 5f);
			var lille = new RektangelDB(2, 1f, 3f);
			var lang = new RektangelDB(3, 2f, 8f);
			var kvadrat = new RektangelDB(4, 4f, 4f);
			var liste = new List<RektangelDB> { stor, lang, lille };
			liste.Sort();
			// Areas are 3, 16 and 25, so ascending order is lille, lang, stor.
			Assert.Equal(new[] { lille, lang, stor }, liste);
			// 2×8 and 4×4 both give area 16, so equal areas must compare as 0.
			Assert.Equal(0, lang.CompareTo(kvadrat));
		}

		[Fact]
		public void FindAlleRektanglerLæserHverRække()
		{
			string mappe = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(mappe);
			using (var db = new SqliteConnection("Data Source=" + Path.Combine(mappe, "MinDatabase.mdf")))
			{
				db.Open();
				var cmd = db.CreateCommand();
				// The schema script runs first, then two rows are inserted with parameters in the
				// same command.
				cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "MinDatabase.sql"))
					+ "INSERT INTO TREGTANGEL (ID, Bredde, Laengde) VALUES (@id1, @b1, @l1), (@id2, @b2, @l2);";
				cmd.Parameters.AddWithValue("@id1", 1);
				cmd.Parameters.AddWithValue("@id2", 2);
				cmd.Parameters.AddWithValue("@b1", 2f);
				cmd.Parameters.AddWithValue("@l1", 8f);
				cmd.Parameters.AddWithValue("@b2", 3.5f);
				cmd.Parameters.AddWithValue("@l2", 1f);
				cmd.ExecuteNonQuery();
			}
			// Set after the file exists so the gateway's connection opens this folder's
			// MinDatabase.mdf.
			AppDomain.CurrentDomain.SetData("DataDirectory", mappe);

			List<RektangelDB> rektangler = RektangelGateway.FindAlleRektangler();

			Assert.Collection(rektangler,
				r => Assert.Equal((1, 2f, 8f), (r.ID, r.Bredde, r.Længde)),
				r => Assert.Equal((2, 3.5f, 1f), (r.ID, r.Bredde, r.Længde)));

			// En række uden sider fejler, og forbindelsen skal alligevel lukkes, så andre kan skrive.
			using (var db = new SqliteConnection("Data Source=" + Path.Combine(mappe, "MinDatabase.mdf")))
			{
				db.Open();
				var cmd = db.CreateCommand();
				cmd.CommandText = "INSERT INTO TREGTANGEL (ID) VALUES (@id)";
				cmd.Parameters.AddWithValue("@id", 3);
				cmd.ExecuteNonQuery();
				Assert.Throws<FormatException>(() => RektangelGateway.FindAlleRektangler());
				// A one-second timeout makes the delete fail fast if the gateway still holds a
				// lock.
				cmd.CommandTimeout = 1;
				cmd.CommandText = "DELETE FROM TREGTANGEL WHERE ID = @id";
				cmd.ExecuteNonQuery();
			}
			// Pooled connections keep the file open, so the pools are cleared before the folder is
			// deleted.
			SqliteConnection.ClearAllPools();
			Directory.Delete(mappe, true);
		}
	}
}
