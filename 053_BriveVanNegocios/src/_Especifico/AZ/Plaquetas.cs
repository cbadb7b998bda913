/*
 * Rebuilds nameplate data for a list of IDs. For each ID, a stored procedure returns a row whose
 * technical description is split into "label: value" lines. A known set of labels is mapped onto
 * fields such as type, diameter, pressure class, materials, maximum temperature and
 * identification. The AZ_Plaquetas row for that ID is then replaced by a delete and insert. Each
 * ID commits in its own transaction, so a failure stops the loop but keeps the IDs already done.
 * One connection is opened from the global logon and is closed in the finally block.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using static BriveVan.Negocios._Especifico.AZ.Plaquetas;

namespace BriveVan.Negocios._Especifico.AZ
{
    public static class Plaquetas
    {
        /// <summary>
        /// Returns null when all IDs succeed, otherwise the first exception. IDs after the failing
        /// one are not processed.
        /// </summary>
        public static Exception Processar(List<string> listProm_ID)
        {
            ConexaoSqlClient objConexao = null;
            Exception ex = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                foreach (var prom_id in listProm_ID)
                {
                    Stored_Procedure Sp = new Stored_Procedure("sp_AZ_Negocios_Plaquetas_Pegar_Prom");
                    Sp.Adicionar_Parametro("@prom_id", SqlDbType.Int, prom_id);

                    objConexao.Carregar_Stored_Procedure(Sp);

                    var Plaqueta = new Plaqueta();
                    // Only the first row is read; an ID with no row throws here and ends the loop
                    // with that error. The item's own technical description wins, and the other
                    // description is used only when the item's is blank.
                    if (Sp.Retorno_DataSet.Tables[0].Rows[0]["seli_prod_desc_tecn"].ToString().IsNullOrWhiteSpace())
                        Plaqueta.Descritivo = Sp.Retorno_DataSet.Tables[0].Rows[0]["pror_desc_tecn"].ToString();
                    else
                        Plaqueta.Descritivo = Sp.Retorno_DataSet.Tables[0].Rows[0]["seli_prod_desc_tecn"].ToString();

                    // Order matters: Resolver_TAGS reads the line list that Resolver_Descritivo
                    // fills.
                    Plaqueta.Resolver_Descritivo();
                    Plaqueta.Resolver_TAGS();

                    // The transaction covers only this ID's delete and insert, so each nameplate
                    // is replaced as a unit.
                    objConexao.Transacao_Begin();
                    // A non-numeric ID throws here, inside the transaction, and the catch rolls it
                    // back.
                    objConexao.Executar_Sql("DELETE FROM AZ_Plaquetas WHERE azplq_prom_id = " + Convert.ToInt32(prom_id));

                    SQLEdit SQL = new SQLEdit();
                    SQL.AddNew("AZ_Plaquetas", SQLEdit.eType.PKey);
                    SQL.Fd("azplq_prom_id", prom_id, SQLEdit.eSQLEdit_DataType.IntPKey);
                    SQL.Fd("azplq_data_atualizacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.DateHour);
                    SQL.Fd("azplq_alteracao_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.IntPKey);
                    SQL.Fd("azplq_descritivo", Plaqueta.Descritivo);

                    SQL.Fd("azplq_descritivo_identificacao", Plaqueta.Descritivo_identificacao);
                    SQL.Fd("azplq_descritivo_tipo", Plaqueta.Descritivo_tipo);
                    SQL.Fd("azplq_descritivo_dn", Plaqueta.Descritivo_dn);
                    SQL.Fd("azplq_descritivo_cl", Plaqueta.Descritivo_cl);
                    SQL.Fd("azplq_descritivo_corpo", Plaqueta.Descritivo_corpo);
                    SQL.Fd("azplq_descritivo_bucha", Plaqueta.Descritivo_bucha);
                    SQL.Fd("azplq_descritivo_macho", Plaqueta.Descritivo_macho);
                    SQL.Fd("azplq_descritivo_tampa", Plaqueta.Descritivo_tampa);
                    SQL.Fd("azplq_descritivo_temp_max", Plaqueta.Descritivo_temp_max);

                    SQL.CreateSQL();
                    objConexao.Executar_Sql(SQL.SQL);
                    objConexao.Transacao_Commit(false);
                }
            }
            catch (Exception Ex)
            {
                ex = Ex;
                // Rolls back only the current ID's work; earlier IDs are already committed.
                if (objConexao != null && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();
            }
            finally
            {
                // The connection is closed whether the loop finished or failed, so it is never
                // left open after the call.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            return ex;
        }

        /// <summary>
        /// Parses one description text into the nameplate fields. Linhas keeps growing on each
        /// Resolver_Descritivo call, so each instance is meant for a single text.
        /// </summary>
        private class Plaqueta
        {
            private List<Linha> Linhas = new List<Linha>();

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

            public List<Linha> Resolver_Descritivo()
            {
                // Splits only on the platform newline; text broken by another line-ending sequence
                // stays as one line.
                var Linhas_Descritivo = Descritivo.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                foreach (var Linha_Descritivo in Linhas_Descritivo)
                {
                    var Linha_Descritivo_Item = new Linha();
                    // Splits at the first colon only: "Tipo: A: B" gives the label "Tipo" and the
                    // value "A: B". A line with no colon keeps a null value, and Resolver_TAGS
                    // skips it.
                    var Linha_partes = Linha_Descritivo.Split(new[] { ':' }, 2);
                    Linha_Descritivo_Item.LadoEsquerdo = Linha_partes[0].Trim();
                    if (Linha_partes.Length > 1)
                    {
                        Linha_Descritivo_Item.LadoDireito = Linha_partes[1].Trim();
                    }
                    Linhas.Add(Linha_Descritivo_Item);
                }

                return Linhas;
            }

            public void Resolver_TAGS()
            {
                foreach (var Linha in Linhas)
                {
                    // Labels match exactly after trimming, ignoring case. Lines with blank values
                    // are ignored, and when a label repeats, the last one wins.
                    if (!Linha.LadoDireito.IsNullOrWhiteSpace())
                    {
                        if (Linha.LadoEsquerdo.ToUpper() == "Tipo".ToUpper())
                        {
                            Descritivo_tipo = Linha.LadoDireito;
                        }
                        else if (Linha.LadoEsquerdo.ToUpper() == "Diâmetro".ToUpper())
                        {
                            Descritivo_dn = Linha.LadoDireito;
                        }
                        else if (Linha.LadoEsquerdo.ToUpper() == "Classe de Pressão".ToUpper())
                        {
                            Descritivo_cl = Linha.LadoDireito.CALTARIX_Pegar_Numeros();
                        }
                        else if (Linha.LadoEsquerdo.ToUpper() == "Material do Corpo".ToUpper())
                        {
                            Descritivo_corpo = Linha.LadoDireito;
                            // The replacements are case-sensitive and leave inner spaces in place:
                            // "Aço Inox 316" becomes "316" after the final Trim.
                            Descritivo_corpo = Descritivo_corpo.Replace("Aço", string.Empty);
                            Descritivo_corpo = Descritivo_corpo.Replace("Inox", string.Empty).Trim();
                        }
                        else if (Linha.LadoEsquerdo.ToUpper() == "Material da Bucha".ToUpper())
                        {
                            Descritivo_bucha = Linha.LadoDireito;
                            // Keeps the text before the first parenthesis, so "PTFE (200°C)" gives
                            // "PTFE". The temperature is then searched in the full value, giving
                            // "200°C".
                            int index = Descritivo_bucha.IndexOf('(');
                            if (index != -1)
                            {
                                Descritivo_bucha = Descritivo_bucha.Substring(0, index).Trim();
                            }
                            Descritivo_temp_max = Extrair_Temperatura(Linha.LadoDireito).Trim();
                        }
                        else if (Linha.LadoEsquerdo.ToUpper() == "Material do Obturador".ToUpper())
                        {
                            Descritivo_macho = Linha.LadoDireito;
                            Descritivo_macho = Descritivo_macho.Replace("Aço", string.Empty);
                            Descritivo_macho = Descritivo_macho.Replace("Inox", string.Empty).Trim();
                        }
                        else if (Linha.LadoEsquerdo.ToUpper() == "Material da Tampa".ToUpper())
                        {
                            Descritivo_tampa = Linha.LadoDireito;
                            Descritivo_tampa = Descritivo_tampa.Replace("Aço", string.Empty);
                            Descritivo_tampa = Descritivo_tampa.Replace("Inox", string.Empty).Trim();
                        }
                        else if (Linha.LadoEsquerdo.ToUpper() == "Identificação".ToUpper())
                        {
                            Descritivo_identificacao = Extrair_Identificacao(Linha.LadoDireito).Trim();
                        }


                    }
                }
            }

            /// <summary>
            /// Label and value of one description line; the value stays null when the line has no
            /// colon.
            /// </summary>
            public class Linha
            {
                public string LadoEsquerdo { get; set; }
                public string LadoDireito { get; set; }
            }

            /// <summary>
            /// Returns the first "Fig" followed by a space and a run of non-space characters, or
            /// empty when there is none. Example: "Válvula Fig 12-A série" gives "Fig 12-A".
            /// </summary>
            public static string Extrair_Identificacao(string input)
            {
                string padrao = @"(Fig \S+)";
                Match match = Regex.Match(input, padrao);

                if (match.Success)
                {
                    return match.Value;
                }
                else
                    return string.Empty;
            }

            /// <summary>
            /// Matches digits directly followed by one of three degree-like signs, an optional
            /// space, then C or c. So "200°C" and "200º C" match, but "200 °C" does not.
            /// </summary>
            public static string Extrair_Temperatura(string input)
            {
                string padrao = @"(\d+[°˚º]\s?[Cc])";
                Match match = Regex.Match(input, padrao);

                if (match.Success)
                {
                    return match.Value;
                }
                else
                    return string.Empty;
            }
        }
    }
}
