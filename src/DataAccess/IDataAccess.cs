/*
 * Contract for the data layer that models reach through their DAL property. Callers open the
 * connection, run a stored procedure by name with an optional parameter array, and get back an
 * int, a DataSet or a reader, then close or dispose the connection.
 */
using System.Data;

namespace MVPClassLib.DataAccess
{
    public interface IDataAccess
    {
        #region Procedures
        System.Data.DataSet RunQuery(string Query);
        int RunProc(string procName);
        int RunProc(string procName, IDbDataParameter[] _params);
        /// <summary>
        /// The ref overloads return results by letting the implementation fill or replace the
        /// caller's DataSet or reader variable.
        /// </summary>
        void RunProc(string procName, ref DataSet dataSetObject);
        void RunProc(string procName, IDbDataParameter[] _params, ref DataSet dataSetObject);
        void RunProc(string procName, IDbDataParameter[] _params, ref IDataReader dataReader);
        System.Data.IDbCommand CreateCommand(string procName, IDbDataParameter[] _params);
        System.Data.IDbDataParameter MakeInParams(string paramName, System.Data.SqlDbType paramType, int size, object obj);
        System.Data.IDbDataParameter MakeOutParams(string paramName, System.Data.SqlDbType paramType, int size);
        System.Data.IDbDataParameter MakeParameter(string paramName, System.Data.SqlDbType paramType, int size, System.Data.ParameterDirection paramDirection, object obj);
        System.Data.SqlDbType EnumFromString(string strName);
        string getPoolConSting();
        string getnonPoolConString();
        void OpenDB();
        void Dispose();
        void Close();
        #endregion
    }

}
