// Stand-in for UnityScript's dynamic array (UnityScript.Lang.Array): a list of boxed values.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items;

		public Array(params object[] items) { this.items = new List<object>(items); }

		public object this[int index] { get { return items[index]; } }

		public int length { get { return items.Count; } }

		/// <summary>A new array: this one's items, then the other's.</summary>
		public Array Concat(Array other)
		{
			Array joined = new Array(items.ToArray());
			joined.items.AddRange(other.items);
			return joined;
		}

		public void RemoveAt(int index) { items.RemoveAt(index); }

		public void clear() { items.Clear(); }
	}
}
