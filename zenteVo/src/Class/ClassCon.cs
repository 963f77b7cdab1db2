/*
 * Builds new, unopened SqlConnection objects. Connection uses SQL Server login credentials, and
 * ConnectionLocal uses the caller's Windows identity with multiple active result sets enabled.
 * Callers open and dispose them.
 */
using System.Data.SqlClient;

namespace zenteVo.Class
{
    public class ClassCon
    {
        /// <summary>
        /// Each call returns a fresh connection, so a using block in the caller closes it without
        /// affecting other callers.
        /// </summary>
        public static SqlConnection Connection()
        {
            SqlConnection
            connection = new SqlConnection("Data Source=db.example;Initial Catalog=AppDatabase;Persist Security Info=True;User ID=<db-user>;Password=<db-password>");
            return connection;
        }

        public static SqlConnection ConnectionLocal()
        {
            SqlConnection
            connection = new SqlConnection("Data Source=devbox.example;Initial Catalog=AppDatabase;Integrated Security=True;MultipleActiveResultSets=True");
            return connection;
        }


        public class Connection123
        {
            public Connection123()
            {
            }
            public static readonly string
            ConnectionString = "your connection string here";
        }

    }

}
