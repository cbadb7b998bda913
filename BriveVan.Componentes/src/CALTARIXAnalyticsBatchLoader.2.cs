/*
 * Converts rows of any DataTable into the fixed column layout of a table-valued parameter and
 * sends them to a stored procedure in one call, which returns a batch id. LoadFromSourceTable
 * walks the source rows. For each target column it asks FieldMap which source column to read, then
 * reads it through GetString, GetDate, GetDecimal or SetNullableInt64, which trim, truncate,
 * convert or null out the value. Every row is built and checked before the connection opens, so
 * one bad row throws and nothing is sent. CreateTvpTable fixes the column order that the
 * procedure's table type receives.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

public static class CALTARIXAnalyticsBatchLoader
{
    /// <summary>
    /// Names the source column for each target column; a blank name, or one the source table lacks,
    /// counts as not mapped. The Const fields are literal fallbacks, used only for origin type, key
    /// table, key field and unit when the mapped column is absent, null or blank.
    /// </summary>
    public sealed class FieldMap
    {
        public string OrigemTipo;
        public string ChaveTabela;
        public string ChaveCampo;
        public string ChaveId;
        public string Data;
        public string Valor;
        public string Unidade;
        public string Dim1;
        public string Attr2;
        public string Attr3;
        public string Attr4;
        public string Attr5;
        public string Attr6;
        public string Id1;
        public string Id2;
        public string Id3;
        public string Id4;
        public string Id5;
        public string Id6;
        public string ConstOrigemTipo;
        public string ConstChaveTabela;
        public string ConstChaveCampo;
        public string ConstUnidade;
    }

    /// <summary>
    /// Column order matters here: SqlClient maps DataTable columns to the table type's columns by
    /// position, not by name, so any reorder must match dbo.TVP_Qry_Periodico. The loops add
    /// qryms_varchar_01 to qryms_varchar_06 and then qryms_id_01 to qryms_id_06, for 19 columns in
    /// all.
    /// </summary>
    public static DataTable CreateTvpTable()
    {
        DataTable tabela = new DataTable();
        tabela.Locale = CultureInfo.InvariantCulture;

        tabela.Columns.Add("qryms_origem_tipo", typeof(string));
        tabela.Columns.Add("qryms_chave_tabela", typeof(string));
        tabela.Columns.Add("qryms_chave_campo", typeof(string));
        tabela.Columns.Add("qryms_chave_id", typeof(string));
        tabela.Columns.Add("qryms_data", typeof(DateTime));
        tabela.Columns.Add("qryms_valor", typeof(decimal));
        tabela.Columns.Add("qryms_unidade", typeof(string));

        for (int i = 1; i <= 6; i++)
            tabela.Columns.Add("qryms_varchar_0" + i, typeof(string));

        for (int i = 1; i <= 6; i++)
            tabela.Columns.Add("qryms_id_0" + i, typeof(long));

        return tabela;
    }

    /// <summary>
    /// An empty source still calls the procedure, with an empty table. connectionString is used
    /// only after every row has been built and passed its checks.
    /// </summary>
    public static Guid LoadFromSourceTable(string connectionString, int sessaId, DataTable source, FieldMap map)
    {
        if (source == null) throw new ArgumentNullException("source");
        if (map == null) throw new ArgumentNullException("map");

        DataTable tvp = CreateTvpTable();

        foreach (DataRow origem in source.Rows)
        {
            DataRow destino = tvp.NewRow();

            // The limits 20, 30, 30, 60, 10 and 200 cut text to fit; for example, a 35-character
            // key table name keeps its first 30 characters. The key id and the six text attributes
            // have no constant fallback.
            destino["qryms_origem_tipo"] = GetString(origem, map.OrigemTipo, map.ConstOrigemTipo, 20);
            destino["qryms_chave_tabela"] = GetString(origem, map.ChaveTabela, map.ConstChaveTabela, 30);
            destino["qryms_chave_campo"] = GetString(origem, map.ChaveCampo, map.ConstChaveCampo, 30);
            destino["qryms_chave_id"] = GetString(origem, map.ChaveId, null, 60);
            // The date column is required and loses its time part. The value column must be
            // mapped, but a null value becomes 0.
            destino["qryms_data"] = GetDate(origem, map.Data);
            destino["qryms_valor"] = GetDecimal(origem, map.Valor);
            destino["qryms_unidade"] = GetString(origem, map.Unidade, map.ConstUnidade, 10);

            destino["qryms_varchar_01"] = GetString(origem, map.Dim1, null, 200);
            destino["qryms_varchar_02"] = GetString(origem, map.Attr2, null, 200);
            destino["qryms_varchar_03"] = GetString(origem, map.Attr3, null, 200);
            destino["qryms_varchar_04"] = GetString(origem, map.Attr4, null, 200);
            destino["qryms_varchar_05"] = GetString(origem, map.Attr5, null, 200);
            destino["qryms_varchar_06"] = GetString(origem, map.Attr6, null, 200);

            // Id columns that are unmapped or null become DBNull, so all six are optional.
            SetNullableInt64(destino, "qryms_id_01", origem, map.Id1);
            SetNullableInt64(destino, "qryms_id_02", origem, map.Id2);
            SetNullableInt64(destino, "qryms_id_03", origem, map.Id3);
            SetNullableInt64(destino, "qryms_id_04", origem, map.Id4);
            SetNullableInt64(destino, "qryms_id_05", origem, map.Id5);
            SetNullableInt64(destino, "qryms_id_06", origem, map.Id6);

            // Checked on the built row, after fallbacks and trimming, so a whitespace-only source
            // with no constant fails here. The first failing row stops the whole load.
            if (IsNullOrEmpty(destino["qryms_origem_tipo"]))
                throw new InvalidOperationException("qryms_origem_tipo vazio.");
            if (IsNullOrEmpty(destino["qryms_chave_tabela"]))
                throw new InvalidOperationException("qryms_chave_tabela vazio.");
            if (IsNullOrEmpty(destino["qryms_chave_campo"]))
                throw new InvalidOperationException("qryms_chave_campo vazio.");
            if (IsNullOrEmpty(destino["qryms_chave_id"]))
                throw new InvalidOperationException("qryms_chave_id vazio.");
            if (IsNullOrEmpty(destino["qryms_varchar_01"]))
                throw new InvalidOperationException("qryms_varchar_01 (dimensão) vazio.");

            tvp.Rows.Add(destino);
        }

        using (SqlConnection conexao = new SqlConnection(connectionString))
        using (SqlCommand comando = new SqlCommand("dbo.Qry_Periodico_Carregar", conexao))
        {
            comando.CommandType = CommandType.StoredProcedure;
            // Gives the procedure 120 seconds; the SqlClient default is 30.
            comando.CommandTimeout = 120;

            comando.Parameters.Add("@qryms_sessa_id", SqlDbType.Int).Value = sessaId;

            // The procedure fills this. If it comes back as DBNull, the cast on return throws
            // InvalidCastException.
            SqlParameter parametroLote = comando.Parameters.Add("@batch_id", SqlDbType.UniqueIdentifier);
            parametroLote.Direction = ParameterDirection.Output;

            SqlParameter parametroLinhas = comando.Parameters.Add("@rows", SqlDbType.Structured);
            parametroLinhas.TypeName = "dbo.TVP_Qry_Periodico";
            parametroLinhas.Value = tvp;

            // Opened only here, so the connection stays closed while rows are built; the using
            // blocks dispose the command and the connection.
            conexao.Open();
            comando.ExecuteNonQuery();

            return (Guid)parametroLote.Value;
        }
    }

    /// <summary>
    /// Treats null, DBNull, and text that is empty or whitespace after invariant conversion as
    /// empty; for example, "  " is empty and 0 is not.
    /// </summary>
    private static bool IsNullOrEmpty(object valor)
    {
        if (valor == null || valor == DBNull.Value)
            return true;

        return string.IsNullOrWhiteSpace(Convert.ToString(valor, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Takes the mapped column's value first, then fallbackConst if that is null or whitespace,
    /// then trims and cuts to maxLen. For example, with maxLen 10, "  metros cúbicos " trims to
    /// "metros cúbicos" (14 chars) and returns "metros cúb". It returns null only when both source
    /// and fallback give null; a whitespace fallback returns an empty string.
    /// </summary>
    private static string GetString(DataRow linha, string fieldName, string fallbackConst, int maxLen)
    {
        string texto = null;

        if (!string.IsNullOrWhiteSpace(fieldName) && linha.Table.Columns.Contains(fieldName))
        {
            object valor = linha[fieldName];
            if (valor != DBNull.Value && valor != null)
                texto = Convert.ToString(valor, CultureInfo.InvariantCulture);
        }

        if (string.IsNullOrWhiteSpace(texto))
            texto = fallbackConst;

        if (texto == null)
            return null;

        texto = texto.Trim();
        if (texto.Length > maxLen)
            texto = texto.Substring(0, maxLen);

        return texto;
    }

    /// <summary>
    /// An unmapped, absent or null date throws with the field name. Strings are parsed with
    /// invariant culture. The time is dropped, so 15:30 becomes 00:00 of the same day, and the
    /// DateTime kind is kept.
    /// </summary>
    private static DateTime GetDate(DataRow linha, string fieldName)
    {
        if (string.IsNullOrWhiteSpace(fieldName) || !linha.Table.Columns.Contains(fieldName))
            throw new InvalidOperationException("Campo de data não mapeado/encontrado: " + fieldName);

        object valor = linha[fieldName];
        if (valor == null || valor == DBNull.Value)
            throw new InvalidOperationException("Data nula no campo: " + fieldName);

        DateTime data = valor is DateTime
            ? (DateTime)valor
            : Convert.ToDateTime(valor, CultureInfo.InvariantCulture);

        return data.Date;
    }

    /// <summary>
    /// Unlike the date, a null value gives 0, while an unmapped column throws. Float and double go
    /// through Convert.ToDecimal, which rounds them to 7 and 15 significant digits and throws
    /// OverflowException for NaN, infinity or out-of-range values. Other types, strings included,
    /// use invariant culture, so in "1,5" the comma is taken as a group separator and the result is
    /// 15.
    /// </summary>
    private static decimal GetDecimal(DataRow linha, string fieldName)
    {
        if (string.IsNullOrWhiteSpace(fieldName) || !linha.Table.Columns.Contains(fieldName))
            throw new InvalidOperationException("Campo de valor não mapeado/encontrado: " + fieldName);

        object valor = linha[fieldName];
        if (valor == null || valor == DBNull.Value)
            return 0m;

        if (valor is decimal)
            return (decimal)valor;
        if (valor is int)
            return Convert.ToDecimal((int)valor);
        if (valor is long)
            return Convert.ToDecimal((long)valor);
        if (valor is float)
            return Convert.ToDecimal((float)valor, CultureInfo.InvariantCulture);
        if (valor is double)
            return Convert.ToDecimal((double)valor, CultureInfo.InvariantCulture);

        return Convert.ToDecimal(valor, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Writes DBNull when the field is unmapped, absent or null; otherwise it converts to long.
    /// Fractional numbers round to the nearest even, so 2.5 becomes 2. A string such as "12"
    /// becomes 12, and out-of-range values throw OverflowException.
    /// </summary>
    private static void SetNullableInt64(DataRow target, string targetCol, DataRow source, string sourceField)
    {
        if (string.IsNullOrWhiteSpace(sourceField) || !source.Table.Columns.Contains(sourceField))
        {
            target[targetCol] = DBNull.Value;
            return;
        }

        object valor = source[sourceField];
        if (valor == null || valor == DBNull.Value)
        {
            target[targetCol] = DBNull.Value;
            return;
        }

        long numero = valor is long
            ? (long)valor
            : Convert.ToInt64(valor, CultureInfo.InvariantCulture);

        target[targetCol] = numero;
    }
}
