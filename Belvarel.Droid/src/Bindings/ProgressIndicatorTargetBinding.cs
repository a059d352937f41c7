using MvvmCross.Binding;
using System;
using Android.Graphics;
using MvvmCross.Binding.Bindings.Target;
using Belvarel.Droid.Controls;
using System.Reflection;

namespace Belvarel.Droid.Bindings
{
    /// <summary>
    /// Two-way binding on a ProgressIndicator property. The constructor subscribes to the
    /// indicator's PropertyChanged, and each event sends CustomMessage back to the source. Disposal
    /// removes the handler again. When the indicator is null at construction, the binding only logs
    /// to the console and never reports changes.
    /// </summary>
    public class ProgressIndicatorTargetBinding : MvxPropertyInfoTargetBinding<ProgressIndicator>
    {
        public ProgressIndicatorTargetBinding(object target, PropertyInfo targetPropertyInfo)
            : base(target, targetPropertyInfo)
        {
            var view = View;
            if (view == null)
            {
                Console.WriteLine("ProgressIndicator is null in ProgressIndicatorTargetBinding");
            }
            else
            {
                view.PropertyChanged += HandleValueChanged;
            }
        }

        void HandleValueChanged(object sender, EventArgs e)
        {
            var progressIndicator = View;
            if (progressIndicator == null)
                return;

            // No event data is checked, so any PropertyChanged event, for whatever property,
            // re-sends the current CustomMessage.
            FireValueChanged(progressIndicator.CustomMessage);
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var view = View;
                // Unsubscribing keeps the indicator from calling FireValueChanged on a binding
                // that has already been disposed.
                if (view != null)
                    view.PropertyChanged -= HandleValueChanged;
            }
            base.Dispose(isDisposing);
        }
    }
}
