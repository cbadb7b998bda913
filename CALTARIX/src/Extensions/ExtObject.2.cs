/*
 * Null-tolerant conversions for values read from data sources: null and DBNull become an empty
 * string or false instead of an exception, and anything else is converted and formatted.
 */
namespace CALTARIX.Extensions
{
    public static class ExtObject
    {
        public static string CALTARIX_Pegar_String_To_String(this object info)
        {
            if (info == null)
                return string.Empty;
            else if (info.Equals(System.DBNull.Value))
                return string.Empty;
            else
                return info.ToString();
        }

        /// <summary>
        /// Non-date values go through Convert.ToDateTime, which parses strings with the current
        /// culture and throws on text it cannot read.
        /// </summary>
        public static string CALTARIX_Pegar_DateTime_To_String(this object info, string sFormato)
        {
            if (info == null)
                return string.Empty;
            else if (info.Equals(System.DBNull.Value))
                return string.Empty;
            else
                return System.Convert.ToDateTime(info).ToString(sFormato);
        }

        public static string CALTARIX_Pegar_Double_To_String(this object info, string sFormato)
        {
            if (info == null)
                return string.Empty;
            else if (info.Equals(System.DBNull.Value))
                return string.Empty;
            else
                return System.Convert.ToDouble(info).ToString(sFormato);
        }

        public static bool CALTARIX_ToBoolSafe(this object value)
        {
            if (value == null) return false;

            if (value is bool b)
                return b;

            // Non-bool values are matched as trimmed lower-case text against "1", "true" and "yes"
            // only, so 2 or "no" both give false.
            string sValue = System.Convert.ToString(value)?.Trim().ToLower();

            // aceita 1, true etc
            return sValue == "1" || sValue == "true" || sValue == "yes";
        }
    }

}
