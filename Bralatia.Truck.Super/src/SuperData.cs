using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.Truck.Super
{
    /// <summary>
    /// Summary description for SuperData.
    /// </summary>
    public class SuperData
    {
        /// <summary>
        /// Database connection instances.
        /// </summary>
        protected OleDbConnection connection = null;

        #region Constructors

        /// <summary>
        /// Default the Data of Super module
        /// </summary>
        public SuperData()
        {
        }

        /// <summary>
        /// Initial the connection instances by the incoming value.
        /// </summary>
        /// <param name="iConnectionString">Connection string.</param>
        public SuperData(string iConnectionString)
        {
            // The connection is created closed. Every method opens it and closes it again within
            // the same call.
            connection = new OleDbConnection(iConnectionString);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Create the DataSet by the sql string.
        /// </summary>
        /// <param name="iQueryString">Query sql string.</param>
        /// <param name="iTableName">Table name.</param>
        /// <returns>The new DataSet returned.</returns>
        public DataSet GetDataSet(string iQueryString, string iTableName)
        {
            DataSet ds = new DataSet();
            OleDbDataAdapter da = null;
            OleDbTransaction trans = null;
            try
            {
                connection.Open();
                trans = connection.BeginTransaction();
                da = new OleDbDataAdapter(iQueryString, connection);
                // On OLE DB, a command run on a connection with a pending local transaction must
                // be enlisted in it, or execution throws.
                da.SelectCommand.Transaction = trans;
                da.Fill(ds, iTableName);
                trans.Commit();
            }
            catch
            {
                if (trans != null)
                    trans.Rollback();
                // Callers get null on any failure, whether the query, the fill or the commit
                // failed, so a returned DataSet means the fill was committed.
                ds = null;
            }
            finally
            {
                // Detaching the transaction keeps the command from pointing at a committed or
                // rolled-back transaction after the connection closes.
                if (da != null)
                    da.SelectCommand.Transaction = null;
                // Each call opens and closes the shared connection, so calls on one instance must
                // not overlap.
                connection.Close();
            }
            return ds;
        }

        /// <summary>
        /// Fill the dataset by the sql string.
        /// </summary>
        /// <param name="iQueryString">Query sql string.</param>
        /// <param name="iTableName">Table name.</param>
        /// <param name="iDataSet">Dataset which will be filled.</param>
        /// <returns>The filled dataset returned.</returns>
        protected DataSet GetDataSet(string iQueryString, string iTableName, DataSet iDataSet)
        {
            // Fill adds to the caller's DataSet in place. On failure the caller still holds that
            // object, possibly with some rows already loaded, even though null is returned.
            DataSet ds = iDataSet;
            OleDbDataAdapter da = null;
            OleDbTransaction trans = null;
            try
            {
                connection.Open();
                trans = connection.BeginTransaction();
                da = new OleDbDataAdapter(iQueryString, connection);
                da.SelectCommand.Transaction = trans;
                da.Fill(ds, iTableName);
                trans.Commit();
            }
            catch
            {
                if (trans != null)
                    trans.Rollback();
                // A null return signals failure; rows already loaded stay in the caller's DataSet.
                ds = null;
            }
            finally
            {
                if (da != null)
                    da.SelectCommand.Transaction = null;
                connection.Close();
            }
            return ds;
        }

        /// <summary>
        /// Update the DataBase by a DataSet and sql string.
        /// </summary>
        /// <param name="iDataSet">A DataSet dataset.</param>
        /// <param name="iQueryString">Query sql string.</param>
        /// <param name="iTableName">Table name.</param>
        /// <returns>The result of update.</returns>
        protected string UpdateDataSet(DataSet iDataSet, string iQueryString, string iTableName)
        {
            string result = "";
            OleDbDataAdapter da = null;
            OleDbCommandBuilder cb = null;
            try
            {
                connection.Open();
                da = new OleDbDataAdapter(iQueryString, connection);
                cb = new OleDbCommandBuilder(da);
                // The command builder derives the insert, update and delete commands from the
                // select text, so the query must return a primary or unique key column; no
                // transaction is opened here, and rows written before a failing row stay written.
                int rowsAffected = da.Update(iDataSet, iTableName);
                result += "操作成功，影响的行数为" + rowsAffected.ToString() + "行。";
            }
            catch (Exception exp)
            {
                // On failure the text holds only the reason. Success and failure are told apart by
                // the message text alone.
                result += "失败原因：" + exp.Message + "。";
            }
            finally
            {
                connection.Close();
            }
            return result;
        }

        /// <summary>
        /// Write a date for a #date# literal. Jet reads these month first, so the date is written
        /// month first with the invariant culture, whatever the current culture is.
        /// </summary>
        /// <param name="iDate">The date; any time of day is dropped.</param>
        /// <returns>The date as MM/dd/yyyy.</returns>
        protected static string JetDate(DateTime iDate)
        {
            return iDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get a new OleDbCommand instance by a sql string.
        /// </summary>
        /// <param name="iCommandText">Database sql query string.</param>
        /// <returns>A new OleDbCommand instance returned.</returns>
        protected OleDbCommand GetOleDbCommand(string iCommandText)
        {
            OleDbCommand result = null;
            try
            {
                // The command is bound to the shared connection but not opened or enlisted in a
                // transaction. The caller must do both before executing it.
                result = new OleDbCommand(iCommandText, connection);
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Get a new OleDbCommand instance by the parameters.
        /// </summary>
        /// <param name="iStoredProcName">The store procedure name.</param>
        /// <param name="iParameters">The store procedure's parameters.</param>
        /// <returns>A new OleDbCommand instance returned.</returns>
        protected OleDbCommand GetOleDbCommand(string iStoredProcName, IDataParameter[] iParameters)
        {
            OleDbCommand result = null;
            try
            {
                result = new OleDbCommand(iStoredProcName, connection);
                result.CommandType = CommandType.StoredProcedure;
                // A null parameter array throws here and also yields null, so callers that go on
                // to use the command fail at their next step.
                foreach (IDataParameter inputparameter in iParameters)
                {
                    // Each parameter must be an OleDbParameter, and it must not already belong to
                    // another command's collection. Otherwise this throws, and the method returns
                    // null instead of a partly built command.
                    OleDbParameter parameter = (OleDbParameter)inputparameter;
                    result.Parameters.Add(parameter);
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Get a OleDbCommand instance with return value by the parameters.
        /// </summary>
        /// <param name="iStoredProcName">The store procedure name.</param>
        /// <param name="iParameters">The store procedure's parameters.</param>
        /// <returns>A new OleDbCommand instance with return value.</returns>
        protected OleDbCommand GetReturnOleDbCommand(string iStoredProcName, IDataParameter[] iParameters)
        {
            OleDbCommand result = null;
            try
            {
                // If the base command could not be built, result is null and the Add below throws,
                // so this method returns null as well.
                result = this.GetOleDbCommand(iStoredProcName, iParameters);
                //Build the return parameter.
                result.Parameters.Insert(0,
                    new OleDbParameter(
                    "ReturnValue",
                    OleDbType.Integer,
                    4,
                    ParameterDirection.ReturnValue,
                    false,
                    0,
                    0,
                    string.Empty,
                    DataRowVersion.Default,
                    null));
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Execute a OleDbCommand instance with parameters.
        /// </summary>
        /// <param name="iStoredProcName">The store procedure name.</param>
        /// <param name="iParameters">The store procedure's parameters.</param>
        /// <param name="iRowsAffected">Record the changed count.</param>
        /// <returns>Mark whether the transaction success or not.</returns>
        protected string RunProcedure(string iStoredProcName, IDataParameter[] iParameters, out int iRowsAffected)
        {
            iRowsAffected = 0;
            string result = "";
            OleDbCommand cmd = null;
            OleDbTransaction trans = null;
            try
            {
                connection.Open();
                trans = connection.BeginTransaction();
                // A null command from GetOleDbCommand throws on the next line and is reported
                // through the failure message.
                cmd = this.GetOleDbCommand(iStoredProcName, iParameters);
                cmd.Transaction = trans;
                // If execution throws, the out count keeps the 0 set above, so the failure message
                // always reports 0 rows.
                iRowsAffected = cmd.ExecuteNonQuery();
                trans.Commit();
                result += "操作成功，影响的行数为" + iRowsAffected.ToString() + "行。";
            }
            catch (Exception exp)
            {
                if (trans != null)
                    trans.Rollback();
                // The failure message replaces the result text rather than appending to it.
                result = "操作失败，影响的行数为" + iRowsAffected.ToString() + "行，失败原因：" + exp.Message + "。";
            }
            finally
            {
                if (cmd != null)
                    cmd.Transaction = null;
                connection.Close();
            }
            return result;
        }

        /// <summary>
        /// Fill a new DataSet instance by the stored procedure and parameters.
        /// </summary>
        /// <param name="iStoredProcName">The store procedure name.</param>
        /// <param name="iParameters">The store procedure's parameters.</param>
        /// <param name="iTableName">Table name.</param>
        /// <returns>A new DataSet instance.</returns>
        protected DataSet RunProcedure(string iStoredProcName, IDataParameter[] iParameters, string iTableName)
        {
            DataSet result = new DataSet();
            OleDbDataAdapter da = new OleDbDataAdapter();
            OleDbTransaction trans = null;
            try
            {
                connection.Open();
                trans = connection.BeginTransaction();
                // The adapter is created before the try, so the finally block can always check its
                // SelectCommand.
                da.SelectCommand = this.GetOleDbCommand(iStoredProcName, iParameters);
                da.SelectCommand.Transaction = trans;
                da.Fill(result, iTableName);
                trans.Commit();
            }
            catch (Exception)
            {
                if (trans != null)
                    trans.Rollback();
                result = null;
            }
            finally
            {
                // SelectCommand is null when building the command failed, so it is checked before
                // the transaction is cleared.
                if (da.SelectCommand != null)
                    da.SelectCommand.Transaction = null;
                connection.Close();
            }
            return result;
        }

        /// <summary>
        /// Fill a DataSet instance by the stored procedure and parameters.
        /// </summary>
        /// <param name="iStoredProcName">The store procedure name.</param>
        /// <param name="iParameters">The store procedure's parameters.</param>
        /// <param name="iDataSet">A DataSet.</param>
        /// <param name="iTableName">Table name.</param>
        protected void RunProcedure(string iStoredProcName, IDataParameter[] iParameters, DataSet iDataSet, string iTableName)
        {
            OleDbDataAdapter oda = new OleDbDataAdapter();
            OleDbTransaction trans = null;
            try
            {
                connection.Open();
                trans = connection.BeginTransaction();
                // The rows are filled into the caller's DataSet, which is the only way the result
                // reaches the caller.
                oda.SelectCommand = this.GetOleDbCommand(iStoredProcName, iParameters);
                oda.SelectCommand.Transaction = trans;
                oda.Fill(iDataSet, iTableName);
                trans.Commit();
            }
            catch
            {
                if (trans != null)
                    trans.Rollback();
                // This sets only the local parameter. The caller's reference is not changed, so
                // the exception is rethrown to make the failure visible to it.
                iDataSet = null;
                throw;
            }
            finally
            {
                if (oda.SelectCommand != null)
                    oda.SelectCommand.Transaction = null;
                connection.Close();
            }
        }

        /// <summary>
        /// Update the dataset with stored procedure.
        /// </summary>
        /// <param name="iDataSet">DataSet, returned dataset.</param>
        /// <param name="iInsertCommand">OleDbCommand, insert statement.</param>
        /// <param name="iDeleteCommand">OleDbCommand, delete statement.</param>
        /// <param name="iUpdateCommand">OleDbCommand, update statement.</param>
        /// <param name="iTableName">Table name.</param>
        /// <returns>The result of update.</returns>
        protected string UpdateDataSet(DataSet iDataSet, OleDbCommand iInsertCommand, OleDbCommand iDeleteCommand, OleDbCommand iUpdateCommand, string iTableName)
        {
            string result = "";
            OleDbDataAdapter oda = new OleDbDataAdapter();
            OleDbTransaction trans = null;
            try
            {
                connection.Open();
                trans = connection.BeginTransaction();
                oda.InsertCommand = iInsertCommand;
                oda.DeleteCommand = iDeleteCommand;
                oda.UpdateCommand = iUpdateCommand;
                // All three commands must be non-null: a missing one throws here, the transaction
                // is rolled back and only the failure message is returned.
                oda.InsertCommand.Transaction = trans;
                oda.DeleteCommand.Transaction = trans;
                oda.UpdateCommand.Transaction = trans;
                // Update returns the total of inserted, updated and deleted rows. A failing row
                // aborts the call, and the rollback undoes the rows already sent.
                int rowsAffected = oda.Update(iDataSet, iTableName);
                trans.Commit();
                result += "操作成功，影响的行数为" + rowsAffected.ToString() + "行。";
            }
            catch (Exception exp)
            {
                if (trans != null)
                    trans.Rollback();
                result += "失败原因：" + exp.Message + "。";
            }
            finally
            {
                // The caller's command objects outlive this call, so each one is detached from the
                // finished transaction before the connection closes.
                if (oda.InsertCommand != null)
                    oda.InsertCommand.Transaction = null;
                if (oda.DeleteCommand != null)
                    oda.DeleteCommand.Transaction = null;
                if (oda.UpdateCommand != null)
                    oda.UpdateCommand.Transaction = null;
                connection.Close();
            }
            return result;
        }

        #endregion Methods
    }
}
