/*
 * SQLite entity for a past order. Its items are kept as JSON in SerializedOrderItems. OrderItems
 * and OrderId are not stored.
 */
using Galnolio.DataAccess;
using SQLite;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Belvarel.DataAccess.Entities
{
    public class HistoryOrder : BaseEntity
    {
        public HistoryOrder()
        {
        }

        public override object PrimaryKey => this.Id;

        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// The Id as text; for example, 42 gives "42".
        /// </summary>
        [Ignore]
        public string OrderId => Id.ToString();

        public string OrderGuid { get; set; }

        public DateTime CreatedAt { get; set; }

        [Ignore]
        public List<OrderItem> OrderItems { get; set; }

        public string SerializedOrderItems { get; set; }
    }
}
