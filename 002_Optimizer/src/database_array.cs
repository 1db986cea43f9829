/*
 * Wraps a list of price histories. remove builds an array one shorter without the entry at index,
 * which must be in range.
 */
using System;

[Serializable()]
class database_array
{
	public database[] item;

	public database_array()
	{
		this.item = new database[0];
	}

	public void remove(int index)
	{
		database[] result;
		database[] old;
		int next;
		old = item;
		result = new database[(old.Length - 2) + 1];
		Array.Copy(old, 0, result, 0, index);
		next = index + 1;
		System.Array.Copy(old, next, result, index, old.Length - next);
		this.item = result;
	}
}
