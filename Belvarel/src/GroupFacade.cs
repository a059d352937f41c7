/*
 * Builds a titled group for grouped lists. The raw items are kept in ClearItems, and each item is
 * wrapped in an ActionFacade that shares the group's two callbacks, in the same order.
 */
using System;
using System.Collections.Generic;
using MvvmCross.ViewModels;

namespace Belvarel
{
    public class GroupFacade<T> : MvxNotifyPropertyChanged
    {
        public List<ActionFacade<T>> Items { get; set; }
        public List<T> ClearItems { get; set; }

        public string Title { get; set; }

        public GroupFacade(string title, List<T> items, System.Action<T> action, System.Action<T> secondAction)
        {
            Title = title;
            ClearItems = items;
            List<ActionFacade<T>> facadetization = new List<ActionFacade<T>>();
            // A null list throws here. An empty list gives a group with no Items.
            foreach (var item in items)
            {
                facadetization.Add(new ActionFacade<T>(item, action, secondAction));
            }

            this.Items = facadetization;
        }
    }
}
