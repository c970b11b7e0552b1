using System.Collections;
using System.Data;

namespace AutoSproc
{
    /// <summary>
    /// Class that all auto-generated Sproc classes inherit from.
    /// 
    /// Contains common properties like Connection, Transaction.
    /// </summary>
    public class SprocBase : ISprocBase
    {
        /// <summary>
        /// Gets or sets the IDbConnection for the current Sproc object.
        /// </summary>
        public IDbConnection Connection
        {
            get 
            { 
                return this._connection;
            }
            set
            {
                this._connection = value;
            }
        }

        /// <summary>
        /// Gets or sets the IDbTransaction for the current Sproc object.
        /// </summary>
        public IDbTransaction Transaction
        {
            get
            {
                return this._transaction;
            }
            set
            {
                this._transaction = value;
            }
        }

        /// <summary>
        /// Gets and sets the AutoClose property.
        /// </summary>
        public bool AutoClose
        {
            get
            {
                return this._autoClose;
            }
            set
            {
                this._autoClose = value;
            }
        }

        /// <summary>
        /// The synchronized wrapper serializes writes from several threads, but enumerating the
        /// table is still not thread-safe, so callers must lock SyncRoot while iterating. It is
        /// protected so derived classes can add and read their parameters.
        /// </summary>
        protected Hashtable _htParams = Hashtable.Synchronized( new Hashtable() );
        private IDbConnection _connection = null;
        /// <summary>
        /// Null until a caller assigns one.
        /// </summary>
        private IDbTransaction _transaction = null;
        /// <summary>
        /// Defaults to true, so every new object starts with AutoClose on unless a caller sets it
        /// false.
        /// </summary>
        private bool _autoClose = true;
    }
}
