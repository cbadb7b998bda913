/*
 * Gives DataRowView the DataRow lookup that returns DBNull.Value for absent columns.
 */
using System.Data;

namespace CALTARIX.Extensions
{
    public static class ExtDataRowView
    {
        public static object CALTARIX_GetValueOrDBNull(this DataRowView drv, string coluna) => drv.Row.CALTARIX_GetValueOrDBNull(coluna);
    }
}
