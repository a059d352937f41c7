using Belvarel.DataAccess.Entities;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;

namespace Belvarel.Models
{
    /// <summary>
    /// Read-only view of a stored past order, built once from the entity and not kept in sync
    /// afterwards.
    /// </summary>
    public class HistoryOrderItem : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Derived from Id on each read, e.g. Id 42 gives "42".
        /// </summary>
        public string OrderId => Id.ToString();
        public string OrderGuid { get; set; }
        /// <summary>
        /// Name diplayed in the user interface in the history orders list
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// Date when the order was created
        /// </summary>
        public DateTime CreatedAt { get; set; }
        /// <summary>
        /// The order Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Shares the entity's list reference, so changes through either object show in both.
        /// </summary>
        public List<OrderItem> OrderItems { get; set; }

        public HistoryOrderItem(HistoryOrder historyOrder)
        {
            // The stored time is converted to local time before display, e.g. 10:00 UTC shows as
            // 12:00 at UTC+2.
            CreatedAt = historyOrder.CreatedAt.ToLocalTime();
            // The format uses day first and 24-hour time, e.g. "Order 05/03/2024 14:30".
            DisplayName = $"Order {CreatedAt:dd/MM/yyyy HH:mm}";
            Id = historyOrder.Id;
            OrderGuid = historyOrder.OrderGuid;
            OrderItems = historyOrder.OrderItems;
        }
    }
}
