/*
 * Base for the entity access classes. It holds the procedure name that each subclass sets before a
 * call, and the configured connection string.
 */
using System.Configuration;
namespace FenlaNor.DataAccess
{
    public class DataAccessBase
    {
        private string _storedprocedurename;
        public string StoredProcedureName
        {
            get
            {
                return _storedprocedurename;
            }
            set
            {
                _storedprocedurename = value;
            }
        }

        protected string ConnectionString
        {
            get
            {
                // This is read from configuration on every access. If there is no SQLCONN entry,
                // the indexer returns null and ToString throws.
                return ConfigurationManager.ConnectionStrings["SQLCONN"].ToString();
            }
        }
    }
}
