// Stands in for Android.Views.LayoutInflater: builds the view tree from the app's layout XML, embedded as "layout/<name>.xml" beside its Resource class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public class LayoutInflater : Java.Lang.Object
	{
		const string AndroidNs = "http://schemas.android.com/apk/res/android";
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		public static Type ResourceType { get; set; }
		public static readonly List<string> Namespaces = new List<string> { "Android.Widget", "Android.Views", "Android.Webkit" };

		public interface IFactory2 { View OnCreateView(View parent, string name, Context context, IAttributeSet attrs); }

		public LayoutInflater(Context context) { Context = context; }
		public Context Context { get; }
		public IFactory2 Factory2 { get; set; }
		public event Action<View, IAttributeSet> ViewCreated;
		public static LayoutInflater From(Context context) => context is Android.App.Activity a ? a.LayoutInflater : new LayoutInflater(context);
		public LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext) { Factory2 = Factory2 };
		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var xml = Load(Name("Layout", resource));
			// Android throws InflateException when a merge root is inflated without a root or with
			// attachToRoot false; this stub checks neither and adds the merged children to root as
			// given.
			if (xml.Name.LocalName == "merge")
			{
				AddChildren(xml, root);
				return root;
			}
			var view = Create(xml, root);
			if (root == null || !attachToRoot)
				return view;
			root.AddView(view);
			return root;
		}

		public View CreateView(string name, IAttributeSet attrs)
		{
			var type = Find(name) ?? throw new InflateException("Error inflating class " + name);
			var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
			// When the type has no (Context, IAttributeSet) constructor, this stub falls back to a
			// (Context) one, unlike Android, which requires the two-argument constructor and
			// throws InflateException.
			return (View)(ctor != null ? ctor.Invoke(new object[] { Context, attrs }) : Activator.CreateInstance(type, Context));
		}

		View Create(XElement xml, ViewGroup parent)
		{
			var attrs = new XmlAttributeSet(xml);
			var id = attrs.GetAttributeValue(AndroidNs, "id");
			View view;
			if (xml.Name.LocalName == "include")
			{
				var included = Load(attrs.GetAttributeValue(null, "layout").Split('/').Last());
				if (included.Name.LocalName == "merge")
				{
					AddChildren(included, parent);
					return null;
				}
				view = Create(included, parent);
				if (id != null)
					view.Id = Id(id);
				return view;
			}
			var name = xml.Name.LocalName == "view" ? attrs.GetAttributeValue(null, "class") : xml.Name.LocalName;
			view = Factory2?.OnCreateView(parent, name, Context, attrs) ?? CreateView(name, attrs);
			if (id != null)
				view.Id = Id(id);
			// Only a literal android:text, visibility and enabled="false" are applied here, and
			// "@" references are skipped, unlike Android, where each view's constructor reads all
			// its attributes and resources are resolved.
			if (view is Android.Widget.TextView textView && attrs.GetAttributeValue(AndroidNs, "text") is string text && !text.StartsWith("@"))
				textView.Text = text;
			var visibility = attrs.GetAttributeValue(AndroidNs, "visibility");
			if (visibility != null)
				view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			if (attrs.GetAttributeValue(AndroidNs, "enabled") == "false")
				view.Enabled = false;
			ViewCreated?.Invoke(view, attrs);
			if (view is ViewGroup group)
				AddChildren(xml, group);
			return view;
		}

		void AddChildren(XElement xml, ViewGroup parent)
		{
			foreach (var child in xml.Elements())
				if (Create(child, parent) is View view)
					parent.AddView(view);
		}

		static Type Resource
		{
			get
			{
				if (ResourceType == null)
					foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
						if (a.GetCustomAttribute<ResourceDesignerAttribute>() is ResourceDesignerAttribute d && d.IsApplication)
							ResourceType = a.GetType(d.FullName);
				return ResourceType ?? throw new InflateException("No Resource class: set LayoutInflater.ResourceType");
			}
		}

		static string Name(string kind, int value) => Resource.GetNestedType(kind)?.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == value)?.Name ?? throw new InflateException($"No Resource.{kind} with value {value}");

		static int Id(string reference) => Resource.GetNestedType("Id")?.GetField(reference.Split('/').Last(), BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as int? ?? View.NoId;

		static XElement Load(string name)
		{
			var asm = Resource.Assembly;
			var resource = asm.GetManifestResourceNames().FirstOrDefault(r => string.Equals(r, "layout/" + name + ".xml", StringComparison.OrdinalIgnoreCase)) ?? throw new InflateException($"layout/{name}.xml is not embedded in {asm.GetName().Name}");
			using (var stream = asm.GetManifestResourceStream(resource))
				return XDocument.Load(stream).Root;
		}

		static Type Find(string name)
		{
			lock (types)
			{
				if (types.TryGetValue(name, out var type))
					return type;
				var all = AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types).Where(t => typeof(View).IsAssignableFrom(t)).ToList();
				var names = name.Contains('.') ? new[] { name } : Namespaces.Select(n => n + "." + name);
				type = names.Select(n => all.FirstOrDefault(t => string.Equals(t.FullName, n, StringComparison.OrdinalIgnoreCase))).FirstOrDefault(t => t != null);
				if (type != null)
					types[name] = type;
				return type;
			}
		}

		static IEnumerable<Type> Types(Assembly a)
		{
			try { return a.GetTypes(); }
			catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
		}

		class XmlAttributeSet : Java.Lang.Object, IAttributeSet
		{
			readonly XAttribute[] attributes;
			public XmlAttributeSet(XElement xml) { attributes = xml.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray(); }
			public int AttributeCount => attributes.Length;
			public string GetAttributeName(int index) => attributes[index].Name.LocalName;
			public string GetAttributeValue(int index) => attributes[index].Value;
			public string GetAttributeValue(string @namespace, string name) => attributes.FirstOrDefault(a => a.Name.LocalName == name && (@namespace == null || a.Name.NamespaceName == @namespace))?.Value;
		}
	}
}
