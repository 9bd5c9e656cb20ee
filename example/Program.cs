using System;
using System.Collections.Generic;
using KlodsClassLibraryDB;

namespace Example
{
	public static class Program
	{
		/// <summary>
		/// Udskriver rektanglerne i MinDatabase.mdf i den aktuelle mappe, sorteret efter areal.
		/// </summary>
		public static void Main()
		{
			AppDomain.CurrentDomain.SetData("DataDirectory", Environment.CurrentDirectory);
			List<RektangelDB> rektangler = RektangelGateway.FindAlleRektangler();
			rektangler.Sort();
			foreach (RektangelDB r in rektangler)
			{
				Console.WriteLine(r.ID + " " + r + " Areal:" + r.Areal + " Kvadrat:" + r.IsKvadrat());
			}
		}
	}
}
