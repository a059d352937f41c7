// Stands in for MvvmCross's IoC: the container, the Mvx facade and the CreatableTypes registration helpers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.IoC;

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        bool CanResolve(Type type);
        object Resolve(Type type);
        T Resolve<T>() where T : class;
        void RegisterType(Type from, Type to);
        void RegisterSingleton(Type type, object instance);
        void LazyRegisterSingleton(Type type, Func<object> constructor);
        object IoCConstruct(Type type);
    }

    public class MvxIoCContainer : IMvxIoCProvider
    {
        readonly Dictionary<Type, Func<object>> resolvers = new Dictionary<Type, Func<object>>();

        void Set(Type type, Func<object> resolver)
        {
            lock (resolvers)
                resolvers[type] = resolver;
        }

        public bool CanResolve(Type type)
        {
            lock (resolvers)
                return resolvers.ContainsKey(type);
        }

        /// <summary>
        /// An unregistered type throws InvalidOperationException here; MvvmCross throws its own
        /// MvxIoCResolveException instead.
        /// </summary>
        public object Resolve(Type type)
        {
            Func<object> resolver;
            lock (resolvers)
                if (!resolvers.TryGetValue(type, out resolver))
                    throw new InvalidOperationException("Failed to resolve type " + type.FullName);
            return resolver();
        }

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public void RegisterType(Type from, Type to) => Set(from, () => IoCConstruct(to));

        public void RegisterSingleton(Type type, object instance) => Set(type, () => instance);

        public void LazyRegisterSingleton(Type type, Func<object> constructor)
        {
            var lazy = new Lazy<object>(constructor);
            Set(type, () => lazy.Value);
        }

        public object IoCConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => CanResolve(p.ParameterType)));
            if (constructor == null)
                throw new InvalidOperationException("No constructor of " + type.FullName + " has resolvable parameters");
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }

    public class ServiceTypeAndImplementationTypePair
    {
        public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
        {
            ServiceTypes = serviceTypes;
            ImplementationType = implementationType;
        }

        public List<Type> ServiceTypes { get; }

        public Type ImplementationType { get; }
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly) =>
            assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructors().Any());

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string suffix) => types.Where(t => t.Name.EndsWith(suffix));

        public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types) =>
            types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));

        public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
        {
            foreach (var pair in pairs)
            {
                var lazy = new Lazy<object>(() => Mvx.IoCProvider.IoCConstruct(pair.ImplementationType));
                foreach (var serviceType in pair.ServiceTypes)
                    Mvx.IoCProvider.LazyRegisterSingleton(serviceType, () => lazy.Value);
            }
        }
    }
}

namespace MvvmCross
{
    public static class Mvx
    {
        public static IMvxIoCProvider IoCProvider { get; set; }

        public static T Resolve<T>() where T : class => IoCProvider.Resolve<T>();

        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface =>
            IoCProvider.RegisterType(typeof(TInterface), typeof(TType));

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class =>
            IoCProvider.RegisterSingleton(typeof(TInterface), instance);

        public static void RegisterSingleton(Type type, object instance) => IoCProvider.RegisterSingleton(type, instance);

        public static void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface =>
            IoCProvider.RegisterSingleton(typeof(TInterface), IoCProvider.IoCConstruct(typeof(TType)));
    }
}
