/*
 * Rebuilds the stored plate descriptors for a list of product IDs. For each ID it reads one
 * technical description from a stored procedure, then parses it into label/value lines with the
 * private Plaqueta class. It then maps known labels to the ten descriptor fields and replaces that
 * ID's row in AZ_Plaquetas with a delete followed by an insert. Each ID gets its own transaction
 * on one shared connection. The first failure stops the loop and is returned as the result instead
 * of being thrown.
 */
using System;
using System.Collections.Generic;
using BriveVan.Global;
using BriveVan.Objetos;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX;
using CALTARIX.Extensions;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios._Especifico.AZ
{
   public static class Plaquetas
    {
        /// <summary>
        /// Apaga e grava novamente as plaquetas dos IDs informados.
        /// </summary>
        /// <returns></returns>
        public static Exception Processar(List<string> listProm_ID)
        {
            // myConexao stays null if the constructor throws, which is why the catch and finally
            // blocks test it for null before using it.
            ConexaoSqlClient myConexao = null;
            Exception ex = null;

            try
            {
                // One connection serves every ID in the list; it is closed only once, in the
                // finally block.
                myConexao =
                    new ConexaoSqlClient(
                        GlobalUtil.Logon.String_Conexao);

                // IDs are handled one at a time and committed one at a time, so if a later ID
                // fails, the rows already written for earlier IDs stay in the table.
                foreach (string promID in listProm_ID)
                {
                    var sp = new
                        Stored_Procedure("sp_AZ_Negocios_Plaquetas_Pegar_Prom");
                    sp.Adicionar_Parametro(
                        "@prom_id", SqlDbType.Int, promID, false);
                    // Only row 0 of table 0 is read below; a result with no rows makes Rows[0]
                    // throw, which ends the loop through the catch block.
                    myConexao.Carregar_Stored_Procedure(sp);
                    Plaqueta plaqueta = new Plaqueta();
                    // The seli_prod_desc_tecn text wins when it has content; only a blank value
                    // falls back to pror_desc_tecn.
                    if (sp.Retorno_DataSet.Tables[0].Rows[0]["seli_prod_desc_tecn"]
                        .ToString().IsNullOrWhiteSpace())
                    {
                        plaqueta.Descritivo = sp.Retorno_DataSet.Tables[0].Rows[0]["pror_desc_tecn"]
                        .ToString();
                    }
                    else
                    {
                        plaqueta.Descritivo = sp.Retorno_DataSet.Tables[0].Rows[0]["seli_prod_desc_tecn"]
                        .ToString();
                   
                    }
                    


                    // Order matters: Resolver_TAGS reads the Linhas list that Resolver_Descritivo
                    // fills, so calling it first would leave every descriptor field at
                    // String.Empty.
                    plaqueta.Resolver_Descritivo();
                    plaqueta.Resolver_TAGS();

                    // The delete and the insert share this transaction, so a failed insert is
                    // rolled back in the catch block and the old row for this ID is restored.
                    myConexao.Transacao_Begin();
                    // Convert.ToInt32 runs inside the open transaction; a non-numeric ID throws
                    // here, and the catch block then rolls the transaction back.
                    myConexao.Executar_Sql(
                             "DELETE FROM AZ_Plaquetas WHERE azplq_prom_id = " + Convert.ToInt32(promID));

                    // Builds a single-row INSERT with all ten descriptor columns; a label missing
                    // from the description is written as an empty string, not as NULL.
                    SQLEdit edit = new SQLEdit();
                    edit.AddNew(
                        "AZ_Plaquetas", SQLEdit.eType.Sql_Server);
                    edit.Fd("azplq_prom_id", promID,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    edit.Fd("azplq_data_atualizacao", "GETDATE()",
                        SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    edit.Fd("azplq_alteracao_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    edit.Fd("azplq_descritivo", plaqueta.Descritivo,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.Fd("azplq_descritivo_identificacao", plaqueta.Descritivo_identificacao,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.Fd("azplq_descritivo_tipo", plaqueta.Descritivo_tipo,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.Fd("azplq_descritivo_dn", plaqueta.Descritivo_dn,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.Fd("azplq_descritivo_cl", plaqueta.Descritivo_cl,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.Fd("azplq_descritivo_corpo", plaqueta.Descritivo_corpo,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.Fd("azplq_descritivo_bucha", plaqueta.Descritivo_bucha,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.Fd("azplq_descritivo_macho", plaqueta.Descritivo_macho,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.Fd("azplq_descritivo_tampa", plaqueta.Descritivo_tampa,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.Fd("azplq_descritivo_temp_max", plaqueta.Descritivo_temp_max,
                        SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    edit.CreateSQL();
                    myConexao.Executar_Sql(edit.SQL);
                    // Each ID is committed before the next ID is read, which keeps every
                    // transaction limited to one product.
                    myConexao.Transacao_Commit(false);
                  
                        
                }

                
            }
            catch (Exception excpt)
            {
                // The exception is captured instead of rethrown, so callers must check the return
                // value; null means every ID was processed.
                ex = excpt;

                // A transaction is open only if the failure happened between Transacao_Begin and
                // the commit; errors during the read step have nothing to roll back.
                if (myConexao != null && myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }

            }
            finally
            {
                // Closing runs on both the success path and the failure path, but only when the
                // connection reports Open.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Fechar();
                }

            }

            // Returns null on success, or the first exception raised.
            return ex;
        }

        #region Private class
        /// <summary>
        /// Holds one raw description and the fields parsed from it; every field starts as
        /// String.Empty, so labels that are not found leave empty values.
        /// </summary>
        private class Plaqueta
        {
            public string Descritivo { get; set; } = String.Empty;
            public string Descritivo_identificacao { get; set; } = String.Empty;
            public string Descritivo_tipo { get; set; } = String.Empty;
            public string Descritivo_dn { get; set; } = String.Empty;
            public string Descritivo_cl { get; set; } = String.Empty;
            public string Descritivo_corpo { get; set; } = String.Empty;
            public string Descritivo_bucha { get; set; } = String.Empty;
            public string Descritivo_macho { get; set; } = String.Empty;
            public string Descritivo_tampa { get; set; } = String.Empty;
            public string Descritivo_temp_max { get; set; } = String.Empty;
            /// <summary>
            /// Filled by Resolver_Descritivo and read by Resolver_TAGS; it is never cleared, so a
            /// second call to Resolver_Descritivo would append duplicate lines.
            /// </summary>
            private List<Linha> Linhas = new List<Linha>();
            


            /// <summary>
            /// Splits on Environment.NewLine only. For example, "Tipo: Esfera" + NewLine +
            /// "Diâmetro: 2 pol" gives two Linha objects. The method appends to Linhas and returns
            /// that same list.
            /// </summary>
            public List<Linha> Resolver_Descritivo()
            {
                // Divide o descritivo em "linhas" usando a nova linha como separador.
                var linhasDescritivo = Descritivo.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

                foreach (var linha in linhasDescritivo)
                {
                    var linhaObj = new Linha();

                    // Divide a linha em dois lados: LadoEsquerdo e LadoDireito usando ':' como separador.
                    var partes = linha.Split(new[] { ':' }, 2);
                    // The split allows at most two parts, so colons inside the value survive:
                    // "Nota: a: b" gives "Nota" and "a: b". A line with no colon keeps all its
                    // text on the left, and LadoDireito is never set.
                    linhaObj.LadoEsquerdo = partes[0].Trim();

                    // Verifica se existe uma parte após o ':' (LadoDireito).
                    if (partes.Length > 1)
                    {
                        linhaObj.LadoDireito = partes[1].Trim();
                    }

                    Linhas.Add(linhaObj);
                }

                return Linhas;
            }

            /// <summary>
            /// A label must match the whole trimmed left side, ignoring case through ToUpper.
            /// Unknown labels are skipped, and when a label repeats, the last line wins because
            /// each match overwrites the field.
            /// </summary>
            public void Resolver_TAGS()
            {
                foreach (Linha linha in Linhas)
                {
                    // Verifica se o LadoDireito contém dado.
                    if (!linha.LadoDireito.IsNullOrWhiteSpace())
                    {
                        // Compara se o LadoEsquerdo contém o valor "Tipo" ignorando diferenças de Case-Sensitive.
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
                            // Replace is ordinal and case-sensitive: "Aço Inox 316" becomes " Inox
                            // 316", then "  316", then "316" after Trim; "aço" in lowercase would
                            // stay.
                            Descritivo_corpo = linha.LadoDireito;
                            Descritivo_corpo = Descritivo_corpo.Replace("Aço", String.Empty);
                            Descritivo_corpo = Descritivo_corpo.Replace("Inox", String.Empty).Trim();
                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Material da Bucha".ToUpper())
                        {
                            Descritivo_bucha = linha.LadoDireito;
                            // Keeps only the text before the first parenthesis: "PTFE (até 200°C)"
                            // becomes "PTFE"; with no parenthesis, the whole value is kept.
                            int index = Descritivo_bucha.IndexOf('(');
                            if (index != -1)
                            {
                                Descritivo_bucha = Descritivo_bucha.Substring(0, index).Trim();
                            }
                            // The temperature is searched in the full right side, including the
                            // part in parentheses that was cut from Descritivo_bucha, so "PTFE
                            // (até 200°C)" yields "200°C".
                            Descritivo_temp_max = Extrair_Temperatura(linha.LadoDireito).Trim();

                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Material do Obturador".ToUpper())
                        {
                            Descritivo_macho = linha.LadoDireito;
                            Descritivo_macho = Descritivo_macho.Replace("Aço", String.Empty);
                            Descritivo_macho = Descritivo_macho.Replace("Inox", String.Empty).Trim();
                        }
                        else if (linha.LadoEsquerdo.ToUpper() == "Material da Tampa".ToUpper())
                        {
                            Descritivo_tampa = linha.LadoDireito;
                            Descritivo_tampa = Descritivo_tampa.Replace("Aço", String.Empty);
                            Descritivo_tampa = Descritivo_tampa.Replace("Inox", String.Empty).Trim();
                        }                        
                        else if (linha.LadoEsquerdo.ToUpper() == "Identificação".ToUpper())
                        {
                            // Only the "Fig ..." token is kept; if no such token exists, the
                            // identification stays empty.
                            Descritivo_identificacao = Extrair_Identificacao(linha.LadoDireito).Trim();
                        }

                    }
                }
            }

            /// <summary>
            /// Returns the first match of "Fig", one space and a run of non-space characters:
            /// "Válvula Fig 123-A classe" gives "Fig 123-A". "fig" in lowercase or two spaces do
            /// not match.
            /// </summary>
            public static string Extrair_Identificacao(string input)
            {
                string pattern = @"(Fig \S+)";
                Match match = Regex.Match(input, pattern);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty; 
            }

            public static string Extrair_Temperatura(string input)
            {
                // The digits must touch the degree sign, and one optional space may sit before C:
                // "200º C" and "180°c" match, but "200 °C" does not. Only the first match is
                // returned.
                string pattern = @"(\d+[°˚º]\s?[Cc])"; 
                Match match = Regex.Match(input, pattern);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty; 
            }

            /// <summary>
            /// One "label: value" line; LadoDireito stays null when the line has no colon.
            /// </summary>
            public class Linha
            {
                public string LadoEsquerdo { get; set; }
                public string LadoDireito { get; set; }
            }
        }

        #endregion

    }
}
