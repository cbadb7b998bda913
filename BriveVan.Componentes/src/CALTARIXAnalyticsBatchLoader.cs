/*
 * Turns the rows of any DataTable into the shape of dbo.TVP_Qry_Periodico and loads them with one
 * call to dbo.Qry_Periodico_Carregar. A FieldMap names the source column for each target column,
 * with constants as a fallback for origin type, key table, key field and unit. LoadFromSourceTable
 * builds the table with CreateTvpTable and fills each row through the Get/Set helpers. It rejects
 * any row whose required text ends up blank, then runs the procedure and returns the batch id it
 * outputs.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public static class CALTARIXAnalyticsBatchLoader
    {
        // Cria um DataTable compatível com o TVP dbo.TVP_Qry_Periodico
        public static DataTable CreateTvpTable()
        {
            // This table is sent as the @rows structured parameter, so these columns, in this
            // order and with these types, are exactly what the server receives.
            return new DataTable
            {
                Locale = System.Globalization.CultureInfo.InvariantCulture,
                Columns =
                {
                    { "qryms_origem_tipo",        typeof(string) },
                    { "qryms_chave_tabela",       typeof(string) },
                    { "qryms_chave_campo",        typeof(string) },
                    { "qryms_chave_id",           typeof(string) },
                    { "qryms_data",               typeof(DateTime) },
                    { "qryms_valor",              typeof(decimal) },
                    { "qryms_unidade",            typeof(string) },
                    { "qryms_varchar_01",         typeof(string) },
                    { "qryms_varchar_02",         typeof(string) },
                    { "qryms_varchar_03",         typeof(string) },
                    { "qryms_varchar_04",         typeof(string) },
                    { "qryms_varchar_05",         typeof(string) },
                    { "qryms_varchar_06",         typeof(string) },
                    { "qryms_id_01",              typeof(long) },
                    { "qryms_id_02",              typeof(long) },
                    { "qryms_id_03",              typeof(long) },
                    { "qryms_id_04",              typeof(long) },
                    { "qryms_id_05",              typeof(long) },
                    { "qryms_id_06",              typeof(long) }
                }
            };
        }

        // === Classe de mapeamento
        public sealed class FieldMap
        {
            /// <summary>
            /// Each string here is a column name in the source DataTable, not a value. OrigemTipo,
            /// ChaveTabela, ChaveCampo and Unidade fall back to their Const counterpart when the
            /// name is blank, the column is missing or its value is blank.
            /// </summary>
            public string OrigemTipo;     // coluna ou constante (ver constantes abaixo)
            public string ChaveTabela;
            public string ChaveCampo;
            /// <summary>
            /// ChaveId has no constant fallback, so every source row must supply it or the load
            /// throws.
            /// </summary>
            public string ChaveId;        // obrigatório (string/NVARCHAR(60))
            /// <summary>
            /// Data and Valor must name existing columns: GetDate and GetDecimal throw when the
            /// name is blank or not found.
            /// </summary>
            public string Data;           // DateTime
            public string Valor;          // numérico
            public string Unidade;

            public string Dim1;           // qryms_varchar_01 (obrigatório)
            public string Attr2, Attr3, Attr4, Attr5, Attr6; // varchar_02..06 (opcionais)

            /// <summary>
            /// An unmapped id, a missing column or a null value sends NULL. Any other value goes
            /// through Convert.ToInt64, so non-numeric text throws.
            /// </summary>
            public string Id1, Id2, Id3, Id4, Id5, Id6;       // ids opcionais (long)

            // Constantes (se a origem for fixa em todo o lote do domínio)
            public string ConstOrigemTipo;    // ex: "Caracterizacao"
            public string ConstChaveTabela;   // ex: "spCALTARIXAnalytics_Selecionar_Lote_Novo_Generico"
            public string ConstChaveCampo;    // ex: "Origem"
            public string ConstUnidade;       // ex: "un"
        }

        // Executa: chama a SP com TVP, apenas para a sessão informada
        public static Guid LoadFromSourceTable(
            string connectionString,
            int sessaId,
            DataTable source,
            FieldMap map)
        {
            // An empty source table still reaches the procedure, with an empty TVP.
            if (source == null) throw new ArgumentNullException(nameof(source));
            if (map == null) throw new ArgumentNullException(nameof(map));

            // 1) Transformar o DataTable na estrutura exigida
            var tvp = CreateTvpTable();

            foreach (DataRow r in source.Rows)
            {
                // A row is added only after its checks pass. Any throw aborts the whole batch
                // before the database is contacted.
                var row = tvp.NewRow();

                // Obrigatórios (mapeados por coluna OU por constante)
                row["qryms_origem_tipo"] = GetString(r, map.OrigemTipo, map.ConstOrigemTipo, 20);
                // The lengths given here cut longer text silently. For example, a 35-character
                // ChaveTabela is sent as its first 30 characters.
                row["qryms_chave_tabela"] = GetString(r, map.ChaveTabela, map.ConstChaveTabela, 30);
                row["qryms_chave_campo"] = GetString(r, map.ChaveCampo, map.ConstChaveCampo, 30);
                row["qryms_chave_id"] = GetString(r, map.ChaveId, null, 60);

                // GetDate drops the time of day, so a value at 14:30 is sent as midnight of the
                // same day. A null Valor becomes 0, but an unmapped Valor column throws.
                row["qryms_data"] = GetDate(r, map.Data);           // obrigatório
                row["qryms_valor"] = GetDecimal(r, map.Valor);              // default 0
                row["qryms_unidade"] = GetString(r, map.Unidade, map.ConstUnidade, 10);

                // Dims 02..06 and Unidade may end up null; only Dim1 is checked below.
                row["qryms_varchar_01"] = GetString(r, map.Dim1, null, 200);
                row["qryms_varchar_02"] = GetString(r, map.Attr2, null, 200);
                row["qryms_varchar_03"] = GetString(r, map.Attr3, null, 200);
                row["qryms_varchar_04"] = GetString(r, map.Attr4, null, 200);
                row["qryms_varchar_05"] = GetString(r, map.Attr5, null, 200);
                row["qryms_varchar_06"] = GetString(r, map.Attr6, null, 200);

                // IDs: tenta ler coluna específica; se vazio, manda NULL
                SetNullableInt64(row, "qryms_id_01", r, map.Id1);
                SetNullableInt64(row, "qryms_id_02", r, map.Id2);
                SetNullableInt64(row, "qryms_id_03", r, map.Id3);
                SetNullableInt64(row, "qryms_id_04", r, map.Id4);
                SetNullableInt64(row, "qryms_id_05", r, map.Id5);
                SetNullableInt64(row, "qryms_id_06", r, map.Id6);

                // Checks rápidos, para falhar mais cedo no client
                if (IsNullOrEmpty(row["qryms_origem_tipo"])) throw new InvalidOperationException("qryms_origem_tipo vazio.");
                if (IsNullOrEmpty(row["qryms_chave_tabela"])) throw new InvalidOperationException("qryms_chave_tabela vazio.");
                if (IsNullOrEmpty(row["qryms_chave_campo"])) throw new InvalidOperationException("qryms_chave_campo vazio.");
                if (IsNullOrEmpty(row["qryms_chave_id"])) throw new InvalidOperationException("qryms_chave_id vazio.");
                if (IsNullOrEmpty(row["qryms_varchar_01"])) throw new InvalidOperationException("qryms_varchar_01 (dimensão) vazio.");

                tvp.Rows.Add(row);
            }

            // 2) Executa a carga do lote no SQL (uma execução por sessa_id)
            using (var conn = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand("dbo.Qry_Periodico_Carregar", conn))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                // 120 seconds, instead of the 30-second SqlCommand default.
                cmd.CommandTimeout = 120;

                cmd.Parameters.Add("@qryms_sessa_id", SqlDbType.Int).Value = sessaId;

                // The output is read after ExecuteNonQuery. If the procedure leaves it NULL, the
                // Guid cast throws.
                var pOut = cmd.Parameters.Add("@batch_id", SqlDbType.UniqueIdentifier);
                pOut.Direction = ParameterDirection.Output;

                var p = cmd.Parameters.Add("@rows", SqlDbType.Structured);
                // A Structured parameter must carry the name of the server-side table type.
                p.TypeName = "dbo.TVP_Qry_Periodico";
                p.Value = tvp;

                // The connection opens only after the whole TVP is built. The using blocks dispose
                // the command and connection on return or on exception.
                conn.Open();
                cmd.ExecuteNonQuery();

                return (Guid)pOut.Value;
            }
        }

        // === Helpers ===
        private static bool IsNullOrEmpty(object v)
        {
            // Non-string values are rendered with the invariant culture before the whitespace
            // test.
            if (v == null || v == DBNull.Value) return true;
            return string.IsNullOrWhiteSpace(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
        }

        private static string GetString(DataRow r, string fieldName, string fallbackConst, int maxLen)
        {
            // A non-blank column value wins; otherwise fallbackConst is used. The result is
            // trimmed and then cut. For example, "  ABCDE " with maxLen 3 gives "ABC". A blank
            // column with a null fallback gives null. The fallback is trimmed and cut too.
            string s = null;

            if (!string.IsNullOrWhiteSpace(fieldName) && r.Table.Columns.Contains(fieldName))
            {
                var o = r[fieldName];
                if (o != DBNull.Value && o != null)
                    s = Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrWhiteSpace(s))
                s = fallbackConst;

            if (s == null) return null;

            s = s.Trim();
            if (s.Length > maxLen)
                s = s.Substring(0, maxLen);

            return s;
        }

        private static DateTime GetDate(DataRow r, string fieldName)
        {
            // An unmapped or missing column throws here, and a null value throws below. Strings
            // are parsed with the invariant culture.
            if (string.IsNullOrWhiteSpace(fieldName) || !r.Table.Columns.Contains(fieldName))
                throw new InvalidOperationException("Campo de data não mapeado/encontrado: " + fieldName);

            var o = r[fieldName];
            if (o == null || o == DBNull.Value)
                throw new InvalidOperationException("Data nula no campo: " + fieldName);

            DateTime dt;
            if (o is DateTime) dt = (DateTime)o;
            else dt = Convert.ToDateTime(o, System.Globalization.CultureInfo.InvariantCulture);

            // Se vier com hora, truncamos:
            return dt.Date;
        }

        private static decimal GetDecimal(DataRow r, string fieldName)
        {
            // A null value returns 0, but an unmapped or missing column throws. Common numeric
            // types convert directly. Anything else, such as the string "12.5", is parsed with the
            // invariant culture, so a dot is the decimal separator. Values outside the decimal
            // range throw OverflowException.
            if (string.IsNullOrWhiteSpace(fieldName) || !r.Table.Columns.Contains(fieldName))
                throw new InvalidOperationException("Campo de valor não mapeado/encontrado: " + fieldName);

            var o = r[fieldName];
            if (o == null || o == DBNull.Value) return 0m;
            if (o is decimal) return (decimal)o;
            if (o is int) return Convert.ToDecimal((int)o);
            if (o is long) return Convert.ToDecimal((long)o);
            if (o is float) return Convert.ToDecimal((float)o, System.Globalization.CultureInfo.InvariantCulture);
            if (o is double) return Convert.ToDecimal((double)o, System.Globalization.CultureInfo.InvariantCulture);

            return Convert.ToDecimal(o, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static void SetNullableInt64(DataRow target, string targetCol, DataRow source, string sourceField)
        {
            // Three cases send NULL: no mapping, a missing column or a null value.
            if (string.IsNullOrWhiteSpace(sourceField))
            {
                target[targetCol] = DBNull.Value;
                return;
            }

            if (!source.Table.Columns.Contains(sourceField))
            {
                target[targetCol] = DBNull.Value;
                return;
            }

            var o = source[sourceField];
            if (o == null || o == DBNull.Value)
            {
                target[targetCol] = DBNull.Value;
                return;
            }

            long v;
            if (o is long) v = (long)o;
            else v = Convert.ToInt64(o, System.Globalization.CultureInfo.InvariantCulture);

            target[targetCol] = v;
        }
    }
