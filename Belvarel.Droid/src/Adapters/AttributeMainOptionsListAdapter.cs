/*
 * Lists attributes. Each row shows the attribute name, a nested three-column grid of its options
 * driven by AttributeInternalOptionsListAdapter, and a button that runs the attribute's
 * OnClickAttributeInfo command. Rows are read from ItemsSource only when it is an
 * ObservableCollection<AttributeModel>. Every bind builds a new layout manager and a new inner
 * adapter for that row's attribute. The spacing decoration is added only once for each nested
 * RecyclerView.
 */
using System;
using System.Collections;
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
    public class AttributeMainOptionsListAdapter : MvxRecyclerAdapter
    {
        private ObservableCollection<AttributeModel> list;

        /// <summary>
        /// The base is set first, then the typed copy is taken, then a full refresh follows. Any
        /// source that is not an ObservableCollection&lt;AttributeModel&gt; leaves list null, so
        /// ItemCount reports 0 even though the base holds items.
        /// </summary>
        public override IEnumerable ItemsSource
        {
            get { return base.ItemsSource; }
            set
            {
                base.ItemsSource = value;
                list = value as ObservableCollection<AttributeModel>;
                this.NotifyDataSetChanged();
            }
        }

        public override int ItemCount => list?.Count ?? 0;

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

        /// <summary>
        /// Captured from the top activity when the adapter is created; it is used both for
        /// inflating rows and as the context of each nested grid's layout manager.
        /// </summary>
        private Activity activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = activity.LayoutInflater.Inflate(Resource.Layout.AttributeRecyclerItemView, null);
            return new MainAttributeViewHolder(view);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var data = list[position];

            MainAttributeViewHolder itemViewHolder = (MainAttributeViewHolder)holder;

            itemViewHolder.Attribute = data;
            // A name of "Size" is shown as "Size:"; a null name shows just ":".
            itemViewHolder.tvTitle.Text = data.Name + ":";

            // The span count of 3 here has to match spanCount below, so the decoration's column
            // arithmetic lines up with the real columns.
            GridLayoutManager gridLayoutManager = new GridLayoutManager(activity, 3);
            itemViewHolder.rvInternalOptions.SetLayoutManager(gridLayoutManager);

            // A new inner adapter is built on each bind. A reused holder therefore shows the
            // options of the attribute now bound, not the previous one.
            itemViewHolder.rvInternalOptions.Adapter = new AttributeInternalOptionsListAdapter(data);

            int spanCount = 3; // 3 columns
            int spacing = 20;
            bool includeEdge = false;

            // Holders are recycled and keep their decorations. Without this check each rebind
            // would add another decoration, and the offsets would add up.
            if (itemViewHolder.rvInternalOptions.ItemDecorationCount == 0)
                itemViewHolder.rvInternalOptions.AddItemDecoration(new GridSpacingItemDecoration(spanCount, spacing, includeEdge));

            // DescriptionClick belongs to this same holder, so the removal matches the earlier
            // subscription. Removing before adding leaves exactly one handler however often the
            // holder is rebound.
            itemViewHolder.btnDescription.Click -= itemViewHolder.DescriptionClick;
            itemViewHolder.btnDescription.Click += itemViewHolder.DescriptionClick;
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {

        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {

        }

        private class MainAttributeViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Reassigned on every bind, so DescriptionClick always acts on the attribute now shown
            /// in the row.
            /// </summary>
            public AttributeModel Attribute { get; internal set; }

            public TextView tvTitle;
            public MvxRecyclerView rvInternalOptions;

            public Button btnDescription;

            public MainAttributeViewHolder(View itemView) : base(itemView)
            {
                tvTitle = itemView.FindViewById<TextView>(Resource.Id.tvTitle);
                rvInternalOptions = itemView.FindViewById<MvxRecyclerView>(Resource.Id.rvInternalOptions);

                btnDescription = itemView.FindViewById<Button>(Resource.Id.btnDescription);
            }

            internal void DescriptionClick(object sender, EventArgs e)
            {
                Attribute?.OnClickAttributeInfo?.Execute();
            }
        }

        /// <summary>
        /// Spreads a fixed gap among the columns of a grid by giving each item left and right
        /// offsets based on its column, plus vertical offsets based on its row.
        /// </summary>
        private class GridSpacingItemDecoration : RecyclerView.ItemDecoration
        {
            private int spanCount;
            private int spacing;
            private bool includeEdge;

            public GridSpacingItemDecoration(int spanCount, int spacing, bool includeEdge)
            {
                this.spanCount = spanCount;
                this.spacing = spacing;
                this.includeEdge = includeEdge;
            }

            /// <summary>
            /// With spanCount 3, spacing 20 and no edge, integer division gives left/right offsets
            /// of 0/14, 6/7 and 13/0 for columns 0 to 2. The gaps between columns are 14+6 and
            /// 7+13, both 20, and the outer edges are 0. With includeEdge, the offsets are 20/6,
            /// 14/13 and 7/20, so the outer edges also get 20. The first row then gets a top offset
            /// and every item gets a bottom offset.
            /// </summary>
            public override void GetItemOffsets(Android.Graphics.Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
            {
                int position = parent.GetChildAdapterPosition(view);
                int column = position % spanCount;

                if (includeEdge)
                {
                    outRect.Left = spacing - column * spacing / spanCount;
                    outRect.Right = (column + 1) * spacing / spanCount;

                    if (position < spanCount)
                    { // top edge
                        outRect.Top = spacing;
                    }
                    outRect.Bottom = spacing; // item bottom
                }
                else
                {
                    outRect.Left = column * spacing / spanCount;
                    outRect.Right = spacing - (column + 1) * spacing / spanCount;
                    // Without edges, only rows after the first get a top gap, which separates the
                    // rows without padding the top of the grid.
                    if (position >= spanCount)
                    {
                        outRect.Top = spacing; // item top
                    }
                }
            }
        }
    }
}
