/*
 * Order screen with two bottom bars, the normal layout and the delate layout, switched by
 * ShowNormalBar and ShowDelateBar. OnCreateView stores the inflated root and hands both methods to
 * the view model as delegates, so the view model starts the switches. Each switch first slides the
 * current bar down from y 0 to 500 over 200 ms. In that animation's end callback it hides the bar
 * and slides the other one up from 500 to 0 over another 200 ms. The switch also toggles
 * MainActivity's back button and its CustomPlatformBackAction, then tells the view model to show
 * or hide checkboxes and refresh. Both methods need root, so they must run after OnCreateView, and
 * the hosting activity must be a MainActivity or the casts throw.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Locations;

using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;

using Belvarel.Droid.Activities;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    public class OrderSubFragment : BaseFragment<OrderSubViewModel>
    {
        // objs
        View root;

        //-------------------------------------------------------------------------------
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            root = this.BindingInflate(Resource.Layout.fragment_order, null);

            if (CurrentViewModel != null)
            {
                // The delegates are assigned only when a view model exists at creation time.
                // Without them the view model has no way to switch bars. Once assigned, the view
                // model holds references to this fragment's methods.
                CurrentViewModel.ShowDelateBar = ShowDelateBar;
                CurrentViewModel.ShowNormalBar = ShowNormalBar;
            }

            return root;
        }

        //-------------------------------------------------------------------------------
        public void ShowNormalBar()
        {
            ((MainActivity)Activity).HideBackButton();

            // reseet back handler
            ((MainActivity)Activity).CustomPlatformBackAction = null;


            // Both layouts are looked up in root on every call, so root must already be set by
            // OnCreateView.
            var normalView = root.FindViewById(Resource.Id.normal_layout);
            var delateView = root.FindViewById(Resource.Id.delate_layout);

            // The "y" property is the view's top position in pixels within its parent. This moves
            // the delate bar from 0 to 500, that is 500 px down.
            var slideOut = Android.Animation.ObjectAnimator.OfFloat(delateView, "y", 0, 500);
            slideOut.SetDuration(200);
            slideOut.AddListener(new Utils.Listener(
                () =>
                {
                    // Start

                },
                () =>
                {
                    // End         
                    normalView.Visibility = ViewStates.Invisible;
                    // Invisible keeps the normal bar hidden, though still laid out, until the
                    // slide-in's Start lambda shows it, so it does not flash at its final place.
                    // Gone removes the delate bar's space.
                    delateView.Visibility = ViewStates.Gone;

                    // Starting the slide-in only from the slide-out's end callback means the two
                    // bars never move at once, and a full switch takes about 400 ms.
                    var slideIn = Android.Animation.ObjectAnimator.OfFloat(normalView, "y", 500, 0);
                    slideIn.SetDuration(200);
                    slideIn.AddListener(new Utils.Listener(
                        () =>
                        {
                            // Start
                            normalView.Visibility = ViewStates.Visible;

                        },
                        () =>
                        {
                            // End                            

                        }
                    ));
                    slideIn.Start();
                }
            ));
            // Start returns at once, so the checkbox change and refresh below run while the bars
            // are still animating.
            slideOut.Start();
            CurrentViewModel.ShowCheckBoxs(false);
            CurrentViewModel.RefreshView();

        }

        //-------------------------------------------------------------------------------
        public void ShowDelateBar()
        {
            ((MainActivity)Activity).ShowBackButton();

            // set back handler
            ((MainActivity)Activity).CustomPlatformBackAction = ShowNormalBar;


            // Same sequence as ShowNormalBar with the roles swapped: the normal bar slides out and
            // the delate bar slides in.
            var normalView = root.FindViewById(Resource.Id.normal_layout);
            var delateView = root.FindViewById(Resource.Id.delate_layout);

            var slideOut = Android.Animation.ObjectAnimator.OfFloat(normalView, "y", 0, 500);
            slideOut.SetDuration(200);
            slideOut.AddListener(new Utils.Listener(
                () =>
                {
                    // Start

                },
                () =>
                {
                    // End         
                    delateView.Visibility = ViewStates.Invisible;
                    // Invisible hides the delate bar until its slide-in starts, and Gone frees the
                    // normal bar's space once it has slid away.
                    normalView.Visibility = ViewStates.Gone;

                    var slideIn = Android.Animation.ObjectAnimator.OfFloat(delateView, "y", 500, 0);
                    slideIn.SetDuration(200);
                    slideIn.AddListener(new Utils.Listener(
                        () =>
                        {
                            // Start
                            delateView.Visibility = ViewStates.Visible;

                        },
                        () =>
                        {
                            // End                            

                        }
                        ));
                    // The slide-in begins only after the slide-out has finished, as in
                    // ShowNormalBar.
                    slideIn.Start();
                }
            ));
            slideOut.Start();
            // Passes true to the view model's checkbox switch, whereas ShowNormalBar passes false.
            CurrentViewModel.ShowCheckBoxs(true);
            CurrentViewModel.RefreshView();


        }

    }
}
