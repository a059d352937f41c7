using System;
using System.Reflection;
using Belvarel.Droid.Services;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Belvarel.Droid.Bindings
{
    public class ShareMiuiBinding : MvxPropertyInfoTargetBinding<ShareMiuiPopup>
    {
        public ShareMiuiBinding(object target, PropertyInfo targetPropertyInfo) : base(target, targetPropertyInfo)
        {
            var popup = View;
            if (popup == null)
            {
                Console.WriteLine("ShareMiuiPopup is null in ShareMiuiBinding");
                return;
            }
            popup.PropertyChanged += HandleValueChanged;
        }

        private void HandleValueChanged(object sender, EventArgs e)
        {
            var popup = View;
            if (popup == null)
                return;

            FireValueChanged(popup.IsDoNotShowAgainChecked);
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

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
