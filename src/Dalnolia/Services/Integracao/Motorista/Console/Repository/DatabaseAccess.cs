/*
 * Creates one MySQL repository and one Firebird repository from the two connection strings given
 * to the constructor.
 */
using System;

namespace Dalnolia.Services.Integracao.Motorista.Console.Repository
{
    public class DatabaseAccess
    {
        private RepositoryMySQL _repoMySQL;
        private RepositoryFirebird _repoFirebird;
        public DatabaseAccess(string connectionStringMySQL, string connectionStringFirebird)
        {
            _repoMySQL = new RepositoryMySQL(connectionStringMySQL);
            _repoFirebird = new RepositoryFirebird(connectionStringFirebird);
        }
    }
}
