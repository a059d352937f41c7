using System;
using AndroidX.RecyclerView.Widget;

namespace Belvarel.Droid.Listeners
{
    /// <summary>
    /// Calls loadMore when a downward scroll shows the last item, and onScrolledToTop when an
    /// upward scroll shows the first one.
    /// </summary>
    public class RecyclerViewScrollListener : RecyclerView.OnScrollListener
    {
        readonly Action loadMore;
        readonly Action onScrolledToTop;

        public RecyclerViewScrollListener(RecyclerView.LayoutManager layoutManager, Action loadMore, Action onScrolledToTop)
        {
            this.loadMore = loadMore;
            this.onScrolledToTop = onScrolledToTop;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);

            // The positions come from the attached children, so any layout manager will do.
            if (recyclerView.ChildCount == 0)
                return;

            var firstVisible = recyclerView.GetChildAdapterPosition(recyclerView.GetChildAt(0));
            var itemCount = recyclerView.GetAdapter()?.ItemCount ?? 0;

            if (dy > 0 && firstVisible + recyclerView.ChildCount >= itemCount)
                loadMore?.Invoke();
            else if (dy < 0 && firstVisible == 0)
                onScrolledToTop?.Invoke();
        }
    }
}
