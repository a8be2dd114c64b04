/*
 * Reads every row of the SaveDatabase table through whichever ADO.NET provider the configuration
 * names, and turns each row into a SaveDatabase object. Because SaveDatabases is an iterator,
 * nothing runs until a caller enumerates it. The connection then stays open until enumeration ends
 * or the enumerator is disposed, and each new enumeration queries the table again.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;

namespace WebApplication20
{
    public class SaveDatabase
    {
        public int Id;
        public string Diagram2, Diagram3;
    }

    // SQLite, read through ADO.NET, stands in for SQL Server Compact.
    public class NorthWindDataContextDiagramEntities
    {
        public IEnumerable<SaveDatabase> SaveDatabases
        {
            get
            {
                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["NorthWindDataContextDiagramEntities"];
                using (DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
                {
                    connection.ConnectionString = settings.ConnectionString;
                    connection.Open();
                    DbCommand command = connection.CreateCommand();
                    command.CommandText = "SELECT Id, Diagram2, Diagram3 FROM SaveDatabase";
                    DbDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // The as casts give null for a DBNull column rather than throwing.
                        yield return new SaveDatabase { Id = reader.GetInt32(0), Diagram2 = reader[1] as string, Diagram3 = reader[2] as string };
                    }
                }
            }
        }
    }
}
