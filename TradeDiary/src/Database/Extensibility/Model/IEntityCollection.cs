/*
 * Exposes only GetEnumerator, which is enough for foreach to iterate it.
 */
using System.Collections.Generic;

namespace TradeDiary.Database.Extensibility.Model
{
	public interface IEntityCollection<TEnd>
	{
		IEnumerator<TEnd> GetEnumerator();
	}
}
