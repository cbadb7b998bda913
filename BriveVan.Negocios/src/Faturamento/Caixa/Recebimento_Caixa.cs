/*
 * Builds a receipt proposal for an order from one stored procedure call and maps its four result
 * tables into a Proposta: a settings row, the payment lines, the splits of each payment and the
 * post-dated cheques. A connection passed by the caller is reused. Otherwise the method creates
 * its own and closes it in finally if it is open. Splits are attached to payments by their Linha
 * value, so the payments must be loaded before the splits. The method returns null on success, and
 * on failure either the caught exception or an informational message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Faturamento.Caixa {
    /// <summary>
    /// Monta a proposta de recebimento de um pedido para a baixa via Caixa.
    /// </summary>
    public static class Recebimento_Caixa {

        /// <summary>
        /// sPedido_Pkey must hold a GUID string, and dTotal_Nota is rounded to cents before it is
        /// sent. The optional objConexao lets a caller share its connection.
        /// </summary>
        public static Exception Montar_Proposta(string sPedido_Pkey, decimal dTotal_Nota, out Proposta objProposta, ConexaoSqlClient objConexao = null) {

            // This is created before any check, so the caller always gets a non-null proposal,
            // even when an error or message is returned.
            objProposta = new Proposta();

            // This marks that the connection was created here, so the finally closes only a
            // connection this method owns and never one passed in.
            bool bAbrirConexao = false;

            try {

                if (string.IsNullOrWhiteSpace(sPedido_Pkey)) {
                    return new MensagemInformativa_Exception("Pedido não informado para montar o recebimento no caixa.");
                }

                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bAbrirConexao = true;
                }

                Stored_Procedure stpFormas = new Stored_Procedure("sp_Negocios_Recebimento_Caixa_Proposta");
                // new Guid throws FormatException for a key that is not a GUID, and the catch
                // returns it like any other error.
                stpFormas.Adicionar_Parametro("@selo_pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(sPedido_Pkey.Trim()));
                // Math.Round with two places uses banker's rounding by default, so 10.125 becomes
                // 10.12 and 10.135 becomes 10.14.
                stpFormas.Adicionar_Parametro("@total", System.Data.SqlDbType.Decimal, Math.Round(dTotal_Nota, 2));

                objConexao.Carregar_Stored_Procedure(stpFormas);

                DataTableCollection tatTabelas = stpFormas.Retorno_DataSet.Tables;

                // The first table must hold one settings row. DBNull.ToString gives an empty
                // string, so a null cash type leaves Tipo_Dinheiro_ID empty, which the check at
                // the end relies on.
                DataRow rowConfig = tatTabelas[0].Rows[0];
                objProposta.Classificar = Convert.ToBoolean(rowConfig["classificar"]);
                objProposta.Total_A_Vista = Convert.ToDecimal(rowConfig["total_a_vista"]);
                objProposta.Tipo_Dinheiro_ID = rowConfig["acpa_dinheiro_pkey"].ToString().Trim();

                foreach (DataRow drPagamento in tatTabelas[1].Rows) {
                    // One Pagamento is built per row of the second table. A DBNull crdmg_id
                    // becomes int.MinValue, the same as the property default. The other numeric
                    // and boolean columns must not be null.
                    objProposta.Pagamentos.Add(new Pagamento() {
                        Linha = Convert.ToInt32(drPagamento["Linha"]),
                        Parcela_Pedido_ID = drPagamento["seto_pkey"].ToString().Trim(),
                        Tipo_Pagamento_ID = drPagamento["acpa_pkey"].ToString().Trim(),
                        Tipo_Pagamento_Nome = drPagamento["acpa_nome"].ToString().Trim(),
                        Valor = Convert.ToDecimal(drPagamento["Valor"]),
                        Dinheiro = Convert.ToBoolean(drPagamento["Dinheiro"]),
                        Cartao = Convert.ToBoolean(drPagamento["Cartao"]),
                        Bandeira_ID = drPagamento["crca_pkey"].ToString().Trim(),
                        Administradora_ID = (drPagamento["crdmg_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(drPagamento["crdmg_id"])),
                        Numero_Autorizacao = drPagamento["Numero_Autorizacao"].ToString().Trim(),
                        Parcela_Final = Convert.ToInt32(drPagamento["Parcela_Final"]),
                        Dias = Convert.ToInt32(drPagamento["Dias"])
                    });
                }

                foreach (DataRow drPeriodo in tatTabelas[2].Rows) {

                    int iLinha = Convert.ToInt32(drPeriodo["Linha"]);
                    // Splits are matched to payments by Linha. A split whose Linha has no payment
                    // is dropped without error, and if two payments share a Linha, the first one
                    // gets all the splits.
                    Pagamento objPagamento = objProposta.Pagamentos.FirstOrDefault(p => p.Linha == iLinha);

                    if (objPagamento != null) {
                        objPagamento.Desdobramentos.Add(new Desdobramento() {
                            Ordem = Convert.ToInt32(drPeriodo["Ordem"]),
                            Dias = Convert.ToInt32(drPeriodo["Dias"]),
                            Percentual = Convert.ToDecimal(drPeriodo["Percentual"]),
                            Valor = Convert.ToDecimal(drPeriodo["Valor"])
                        });
                    }

                }

                // Cheques go into a flat list on the proposal itself and are not nested under any
                // payment.
                foreach (DataRow drCheque in tatTabelas[3].Rows) {
                    objProposta.Cheques_Pre.Add(new Cheque_Pre() {
                        Parcela_Pedido_ID = drCheque["seto_pkey"].ToString().Trim(),
                        Tipo_Pagamento_ID = drCheque["acpa_pkey"].ToString().Trim(),
                        Vencimento = Convert.ToDateTime(drCheque["Vencimento"]),
                        Valor = Convert.ToDecimal(drCheque["Valor"])
                    });
                }

                // The proposal is rejected when there is cash to receive, Classificar is off and
                // no cash type is set. For example, Total_A_Vista 50 with Classificar false and an
                // empty Tipo_Dinheiro_ID returns the message, and the out proposal is still fully
                // populated.
                if (objProposta.Possui_Recebimento && !objProposta.Classificar && objProposta.Tipo_Dinheiro_ID == string.Empty) {
                    return new MensagemInformativa_Exception("Não há tipo de pagamento ativo marcado como dinheiro para receber a parcela à vista no caixa.\nMarque um no cadastro de tipos de pagamento.");
                }

                return null;

            }
            catch (Exception excecao) {
                return excecao;
            }
            finally {
                // Only a connection created here and still open is closed. A caller's connection
                // is left as it was.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bAbrirConexao) {
                    objConexao.Fechar();
                }
            }

        }

        public class Proposta {

            /// <summary>
            /// The setters are internal, so code outside this assembly can read these values but
            /// cannot replace them.
            /// </summary>
            public bool Classificar { get; internal set; }
            public decimal Total_A_Vista { get; internal set; }
            public string Tipo_Dinheiro_ID { get; internal set; } = string.Empty;
            /// <summary>
            /// This is true only for a positive cash total. Zero or negative means there is nothing
            /// to receive now.
            /// </summary>
            public bool Possui_Recebimento { get { return (Total_A_Vista > 0); } }

            public List<Pagamento> Pagamentos { get; internal set; } = new List<Pagamento>();
            public List<Cheque_Pre> Cheques_Pre { get; internal set; } = new List<Cheque_Pre>();
        }

        public class Pagamento {

            public int Linha { get; internal set; }
            public string Parcela_Pedido_ID { get; internal set; } = string.Empty;
            public string Tipo_Pagamento_ID { get; internal set; } = string.Empty;
            public string Tipo_Pagamento_Nome { get; internal set; } = string.Empty;
            public decimal Valor { get; internal set; }
            public bool Dinheiro { get; internal set; }
            public bool Cartao { get; internal set; }
            public string Bandeira_ID { get; internal set; } = string.Empty;
            /// <summary>
            /// int.MinValue is the value Montar_Proposta also assigns when crdmg_id is DBNull, so
            /// the default and a missing administrator look the same.
            /// </summary>
            public int Administradora_ID { get; internal set; } = int.MinValue;
            public string Numero_Autorizacao { get; internal set; } = string.Empty;
            /// <summary>
            /// This defaults to 1, but Montar_Proposta always overwrites it from the Parcela_Final
            /// column.
            /// </summary>
            public int Parcela_Final { get; internal set; } = 1;
            public int Dias { get; internal set; }
            public List<Desdobramento> Desdobramentos { get; internal set; } = new List<Desdobramento>();
        }

        /// <summary>
        /// One split of a payment, filled from the third result table and attached through its
        /// Linha.
        /// </summary>
        public class Desdobramento {
            public int Ordem { get; internal set; }
            public int Dias { get; internal set; }
            public decimal Percentual { get; internal set; }
            public decimal Valor { get; internal set; }
        }

        /// <summary>
        /// One post-dated cheque, filled from the fourth result table.
        /// </summary>
        public class Cheque_Pre {
            public decimal Valor { get; internal set; }
            public string Parcela_Pedido_ID { get; internal set; } = string.Empty;
            public string Tipo_Pagamento_ID { get; internal set; } = string.Empty;
            public DateTime Vencimento { get; internal set; } = DateTime.MinValue;
        }
    }
}
