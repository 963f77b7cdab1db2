/*
 * Checks whether a UserDetails row exists for a given Email or PlanPrice value. Each method opens
 * its own connection from ClassCon.Connection, fills a DataTable with the matching rows, and
 * returns 1 if any came back, else 0.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace zenteVo.Class
{
    public class CheckUser
    {
        public static int usertest(string testname)
        {
            int a = 0;
            try
            {
                using (SqlConnection connection = ClassCon.Connection())
                {
                connection.Open();
                SqlCommand cmdSql = new SqlCommand("select * from UserDetails WHERE Email=@Email", connection);
                // A null argument is sent as an empty string, so it matches rows whose Email is
                // empty instead of matching none.
                cmdSql.Parameters.AddWithValue("@Email", (object)testname ?? string.Empty);
                SqlDataAdapter adapter = new SqlDataAdapter(cmdSql);
                DataTable table = new DataTable();
                adapter.Fill(table);
                if (table.Rows.Count > 0)
                {
                    a = 1;
                }
                return a;
                }
            }
            catch
            {
                // Any failure, such as an unreachable server, is reported the same way as no
                // match: 0.
                return a;
            }
        }
        public static int usertest2(string testname)
        {
            int a = 0;
            try
            {
                using (SqlConnection connection = ClassCon.Connection())
                {
                connection.Open();
                // Does the same check as usertest, but against the PlanPrice column, with the
                // value passed as a string parameter.
                SqlCommand cmdSql = new SqlCommand("select * from UserDetails WHERE PlanPrice=@PlanPrice", connection);
                cmdSql.Parameters.AddWithValue("@PlanPrice", (object)testname ?? string.Empty);
                SqlDataAdapter adapter = new SqlDataAdapter(cmdSql);
                DataTable table = new DataTable();
                adapter.Fill(table);
                if (table.Rows.Count > 0)
                {
                    a = 1;
                }
                return a;
                }
            }
            catch
            {
                return a;
            }
        }
    }
}
