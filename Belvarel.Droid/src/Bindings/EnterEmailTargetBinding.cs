/*
 * Two-way MvvmCross binding on an EnterEmailPopup property. The constructor subscribes to the
 * popup's PropertyChanged, each change sends the popup's Email back to the source, and disposal
 * unsubscribes. If the popup is null when the binding is built, it only writes a console message,
 * and no value ever flows back from the view.
 */
using Android.Telephony;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;
using static Android.Provider.UserDictionary;
using Console = System.Console;
using Belvarel.Droid.Services;
using EventArgs = System.EventArgs;
using System.Reflection;

namespace Belvarel.Droid.Bindings
{
    public class EnterEmailTargetBinding : MvxPropertyInfoTargetBinding<EnterEmailPopup>
    {
        public EnterEmailTargetBinding(object target, PropertyInfo targetPropertyInfo)
            : base(target, targetPropertyInfo)
        {
            var view = View;
            if (view == null)
            {
                Console.WriteLine("EnterEmailPopup is null in EnterEmailTargetBinding");
            }
            else
            {
                view.PropertyChanged += HandleValueChanged;
            }
        }

        void HandleValueChanged(object sender, EventArgs e)
        {
            var view = View;
            if (view == null)
                return;

            // The property name is not checked, so a PropertyChangedEventArgs for any property
            // re-sends the current Email.
            if (e is System.ComponentModel.PropertyChangedEventArgs)
                FireValueChanged(view.Email);
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        protected override void Dispose(bool isDisposing)
        {
            // Detaching the handler stops the popup from calling FireValueChanged on a disposed
            // binding and from keeping this binding referenced.
            if (isDisposing)
            {
                var view = View;
                if (view != null)
                    view.PropertyChanged -= HandleValueChanged;
            }
            base.Dispose(isDisposing);
        }
    }
}
