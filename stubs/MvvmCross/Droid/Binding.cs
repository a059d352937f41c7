// Stands in for MvvmCross.Binding and its Android half: target bindings, their factories, value converters by name, and BindingInflate applying each MvxBind attribute.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Android.Content;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.Platforms.Android.Binding;

namespace MvvmCross.Binding
{
    public enum MvxBindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneTime,
        OneWayToSource
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    public interface IMvxTargetBinding : IDisposable
    {
        Type TargetType { get; }
        MvxBindingMode DefaultMode { get; }
        /// <summary>
        /// Handlers get the bare new value here; in MvvmCross this event is an
        /// EventHandler&lt;MvxTargetChangedEventArgs&gt;.
        /// </summary>
        event Action<object> ValueChanged;
        void SetValue(object value);
    }

    public abstract class MvxConvertingTargetBinding : IMvxTargetBinding
    {
        bool updating;

        protected MvxConvertingTargetBinding(object target)
        {
            Target = target;
        }

        public object Target { get; }

        public abstract Type TargetType { get; }

        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public event Action<object> ValueChanged;

        public void SetValue(object value)
        {
            updating = true;
            try
            {
                SetValueImpl(Target, MvxBinder.MakeSafe(value, TargetType));
            }
            finally
            {
                updating = false;
            }
        }

        protected abstract void SetValueImpl(object target, object value);

        protected void FireValueChanged(object newValue)
        {
            if (!updating)
                ValueChanged?.Invoke(newValue);
        }

        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }

    public class MvxPropertyInfoTargetBinding : MvxConvertingTargetBinding
    {
        readonly PropertyInfo property;

        public MvxPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo) : base(target)
        {
            property = targetPropertyInfo;
        }

        public override Type TargetType => property.PropertyType;

        protected override void SetValueImpl(object target, object value) => property.SetValue(target, value);
    }

    public class MvxPropertyInfoTargetBinding<T> : MvxPropertyInfoTargetBinding where T : class
    {
        public MvxPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo) : base(target, targetPropertyInfo)
        {
        }

        protected T View => Target as T;
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxPluginTargetBindingFactory
    {
        Type TargetType { get; }
        string TargetName { get; }
        IMvxTargetBinding CreateBinding(object target);
    }

    public class MvxCustomBindingFactory<T> : IMvxPluginTargetBindingFactory where T : class
    {
        readonly Func<T, IMvxTargetBinding> create;

        public MvxCustomBindingFactory(string targetName, Func<T, IMvxTargetBinding> targetBindingCreator)
        {
            TargetName = targetName;
            create = targetBindingCreator;
        }

        public Type TargetType => typeof(T);

        public string TargetName { get; }

        public IMvxTargetBinding CreateBinding(object target) => create((T)target);
    }

    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterFactory(IMvxPluginTargetBindingFactory factory);
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        readonly Dictionary<(Type, string), IMvxPluginTargetBindingFactory> factories = new Dictionary<(Type, string), IMvxPluginTargetBindingFactory>();

        public void RegisterFactory(IMvxPluginTargetBindingFactory factory) => factories[(factory.TargetType, factory.TargetName)] = factory;

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
                if (factories.TryGetValue((type, targetName), out var factory))
                    return factory.CreateBinding(target);
            return null;
        }
    }

    public static class MvxTargetBindingFactoryRegistryExtensions
    {
        public static void RegisterCustomBindingFactory<T>(this IMvxTargetBindingFactoryRegistry registry, string customName, Func<T, IMvxTargetBinding> creator) where T : class =>
            registry.RegisterFactory(new MvxCustomBindingFactory<T>(customName, creator));

        public static void RegisterPropertyInfoBindingFactory(this IMvxTargetBindingFactoryRegistry registry, Type bindingType, Type targetType, string targetName) =>
            registry.RegisterFactory(new PropertyInfoFactory(bindingType, targetType, targetName));

        class PropertyInfoFactory : IMvxPluginTargetBindingFactory
        {
            readonly Type bindingType;

            public PropertyInfoFactory(Type bindingType, Type targetType, string targetName)
            {
                this.bindingType = bindingType;
                TargetType = targetType;
                TargetName = targetName;
            }

            public Type TargetType { get; }

            public string TargetName { get; }

            public IMvxTargetBinding CreateBinding(object target) =>
                (IMvxTargetBinding)Activator.CreateInstance(bindingType, target, TargetType.GetProperty(TargetName));
        }
    }
}

namespace MvvmCross.Converters
{
    public class MvxValueConverterRegistry
    {
        readonly Dictionary<string, IMvxValueConverter> converters = new Dictionary<string, IMvxValueConverter>();

