// Stands in for Android Support v4/v7 and AndroidX (fragments, pagers, RecyclerView, DrawerLayout): each AndroidX twin derives from its Support twin.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
	public class FragmentActivity : Android.App.Activity
	{
		AndroidX.Fragment.App.FragmentManager fragmentManager;
		public AndroidX.Fragment.App.FragmentManager SupportFragmentManager => fragmentManager ??= new AndroidX.Fragment.App.FragmentManager(this);
		// Its fragments follow the activity: they resume after it and pause before it.
		internal override void Resume() { base.Resume(); SupportFragmentManager.Fragments.ToList().ForEach(f => f.Resume()); }
		internal override void Pause() { SupportFragmentManager.Fragments.ToList().ForEach(f => f.Pause()); base.Pause(); }
	}

	public class Fragment : Java.Lang.Object
	{
		public FragmentActivity Activity { get; private set; }
		public Context Context => Activity;
		public FragmentManager FragmentManager { get; private set; }
		public global::Android.Views.View View { get; private set; }
		bool isResumed;
		internal string Tag;
		AndroidX.Fragment.App.FragmentManager childFragmentManager;
		// The fragments of its child manager follow it: they resume after it, pause before it and end with it.
		public FragmentManager ChildFragmentManager => childFragmentManager ??= new AndroidX.Fragment.App.FragmentManager(Activity);
		public virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated(global::Android.Views.View view, Bundle savedInstanceState) { }
		public virtual void OnResume() { }
		public virtual void OnPause() { }
		public virtual void OnDestroy() { }
		public virtual void OnSaveInstanceState(Bundle outState) { }
		public virtual void OnHiddenChanged(bool hidden) { }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

		internal void Attach(FragmentManager fragmentManager, ViewGroup container)
		{
			FragmentManager = fragmentManager;
			Activity = fragmentManager.Activity;
			// These callbacks run at once, during Commit, with a null saved state, unlike Android,
			// where a committed transaction runs later on the main thread.
			OnCreate(null);
			View = OnCreateView(LayoutInflater.From(Activity), container, null);
			if (View != null)
				OnViewCreated(View, null);
			if (Activity.IsResumed)
				Resume();
		}

		internal void Resume() { if (!isResumed) { isResumed = true; OnResume(); childFragmentManager?.Fragments.ToList().ForEach(f => f.Resume()); } }
		internal void Pause() { if (isResumed) { childFragmentManager?.Fragments.ToList().ForEach(f => f.Pause()); isResumed = false; OnPause(); } }

		internal void Detach()
		{
			Pause();
			childFragmentManager?.Fragments.ToList().ForEach(childFragmentManager.Remove);
			childFragmentManager = null;
			OnDestroy();
			View?.Parent?.RemoveView(View);
			View = null;
			FragmentManager = null;
		}
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly List<Fragment> fragments = new List<Fragment>();
		internal FragmentManager(FragmentActivity activity) { Activity = activity; }
		internal FragmentActivity Activity { get; }
		public IList<Fragment> Fragments => fragments.ToList();
		public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

		internal void Add(Fragment fragment, ViewGroup container)
		{
			// A fragment that is already added is silently ignored here, unlike Android, which
			// throws IllegalStateException.
			if (fragment == null || fragments.Contains(fragment))
				return;
			fragments.Add(fragment);
			fragment.Attach(this, container);
		}

		internal void Show(int containerViewId, Fragment fragment, bool replace)
		{
			var container = Activity.FindViewById<ViewGroup>(containerViewId);
			if (replace)
				fragments.Where(f => f.View != null && f.View.Parent == container).ToList().ForEach(Remove);
			Add(fragment, container);
			if (fragment.View != null && fragment.View.Parent == null)
				container.AddView(fragment.View);
		}

		internal void Remove(Fragment fragment)
		{
			if (fragments.Remove(fragment))
				fragment.Detach();
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager fragmentManager;
		readonly List<Action> operations = new List<Action>();
		internal FragmentTransaction(FragmentManager fragmentManager) { this.fragmentManager = fragmentManager; }
		public FragmentTransaction Add(int containerViewId, Fragment fragment) { operations.Add(() => fragmentManager.Show(containerViewId, fragment, false)); return this; }
		public FragmentTransaction Replace(int containerViewId, Fragment fragment) { operations.Add(() => fragmentManager.Show(containerViewId, fragment, true)); return this; }
		public FragmentTransaction Remove(Fragment fragment) { operations.Add(() => fragmentManager.Remove(fragment)); return this; }
		/// <summary>
		/// Operations run at once, in the order they were queued, and 0 is returned, unlike
		/// Android, where commit schedules the work and returns a negative number unless the
		/// transaction was added to the back stack.
		/// </summary>
		public int Commit() { operations.ForEach(o => o()); return 0; }
	}

	public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager fragmentManager;
		public FragmentPagerAdapter(FragmentManager fm) { fragmentManager = fm; }
		public abstract Fragment GetItem(int position);

		// As on Android, the page's fragment the manager holds under the pager's tag for the position is used again; only a missing one comes from GetItem.
		internal override global::Android.Views.View Instantiate(ViewGroup container, int position)
		{
			var tag = $"android:switcher:{container.Id}:{position}";
			var fragment = fragmentManager.Fragments.FirstOrDefault(f => f.Tag == tag);
			if (fragment == null && (fragment = GetItem(position)) != null)
				fragment.Tag = tag;
			fragment?.View?.Parent?.RemoveView(fragment.View);
			fragmentManager.Add(fragment, container);
			return fragment?.View;
		}
	}
}

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
		internal virtual global::Android.Views.View Instantiate(ViewGroup container, int position) => null;
	}

	public class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		int current;
		public ViewPager(Context context) : base(context) { }
		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;
		public PagerAdapter Adapter { get => adapter; set { adapter = value; Populate(); } }
		public int CurrentItem { get => current; set => SetCurrentItem(value, true); }

		/// <summary>
		/// smoothScroll is ignored and nothing is animated. Only state 0 is raised, once, and only
		/// when the item changes, unlike Android, which passes through the dragging or settling
		/// states and also reports the selected page.
		/// </summary>
		public void SetCurrentItem(int item, bool smoothScroll)
		{
			var changed = item != current;
			current = item;
			Populate();
			if (changed)
				OnPageScrollStateChanged(0);
		}

		// As on Android, the pages are made by the first layout, once the pager is attached to a window.
		internal override void OnAttachedToWindow() => Populate();

		void Populate()
		{
			if (!IsAttachedToWindow)
				return;
			RemoveAllViews();
			// Only the current page is kept as a child, unlike Android's ViewPager, which by
			// default also keeps one page on each side.
			var page = adapter != null && current < adapter.Count ? adapter.Instantiate(this, current) : null;
			if (page != null)
				AddView(page);
		}

		internal virtual void OnPageScrollStateChanged(int state) => PageScrollStateChanged?.Invoke(this, new PageScrollStateChangedEventArgs(state));

		public class PageScrollStateChangedEventArgs : EventArgs
		{
			public PageScrollStateChangedEventArgs(int state) { State = state; }
			public int State { get; }
		}
	}
}

