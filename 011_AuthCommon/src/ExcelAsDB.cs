/*
 * Reads whole Excel worksheets into DataTables through an OLE DB connection to a workbook file.
 * openDB must come first and can be called again to switch files; releaseResource closes the
 * connection.
 */
using System;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data;

namespace AuthCommon
{
    public class ExcelAsDB
    {
        private string dbFile = null;

        /// <summary>
        /// Uses the ACE OLE DB provider with HDR=NO, so the first sheet row is read as data rather
        /// than as column names.
        /// </summary>
        private string dbConnectionDesc = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;HDR=NO\"";

        private OleDbConnection myConn = null;

        public void openDB(string dbFile)
        {
            this.dbFile = dbFile;
            string connDesc = string.Format(dbConnectionDesc, dbFile);
            if (myConn != null)
            {
                myConn.Close();
            }
            myConn = new OleDbConnection(connDesc);
            myConn.Open();
        }

        public void selectSheetAll(string sheetName, ref DataTable dt)
        {
            dt.Clear();
            // Sheets are addressed as [name$]. Any ] in the name is removed so it cannot close the
            // bracket early, and null becomes an empty name.
            string sql = string.Format("SELECT * FROM [{0}$]", (sheetName ?? "").Replace("]", ""));

            using (OleDbDataAdapter oda = new OleDbDataAdapter(sql, myConn))
            {
                // dt was cleared first, so it holds only this sheet's rows; Clear removes rows but
                // keeps existing columns.
                oda.Fill(dt);
            }
        }

        public void releaseResource()
        {
            myConn.Close();
        }
    }
}