        public void AddOrOverwriteFrom(IEnumerable<Assembly> assemblies)
        {
            foreach (var type in assemblies.Distinct().SelectMany(a => a.GetTypes()))
                if (typeof(IMvxValueConverter).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters && type.GetConstructor(Type.EmptyTypes) != null)
                    converters[type.Name.EndsWith("ValueConverter") ? type.Name[..^14] : type.Name.EndsWith("Converter") ? type.Name[..^9] : type.Name] = (IMvxValueConverter)Activator.CreateInstance(type);
        }

        public IMvxValueConverter Find(string name) => converters.TryGetValue(name, out var converter) ? converter : null;
    }
}

namespace MvvmCross.Platforms.Android.Binding.Target
{
    public abstract class MvxAndroidTargetBinding : MvxConvertingTargetBinding
    {
        protected MvxAndroidTargetBinding(object target) : base(target)
        {
        }
    }
}

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    using MvvmCross.Binding.BindingContext;

    public class MvxAndroidBindingContext : IMvxBindingContext
    {
        readonly Func<Context> context;
        readonly List<MvxBinder> bindings = new List<MvxBinder>();
        object dataContext;

        public MvxAndroidBindingContext(Func<Context> context, object dataContext = null)
        {
            this.context = context;
            this.dataContext = dataContext;
        }

        public object DataContext
        {
            get => dataContext;
            set
            {
                dataContext = value;
                bindings.ToList().ForEach(b => b.SetSource(value));
            }
        }

        public View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var inflater = LayoutInflater.From(context()).CloneInContext(context());
            inflater.ViewCreated += (view, attrs) =>
            {
                var text = attrs.GetAttributeValue(null, "MvxBind");
                if (text == null)
                    return;
                foreach (var binding in MvxBinder.Parse(view, text))
                {
                    bindings.Add(binding);
                    binding.SetSource(dataContext);
                }
            };
            return inflater.Inflate(resourceId, viewGroup, attachToRoot);
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup) =>
            ((MvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup, viewGroup != null);
    }
}

namespace MvvmCross.Platforms.Android.Binding
{
    // One parsed MvxBind clause ("Target Path, Converter=X, ConverterParameter=Y, Mode=Z"): follows the source path, re-applies on each change, writes back when two-way.
    public class MvxBinder
    {
        readonly string[] path;
        readonly IMvxTargetBinding target;
        readonly IMvxValueConverter converter;
        readonly object parameter;
        readonly MvxBindingMode mode;
        readonly List<Action> unsubscribe = new List<Action>();
        object source, leafOwner;
        PropertyInfo leafProperty;

        MvxBinder(string[] path, IMvxTargetBinding target, IMvxValueConverter converter, object parameter, MvxBindingMode mode)
        {
            this.path = path;
            this.target = target;
            this.converter = converter;
            this.parameter = parameter;
            this.mode = mode == MvxBindingMode.Default ? target.DefaultMode : mode;
            if (this.mode == MvxBindingMode.TwoWay || this.mode == MvxBindingMode.OneWayToSource)
                target.ValueChanged += OnTargetChanged;
        }