namespace Android.Support.V7.Widget
{
	public class Toolbar : ViewGroup { public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { } }
}

namespace AndroidX.Fragment.App
{
	public class FragmentActivity : Android.Support.V4.App.FragmentActivity { }
	public class Fragment : Android.Support.V4.App.Fragment { public new FragmentManager FragmentManager => (FragmentManager)base.FragmentManager; }
	public class FragmentManager : Android.Support.V4.App.FragmentManager { internal FragmentManager(Android.Support.V4.App.FragmentActivity activity) : base(activity) { } }

	public abstract class FragmentPagerAdapter : Android.Support.V4.App.FragmentPagerAdapter
	{
		public FragmentPagerAdapter(FragmentManager fm) : base(fm) { }
		public abstract override Fragment GetItem(int position);
	}
}

namespace AndroidX.ViewPager.Widget
{
	public class ViewPager : Android.Support.V4.View.ViewPager
	{
		public ViewPager(Context context) : base(context) { }
		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public new event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;
		internal override void OnPageScrollStateChanged(int state) { base.OnPageScrollStateChanged(state); PageScrollStateChanged?.Invoke(this, new PageScrollStateChangedEventArgs(state)); }
		public new class PageScrollStateChangedEventArgs : Android.Support.V4.View.ViewPager.PageScrollStateChangedEventArgs { public PageScrollStateChangedEventArgs(int state) : base(state) { } }
	}
}

