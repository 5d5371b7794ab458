using System;
using System.Collections.Generic;

/// <summary>
/// 参考表: the rows of one table, found by id. The rows are read on first use from
/// StreamingAssets/res/table/&lt;row class&gt;.xml, an array of rows as XmlSerializer writes it
/// (root element ArrayOf&lt;row class&gt;). A table is added with its row class, its file and one
/// Global field: new ReferenceManager&lt;Row&gt;(r =&gt; r.ID).
/// </summary>
public class ReferenceManager<T> where T : class
{
	private Func<T, int> id_;
	private Dictionary<int, T> rows_;

	public ReferenceManager(Func<T, int> id)
	{
		id_ = id;
	}

	/// <summary>
	/// The row with this id, or null when the table has none.
	/// </summary>
	public T GetReference(int id)
	{
		T row;
		Rows.TryGetValue(id, out row);
		return row;
	}

	public void ForEach(Action<T> action)
	{
		foreach (T row in Rows.Values)
		{
			action(row);
		}
	}

	private Dictionary<int, T> Rows
	{
		get
		{
			if (rows_ == null)
			{
				rows_ = new Dictionary<int, T>();
				foreach (T row in Global.LoadXml<T[]>("res/table/" + typeof(T).Name + ".xml"))
				{
					rows_[id_(row)] = row;
				}
			}
			return rows_;
		}
	}
}
