/*
 * Sets two database sequence generators to one past the highest ID stored in their log tables,
 * first for the bandwidth log and then for the URL log. A single ExecuteQueries instance does both
 * reads and both writes.
 */
using System;
using CWGeneralMethods;

namespace UpdateGenerator
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Console.WriteLine("Starting updating database.....");
                ExecuteQueries eqBWLog = new ExecuteQueries();
                string strSQL = "SELECT COALESCE(MAX(BW_LOG_ID), 0) FROM BW_LOG_TABLE";
                Console.WriteLine("Fetching BW table.....");
                // COALESCE turns an empty table into 0, so the generator becomes 1; a stored
                // maximum of 41 gives 42.
                int iMaxID = Convert.ToInt32(eqBWLog.FillDataSet(strSQL).Tables[0].Rows[0][0].ToString()) + 1;
                Console.WriteLine("Updating Bandwidth table");
                strSQL = "SET GENERATOR BW_LOG_ID_GEN TO " + iMaxID;
                eqBWLog.ExecuteScalarQuery(strSQL);

                Console.WriteLine("Fetching URL table..");
                strSQL = "SELECT COALESCE(MAX(URL_LOG_ID), 0) FROM URL_LOG_TABLE ";
                iMaxID = Convert.ToInt32(eqBWLog.FillDataSet(strSQL).Tables[0].Rows[0][0].ToString()) + 1;
                Console.WriteLine("Updating URL table");
                strSQL = "SET GENERATOR URL_LOG_ID_GEN TO " + iMaxID;
                eqBWLog.ExecuteScalarQuery(strSQL);
            }
            catch (Exception ex)
            {
                // A failure in the bandwidth step skips the URL step, and after this pause the
                // completion prompt still runs.
                Console.WriteLine(ex.Message);
                Console.ReadLine();
            }
            Console.Write("Process completed. Press any key to close.");
            Console.ReadLine();
        }
    }
}
