/*
 * Holds one product line of the current order as a SQLite row keyed by Id, with the product's id
 * and a count. The Product object is not stored and has to be attached after loading.
 */
using SQLite;
using Galnolio.DataAccess;

namespace Belvarel.DataAccess.Entities
{
	public class OrderItem : BaseEntity
	{
		public OrderItem()
		{
		}

		public OrderItem(int productId, int count)
		{
			Count = count;
			ProductId = productId;
		}

		public override object PrimaryKey
		{
			get { return Id; }
		}

		[PrimaryKey]
		public int Id { get; set; }
		public int ProductId { get; set; }
		public int Count { get; set; }
		public string LocalImageId { get; set; }
		public string ImagePath { get; set; }

        [Ignore]
        public Product Product { get; set; }
        public string FileName { get; set; }

		[Ignore]
		public float Sum
		{
			// Gives 0 until Product is attached. With a price of 2.5 and a Count of 4, it returns
			// 10.
			get
			{
				if (Product != null)
					return Product.Price * Count;

				return 0;
			}
		}

		public override string ToString()
		{
			return string.Format("[OrderItem: Name={0}, Count={1}]", Product == null ? ProductId.ToString() : Product.Name, Count);
		}
	}
}
