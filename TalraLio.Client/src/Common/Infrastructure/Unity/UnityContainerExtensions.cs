using System;
using Unity;
using Unity.Lifetime;

namespace TalraLio.Client.Common.Infrastructure.Unity
{
    public static class UnityContainerExtensions
    {
        /// <summary>
        /// Registers a view under its interface. The view is built with its view model, so the view
        /// model's interface must already be registered.
        /// </summary>
        public static IUnityContainer RegisterView<TView, TImplementation, TViewModel>(this IUnityContainer container,
            ITypeLifetimeManager lifetimeManager)
            where TImplementation : TView
        {
            if (!container.IsRegistered<TViewModel>())
            {
                throw new InvalidOperationException(
                    $"Register {typeof(TViewModel).Name} before its view {typeof(TImplementation).Name}.");
            }

            return container.RegisterType<TView, TImplementation>(lifetimeManager);
        }

        /// <summary>
        /// Maps fromType to toType unless fromType is already registered; a single instance when
        /// registerAsSingleton is set, a new one for each resolve otherwise.
        /// </summary>
        public static IUnityContainer RegisterTypeIfMissing(this IUnityContainer container, Type fromType, Type toType,
            bool registerAsSingleton)
        {
            if (container.IsRegistered(fromType))
            {
                return container;
            }

            return registerAsSingleton
                ? container.RegisterType(fromType, toType, new ContainerControlledLifetimeManager())
                : container.RegisterType(fromType, toType, new TransientLifetimeManager());
        }
    }
}
