using System.Collections;
using System.Collections.Generic;
using System.Data;

using log4net;

using Ralvelix.Auto.Contract.Configuration;

namespace Ralvelix.Auto.Contract
{
    /// <summary>
    /// Runs SQL by statement name against mapped statements, not by raw SQL text.
    /// </summary>
    public interface IDbContext
    {
        #region ExecuteQueryForList
        /// <summary>
        /// Executes the SQL and retuns all rows selected.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="parameterObject">The object used to set the parameters in the SQL.</param>
        /// <returns>A list of beans (the bean is mapped to the statement result property).</returns>
        IList ExecuteQueryForList(string statementName, object parameterObject);

        /// <summary>
        /// Executes the SQL and retuns all rows selected.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="parameterObject">The object used to set the parameters in the SQL.</param>
        /// <param name="skipResults">Number of row to skip.</param>
        /// <param name="maxResults">Maximum number of rows to return.</param>
        /// <returns>A list of beans (the bean is mapped to the statement result property).</returns>
        IList ExecuteQueryForList(string statementName, object parameterObject, int skipResults, int maxResults);

        /// <summary>
        /// Executes the SQL and before Transaction. and retuns all rows selected.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="parameterObject">The object used to set the parameters in the SQL.</param>
        /// <returns>A list of objects (the object is mapped to the statement result property).</returns>
        IList<T> ExecuteQueryForList<T>(string statementName, object parameterObject);

        /// <summary>
        /// Executes the SQL and retuns all rows selected.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="parameterObject">The object used to set the parameters in the SQL.</param>
        /// <param name="skipResults">Number of row to skip.</param>
        /// <param name="maxResults">Maximum number of rows to return.</param>
        /// <returns>A list of objects (the object is mapped to the statement result property).</returns>
        IList<T> ExecuteQueryForList<T>(string statementName, object parameterObject, int skipResults, int maxResults);

        #endregion

        #region ExecuteQueryForObject

        /// <summary>
        /// Executes the SQL and retuns all rows selected.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="parameterObject">The object used to set the parameters in the SQL.</param>
        /// <returns>A list of objects (the object is mapped to the statement result property).</returns>
        object ExecuteQueryForObject(string statementName, object parameterObject);

        /// <summary>
        /// Executes the SQL and retuns all rows selected.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="parameterObject">The object used to set the parameters in the SQL.</param>
        /// <returns>A list of objects (the object is mapped to the statement result property).</returns>
        T ExecuteQueryForObject<T>(string statementName, object parameterObject);

        #endregion

        #region ExecuteUpdate
        /// <summary>
        /// Executes the SQL and retuns the number of affected rows.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="parameterObject">The object used to set the parameters in the SQL.</param>
        /// <returns>The number of affected rows.</returns>
        int ExecuteUpdate(string statementName, object parameterObject);
        #endregion

        #region ExecuteInsert
        /// <summary>
        /// Executes the SQL and retuns the number of affected rows.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="parameterObject">The object used to set the parameters in the SQL.</param>
        /// <returns>The number of affected rows.</returns>
        bool ExecuteInsert(string statementName, object parameterObject);
        #endregion

        #region ExecuteDelete
        /// <summary>
        /// Executes the SQL and retuns the number of affected rows.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="parameterObject">The object used to set the parameters in the SQL.</param>
        /// <returns>The number of affected rows.</returns>
        int ExecuteDelete(string statementName, object parameterObject);
        #endregion

        #region GetSql
        /// <summary>
        /// Get the SQL from XML Maps via a statement
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="paramObject">The object used to set the parameters in the SQL.</param>
        /// <returns>A string that represents the SQL.</returns>
        string GetSql(string statementName, object paramObject);
        #endregion

        #region ExecuteDataTable

        /// <summary>
        ///     Executes the SQL and retuns all rows selected.
        /// </summary>
        /// <param name="statementName">Name of the SQL statement.</param>
        /// <param name="paramObject">The object used to set the parameters in the SQL.</param>
        /// <returns>A data table.</returns>
        DataTable ExecuteDataTable(string statementName, object paramObject);

        #endregion
    }

}
