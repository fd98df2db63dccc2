using System;
using System.Data;
using Dapper;
using FirebirdSql.Data.FirebirdClient;

namespace Dalnolia.Services.Integracao.Motorista.Console.Repository
{
    public class RepositoryFirebird : RepositoryData
    {
        private readonly string _connectinString;

        public RepositoryFirebird(string connectionString)
        {
            _connectinString = connectionString;
        }

        public override IDbConnection newConnection
        {
            get { return new FbConnection(_connectinString); }
        }
    }
}
