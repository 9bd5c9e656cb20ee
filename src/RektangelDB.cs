using System;
using System.Data.SqlClient;

namespace KlodsClassLibraryDB
{
	/// <summary>
	/// Instances order by area, so List.Sort and similar calls arrange rectangles from smallest to
	/// largest area.
	/// </summary>
	public class RektangelDB : IComparable<RektangelDB>
	{

		private  float _bredde;
		public int ID { get; private set; }
		/// <summary>
		/// Ekstern adgang til bredde
		/// </summary>
		public float Bredde
		{
			get { return _bredde; }
			set { _bredde = value; } // value = det der kommer ind fra klassen
		}
		
		public void RetBredde(float nyBredde)
		{
			_bredde = nyBredde;
		}


		/// <summary>
		/// Ekstern adgang til længde.
		/// Set for længde for at ændre den private instansvariabel
		/// Til beregning af areal da denne ikke kalder konstruktøren igen
		/// til at sætte længden.
		/// </summary>
		public float Længde
		{
			get;
			set;
		}

		/// <summary>
		/// Metoden der beregner arealet for rektanglet.
		/// </summary>
		/// <returns>Arealet som bredde gange længde.</returns>
		public double BeregnAreal()
		{
			//double er en 64 bit
			//float er en 32 bit
			//i c# konverteres float til double automatisk.
			return (double)_bredde * Længde;
		}
		//læser arealet, så der ikke kaldes konstruktøren igen, ved at sætte længden
		public double Areal
		{
			get
			{
				// Widening to double before multiplying keeps the product from rounding to float
				// precision.
				return (double)_bredde * Længde;
			}
		}

		public RektangelDB(int initID, float initBredde, float initLængde)
		{
			ID = initID; 
			_bredde = initBredde;
			Længde = initLængde;
		}

		/// <summary>
		/// ToString til udskrivning af værdierne.
		/// </summary>
		/// <returns>Returnerer egenskaberne som vi bruger til at konstruere vores ToString med.</returns>
		public override string ToString()
		{
			return "Bredde:"+ Bredde + " Længde:" + Længde;
		}
		
		public bool IsKvadrat()
		{
			// Exact float equality: values that differ only by rounding, such as 0.1f+0.2f against
			// 0.3f, are not a square.
			return Bredde == Længde;
		}
		
		

		public int CompareTo(RektangelDB other)
		{
			// Two rectangles of equal area compare as 0 even when their sides differ, e.g. 2x8 and
			// 4x4.
			if (Areal < other.Areal)
				return -1;
			if (Areal > other.Areal)
				return 1;
			
			return 0;
		}
	}
}
