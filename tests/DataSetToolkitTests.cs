/*
 * xUnit tests of ParameterCollection and IDbCommandDictionary. They cover adding, ranged removal,
 * keyed lookup and replacement. They also check that duplicate keys, non-command values and null
 * are refused, and that a refused value leaves nothing stored.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Braravio.DataSetToolkit;
using Braravio.DataSetToolkit.Common;
using Xunit;

namespace Braravio.Tests
{
	public class DataSetToolkitTests
	{
		[Fact]
		public void ParameterCollectionAddsAndRemoves()
		{
			ParameterCollection parameters = new ParameterCollection();
			SqlParameter id = new SqlParameter("@id", 1);
			SqlParameter name = new SqlParameter("@name", "Ada");
			SqlParameter city = new SqlParameter("@city", "Leeds");
			SqlParameter zip = new SqlParameter("@zip", "LS1");

			// Add returns the index the parameter was stored at, so it gives 0 and then 1.
			Assert.Equal(0, parameters.Add(id));
			Assert.Equal(1, parameters.Add(name));
			parameters.AddRange(new IDbDataParameter[] { city, zip });
			// Removing a parameter that is not in the collection does not throw, and the count
			// stays at 4.
			parameters.Remove(new SqlParameter("@other", 2));
			Assert.Equal(4, parameters.Count);

			// RemoveRange(1, 2) removes name and city at indexes 1 and 2, which leaves id and zip
			// in that order.
			parameters.RemoveRange(1, 2);
			Assert.Equal(new object[] { id, zip }, new ArrayList(parameters).ToArray());
		}

		[Fact]
		public void CommandDictionaryStoresCommandsByKey()
		{
			IDbCommandDictionary commands = new IDbCommandDictionary();
			SqlCommand select = new SqlCommand("SELECT name FROM customer WHERE id = @id");
			SqlCommand update = new SqlCommand("UPDATE customer SET name = @name WHERE id = @id");

			commands.Add("select", select);
			Assert.Same(select, commands["select"]);
			Assert.True(commands.ContainsKey("select"));
			// A missing key reads as null rather than throwing.
			Assert.Null(commands["missing"]);
			commands["select"] = update;
			Assert.Same(update, commands["select"]);
			// Replacing through the indexer keeps a single entry.
			Assert.Single(commands);
		}

		[Fact]
		public void CommandDictionaryRefusesDuplicatesAndNonCommands()
		{
			IDbCommandDictionary commands = new IDbCommandDictionary();
			commands.Add("select", new SqlCommand());
			Assert.Throws<ArgumentException>(() => commands.Add("select", new SqlCommand()));

			// Through the untyped IDictionary view, an int key and a string value are both refused
			// with ArgumentException.
			IDictionary untyped = commands;
			Assert.Throws<ArgumentException>(() => untyped.Add(1, new SqlCommand()));
			Assert.Throws<ArgumentException>(() => untyped["text"] = "SELECT 1");
			// A null command throws, and no entry is left under "empty".
			Assert.Throws<ArgumentException>(() => commands["empty"] = null);
			Assert.False(commands.ContainsKey("empty"));
			Assert.Single(commands);
		}
	}
}
