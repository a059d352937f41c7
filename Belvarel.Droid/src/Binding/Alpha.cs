/*
 * Binding target that writes a float value to a View's Alpha; a null view or a null value leaves
 * the view unchanged.
 */
using System;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Belvarel.Droid.Binding
{
    class Alpha : MvxAndroidTargetBinding
    {
        public Alpha(View view) : base(view)
        {

        }
        public override Type TargetType => typeof(float);
        protected override void SetValueImpl(object target, object value)
        {
            View layout = target as View;
            if (layout == null || value == null)
                return;

            // Unboxing needs a boxed float exactly; a boxed double or int would throw here.
            layout.Alpha = (float)value;
        }
    }
}
