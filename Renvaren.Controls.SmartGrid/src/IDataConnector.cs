using System;
using System.Collections;
using System.Windows.Forms;

namespace Renvaren.Controls.SmartGrid
{
    /// <summary>
    /// The connection must be open before MoveNext or Current is used.
    /// </summary>
    public interface IDataConnector : IDisposable
    {
        /// <summary>
        /// Opens the connection.
        /// </summary>
        /// <returns>True when connection is opened, false otherwise.</returns>
        bool Open();
        /// <summary>
        /// Validates if the connection is opened
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Closes the connection
        /// </summary>
        void Close();

        /// <summary>
        /// Moves to the next record from the source.
        /// </summary>
        /// <returns>True in case of success.</returns>
        bool MoveNext();

        /// <summary>
        /// Holds the field values of the record reached by the last successful MoveNext.
        /// </summary>
        IList Current { get; }

        /// <summary>
        /// Links the source fields to grid columns.
        /// </summary>
        Mapping Mapping { get; }
    }
}
