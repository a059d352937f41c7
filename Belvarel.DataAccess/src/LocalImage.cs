/*
 * Bindable record of a locally stored image with its file paths, creation time and the order items
 * attached to it; IsInOrder is derived from Orders and is true only for a non-null, non-empty
 * list.
 */
using System;
using System.Collections.Generic;
using Belvarel.DataAccess.Entities;
using MvvmCross.ViewModels;
using System.Runtime.CompilerServices;

namespace Belvarel.DataAccess
{
	public class LocalImage : MvxNotifyPropertyChanged
	{
		public String Id { get; set; }
		
		public string FileName { get; set; }
		public String ImagePath { get; set; }
		public String ThumbPath { get; set; }
		public DateTime CreateDate { get; set; }
		
		private List<OrderItem> orders;
		public List<OrderItem> Orders
        {
            get { return orders; }
            set
            {
                orders = value;
		        RaisePropertyChanged(() => Orders);
		        // IsInOrder has no setter, so this is the only place its bindings are refreshed;
		        // changing the list's contents in place raises neither notification.
		        RaisePropertyChanged(() => IsInOrder);
            }
        }
		
		public bool IsInOrder
		{
			get { return Orders != null && Orders.Count > 0;  }
		}
	}
}
