/*
 * Runs Dapper queries over connections supplied by subclasses through newConnection; every call
 * takes a fresh connection and disposes it when done.
 */
using Dapper;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnolia.Services.Integracao.Motorista.Console.Repository
{
    public abstract class RepositoryData
    {
        /// <summary>
        /// Implementations must return a new connection on each read, because every caller disposes
        /// the connection it receives.
        /// </summary>
        public abstract IDbConnection newConnection { get; }

        public List<T> CarregarTodos<T>(string sql, object param = null)
        {
            using (IDbConnection dbConnection = newConnection)
            {
                try
                {
                    // ToList materialises the rows before the using block disposes the connection.
                    return dbConnection.Query<T>(sql, param).ToList();
                }
                catch (Exception error)
                {
                    System.Console.WriteLine(error);
                }
                // Any query error is printed to the console and turns into null, so callers must
                // check for null rather than for an empty list.
                return null;
            }
        }

        public void ExecuteQuery(string sql, object param = null)
        {
            using (IDbConnection dbConnection = newConnection)
            {
                try
                {
                    // Any rows returned are discarded; on error the SQL text and parameters are
                    // printed and the exception is rethrown.
                    dbConnection.Query(sql, param);
                }
                catch (Exception error)
                {
                    System.Console.WriteLine(sql + " " + param + " " + error);
                    throw;
                }
            }
        }
    }
}
