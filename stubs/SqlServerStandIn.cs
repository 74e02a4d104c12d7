// Stand-in for SQL Server, which these machines lack: Entity Framework's own SQL Server provider
// writes each command, and it runs on SQLite against a database made from schema.sql.
namespace SqlServerStandIn
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.SqlServer;
    using System.IO;
    using System.Linq;
    using Microsoft.Data.Sqlite;

    public class StandInServices : DbProviderServices
    {
        public static readonly StandInServices Instance = new StandInServices();

        static StandInServices()
        {
            DbProviderFactories.RegisterFactory("System.Data.SqlClient", StandInFactory.Instance);
        }

        /// <summary>
        /// Gives the fixed token "2008" without asking the connection, whereas SqlProviderServices
        /// reads the server version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "2008";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) =>
            SqlProviderServices.Instance.GetProviderManifest(manifestToken);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree) =>
            new StandInDefinition { Written = SqlProviderServices.Instance.CreateCommandDefinition(manifest, tree) };
    }

    class StandInDefinition : DbCommandDefinition
    {
        public DbCommandDefinition Written;

        public override DbCommand CreateCommand()
        {
            var sql = Written.CreateCommand();
            var command = new StandInCommand { CommandText = sql.CommandText, CommandType = sql.CommandType };
            command.Parameters.AddRange(sql.Parameters.Cast<DbParameter>().ToArray());
            return command;
        }
    }

    public class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() => new StandInConnection();
    }

    class StandInConnection : SqliteConnection
    {
        protected override DbProviderFactory DbProviderFactory => StandInFactory.Instance;

        public override SqliteCommand CreateCommand() => new StandInCommand { Connection = this, Transaction = Transaction };

        public override void Open()
        {
            // A missing file gets schema.sql run on it after opening, whereas SqliteConnection
            // would leave the new database empty.
            var created = !File.Exists(DataSource);
            base.Open();
            if (created)
                new SqliteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), this).ExecuteNonQuery();
        }
    }

    class StandInParameters : SqliteParameterCollection
    {
        /// <summary>
        /// Copies only name and value, dropping type, size and direction, whereas
        /// SqliteParameterCollection adds the given objects themselves.
        /// </summary>
        public override void AddRange(Array values)
        {
            foreach (DbParameter p in values)
                AddWithValue(p.ParameterName, p.Value);
        }
    }

    class StandInCommand : SqliteCommand
    {
        readonly StandInParameters parameters = new StandInParameters();
        CommandType type = CommandType.Text;

        /// <summary>
        /// Keeps any command type, whereas SqliteCommand accepts only Text and throws for others.
        /// </summary>
        public override CommandType CommandType { get => type; set => type = value; }
        public override SqliteParameterCollection Parameters => parameters;
        protected override DbParameterCollection DbParameterCollection => parameters;

        public override SqliteDataReader ExecuteReader(CommandBehavior behavior)
        {
            CommandText = CommandText.Replace("[dbo].", "");
            if (type == CommandType.StoredProcedure)
            {
                type = CommandType.Text;
                var body = new SqliteCommand("SELECT body FROM procedures WHERE name = @name", Connection, Transaction);
                body.Parameters.AddWithValue("@name", CommandText.Trim('[', ']'));
                CommandText = (string)body.ExecuteScalar();
            }
            base.Parameters.Clear();
            foreach (SqliteParameter p in parameters)
                base.Parameters.AddWithValue("@" + p.ParameterName.TrimStart('@'), p.Value ?? DBNull.Value);
            return base.ExecuteReader(behavior);
        }
    }
}
