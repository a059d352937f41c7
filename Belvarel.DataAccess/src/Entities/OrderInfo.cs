/*
 * Holds the customer's name, phone and ordered products, which are serialized to JSON as the body
 * when an order is sent. ProductInfo is also the item shape read back when the server lists which
 * photos are still missing.
 */
using System;
using System.Collections.Generic;

namespace Belvarel.DataAccess.Entities
{
	public class OrderInfo
	{
		public OrderInfo ()
		{
		}

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Phone { get; set; }

		public List<ProductInfo> OrderItemCollection { get; set; }

		public override string ToString ()
		{
			string OrderItemString = String.Empty;
			// A null collection is treated as empty, so ToString works before the list is set and
			// reports a count of 0.
			foreach (ProductInfo item in OrderItemCollection ?? new List<ProductInfo>())
			{
				OrderItemString += "\n" + item.ToString() + ",";
			}
			return string.Format ("[OrderInfo: FirstName={0}, LastName={1}, Phone={2}, OrderItemCollection.Count={3}], OrderItemCollection:{4}", FirstName, LastName, Phone, OrderItemCollection?.Count ?? 0, OrderItemString);
		}

		public class ProductInfo
		{
			public int Id {get;set;}

			public Guid Guid	{get;set;}

			public int ProductId { get; set; }
			public int Quantity { get; set; }
			public string Name { get; set; }
			public string FileName { get; set; }

			public override string ToString ()
			{
				return string.Format ("[ProductInfo: Id={0}, Guid={1}, ProductId={2}, Quantity={3}, Name={4}, FileName={5}]", Id, Guid, ProductId, Quantity, Name, FileName);
			}
		}
	}
}
