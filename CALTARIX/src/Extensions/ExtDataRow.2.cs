/*
 * Typed readers for DataRow columns. The three generic methods share one path: check the row, its
 * table and the column, treat a database null specially, then turn the stored value into T. Enums
 * are parsed from text case-insensitively or rebuilt from a number, and every other type goes
 * through Convert.ChangeType with the given provider or the invariant culture. They differ only in
 * how they report a missing column, a null value or a failed conversion: a fallback value, an
 * exception, or a false return.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace CALTARIX.Extensions
{
    public static class ExtDataRow
    {
        /// <summary>
        /// Returns DBNull.Value rather than throwing when the column name is absent, so callers get
        /// the same marker for a missing column as for a null cell.
        /// </summary>
        public static object CALTARIX_GetValueOrDBNull(this DataRow row, string columnName)
        {
            return row.Table.Columns.Contains(columnName) ? row[columnName] : DBNull.Value;
        }

        public static T CALTARIX_GetValueOrDefault<T>(this DataRow row, string columnName, T defaultValue, bool suppressMissingColumn = false, IFormatProvider provider = null)
{
            if (row == null) throw new ArgumentNullException(nameof(row));
            if (row.Table == null) throw new InvalidOperationException("DataRow não está associado a uma DataTable.");

            // A missing column is treated as a caller error unless suppressMissingColumn is set,
            // in which case it is handled exactly like a null value.
            if (!row.Table.Columns.Contains(columnName))
            {
                if (suppressMissingColumn)
                    return defaultValue;

                throw new ArgumentException($"Coluna '{columnName}' não existe na tabela.", nameof(columnName));
            }
            // O DataRow.IsNull trata DBNull e também NULL do banco.
            if (row.IsNull(columnName))
                return defaultValue;

            var rawValue = row[columnName];
            var targetType = typeof(T);
            var underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
            // Defaulting to the invariant culture makes text such as "1.5" convert to 1.5 for
            // decimal or double no matter what culture the thread runs under.
            var effectiveProvider = provider ?? CultureInfo.InvariantCulture;

            // Tratar Enum (string -> enum, número -> enum)
            if (underlying.IsEnum)
            {
                if (rawValue is string sEnum)
                    return (T)Enum.Parse(underlying, sEnum, ignoreCase: true);

                // Non-string values, for example a decimal 2 from a numeric column, are first
                // converted to the enum's underlying integral type so Enum.ToObject can build the
                // member; a number with no matching member still yields an enum value rather than
                // an error.
                var enumUnderlying = Enum.GetUnderlyingType(underlying);
                var enumObj = Convert.ChangeType(rawValue, enumUnderlying, effectiveProvider);
                return (T)Enum.ToObject(underlying, enumObj);
            }

            var converted = Convert.ChangeType(rawValue, underlying, effectiveProvider);

            // Nullable: Convert.ChangeType devolve o underlying; o compilador encaixota para T automaticamente
            return Nullable.GetUnderlyingType(targetType) != null
                ? (T)converted  // ok: boxa/faz unboxing para Nullable<T>
                : (T)converted; // ok
        }

        /// <summary>
        /// Strict counterpart of CALTARIX_GetValueOrDefault: the same checks and conversions, but a
        /// null cell throws instead of returning a fallback, so it suits columns that must be
        /// filled.
        /// </summary>
        public static T CALTARIX_GetValue<T>(this DataRow row, string columnName, IFormatProvider provider = null)
        {
            if (row == null) throw new ArgumentNullException(nameof(row));
            if (row.Table == null) throw new InvalidOperationException("DataRow não está associado a uma DataTable.");

            if (!row.Table.Columns.Contains(columnName))
                throw new ArgumentException($"Coluna '{columnName}' não existe na tabela.", nameof(columnName));

            if (row.IsNull(columnName))
                throw new InvalidOperationException($"O valor da coluna '{columnName}' é nulo.");

            var rawValue = row[columnName];
            var targetType = typeof(T);
            var underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
            var effectiveProvider = provider ?? CultureInfo.InvariantCulture;

            // Tratar Enum
            if (underlying.IsEnum)
            {
                if (rawValue is string sEnum)
                    return (T)Enum.Parse(underlying, sEnum, ignoreCase: true);

                var enumUnderlying = Enum.GetUnderlyingType(underlying);
                var enumObj = Convert.ChangeType(rawValue, enumUnderlying, effectiveProvider);
                return (T)Enum.ToObject(underlying, enumObj);
            }

            // Conversão geral (int, decimal, double, datetime, string, bool, Nullable<>)
            object converted = Convert.ChangeType(rawValue, underlying, effectiveProvider);

            // Se T é Nullable<>, o cast via object pode ser feito; o compilador cuida do encapsulamento:
            return Nullable.GetUnderlyingType(targetType) != null ? (T)converted : (T)converted;
        }

        /// <summary>
        /// Reports a missing row, table or column, a null cell, or a failed parse or conversion by
        /// returning false, with value left at default(T).
        /// </summary>
        public static bool CALTARIX_TryGetValue<T>(this DataRow row, string columnName, out T value, IFormatProvider provider = null)
        {
            value = default(T);
            if (row == null || row.Table == null || !row.Table.Columns.Contains(columnName) || row.IsNull(columnName))
                return false;

            var rawValue = row[columnName];
            if (rawValue == null || rawValue == DBNull.Value)
                return false;

            try
            {
                var targetType = typeof(T);
                var underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
                var effectiveProvider = provider ?? CultureInfo.InvariantCulture;

                if (underlying.IsEnum)
                {
                    if (rawValue is string sEnum)
                    {
                        try
                        {
                            value = (T)Enum.Parse(underlying, sEnum, ignoreCase: true);
                            return true;
                        }
                        catch { return false; }
                    }
                    var enumUnderlying = Enum.GetUnderlyingType(underlying);
                    var enumObj = Convert.ChangeType(rawValue, enumUnderlying, effectiveProvider);
                    value = (T)Enum.ToObject(underlying, enumObj);
                    return true;
                }

                object converted = Convert.ChangeType(rawValue, underlying, effectiveProvider);
                value = (T)converted;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
