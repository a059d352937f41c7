// Stands in for MvvmCross's bindable list views (MvxRecyclerView and its adapter, MvxGridView and MvxAdapter): every item is inflated from the item template and bound to the item.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public static class MvxAttributeHelpers
    {
        public static int ReadTemplateId(IAttributeSet attrs)
        {
            var name = attrs?.GetAttributeValue(null, "MvxItemTemplate")?.Split('/').Last();
            return name == null ? 0 : (int)LayoutInflater.ResourceType.GetNestedType("Layout").GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase).GetValue(null);
        }

        internal static void Observe(IEnumerable oldItems, IEnumerable newItems, NotifyCollectionChangedEventHandler handler)
        {
            if (oldItems is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= handler;
            if (newItems is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += handler;
        }

        internal static void Click(ICommand command, object item)
        {
            if (command?.CanExecute(item) == true)
                command.Execute(item);
        }
    }

    public interface IMvxAdapter
    {
        event EventHandler DataSetChanged;
        IEnumerable ItemsSource { get; set; }
        int ItemTemplateId { get; set; }
        int Count { get; }
        object GetRawItem(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public class MvxAdapter : Java.Lang.Object, IMvxAdapter
    {
        readonly Context context;
        IEnumerable itemsSource;

        public MvxAdapter(Context context)
        {
            this.context = context;
        }

        public event EventHandler DataSetChanged;

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                MvxAttributeHelpers.Observe(itemsSource, value, OnCollectionChanged);
                itemsSource = value;
                OnCollectionChanged(this, null);
            }
        }

        public int ItemTemplateId { get; set; }

        public int Count => itemsSource?.Cast<object>().Count() ?? 0;

        public object GetRawItem(int position) => itemsSource?.Cast<object>().ElementAtOrDefault(position);

        /// <summary>
        /// This builds a fresh view and binding context on every call and ignores convertView.
        /// MvvmCross's MvxAdapter reuses convertView and rebinds it to the new item.
        /// </summary>
        public virtual View GetView(int position, View convertView, ViewGroup parent) =>
            new MvxAndroidBindingContext(() => context, GetRawItem(position)).BindingInflate(ItemTemplateId, parent, false);

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => DataSetChanged?.Invoke(this, EventArgs.Empty);
    }

    public class MvxAdapterWithChangedEvent : MvxAdapter
    {
        public MvxAdapterWithChangedEvent(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// Every item is added as a child view, with no scrolling or recycling. MvvmCross's MvxGridView
    /// is a GridView fed by its adapter.
    /// </summary>
    public class MvxGridView : ViewGroup
    {
        public MvxGridView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
        {
            Adapter = adapter;
            adapter.ItemTemplateId = MvxAttributeHelpers.ReadTemplateId(attrs);
            adapter.DataSetChanged += (s, e) => Refresh();
        }

        public IMvxAdapter Adapter { get; }

        public IEnumerable ItemsSource
        {
            get => Adapter.ItemsSource;
            set => Adapter.ItemsSource = value;
        }

        public ICommand ItemClick { get; set; }

        void Refresh()
        {
            lock (Adapter)
            {
                RemoveAllViews();
                for (var i = 0; i < Adapter.Count; i++)
                {
                    var item = Adapter.GetRawItem(i);
                    var view = Adapter.GetView(i, null, this);
                    view.Click += (s, e) => MvxAttributeHelpers.Click(ItemClick, item);
                    AddView(view);
                }
            }
        }
    }
}

namespace MvvmCross.Droid.Support.V7.RecyclerView
{
    using MvvmCross.Platforms.Android.Binding.Views;
    using AndroidRecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

    public class MvxRecyclerAdapter : AndroidRecyclerView.Adapter
    {
        IEnumerable itemsSource;

        public virtual IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                MvxAttributeHelpers.Observe(itemsSource, value, OnCollectionChanged);
                itemsSource = value;
                NotifyDataSetChanged();
            }
        }

        public int ItemTemplateId { get; set; }

        public ICommand ItemClick { get; set; }

        public override int ItemCount => itemsSource?.Cast<object>().Count() ?? 0;

        public override AndroidRecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var context = new MvxAndroidBindingContext(() => parent.Context);
            var holder = new ViewHolder(context.BindingInflate(ItemTemplateId, parent, false), context);
            holder.ItemView.Click += (s, e) => MvxAttributeHelpers.Click(ItemClick, context.DataContext);
            return holder;
        }

        public override void OnBindViewHolder(AndroidRecyclerView.ViewHolder holder, int position) =>
            ((ViewHolder)holder).Context.DataContext = itemsSource?.Cast<object>().ElementAtOrDefault(position);

        /// <summary>
        /// Any change redraws every item. MvvmCross's adapter turns adds, removes and moves into
        /// the matching range notifications.
        /// </summary>
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();

        class ViewHolder : AndroidRecyclerView.ViewHolder
        {
            public ViewHolder(View itemView, MvxAndroidBindingContext context) : base(itemView)
            {
                Context = context;
            }

            public MvxAndroidBindingContext Context { get; }
        }
    }

    public class MvxRecyclerView : AndroidRecyclerView
    {
        public MvxRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SetAdapter(new MvxRecyclerAdapter { ItemTemplateId = MvxAttributeHelpers.ReadTemplateId(attrs) });
        }

        // A new adapter takes over the items, template and click command of the one it replaces.
        public MvxRecyclerAdapter Adapter
        {
            get => GetAdapter() as MvxRecyclerAdapter;
            set
            {
                var old = Adapter;
                if (old != null && value != null)
                {
                    value.ItemTemplateId = old.ItemTemplateId;
                    value.ItemClick = old.ItemClick;
                    value.ItemsSource = old.ItemsSource;
                    old.ItemsSource = null;
                }
                SetAdapter(value);
            }
        }

        public IEnumerable ItemsSource
        {
            get => Adapter?.ItemsSource;
            set => Adapter.ItemsSource = value;
        }

        public ICommand ItemClick
        {
            get => Adapter?.ItemClick;
            set => Adapter.ItemClick = value;
        }
    }
}
