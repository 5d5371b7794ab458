using System;
using System.Collections.Generic;

/// <summary>
/// 参考表 by two keys (a deploy slot's position and level): grid[a, b] is the row, or null when the
/// table has none. The rows are read on first use from StreamingAssets/res/table/&lt;row class&gt;.xml,
/// as ReferenceManager reads its tables.
/// </summary>
public class ReferenceGrid<T> where T : class
{
	private Func<T, int> a_;
	private Func<T, int> b_;
	private Dictionary<(int, int), T> rows_;

	public ReferenceGrid(Func<T, int> a, Func<T, int> b)
	{
		a_ = a;
		b_ = b;
	}

	public T this[int a, int b]
	{
		get
		{
			if (rows_ == null)
			{
				rows_ = new Dictionary<(int, int), T>();
				foreach (T row in Global.LoadXml<T[]>("res/table/" + typeof(T).Name + ".xml"))
				{
					rows_[(a_(row), b_(row))] = row;
				}
			}
			T found;
			rows_.TryGetValue((a, b), out found);
			return found;
		}
	}
}
