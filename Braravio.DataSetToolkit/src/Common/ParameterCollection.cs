/*
 * Holds database parameters in CollectionBase's InnerList, with each method passing the call
 * straight to that list.
 */
using System.Collections;
using System.Data;

namespace Braravio.DataSetToolkit.Common
{
	public class ParameterCollection : CollectionBase
	{
		public ParameterCollection()
		{
		}

		public int Add(IDbDataParameter param)
		{
			// Returns the zero-based index at which the parameter was stored.
			return InnerList.Add(param);
		}

		public void AddRange(IDbDataParameter[] parameters)
		{
			InnerList.AddRange(parameters);
		}

		public void Remove(IDbDataParameter param)
		{
			InnerList.Remove(param);
		}

		public void RemoveRange(int index, int count)
		{
			// Throws if the index and count reach outside the list.
			InnerList.RemoveRange(index,count);
		}
	}
}
