/*
 * Holds a placed order's integer Id and guid as a SQLite row. OrderId is Id as text for request
 * headers and paths, and OrderItems is not stored.
 */
using SQLite;
using Galnolio.DataAccess;
using System.Collections.Generic;

namespace Belvarel.DataAccess.Entities
{
	public class MyOrder : BaseEntity
	{
		public override object PrimaryKey{
			get{return Id;}
		}

		[Ignore]
		public string OrderId => Id.ToString();

		public string OrderGuid { get; set; }
		[PrimaryKey]
		public int Id { get; set; }

		[Ignore]
		public List<OrderItem> OrderItems { get; set; }
	}
}
