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
		database[] result = new database[item.Length - 1];
		Array.Copy(item, 0, result, 0, index);
		System.Array.Copy(item, index + 1, result, index, item.Length - index - 1);
		this.item = result;
	}
}
