/*
 * An observable collection that carries the key its items were grouped by, filled once by the
 * constructor.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace FenvaDor.Utilities
{
    public class Grouping<K, T> : ObservableCollection<T>
	{
		public K Key { get; private set; }

		public Grouping(K key, IEnumerable<T> items)
		{
			Key = key;
			foreach (var item in items)
				this.Items.Add (item);
		}
	}
}
