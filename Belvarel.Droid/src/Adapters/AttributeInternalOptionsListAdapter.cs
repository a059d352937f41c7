/*
 * Shows the option values of one attribute as a list, colours each row by its IsSelected flag, and
 * sends taps to the attribute's OnSelectAttribute command. The adapter reads straight from
 * mainAttribute.Details, which is captured once in the constructor, so the item count follows that
 * collection. Each view holder gets a callback that asks the adapter to rebind one position. After
 * a tap, the tapped row and any row that was selected are redrawn from their current IsSelected
 * flags. The holder never sets IsSelected itself, so the command must change it before the rebind
 * happens.
 */
using System;
using System.Collections.ObjectModel;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross;
using MvvmCross.Platforms.Android;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Belvarel.Models;

namespace Belvarel.Droid.Adapters
{
    public class AttributeInternalOptionsListAdapter : MvxRecyclerAdapter
    {
        private AttributeModel mainAttribute;
        private ObservableCollection<AttributeDetailsModel> list;

        /// <summary>
        /// Resolved once, when the adapter is constructed, from whatever activity is on top at that
        /// moment; it is used only to inflate item layouts.
        /// </summary>
        private Activity activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

        public AttributeInternalOptionsListAdapter(AttributeModel mainAttribute)
        {
            this.mainAttribute = mainAttribute;
            this.list = mainAttribute.Details;
        }

        /// <summary>
        /// A null Details collection gives an empty list instead of throwing.
        /// </summary>
        public override int ItemCount => list?.Count ?? 0;

        /// <summary>
        /// Any exception thrown by the base recycling logic is caught and discarded, so recycling a
        /// holder never throws out of this method.
        /// </summary>
        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            try
            {

                base.OnViewRecycled(holder);
            }
            catch (Exception)
            {

            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = activity.LayoutInflater.Inflate(Resource.Layout.AttributeOptionRecyclerItemView, null);
            // Holders call back with a position; NotifyItemChanged makes the RecyclerView run
            // OnBindViewHolder again for that row, which repaints its background.
            return new InternalAttributeViewHolder(view, mainAttribute, (position) =>
            {
                NotifyItemChanged(position);
            });
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var data = list[position];

            InternalAttributeViewHolder itemViewHolder = (InternalAttributeViewHolder)holder;

            itemViewHolder.AttributeDetailsModel = data;

            // The background is set in both branches because holders are reused; a recycled holder
            // would otherwise keep the previous row's background.
            if (data.IsSelected)
            {
                itemViewHolder.flContainer.SetBackgroundResource(Resource.Drawable.button_selected);
            }
            else
            {
                itemViewHolder.flContainer.SetBackgroundResource(Resource.Drawable.button_normal);
            }

            // A detail without AttributeDetails shows an empty label.
            itemViewHolder.tvOption.Text = data.AttributeDetails?.Name ?? string.Empty;
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {

        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {

        }

        private class InternalAttributeViewHolder : RecyclerView.ViewHolder
        {
            public AttributeDetailsModel AttributeDetailsModel { get; internal set; }

            public FrameLayout flContainer;
            public TextView tvOption;
            public ImageView ivChecked;

            public InternalAttributeViewHolder(View itemView, AttributeModel mainAttribute, Action<int> onClick) : base(itemView)
            {
                flContainer = itemView.FindViewById<FrameLayout>(Resource.Id.flContainer);
                tvOption = itemView.FindViewById<TextView>(Resource.Id.tvOption);
                ivChecked = itemView.FindViewById<ImageView>(Resource.Id.ivChecked);

                // The loop runs in index order over every detail. The tapped index gets the
                // command plus a rebind. Any other index that is currently selected also gets the
                // command and a rebind. Example: with three details, where 0 is selected and 2 is
                // tapped, the command runs for detail 0 and then for detail 2, and positions 0 and
                // 2 are redrawn. IsSelected is read at each step, after the earlier commands have
                // run.
                itemView.Click += (s, e) =>
                {
                    if (mainAttribute != null && mainAttribute.Details != null)
                    {
                        for (int i = 0; i < mainAttribute.Details.Count; i++)
                        {
                            if (i == AdapterPosition)
                            {
                                mainAttribute?.OnSelectAttribute?.Execute(mainAttribute.Details[i]);
                                onClick?.Invoke(AdapterPosition);
                            }
                            else if (mainAttribute.Details[i].IsSelected)
                            {
                                mainAttribute?.OnSelectAttribute?.Execute(mainAttribute.Details[i]);
                                onClick?.Invoke(i);
                            }
                        }
                    }
                };
            }
        }
    }
}
