/*
 * Callback given an open reader, which is disposed once it returns.
 */
using System.Data;

namespace DorvaTor.DataAccessLayer
{
    public delegate void ReaderDelegateHandler(IDataReader reader);
}