namespace AndroidX.DrawerLayout.Widget
{
	public class DrawerLayout : ViewGroup { public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { } }
}

namespace AndroidX.RecyclerView.Widget
{
	public class RecyclerView : ViewGroup
	{
		Adapter adapter;
		LayoutManager layout;
		readonly List<ViewHolder> holders = new List<ViewHolder>();
		/// <summary>
		/// GetItemOffsets is never called on these decorations, and the layout manager is only
		/// stored, so nothing is laid out.
		/// </summary>
		readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
		public RecyclerView(Context context) : base(context) { }
		public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public bool HasFixedSize { get; set; }
		public int ItemDecorationCount => decorations.Count;
		public LayoutManager GetLayoutManager() => layout;
		public virtual void SetLayoutManager(LayoutManager layout) => this.layout = layout;
		public Adapter GetAdapter() => adapter;
		public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);
		public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);
		public int GetChildAdapterPosition(View child) => holders.FindIndex(h => h.ItemView == child);
		/// <summary>
		/// Nothing scrolls here: the given x and y only go to each listener's OnScrolled.
		/// </summary>
		public void ScrollBy(int x, int y) => scrollListeners.ToList().ForEach(l => l.OnScrolled(this, x, y));

		// The app's bindings update lists from its worker threads: one refresh at a time.
		public virtual void SetAdapter(Adapter adapter)
		{
			lock (holders)
			{
				Clear();
				if (this.adapter != null)
					this.adapter.Owner = null;
				this.adapter = adapter;
				if (adapter != null)
					adapter.Owner = this;
				Fill();
			}
		}

		internal void Refresh() { lock (holders) { Clear(); Fill(); } }
		/// <summary>
		/// The holder is rebound at once, unlike Android, which rebinds on the next layout pass.
		/// </summary>
		internal void Rebind(int position) { if (position >= 0 && position < holders.Count) adapter.OnBindViewHolder(holders[position], position); }

		void Clear()
		{
			foreach (var holder in holders)
			{
				adapter.OnViewDetachedFromWindow(holder);
				adapter.OnViewRecycled(holder);
			}
			holders.Clear();
			RemoveAllViews();
		}

		/// <summary>
		/// A holder is created and bound for every item, with no recycling, unlike Android, which
		/// binds only the items it lays out.
		/// </summary>
		void Fill()
		{
			for (var i = 0; adapter != null && i < adapter.ItemCount; i++)
			{
				var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
				holder.AdapterPosition = i;
				adapter.OnBindViewHolder(holder, i);
				holders.Add(holder);
				AddView(holder.ItemView);
				adapter.OnViewAttachedToWindow(holder);
			}
		}

		public abstract class Adapter : Java.Lang.Object
		{
			internal RecyclerView Owner;
			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder(ViewHolder holder, int position);
			public virtual int GetItemViewType(int position) => 0;
			public virtual void OnViewRecycled(Java.Lang.Object holder) { }
			public virtual void OnViewAttachedToWindow(Java.Lang.Object holder) { }
			public virtual void OnViewDetachedFromWindow(Java.Lang.Object holder) { }
			public void NotifyDataSetChanged() => Owner?.Refresh();
			public void NotifyItemChanged(int position) => Owner?.Rebind(position);
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			public ViewHolder(View itemView) { ItemView = itemView; }
			public View ItemView { get; }
			public int AdapterPosition { get; internal set; } = -1;
		}

		public abstract class ItemDecoration : Java.Lang.Object { public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) { } }

		public abstract class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
			public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
		}

		public abstract class LayoutManager : Java.Lang.Object
		{
			protected LayoutManager() { }
			protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		}

		public new class LayoutParams : MarginLayoutParams { protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { } }
		public class State : Java.Lang.Object { }
		public class Recycler : Java.Lang.Object { }
	}

	public class GridLayoutManager : RecyclerView.LayoutManager
	{
		public GridLayoutManager(Context context, int spanCount) { SpanCount = spanCount; }
		public int SpanCount { get; }
	}
}
