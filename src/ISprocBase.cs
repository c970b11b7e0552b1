using System.Data;

namespace AutoSproc
{
    /// <summary>
    /// Interface that SprocBase implements: the settings every Sproc object carries.
    /// </summary>
    public interface ISprocBase
    {
        /// <summary>
        /// Gets or sets the IDbConnection for the current Sproc object.
        /// </summary>
        IDbConnection Connection { get; set; }

        /// <summary>
        /// Gets or sets the IDbTransaction for the current Sproc object.
        /// </summary>
        IDbTransaction Transaction { get; set; }

        /// <summary>
        /// Gets and sets the AutoClose property.
        /// </summary>
        bool AutoClose { get; set; }
    }
}
