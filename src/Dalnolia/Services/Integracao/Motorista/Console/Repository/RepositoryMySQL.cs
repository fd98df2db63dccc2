/*
 * Supplies MySQL connections to the shared query methods. Each read of newConnection creates a new
 * MySqlConnection from the stored connection string.
 */
using System;
using System.Data;
using Dapper;
using MySql.Data.MySqlClient;

namespace Dalnolia.Services.Integracao.Motorista.Console.Repository
{
    public class RepositoryMySQL : RepositoryData
    {
        private readonly string _connectionString;

        public RepositoryMySQL(string connectionString)
        {
            _connectionString = connectionString;
        }

        public override IDbConnection newConnection
        {
            // A new connection per read, which the calling query method disposes.
            get { return new MySqlConnection(_connectionString); }
        }
    }
}
