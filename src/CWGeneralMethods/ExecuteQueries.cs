/*
 * Runs SQL text on a Firebird database, with the connection string taken from the CW_CONNECTION
 * environment variable, and returns either a filled DataSet or a single scalar value.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace CWGeneralMethods
{
    public class ExecuteQueries
    {
        string strConnection = Environment.GetEnvironmentVariable("CW_CONNECTION");

        public DataSet FillDataSet(string strSQL)
        {
            DataSet dsResult = new DataSet();
            new FbDataAdapter(strSQL, strConnection).Fill(dsResult);
            return dsResult;
        }

        public object ExecuteScalarQuery(string strSQL)
        {
            using (FbConnection fbConnection = new FbConnection(strConnection))
            {
                fbConnection.Open();
                // Gives the first column of the first row, or null when no rows come back.
                return new FbCommand(strSQL, fbConnection).ExecuteScalar();
            }
        }
    }
}
