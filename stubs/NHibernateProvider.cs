// Stand-in for the deployment host's NHibernate persistence provider
// (Umbraco.Courier.Persistence.V4.NHibernate). It keeps one session a unit of work on a SQLite
// database file, maps the Fluent maps of the assemblies whose persisters register for it, and
// creates the tables of a database that has none (standing in for the forms module's install).
using System.Collections.Generic;
using System.Linq;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using Microsoft.Data.Sqlite;
using NHibernate;
using NHibernate.Driver;
using NHibernate.Tool.hbm2ddl;
using Umbraco.Courier.Core.ProviderModel;

namespace Umbraco.Courier.Persistence.V4.NHibernate
{
    public class NHibernateProvider
    {
        private static readonly Dictionary<string, ISessionFactory> Factories = new Dictionary<string, ISessionFactory>();
        private static ISession session;

        /// <summary>
        /// Set by the host: the SQLite connection string of the site's database file.
        /// </summary>
        public static string ConnectionString { get; set; }

        /// <summary>
        /// The open session of the current unit of work, with its transaction begun.
        /// </summary>
        public static ISession GetCurrentSession()
        {
            if (session == null)
            {
                session = Factory().OpenSession();
                session.BeginTransaction();
            }
            return session;
        }

        /// <summary>
        /// Ends the unit of work: commits its transaction and closes the session.
        /// </summary>
        public static void Commit()
        {
            if (session == null)
                return;
            try
            {
                session.GetCurrentTransaction().Commit();
            }
            finally
            {
                session.Dispose();
                session = null;
            }
        }

        private static ISessionFactory Factory()
        {
            if (Factories.TryGetValue(ConnectionString, out var factory))
                return factory;

            var assemblies = ItemCrudAttribute.Persisters(typeof(NHibernateProvider)).Select(t => t.Assembly).Distinct();
            var configuration = Fluently.Configure()
                .Database(SQLiteConfiguration.Standard.ConnectionString(ConnectionString).Driver<SqliteDriver>())
                .Mappings(m => { foreach (var assembly in assemblies) m.FluentMappings.AddFromAssembly(assembly); })
                .ExposeConfiguration(c => c.SetProperty("hbm2ddl.keywords", "none"))
                .BuildConfiguration();

            using (var connection = new SqliteConnection(ConnectionString))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table'";
                if ((long)command.ExecuteScalar() == 0)
                    new SchemaExport(configuration).Execute(false, true, false, connection, null);
            }

            factory = configuration.BuildSessionFactory();
            Factories[ConnectionString] = factory;
            return factory;
        }
    }

    /// <summary>
    /// NHibernate driver for Microsoft.Data.Sqlite.
    /// </summary>
    public class SqliteDriver : ReflectionBasedDriver
    {
        public SqliteDriver()
            : base("Microsoft.Data.Sqlite", "Microsoft.Data.Sqlite.SqliteConnection", "Microsoft.Data.Sqlite.SqliteCommand")
        {
        }

        public override bool UseNamedPrefixInSql => true;
        public override bool UseNamedPrefixInParameter => true;
        public override string NamedPrefix => "@";
        public override bool SupportsMultipleOpenReaders => false;
        public override bool SupportsNullEnlistment => false;
    }
}
