/*
 * Two-way binding for the ZipCode field of a DeliveryAddressPopup. The constructor subscribes to
 * the popup's PropertyChanged, and every raise pushes the current ZipCode to the source. Incoming
 * values are written by the base property-info binding. Dispose detaches the subscription.
 */
using System;
using System.Reflection;
using Belvarel.Droid.Services;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Belvarel.Droid.Bindings
{
    public class DeliveryAddressZipCodeTargetBinding : MvxPropertyInfoTargetBinding<DeliveryAddressPopup>
    {
        public DeliveryAddressZipCodeTargetBinding(object target, PropertyInfo targetPropertyInfo)
            : base(target, targetPropertyInfo)
        {
            // If the popup is null, the binding still exists but nothing is subscribed, so ZipCode
            // edits do not reach the source.
            var popup = View;

            if (popup == null)
            {
                Console.WriteLine("DeliveryAddressPopup is null in DeliveryAddressZipCodeTargetBinding");
                return;
            }
            popup.PropertyChanged += HandleValueChanged;
        }

        private void HandleValueChanged(object sender, EventArgs e)
        {
            var popup = View;
            if (popup == null)
                return;

            // PropertyChanged is not filtered, so any field change in the popup also pushes
            // ZipCode again.
            FireValueChanged(popup.ZipCode);
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        /// <summary>
        /// The handler is detached so that the popup's event no longer references this binding once
        /// it is disposed.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var popup = View;
                if (popup != null)
                {
                    popup.PropertyChanged -= HandleValueChanged;
                }
            }
            base.Dispose(isDisposing);
        }
    }
}