        /// <summary>
        /// Only the plain "Target Path" form with Converter, ConverterParameter and Mode is
        /// understood. Other options such as FallbackValue are dropped without notice, and the
        /// converter parameter stays a string. MvvmCross also parses the Tibet syntax, literals and
        /// nested converter calls.
        /// </summary>
        public static IEnumerable<MvxBinder> Parse(View view, string text)
        {
            foreach (var clause in text.Split(';').Select(c => c.Trim()).Where(c => c.Length > 0))
            {
                var parts = clause.Split(',').Select(p => p.Trim()).ToArray();
                var head = parts[0].Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                var options = parts.Skip(1).Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0].Trim(), p => p.Length > 1 ? p[1].Trim().Trim('\'', '"') : "");
                var sourcePath = head.Length > 1 ? head[1].Trim() : ".";
                var targetBinding = CreateTarget(view, head[0]);
                IMvxValueConverter valueConverter = null;
                if (options.TryGetValue("Converter", out var converterName) && (valueConverter = Registered<MvxValueConverterRegistry>()?.Find(converterName)) == null)
                    Console.Error.WriteLine("MvxBind: no converter " + converterName);
                if (targetBinding == null)
                {
                    Console.Error.WriteLine($"MvxBind: no target {head[0]} on {view.GetType().Name}");
                    continue;
                }
                options.TryGetValue("ConverterParameter", out var converterParameter);
                yield return new MvxBinder(sourcePath == "." ? new string[0] : sourcePath.Split('.'), targetBinding, valueConverter, converterParameter,
                    options.TryGetValue("Mode", out var m) ? Enum.Parse<MvxBindingMode>(m) : MvxBindingMode.Default);
            }
        }

        static T Registered<T>() where T : class => Mvx.IoCProvider?.CanResolve(typeof(T)) == true ? Mvx.Resolve<T>() : null;

        static IMvxTargetBinding CreateTarget(View view, string name)
        {
            var custom = Registered<IMvxTargetBindingFactoryRegistry>()?.CreateBinding(view, name);
            if (custom != null)
                return custom;
            switch (name)
            {
                case "Text" when view is TextView textView:
                    return new ViewBinding(view, typeof(string), v => { if (textView.Text != (string)v) textView.Text = (string)v; },
                        view is EditText, fire => textView.AfterTextChanged += (s, e) => fire(textView.Text));
                case "Checked" when view is CompoundButton button:
                    return new ViewBinding(view, typeof(bool), v => button.Checked = (bool)v, true, fire => button.CheckedChange += (s, e) => fire(e.IsChecked));
                // A bool is accepted here: true gives Visible and false gives Gone. A ViewStates
                // value is used as it is, and anything else, null included, gives Visible. In
                // MvvmCross, Visibility binds the ViewStates property, and a bool needs the
                // Visibility converter or the Visible target.
                case "Visibility":
                    return new ViewBinding(view, typeof(object), v => view.Visibility = v is bool b ? (b ? ViewStates.Visible : ViewStates.Gone) : v is ViewStates s ? s : ViewStates.Visible, false, null);
                // CanExecute is checked only when the view is clicked, and Enabled is never
                // changed; the MvvmCross click binding also sets the view's Enabled from
                // CanExecute and refreshes it on CanExecuteChanged.
                case "Click":
                    ICommand command = null;
                    view.Click += (s, e) =>
                    {
                        if (command?.CanExecute(null) == true)
                            command.Execute(null);
                    };
                    return new ViewBinding(view, typeof(ICommand), v => command = (ICommand)v, false, null);
            }
            var property = view.GetType().GetProperties().FirstOrDefault(p => p.Name == name && p.CanWrite);
            return property == null ? null : new MvxPropertyInfoTargetBinding(view, property);
        }

        internal static object MakeSafe(object value, Type type)
        {
            if (value == null)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value))
                return value;
            if (type == typeof(string))
                return value.ToString();
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            return underlying.IsPrimitive && value is IConvertible ? Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture) : value;
        }

        public void SetSource(object dataContext)
        {
            source = dataContext;
            Update();
        }

        void Update()
        {
            unsubscribe.ForEach(u => u());
            unsubscribe.Clear();
            object current = source;
            leafOwner = null;
            leafProperty = null;
            for (var i = 0; i < path.Length; i++)
            {
                if (current == null)
                {
                    leafProperty = null;
                    return;
                }
                var name = path[i];
                if (current is INotifyPropertyChanged notifier)
                {
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                            Update();
                    };
                    notifier.PropertyChanged += handler;
                    unsubscribe.Add(() => notifier.PropertyChanged -= handler);
                }
                var property = current.GetType().GetProperties().FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                leafOwner = current;
                leafProperty = property;
                try
                {
                    current = property?.GetValue(current);
                }
                catch (TargetInvocationException e)
                {
                    // A source getter that throws leaves the target as it is.
                    Console.Error.WriteLine($"MvxBind: {string.Join(".", path)} failed: {e.InnerException?.Message}");
                    return;
                }
            }
            // OneTime is treated like OneWay here, so later PropertyChanged events still reach the
            // target; in MvvmCross a OneTime binding does not follow the source's later changes.
            if (source == null || mode == MvxBindingMode.OneWayToSource)
                return;
            try
            {
                target.SetValue(converter == null ? current : converter.Convert(current, target.TargetType, parameter, CultureInfo.CurrentUICulture));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"MvxBind: {string.Join(".", path)} failed: {e.Message}");
            }
        }

        /// <summary>
        /// The target's value is written back without any ConvertBack, which this converter
        /// interface lacks; MvvmCross passes it through the converter's ConvertBack first.
        /// </summary>
        void OnTargetChanged(object value)
        {
            if (leafProperty?.CanWrite == true)
                leafProperty.SetValue(leafOwner, MakeSafe(value, leafProperty.PropertyType));
        }

        // The built-in Android targets: a setter, and for two-way ones the view event that reports the user's change.
        class ViewBinding : MvxConvertingTargetBinding
        {
            readonly Type type;
            readonly Action<object> set;
            readonly bool twoWay;

            public ViewBinding(View view, Type type, Action<object> set, bool twoWay, Action<Action<object>> subscribe) : base(view)
            {
                this.type = type;
                this.set = set;
                this.twoWay = twoWay;
                subscribe?.Invoke(FireValueChanged);
            }

            public override Type TargetType => type;

            public override MvxBindingMode DefaultMode => twoWay ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay;

            protected override void SetValueImpl(object target, object value) => set(value);
        }
    }
}
