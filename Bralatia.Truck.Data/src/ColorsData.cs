/*
 * Works with the Colors table in two ways. The first is DataSet reads and a bulk save through
 * SuperData's SQL helpers. The second is row-level Insert, Update, Delete and Select through
 * stored procedures named sp_Colors_*. Each procedure method builds an OleDbParameter array, fills
 * values by index in the declared order, and calls RunProcedure. The three write methods return
 * RunProcedure's string and drop the affected-row count, while Select returns a DataSet table
 * named "Colors".
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class ColorsData : SuperData {
        public ColorsData() { }
        public ColorsData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetColors() {
            string tSqlString = "SELECT * FROM Colors WHERE '1'='1' ";
            tSqlString += " ORDER BY ColorName ";
            string tTableName = "Colors";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetColors(string iCompanyId) {
            // Doubled quotes keep the id a single literal; a null id becomes CompanyId ='' .
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM Colors WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY ColorName ";
            string tTableName = "Colors";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetShortColors(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT ColorId, CompanyId, ColorName FROM Colors WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY ColorName ";
            string tTableName = "Colors";
            return base.GetDataSet(tSqlString, tTableName);
        }

        /// <summary>
        /// The whole-table SELECT and table name go to UpdateDataSet with the caller's edited set,
        /// and its string result is returned unchanged.
        /// </summary>
        public string UpdateColors(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM Colors ";
            string tTableName = "Colors";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }

        public string Insert(
            string iColorId, string iCompanyId, string iColorName, string iRemark, string iOperator, DateTime iOperationTime) {

            // Receives the affected-row count from RunProcedure's out parameter; the count is not
            // passed back, so callers see only the returned string.
            int AffectedRecordAmount = 0;
            // OleDb binds parameters by position, not by name. This order (ColorId, CompanyId,
            // ColorName, Remark, Operator, OperationTime) must therefore match sp_Colors_Insert's
            // parameter list, and the sizes are the VarChar lengths declared for each value.
            OleDbParameter[] tOleDbParameters = new OleDbParameter[] {
                new OleDbParameter("ColorId",  OleDbType.VarChar, 16),
                new OleDbParameter("CompanyId",  OleDbType.VarChar, 4),
                new OleDbParameter("ColorName",  OleDbType.VarChar, 50),
                new OleDbParameter("Remark",  OleDbType.VarChar, 250),
                new OleDbParameter("Operator", OleDbType.VarChar, 16),
                new OleDbParameter("OperationTime",  OleDbType.Date),
            };
            // Values are set by index, so indexes 0 to 5 must stay aligned with the array above
            // whenever a parameter is added or moved.
            tOleDbParameters[0].Value = iColorId;
            tOleDbParameters[1].Value = iCompanyId;
            tOleDbParameters[2].Value = iColorName;
            tOleDbParameters[3].Value = iRemark;
            tOleDbParameters[4].Value = iOperator;
            tOleDbParameters[5].Value = iOperationTime;
            return base.RunProcedure("sp_Colors_Insert", tOleDbParameters, out AffectedRecordAmount);
        }
        public string Update(
            string iColorId, string iCompanyId, string iColorName, string iRemark, string iOperator, DateTime iOperationTime) {

            int AffectedRecordAmount = 0;
            // Uses the same six parameters in the same order as Insert, matched by position to
            // sp_Colors_Update.
            OleDbParameter[] tOleDbParameters = new OleDbParameter[] {
                new OleDbParameter("ColorId",  OleDbType.VarChar, 16),
                new OleDbParameter("CompanyId",  OleDbType.VarChar, 4),
                new OleDbParameter("ColorName",  OleDbType.VarChar, 50),
                new OleDbParameter("Remark",  OleDbType.VarChar, 250),
                new OleDbParameter("Operator", OleDbType.VarChar, 16),
                new OleDbParameter("OperationTime",  OleDbType.Date),
            };
            tOleDbParameters[0].Value = iColorId;
            tOleDbParameters[1].Value = iCompanyId;
            tOleDbParameters[2].Value = iColorName;
            tOleDbParameters[3].Value = iRemark;
            tOleDbParameters[4].Value = iOperator;
            tOleDbParameters[5].Value = iOperationTime;
            return base.RunProcedure("sp_Colors_Update", tOleDbParameters, out AffectedRecordAmount);
        }
        /// <summary>
        /// Identifies one color by ColorId and CompanyId together; both go to sp_Colors_Delete in
        /// that order.
        /// </summary>
        public string Delete(string iColorId, string iCompanyId) {
            int AffectedRecordAmount = 0;
            OleDbParameter[] tOleDbParameters = new OleDbParameter[] {
                new OleDbParameter("ColorId",  OleDbType.VarChar, 16),
                new OleDbParameter("CompanyId",  OleDbType.VarChar, 4),
            };
            tOleDbParameters[0].Value = iColorId;
            tOleDbParameters[1].Value = iCompanyId;
            return base.RunProcedure("sp_Colors_Delete", tOleDbParameters, out AffectedRecordAmount);
        }
        public DataSet Select(string iColorId, string iCompanyId) {
            OleDbParameter[] tOleDbParameters = new OleDbParameter[] {
                new OleDbParameter("ColorId",  OleDbType.VarChar, 16),
                new OleDbParameter("CompanyId",  OleDbType.VarChar, 4),
            };
            tOleDbParameters[0].Value = iColorId;
            tOleDbParameters[1].Value = iCompanyId;
            // This RunProcedure overload takes a table name instead of an out count, and returns
            // the procedure's rows as a DataSet table named "Colors".
            return base.RunProcedure("sp_Colors_Select", tOleDbParameters, "Colors");
        }
    }
}
