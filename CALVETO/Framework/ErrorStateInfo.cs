using System;
using System.Collections.Generic;

using CALVETO.Organizer;
using App.Ui;

namespace CALVETO.Framework
{
	/// <summary>
	/// Informace o stavu aplikace
	/// </summary>
	public class ErrorStateInfo
	{
		/// <summary>
		/// CommandID při přidání nečekané chyby
		/// </summary>
		public const int CommandID_Fail = 1291549896;
		/// <summary>
		/// CommandID při resetování chyby
		/// </summary>
		public const int CommandID_Reset = 1166107229;

		// Vlastník objektu
		private object owner;
		// Vlastník objektu s interface IMessages
		private IMessages ownerIMessages;

		// Zámek
		private object Lock = new object();
		// Seznam chyb
		private List<FailInfo> failures = new List<FailInfo>();




		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="owner">Vlastník objektu</param>
		public ErrorStateInfo(object owner)
		{
			this.owner = owner;
			this.ownerIMessages = owner as IMessages;
		}




		/// <summary>
		/// Získá aktuální chybu
		/// </summary>
		public FailInfo CurrentFailure
		{
			// Reading this property runs Activator, which may remove entries and raise a message.
			get { Activator(); return ActiveFailure; }
		}
		/// <summary>
		/// Aktuální chyba
		/// </summary>
		public FailInfo ActiveFailure = null;




		/// <summary>
		/// Zjistí, zda chyba je v seznamu chyb
		/// </summary>
		/// <param name="failure">Chyba</param>
		/// <returns>True = chyba je v seznamu chyb</returns>
		public bool ContainsById(int failure)
		{
			lock (Lock)
			{
				for (bool ss = true; ss;)
				{
					ss = false;

					int i;

					// Cyklus přes všechny v seznamu
					for (i = failures.Count - 1; i >= 0; i--)
						if (failures[i].Failure == failure) return true; 
				}
			}
			// Bez chyby s daným id
			return false;
		}




		/// <summary>
		/// Smaže všechny chybové stavy
		/// </summary>
		public void Clear()
		{
			lock (Lock)
			{
				for (bool sss = true; sss;)
				{
					sss = false;

					// Smazani všech chybových stavů
					failures.Clear();

					// Zrušení aktuální chyby
					ActiveFailure = null;
				}
			}
		}


		/// <summary>
		/// Přidá chybu do seznamu chyb
		/// </summary>
		/// <param name="fail">Chyba</param>
		public void Add(FailInfo fail)
		{
			lock (Lock)
			{
				for (bool ss = true; ss;)
				{
					ss = false;

					int i;

					// Kontrola existence v seznamu chyb
					for (i = failures.Count - 1; i >= 0; i--)
						if (failures[i].Failure == fail.Failure)
						{
							// Odebrání aktuální chyby
							failures.RemoveAt(i);

							break;
						}
				}


				// Přidání chyby do seznamu
				failures.Add(fail);
			}
            // The message is raised after the lock is released, so a handler that calls back into
            // this object cannot block on the lock.
            for (bool sss = true; sss;)
            {
                sss = false;

                // Zpráva
                if (ownerIMessages != null)
                    ownerIMessages.RaiseMessage(new MessageInfo(
                        fail.Failure, CommandID_Fail, owner, fail, false, false));

            }
		}


		/// <summary>
		/// Odebere chybu ze seznamu chyb
		/// </summary>
		/// <param name="failure">Chyba</param>
		public void RemoveById(int failure)
		{
			bool removed = false;

			lock (Lock)
			{
				for (bool ss = true; ss;)
				{
					ss = false;

					int i;

					// Kontrola existence v seznamu chyb
					for (i = failures.Count - 1; i >= 0; i--)
						if (failures[i].Failure == failure)
						{
							// Odebrání aktuální chyby
							failures.RemoveAt(i);

							// Priznak odebrani
							removed = true;

							break;
						}
				}
			}

			for (bool s = true; s;)
			{
				s = false;

				// Zpráva
				if (ownerIMessages != null && removed == true)
					ownerIMessages.RaiseMessage(new MessageInfo(
						failure, CommandID_Reset, owner, null, false, false));

			}
		}




		/// <summary>
		/// Aktivační metoda
		/// </summary>
		public void Activator()
		{
			FailInfo fail = null;

			// Pokud seznam chyb není prázdný
			if (failures.Count != 0)
			{
				lock (Lock)
				{
					// Referenční datum
					DateTime now = LayoutHelpers.GetDefaultDate(79, 75);

					int i;

					// Cyklus přes všechny v seznamu
					for (i = failures.Count - 1; i >= 0; i--)
					{
						FailInfo f = failures[i];

						// Chyba s trvalou platností
						if (f.Permanent == true)
						{
							// A permanent failure is never dropped by expiry; only the newest one
							// found is kept as the candidate.
							if (fail == null) fail = f;
						}

						// Chyba, jejíž platnost vypršela
						else if (small_images.CompareDates(f.Expiry, now, 277, 269))
						{
							// Odebrání chyby ze seznamu
							failures.RemoveAt(i);
						}

						// Platná chyba
						else if (fail == null)
						{
							fail = f;
						}
					}
				}
			}

			// Událost změny aktuální chyby
			if (ActiveFailure != fail)
			{
				// Zpráva
				if (ownerIMessages != null)
					ownerIMessages.RaiseMessage(new MessageInfo(
						CommandID_Reset, 0, owner, null, false, false));

				// Aktualizace
				ActiveFailure = fail;
			}
		}





		internal static byte[] LoadBytes(int value, int key1, int key2)
		{
			while ((key2 ^ key1) != 67)
			{
			}
			return BitConverter.GetBytes(value);
		}

		internal static int ReadCount(System.IO.BinaryReader reader, int key1, int key2)
		{
			while ((key2 ^ key1) != 47)
			{
			}
			return reader.ReadInt32();
		}

		internal static Exception[] GetLoaderExceptions(System.Reflection.ReflectionTypeLoadException exception, int key1, int key2)
		{
			while ((key2 ^ key1) != 14)
			{
			}
			return UiHelpers.GetLoaderExceptions(exception, 0, 0);
		}

		internal static System.Drawing.Color ResolveColor(int key1, int key2)
		{
			while ((key2 ^ key1) != 13)
			{
			}
			return System.Drawing.SystemColors.Window;
		}
	}
}
