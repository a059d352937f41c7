/*
 * JSON body for one uploaded photo, carrying the image as Base64 text.
 */
using System;
namespace Belvarel.DataAccess.Entities
{
	public class PhotoInfo
	{
		public int OrderItemId { get; set; }
		public Guid CustomerOrderItemGuid { get; set; }
		public string FileAsBase64 { get; set; }
	}
}
