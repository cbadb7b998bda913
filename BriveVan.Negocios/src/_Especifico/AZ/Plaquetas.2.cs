/*
 * Regenerates the AZ_Plaquetas record for each given promotion ID from that promotion's technical
 * description. Processar loads the description through a stored procedure. The nested Plaqueta
 * class splits it into "label: value" lines and copies the values of known labels into its fields.
 * Those fields are written as a fresh row after the old rows for that ID are deleted. Each ID gets
 * its own transaction on one shared connection, so a failure stops the loop while IDs handled
 * before it stay committed, and errors are returned rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CALTARIX.Extensions;

namespace BriveVan.Negocios._Especifico.AZ
{
    public static class Plaquetas
    {
        /// <summary>
        /// Returns null when every ID was processed, otherwise the first exception raised; the
        /// connection is closed either way. An empty list constructs the connection and writes
        /// nothing.
        /// </summary>
        public static Exception Processar(List<string> listProm_ID)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            Exception logException = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                foreach (string StrProm_ID in listProm_ID)
                {
                    CALTARIX.Stored_Procedure obj_sp = new CALTARIX.Stored_Procedure("sp_AZ_Negocios_Plaquetas_Pegar_Prom");
                    // The ID goes to the Int parameter as the raw string; it is parsed to int only
                    // further down, for the SQL text.
                    obj_sp.Adicionar_Parametro("@prom_id", System.Data.SqlDbType.Int, StrProm_ID, false);
                    objConexao.Carregar_Stored_Procedure(obj_sp);

                    Plaqueta objPlaqueta = new Plaqueta();
                    // Reads only the first row of the first table, so an empty result throws here
                    // and ends the run through the catch. DBNull becomes an empty string through
                    // ToString, so a null seli_prod_desc_tecn also falls back to pror_desc_tecn.
                    if (string.IsNullOrWhiteSpace(obj_sp.Retorno_DataSet.Tables[0].Rows[0]["seli_prod_desc_tecn"].ToString()))
                        objPlaqueta.Descritivo = obj_sp.Retorno_DataSet.Tables[0].Rows[0]["pror_desc_tecn"].ToString();
                    else
                        objPlaqueta.Descritivo = obj_sp.Retorno_DataSet.Tables[0].Rows[0]["seli_prod_desc_tecn"].ToString();
                    // Order matters: Resolver_TAGS walks the Linhas list that Resolver_Descritivo
                    // fills, so swapping the two calls would leave every tag field empty.
                    objPlaqueta.Resolver_Descritivo();
                    objPlaqueta.Resolver_TAGS();

                    // Trim lets an ID such as " 42 " parse; a non-numeric ID throws before its
                    // transaction starts, so nothing for it is deleted.
                    int intProm_ID = int.Parse(StrProm_ID.Trim());

                    objConexao.Transacao_Begin();
                    // Deleting first makes the insert below replace the promotion's earlier
                    // plaquetas rows instead of adding beside them; both statements share the
                    // transaction, so a failed insert also undoes the delete.
                    objConexao.Executar_Sql("DELETE FROM AZ_Plaquetas WHERE azplq_prom_id = " + intProm_ID.ToString());
                    CALTARIX.SQLEdit objPLAQ = new CALTARIX.SQLEdit();
                    objPLAQ.AddNew("AZ_Plaquetas", CALTARIX.SQLEdit.eType.Add);
                    objPLAQ.Fd("azplq_prom_id", intProm_ID.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    objPLAQ.Fd("azplq_data_atualizacao", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.Raw);
                    objPLAQ.Fd("azplq_alteracao_sessa_id", BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    // Fields that Resolver_TAGS did not match are written as empty strings, coming
                    // from the property initializers.
                    objPLAQ.Fd("azplq_descritivo", objPlaqueta.Descritivo);
                    objPLAQ.Fd("azplq_descritivo_identificacao", objPlaqueta.Descritivo_identificacao);
                    objPLAQ.Fd("azplq_descritivo_tipo", objPlaqueta.Descritivo_tipo);
                    objPLAQ.Fd("azplq_descritivo_dn", objPlaqueta.Descritivo_dn);
                    objPLAQ.Fd("azplq_descritivo_cl", objPlaqueta.Descritivo_cl);
                    objPLAQ.Fd("azplq_descritivo_corpo", objPlaqueta.Descritivo_corpo);
                    objPLAQ.Fd("azplq_descritivo_bucha", objPlaqueta.Descritivo_bucha);
                    objPLAQ.Fd("azplq_descritivo_macho", objPlaqueta.Descritivo_macho);
                    objPLAQ.Fd("azplq_descritivo_tampa", objPlaqueta.Descritivo_tampa);
                    objPLAQ.Fd("azplq_descritivo_temp_max", objPlaqueta.Descritivo_temp_max);
                    objPLAQ.CreateSQL();
                    objConexao.Executar_Sql(objPLAQ.SQL);

                    objConexao.Transacao_Commit();
                }
            }
            catch (Exception ex)
            {
                // Only the transaction of the ID being processed is rolled back; commits of
                // earlier IDs remain and the remaining IDs are skipped.
                logException = ex;
                if (objConexao != null)
                    if (objConexao.Em_Transacao)
                        objConexao.Transacao_Rollback();
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
            }

            return logException;
        }

        /// <summary>
        /// Holds one description and the values picked out of it; Resolver_Descritivo must run
        /// before Resolver_TAGS.
        /// </summary>
        class Plaqueta
        {
            public string Descritivo { get; set; } = string.Empty;
            public string Descritivo_identificacao { get; set; } = string.Empty;
            public string Descritivo_tipo { get; set; } = string.Empty;
            public string Descritivo_dn { get; set; } = string.Empty;
            public string Descritivo_cl { get; set; } = string.Empty;
            public string Descritivo_corpo { get; set; } = string.Empty;
            public string Descritivo_bucha { get; set; } = string.Empty;
            public string Descritivo_macho { get; set; } = string.Empty;
            public string Descritivo_tampa { get; set; } = string.Empty;
            public string Descritivo_temp_max { get; set; } = string.Empty;

            /// <summary>
            /// Filled by Resolver_Descritivo and never cleared, so a second call appends the same
            /// lines again.
            /// </summary>
            List<Linha> Linhas = new List<Linha>();

            public List<Linha> Resolver_Descritivo()
            {
                // Splits on Environment.NewLine only, so on Windows text separated by a bare \n
                // stays one line and its labels will not match. An empty description yields one
                // empty line.
                string[] lines = Descritivo.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

                foreach (var line in lines)
                {
                    // Splits at the first colon only: "Identificação: Fig 10: A" gives left
                    // "Identificação" and right "Fig 10: A". A line without a colon keeps
                    // LadoDireito null, which Resolver_TAGS skips.
                    var parts = line.Split(new[] { ':' }, 2);
                    var linha = new Linha();
                    linha.LadoEsquerdo = parts[0].Trim();
                    if (parts.Length > 1)
                    {
                        linha.LadoDireito = parts[1].Trim();
                    }
                    Linhas.Add(linha);
                }

                return Linhas;
            }

            public void Resolver_TAGS()
            {
                foreach (var linha in Linhas)
                {
                    // Labels are compared after ToUpper, so "TIPO" and "tipo" both match "Tipo",
                    // but an extra word or a different accent does not. When a label repeats, the
                    // last line wins.
                    if (!string.IsNullOrWhiteSpace(linha.LadoDireito))
                    {
                        if (linha.LadoEsquerdo.ToUpper() == "Tipo".ToUpper())
                        {
                            Descritivo_tipo = linha.LadoDireito;
                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Diâmetro".ToUpper())
                        {
                            Descritivo_dn = linha.LadoDireito;
                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Classe de Pressão".ToUpper())
                        {
                            Descritivo_cl = linha.LadoDireito.CALTARIX_Pegar_Numeros();
                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Material do Corpo".ToUpper())
                        {
                            Descritivo_corpo = linha.LadoDireito;
                            // Removes every case-sensitive occurrence of "Aço" and "Inox" and then
                            // trims, so "Aço Inox 316" becomes "316"; the obturador and tampa
                            // values get the same cleanup.
                            Descritivo_corpo = Descritivo_corpo.Replace("Aço", string.Empty);
                            Descritivo_corpo = Descritivo_corpo.Replace("Inox", string.Empty).Trim();
                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Material da Bucha".ToUpper())
                        {
                            Descritivo_bucha = linha.LadoDireito;
                            // Keeps the text before the first '(' while the temperature is taken
                            // from the untouched value: "PTFE (até 200°C)" gives bucha "PTFE" and
                            // temp_max "200°C".
                            int index = Descritivo_bucha.IndexOf('(');
                            if (index != -1)
                            {
                                Descritivo_bucha = Descritivo_bucha.Substring(0, index).Trim();
                            }
                            Descritivo_temp_max = Extrair_Temperatura(linha.LadoDireito).Trim();
                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Material do Obturador".ToUpper())
                        {
                            Descritivo_macho = linha.LadoDireito;
                            Descritivo_macho = Descritivo_macho.Replace("Aço", string.Empty);
                            Descritivo_macho = Descritivo_macho.Replace("Inox", string.Empty).Trim();
                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Material da Tampa".ToUpper())
                        {
                            Descritivo_tampa = linha.LadoDireito;
                            Descritivo_tampa = Descritivo_tampa.Replace("Aço", string.Empty);
                            Descritivo_tampa = Descritivo_tampa.Replace("Inox", string.Empty).Trim();
                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Identificação".ToUpper())
                        {
                            Descritivo_identificacao = Extrair_Identificacao(linha.LadoDireito).Trim();
                        }
                    }
                }
            }

            public class Linha
            {
                public string LadoEsquerdo { get; set; }
                public string LadoDireito { get; set; }
            }

            // Função para extrair a identificação
            public static string Extrair_Identificacao(string input)
            {
                // Matches "Fig", one space and the run of non-space characters after it,
                // case-sensitive, returning the first match: "Válvula Fig 15A-2 flangeada" gives
                // "Fig 15A-2"; no match gives an empty string.
                string pattern = @"(Fig \S+)";
                Match match = Regex.Match(input, pattern);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty;
            }

            // Função para extrair a temperatura
            public static string Extrair_Temperatura(string input)
            {
                // Digits, then one of three degree-like signs directly after them, an optional
                // single whitespace, then C or c: "200º C" matches, while "200 °C" does not
                // because the sign must touch the digits.
                string pattern = @"(\d+[°˚º]\s?[Cc])";
                Match match = Regex.Match(input, pattern);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty;
            }
        }        
    }
}
