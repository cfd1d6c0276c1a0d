// Stand-in for the deployment host's core API (Umbraco.Courier.Core): the items, identifiers,
// dependencies, data resolvers, item providers and persister registration that the add-on uses.
// The host itself is not available; this holds only the members the add-on and its host program call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Umbraco.Courier.Core.Enums;
using Umbraco.Courier.Core.ProviderModel;
using Umbraco.Courier.Persistence.V4.NHibernate;

namespace Umbraco.Courier.Core
{
    public class ItemIdentifier
    {
        public ItemIdentifier(string id, Guid providerId)
        {
            Id = id;
            ProviderId = providerId;
        }

        public string Id { get; }
        public Guid ProviderId { get; }
    }

    public class Dependency
    {
        public ItemIdentifier ItemId { get; set; }
        public string Name { get; set; }
    }

    public class Item
    {
        public ItemIdentifier ItemId { get; set; }
        public List<Dependency> Dependencies { get; set; } = new List<Dependency>();
    }

    public class SystemItem
    {
    }

    public abstract class ItemDataResolverProvider
    {
        public abstract List<Type> ResolvableTypes { get; }
        public abstract bool ShouldExecute(Item item, ItemEvent itemEvent);
        public abstract void Packaging(Item item);
        public abstract void Extracting(Item item);
    }

    /// <summary>
    /// Packs and extracts one kind of item. Persistence goes through the ItemCrud class registered
    /// for the item type with [ItemCrud(item, typeof(NHibernateProvider))].
    /// </summary>
    public abstract class ItemProvider
    {
        public Guid Id { get; protected set; }
        public string Name { get; protected set; }

        public abstract Item HandlePack(ItemIdentifier itemId);
        public abstract Item HandleExtract(Item item);

        protected T RetrieveItem<T>(ItemIdentifier itemId) where T : class
        {
            return Persister<T>().RetrieveItem<T>(itemId);
        }

        protected T PersistItem<T>(T item) where T : class
        {
            return Persister<T>().PersistItem(item);
        }

        private static ItemCrud Persister<T>()
        {
            var type = ItemCrudAttribute.Persisters(typeof(NHibernateProvider))
                .Single(t => t.GetCustomAttribute<ItemCrudAttribute>().Item == typeof(T));
            return (ItemCrud)Activator.CreateInstance(type);
        }
    }
}

namespace Umbraco.Courier.Core.Enums
{
    public enum ItemEvent
    {
        Packaging
    }
}

namespace Umbraco.Courier.Core.ProviderModel
{
    public abstract class ItemCrud
    {
        public abstract List<SystemItem> AvailableItems<T>(ItemIdentifier itemId);
        public abstract bool DeleteItem<T>(ItemIdentifier itemId);
        public abstract T PersistItem<T>(T item);
        public abstract T RetrieveItem<T>(ItemIdentifier itemId) where T : class;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ItemCrudAttribute : Attribute
    {
        public ItemCrudAttribute(Type item, Type provider)
        {
            Item = item;
            Provider = provider;
        }

        public Type Item { get; }
        public Type Provider { get; }

        /// <summary>
        /// The persister classes registered for a persistence provider in the loaded assemblies
        /// that reference the host.
        /// </summary>
        public static IEnumerable<Type> Persisters(Type provider)
        {
            var host = typeof(ItemCrudAttribute).Assembly.GetName().Name;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(n => n.Name == host))
                .SelectMany(a => a.GetTypes())
                .Where(t => t.GetCustomAttribute<ItemCrudAttribute>()?.Provider == provider);
        }
    }
}
