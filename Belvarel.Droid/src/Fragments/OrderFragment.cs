/*
 * Switches the orders screen between a normal bar and a delete bar, sliding one out before the
 * other slides in, and gives the view model both switches as delegates so it can trigger them.
 * Entering delete mode shows the activity's back button and routes back presses to ShowNormalBar;
 * leaving it hides the button and clears that route. Each switch also sets checkbox visibility in
 * the view model and refreshes it at once, without waiting for the animation.
 */
using Android.Animation;
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Belvarel.Droid.Activities;
using Belvarel.Droid.Utils;
using Belvarel.Droid.Events;
using Android.Widget;
using Android.Content;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    public class OrderFragment : BaseFragment<OrderSubViewModel>
    {
        private View root;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            root = this.BindingInflate(Resource.Layout.OrdersActivityLayout, null);

            // Without a view model the delegates are never set, so nothing can request a bar
            // change.
            if (CurrentViewModel != null)
            {
                CurrentViewModel.ShowDelateBar = ShowDelateBar;
                CurrentViewModel.ShowNormalBar = ShowNormalBar;
            }

            return root;
        }

        public void ShowNormalBar()
        {
            (Activity as MainActivity).HideBackButton();
            (Activity as MainActivity).CustomPlatformBackAction = null;
            
            var normalLayout = root.FindViewById<View>(Resource.Id.navbarOrdersNormal);
            var delateLayout = root.FindViewById<View>(Resource.Id.navbarOrdersDelete);
            
            // Animates the y property from 0 to 500 over 200 ms. The second action given to
            // Listener hides the incoming bar (Invisible) and removes the outgoing one from layout
            // (Gone). It then slides the incoming bar from 500 back to 0, and the slide-in's first
            // action makes it Visible.
            var slideOut = ObjectAnimator.OfFloat(delateLayout, "y", 0f, 500f);
            slideOut.SetDuration(200);
            slideOut.AddListener(new Listener(() => { },
                () =>
                {
                    normalLayout.Visibility = ViewStates.Invisible;
                    delateLayout.Visibility = ViewStates.Gone;

                    var slideIn = ObjectAnimator.OfFloat(normalLayout, "y", 500f, 0f);
                    slideIn.SetDuration(200);
                    slideIn.AddListener(new Listener(
                            () => { normalLayout.Visibility = ViewStates.Visible; },
                            () => { })
                    );
                    slideIn.Start();
                }));

            slideOut.Start();

            CurrentViewModel.ShowCheckBoxs(false);
            CurrentViewModel.RefreshView();
        }

        /// <summary>
        /// Mirror of ShowNormalBar with the two bars swapped; it sets ShowNormalBar as the back
        /// action so that a back press leaves delete mode.
        /// </summary>
        public void ShowDelateBar()
        {
            (Activity as MainActivity).ShowBackButton();
            (Activity as MainActivity).CustomPlatformBackAction = ShowNormalBar;
            
            var normalLayout = root.FindViewById<View>(Resource.Id.navbarOrdersNormal);
            var delateLayout = root.FindViewById<View>(Resource.Id.navbarOrdersDelete);

            var slideOut = ObjectAnimator.OfFloat(normalLayout, "y", 0f, 500f);
            slideOut.SetDuration(200);
            slideOut.AddListener(new Listener(() => { },
                () =>
                {
                    delateLayout.Visibility = ViewStates.Invisible;
                    normalLayout.Visibility = ViewStates.Gone;

                    var slideIn = ObjectAnimator.OfFloat(delateLayout, "y", 500f, 0f);
                    slideIn.SetDuration(200);
                    slideIn.AddListener(new Listener(
                            () => { delateLayout.Visibility = ViewStates.Visible; },
                            () => { })
                    );
                    slideIn.Start();
                }));

            slideOut.Start();

            CurrentViewModel.ShowCheckBoxs(true);
            CurrentViewModel.RefreshView();
        }
    }
}
