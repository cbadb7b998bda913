/*
 * Reads a DataRow column either raw or converted to a requested type, and differs per method only
 * in how a missing column, a null cell or a failed conversion is reported. The three generic
 * methods share one conversion path. Nullable<T> is unwrapped to its inner type. Enums are parsed
 * by name from strings or built from their numeric value. Everything else goes through
 * Convert.ChangeType, using the given provider or the invariant culture.
 */
using System;
using System.Data;
using System.Globalization;

namespace CALTARIX.Extensions
{
    /// <summary>
    /// Métodos de extensão para manipulação segura de valores em <see cref="DataRow"/>.
    /// </summary>
    public static class ExtDataRow
    {
        /// <summary>
        /// Retorna o valor da coluna ou <see cref="DBNull.Value"/> caso seja nulo ou a coluna não exista.
        /// </summary>
        public static object CALTARIX_GetValueOrDBNull(this DataRow row, string columnName)
        {
            // Only column existence is checked here. A present column holding null comes back as
            // the row stores it, normally DBNull.Value, and nothing is converted.
            if (!row.Table.Columns.Contains(columnName))
                return DBNull.Value;

            return row[columnName];
        }

        /// <summary>
        /// Retorna o valor da coluna convertido para <typeparamref name="T"/> ou um valor padrão se for nulo ou se a coluna não existir.
        /// </summary>
        public static T CALTARIX_GetValueOrDefault<T>(
            this DataRow row,
            string columnName,
            T defaultValue = default,
            bool suppressMissingColumn = false,
            IFormatProvider provider = null)
        {
            if (row == null)
                throw new ArgumentNullException(nameof(row));

            if (row.Table == null)
                throw new InvalidOperationException("DataRow não está associado a uma DataTable.");

            if (!row.Table.Columns.Contains(columnName))
            {
                // With suppressMissingColumn set, a missing column is treated like a null cell and
                // yields defaultValue; otherwise the caller gets an ArgumentException naming the
                // column.
                if (suppressMissingColumn)
                    return defaultValue;

                throw new ArgumentException($"Coluna '{columnName}' não existe na tabela.", nameof(columnName));
            }

            // A DBNull cell returns defaultValue before any conversion, so null never reaches
            // Convert.ChangeType.
            if (row.IsNull(columnName))
                return defaultValue;

            var value = row[columnName];

            var type = typeof(T);
            // Convert.ChangeType cannot target Nullable<T>, so conversion uses the inner type: for
            // T = int? and a cell holding "42", conversion runs to int and the boxed 42 casts back
            // to int?.
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            // Without a provider, text is parsed culture-independently: "1.5" becomes 1.5 as a
            // double, while "1,5" needs a provider whose decimal separator is a comma.
            var fmt = provider ?? CultureInfo.InvariantCulture;

            if (underlying.IsEnum)
            {
                // Strings are matched to enum member names ignoring case; an unknown name makes
                // Enum.Parse throw.
                if (value is string s)
                    return (T)Enum.Parse(underlying, s, ignoreCase: true);

                var enumUnderlying = Enum.GetUnderlyingType(underlying);
                // Numeric cells are converted to the enum's storage type and then wrapped: an int
                // 2 for a byte-based enum becomes byte 2, then that enum's value 2. Enum.ToObject
                // does not check that the number is a defined member.
                var num = Convert.ChangeType(value, enumUnderlying, fmt);
                return (T)Enum.ToObject(underlying, num);
            }

            // Bad format, overflow or a value that is not IConvertible makes Convert.ChangeType
            // throw, and that exception reaches the caller.
            var converted = Convert.ChangeType(value, underlying, fmt);

            if (Nullable.GetUnderlyingType(type) != null)
                return (T)converted;

            return (T)converted;
        }

        /// <summary>
        /// Retorna o valor da coluna convertido para <typeparamref name="T"/>.
        /// Lança exceção se for nulo ou se a coluna não existir.
        /// </summary>
        public static T CALTARIX_GetValue<T>(
            this DataRow row,
            string columnName,
            IFormatProvider provider = null)
        {
            if (row == null)
                throw new ArgumentNullException(nameof(row));

            if (row.Table == null)
                throw new InvalidOperationException("DataRow não está associado a uma DataTable.");

            if (!row.Table.Columns.Contains(columnName))
                throw new ArgumentException($"Coluna '{columnName}' não existe na tabela.", nameof(columnName));

            // Unlike CALTARIX_GetValueOrDefault, a null value here is an error.
            if (row.IsNull(columnName))
                throw new InvalidOperationException($"O valor da coluna '{columnName}' é nulo.");

            var value = row[columnName];

            var type = typeof(T);
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            var fmt = provider ?? CultureInfo.InvariantCulture;

            if (underlying.IsEnum)
            {
                if (value is string s)
                    return (T)Enum.Parse(underlying, s, ignoreCase: true);

                var enumUnderlying = Enum.GetUnderlyingType(underlying);
                var num = Convert.ChangeType(value, enumUnderlying, fmt);
                return (T)Enum.ToObject(underlying, num);
            }

            var converted = Convert.ChangeType(value, underlying, fmt);

            if (Nullable.GetUnderlyingType(type) != null)
                return (T)converted;

            return (T)converted;
        }

        /// <summary>
        /// Tenta obter o valor convertido; retorna <c>false</c> se vazio/nulo/ausente ou se a conversão falhar.
        /// </summary>
        public static bool CALTARIX_TryGetValue<T>(
            this DataRow row,
            string columnName,
            out T value,
            IFormatProvider provider = null)
        {
            value = default(T);

            // A null row, a row without a table, or a missing column returns false with value left
            // at default(T), where the other methods throw.
            if (row == null || row.Table == null || !row.Table.Columns.Contains(columnName))
                return false;

            if (row.IsNull(columnName))
                return false;

            var raw = row[columnName];
            if (raw == null || raw == DBNull.Value)
                return false;

            try
            {
                var type = typeof(T);
                var underlying = Nullable.GetUnderlyingType(type) ?? type;
                var fmt = provider ?? CultureInfo.InvariantCulture;

                if (underlying.IsEnum)
                {
                    if (raw is string s)
                    {
                        // A name matching no enum member returns false here instead of throwing.
                        try
                        {
                            value = (T)Enum.Parse(underlying, s, ignoreCase: true);
                            return true;
                        }
                        catch
                        {
                            return false;
                        }
                    }

                    var enumUnderlying = Enum.GetUnderlyingType(underlying);
                    var num = Convert.ChangeType(raw, enumUnderlying, fmt);
                    value = (T)Enum.ToObject(underlying, num);
                    return true;
                }

                var converted = Convert.ChangeType(raw, underlying, fmt);
                value = (Nullable.GetUnderlyingType(type) != null) ? (T)converted : (T)converted;
                return true;
            }
            catch
            {
                // Any conversion failure, such as an unparsable string or an overflowing number,
                // becomes false, and value keeps default(T).
                return false;
            }
        }
    }
}
