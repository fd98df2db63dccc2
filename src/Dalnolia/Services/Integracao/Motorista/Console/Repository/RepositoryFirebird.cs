/*
 * Supplies Firebird connections to the shared query methods. Each read of newConnection creates a
 * new FbConnection from the stored connection string.
 */
using System;
using System.Data;
using Dapper;
using FirebirdSql.Data.FirebirdClient;

namespace Dalnolia.Services.Integracao.Motorista.Console.Repository
{
    public class RepositoryFirebird : RepositoryData
    {
        private readonly string _connectionString;

        public RepositoryFirebird(string connectionString)
        {
            _connectionString = connectionString;
        }

        public override IDbConnection newConnection
        {
            get { return new FbConnection(_connectionString); }
        }
    }
}
