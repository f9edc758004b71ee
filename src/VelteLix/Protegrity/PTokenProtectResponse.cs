/*
 * Holds a bulk protect answer: an outer bulk with an id, a return type and its item list, and for
 * each item its id, return code, return type and content.
 */
using System.Collections.Generic;

namespace VelteLix.Protegrity
{
	public class PTokenProtectResponse
	{
		public Bulk bulk { get; set; }

		public class Bulk
		{
			public long id { get; set; }
			public string returntype { get; set; }
			public List<Item> data { get; set; }
		}

		public class Item
		{
			public long id { get; set; }
			public string returncode { get; set; }
			public string returntype { get; set; }
			public string content { get; set; }
		}
	}
}
