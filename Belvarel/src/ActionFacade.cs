/*
 * Wraps one item with two callbacks and exposes each callback as an MvvmCross command, so a list
 * row can bind two buttons that both hand the row's item back to its owner. A null callback makes
 * its command do nothing.
 */
using System;
using MvvmCross.Commands;

namespace Belvarel
{
    public class ActionFacade<T>
    {
        private System.Action<T> action;
        private System.Action<T> secondAction;

        public T Item { get; set; }

        public MvxCommand ActionCommand { get; private set; }
        public MvxCommand SecondActionCommand { get; private set; }

        public ActionFacade(T item, System.Action<T> action, System.Action<T> secondAction)
        {
            // Item is read when a command runs rather than captured here, so replacing Item later
            // changes what both commands pass.
            this.Item = item;
            this.action = action;
            this.secondAction = secondAction;
            this.ActionCommand = new MvxCommand(OnAction);
            this.SecondActionCommand = new MvxCommand(OnSecondAction);
        }

        private void OnAction()
        {
            if (action != null)
                action(Item);
        }

        private void OnSecondAction()
        {
            if (secondAction != null)
                secondAction(Item);
        }
    }
}
