/*
 * Forwards a DataRowView column lookup to its underlying DataRow, giving DBNull.Value when the
 * column is absent.
 */
using System.Data;

namespace CALTARIX.Extensions
{

    public static class ExtDataRowView
    {
        public static object CALTARIX_GetValueOrDBNull(this DataRowView drv, string coluna)
        {
            return drv.Row.CALTARIX_GetValueOrDBNull(coluna);
        }
    }
}
