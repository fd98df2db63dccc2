using System;
using System.Data;
using Dapper;
using MySql.Data.MySqlClient;

namespace Dalnolia.Services.Integracao.Motorista.Console.Repository
{
    public class RepositoryMySQL : RepositoryData
    {
        private readonly string _connectinString;

        public RepositoryMySQL(string connectionString)
        {
            _connectinString = connectionString;
        }

        public override IDbConnection newConnection
        {
            get { return new MySqlConnection(_connectinString); }
        }
    }
}
