namespace Alrinia.FX.App.Common.CS2.Core.Test
{
	using System.Collections.Generic;

	/// <summary>
	/// Statische Liste mit max. Items <br />
	/// Hat ein Item hinzugefügt eine Ganzzahl zurück (0-based) <br />
	/// Wenn keine Items vorhanden sind wird folgendes zurückgegeben
	/// Item = null <br />
	/// Position = ungültig (Reset) <br />
	/// Filled = 0 <br />
	/// Overflow = false <br />
	/// </summary>
	public class FixList<T>
	{
		/// <summary>
		/// Aktuelle Position (intern)
		/// </summary>
		public int Index = 0;

		/// <summary>
		/// Aktuelle Anzahl (intern)
		/// </summary>
		public long Count = 0;

		/// <summary>
		/// Anzahl der Items (auch über Dimension möglich)
		/// </summary>
		public int Filled => Overflow ? Items.Length : (int)Count;

		/// <summary>
		/// Wenn TRUE überschreibt FixList die alten Items <br />
		/// Wenn FALSE dann aktuelle Position (Last) auf -1 damit Add mit 0 anfängt<br />
		/// (bei overflow -1 bedeutet NULL-Item, Default <br />
		/// </summary>
		public bool Overflow => Count > (Items?.Length ?? null);

		/// <summary>
		/// Letzte Position im Stack (intern)
		/// </summary>
		public int Last = -1;

		/// <summary>
		/// Elemente-Array
		/// </summary>
		public T[] Items;

		/// <summary>
		/// öffentlicher Konstruktor für den Aufruf von internem clear
		/// </summary>
		/// <param name="capacity">Kapazität der Liste</param>
		public FixList(int capacity)
		{
			this.Clear(capacity);
		}

		/// <summary>
		/// Add Element und gibt Zahl des Feldes zurück
		/// </summary>
		/// <param name="item">Wert zum Einstellen</param>
		/// <returns>Position im Feld</returns>
		public int Add(T item)
		{
			// Count keeps rising past the capacity; once it exceeds Items.Length the list counts
			// as overflowed.
			this.Count++;
			// Wraps to slot 0 after the last slot or on the first add; with capacity 3 the
			// returned slots run 0, 1, 2, 0, 1.
			this.Last = this.Last < 0 || this.Last >= this.Items.Length - 1 ? 0 : this.Last + 1;
			this.Items[this.Last] = item;
			return this.Last;
		}

		/// <summary>
		/// Setzt Liste auf Anfang zurück (1. Element ist dann Aktuell)
		/// </summary>
		public void Reset()
		{
			this.Index = 0;
			if (this.Count == 0)
			{
				return;
			}

			// After overflow the oldest item sits just after Last; otherwise it is slot 0.
			this.Index = this.Overflow ? this.Last + 1 : 0;
			if (this.Index >= this.Items.Length)
			{
				this.Index = 0;
			}

			// Index is left one before the first item so that the next GetNext returns the oldest.
			this.Index--;
		}

		/// <summary>
		/// Item des FeldInstanze zurück
		/// </summary>
		/// <returns>Item</returns>
		public T GetFirst()
		{
			this.Reset();
			this.Index++;
			// With an empty list this returns the default value of slot 0.
			return this.Items[this.Index];
		}

		/// <summary>
		/// Item zurück und die Position auf das Item stellen
		/// </summary>
		/// <returns>Item</returns>
		public T GetNext()
		{
			this.Index++;
			if (this.Index >= this.Items.Length)
			{
				this.Index = 0;
			}

			return this.Items[this.Index];
		}

		/// <summary>
		/// Gibt die gesamte(n) Items auf einmal zurück
		/// </summary>
		/// <returns>Liste mit Items</returns>
		public List<T> GetList()
		{
			var ret = new List<T>();
			if (this.Filled == 0)
			{
				return ret;
			}

			this.Reset();
			// Filled items are read oldest first; with capacity 3 after 5 adds this yields the
			// items in slots 2, 0, 1.
			for (int i = 0; i < this.Filled; i++)
			{
				ret.Add(this.GetNext());
			}

			return ret;
		}

		/// <summary>
		/// Standard wert für Default capacity != 10
		/// </summary>
		public static int DefaultCapacity = 10;

		/// <summary>
		/// Gibt den allozierten Speicher frei. <br />
		/// wenn capacity = -1 dann wird die mitgelieferte Anzahl der Length übernommen (Clear behält die Anzahl) <br />
		/// wenn capacity = 0 dann wird  DefaultCapacity zum Initialisieren verwendet <br />
		/// wenn capacity > 0 dann wird dies verwendet <br />
		/// </summary>
		/// <param name="capacity">Größe des internen Feldes</param>
		public void Clear(int capacity = -1)
		{
			if (FixList<T>.DefaultCapacity == 0)
			{
				// Guards against DefaultCapacity being set to zero, which would give a zero-length
				// array.
				FixList<T>.DefaultCapacity = 10;
			}

			if (capacity < 0)
			{
				// A negative capacity keeps the current size, or uses the default when no array
				// exists yet.
				capacity = this.Items != null ? this.Items.Length : FixList<T>.DefaultCapacity;
			}
			else if (capacity == 0)
			{
				capacity = FixList<T>.DefaultCapacity;
			}

			this.Count = 0;
			this.Last = -1;
			// The array is always replaced, so a Clear drops all earlier items even when the size
			// stays the same.
			this.Items = new T[capacity];
		}
	}
}
