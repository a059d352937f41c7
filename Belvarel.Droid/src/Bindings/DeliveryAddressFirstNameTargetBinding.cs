/*
 * Two-way binding for the FirstName field of a DeliveryAddressPopup. The popup's PropertyChanged
 * event is subscribed in the constructor. FirstName is pushed to the source only when the event
 * arrives with PropertyChangedEventArgs. Values from the source are written by the base
 * property-info binding, and Dispose detaches the handler.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Belvarel.Droid.Services;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Belvarel.Droid.Bindings
{
    public class DeliveryAddressFirstNameTargetBinding : MvxPropertyInfoTargetBinding<DeliveryAddressPopup>
    {
        public DeliveryAddressFirstNameTargetBinding(object target, PropertyInfo targetPropertyInfo)
            : base(target, targetPropertyInfo)
        {
            // A missing popup means no subscription is made, so FirstName edits never reach the
            // source.
            var popup = View;

            if (popup == null)
            {
                Console.WriteLine("DeliveryAddressFirstNameTargetBinding: DeliveryAddressPopup is null in DeliveryAddressTargetBinding");
                return;
            }
            popup.PropertyChanged += HandleValueChanged;
        }

        private void HandleValueChanged(object sender, EventArgs e)
        {
            var popup = View;
            if (popup == null)
                return;

            // Events raised with any other argument type, or with null, are ignored. The property
            // name inside the args is not checked, so any property change resends FirstName.
            if (e is PropertyChangedEventArgs)
            {
                FireValueChanged(popup.FirstName);
            }
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        /// <summary>
        /// Detaching here stops the popup's event from keeping this binding reachable and from
        /// calling it after disposal.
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
