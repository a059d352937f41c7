/*
 * Stores a copy of an order item in its own SQLite table so the order can be kept apart from the
 * live items. The constructor copies an OrderItem in, and ToOrderItem copies it back out.
 */
using SQLite;
using Galnolio.DataAccess;
namespace Belvarel.DataAccess.Entities
{
	public class ArchivedOrderItem : BaseEntity
	{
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

		/// <summary>
		/// Product is marked Ignore, so it is not saved and stays null after loading until
		/// something fills it from ProductId.
		/// </summary>
		[Ignore]
		public Product Product { get; set; }
		public string FileName { get; set; }

		public ArchivedOrderItem (){}

		public ArchivedOrderItem(OrderItem item)
		{
			Id = item.Id;
			ProductId = item.ProductId;
			Count = item.Count;
			LocalImageId = item.LocalImageId;
			ImagePath = item.ImagePath;
			FileName = item.FileName;
		}

        /// <summary>
        /// Product is copied across too, so an item that the archive repository has filled keeps
        /// its product and a non-zero Sum.
        /// </summary>
        public OrderItem ToOrderItem()
        {
            return new OrderItem
            {
                Id = Id,
                ProductId = ProductId,
                Count = Count,
                LocalImageId = LocalImageId,
                ImagePath = ImagePath,
                FileName = FileName,
                Product = Product
            };
        }
	}
}
