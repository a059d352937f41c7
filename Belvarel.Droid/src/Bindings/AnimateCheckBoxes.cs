/*
 * Drives a FrameLayout's visibility from a bound int. A value of 0 makes it Gone and 1 makes it
 * Visible. A value of 2 slides it in along x from 100 to 0, and 3 slides it out from 0 to 100;
 * each slide takes 200 ms. Null, non-int and any other values do nothing. Visibility changes are
 * placed in the lambdas marked Start and End, so the view appears only as the slide-in begins and
 * is removed only after the slide-out ends.
 */
using System;
using Android.Animation;
using Android.Widget;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Belvarel.Droid.Bindings
{
    class AnimateCheckBoxes : MvxAndroidTargetBinding
    {
        public AnimateCheckBoxes(FrameLayout view)
            : base(view)
        {
        }

        public override Type TargetType
        {
            get { return typeof(int); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            var view = target as FrameLayout;
            // `value as int?` gives null for any value that is not a boxed int, so such values are
            // ignored.
            var index = value as int?;

            if (index != null)
            {
                if (index == 2)
                {
                    // Invisible keeps the view's layout space but hides it until the Start lambda
                    // makes it Visible. Without this it would show at its old position before the
                    // slide begins.
                    view.Visibility = ViewStates.Invisible;
                    var animation = ObjectAnimator.OfFloat(view, "x", 100, 0);
                    animation.SetDuration(200);
                    animation.AddListener(new Utils.Listener(
                        () =>
                        {
                            // Start
                            view.Visibility = ViewStates.Visible;
                        },
                        () =>
                        {
                            // End

                        }
                    ));
                    animation.Start();
                }
                else if (index == 3)
                {
                    view.Visibility = ViewStates.Visible;

                    // The view stays Visible while it slides out and becomes Gone only in the End
                    // lambda, so it frees its layout space after the motion finishes.
                    var animation = ObjectAnimator.OfFloat(view, "x", 0, 100);
                    animation.SetDuration(200);
                    animation.AddListener(new Utils.Listener(
                        () =>
                        {
                            // Start


                        },
                        () =>
                        {
                            // End
                            view.Visibility = ViewStates.Gone;
                        }
                    ));
                    animation.Start();

                }
                else if (index == 0)
                    view.Visibility = ViewStates.Gone;
                else if (index == 1)
                    view.Visibility = ViewStates.Visible;
            }
        }
    }
}
