/*
 * Loads a sales order and builds, from its stored payment-term setup, the installments that a
 * Fechamento_Venda starts with; after the screen edits that closing, writes the final installments
 * back. Preparar runs one procedure that returns three tables (order header, term setup rows,
 * split rows per setup). It rejects orders it cannot redefine, turns each setup row's percentage
 * into an amount over the remaining balance, and hands the result to Fechamento_Venda.Iniciar.
 * Gravar serializes the closing's cash and term installments into XML, then in one transaction
 * calls the redefinition procedure, recalculates rebate and logs an event with before and after
 * summaries. The Pedido from Preparar carries the Assinatura and Resumo_Antes that Gravar sends,
 * so the two calls work as a pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Negocios.Vendas.Fechamento;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Faturamento.Faturar
{
    /// <summary>
    /// Redefine (substitui) as parcelas de um pedido de venda.
    ///
    /// O operador escolhe uma condicao de pagamento e o pedido fica com as
    /// parcelas dessa condicao. So funciona enquanto o pedido ainda tem algo
    /// liberado para faturar e nao esta com sinal pendente.
    /// </summary>
    public class Pedido_Redefinir_Condicao : ClasseBaseConexao
    {
        /// <summary>
        /// Snapshot of the order handed out by Preparar and passed back to Gravar; setters are
        /// internal so code outside the assembly cannot alter the values Gravar sends.
        /// </summary>
        public class Pedido
        {
            public int Selo_ID { get; internal set; }
            public decimal Total { get; internal set; }
            public string Pkey { get; internal set; } = string.Empty;
            public string Numero { get; internal set; } = string.Empty;
            public string Cliente { get; internal set; } = string.Empty;
            public string Vendedor { get; internal set; } = string.Empty;

            /// <summary>
            /// Guardado para a trilha de eventos mostrar o que havia antes da
            /// redefinicao.
            /// </summary>
            internal string Resumo_Antes { get; set; } = string.Empty;

            internal int Assinatura { get; set; }
        }

        public Pedido_Redefinir_Condicao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Carrega o pedido e monta os pagamentos iniciais a partir da condicao
        /// que esta no cadastro do pedido, para a tela mostrar a sugestao.
        /// Nao abre transacao. E so carregar.
        /// </summary>
        public Exception Preparar(int iSelo_ID, out Pedido objPedido, out Fechamento_Venda objFechamento)
        {
            objPedido = null;
            objFechamento = null;

            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Redefinir_Carregar");
                objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID);

                // DataSet mode because three tables are read: 0 is the header, 1 the setup rows, 2
                // the split rows keyed by sotd_seto_fkey.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                DataTableCollection objTabelas = objSP.Retorno_DataSet.Tables;

                if (objTabelas[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("O pedido não foi localizado. Ele pode ter sido excluído por outro usuário. Atualize a lista.");

                DataRow objRow = objTabelas[0].Rows[0];

                if (Convert.ToInt32(objRow["selo_tipo_fechamento"]) == 1)
                    return new MensagemInformativa_Exception("O pedido está com sinal pendente. A condição de pagamento de pedido com sinal pendente ainda não pode ser redefinida aqui.");

                if (!Convert.ToBoolean(objRow["liberado"]))
                    return new MensagemInformativa_Exception("O pedido não tem mais nada liberado para faturar. Atualize a lista.");

                decimal dTotal = Convert.ToDecimal(objRow["selo_valu"]);

                if (dTotal <= 0)
                    return new MensagemInformativa_Exception("O pedido está com total zero. Não há o que dividir em parcelas.");

                // Five-cent tolerance: with a total of 100.00, a sinal of 99.96 is at least 99.95,
                // so the order is refused as already fully covered.
                if (Convert.ToDecimal(objRow["sinal"]) >= dTotal - 0.05m)
                    return new MensagemInformativa_Exception("O pedido já tem títulos a receber gerados pelo valor total. Não há condição de pagamento a redefinir.");

                Pedido objP = new Pedido
                {
                    Selo_ID = iSelo_ID,
                    Pkey = objRow["selo_pkey"].ToString().Trim(),
                    Numero = objRow["selo_docu_numb"].ToString().Trim(),
                    Cliente = objRow["cliente"].ToString().Trim(),
                    Vendedor = objRow["vendedor"].ToString().Trim(),
                    Total = dTotal,
                    Assinatura = Convert.ToInt32(objRow["assinatura"])
                };

                Fechamento_Venda.Dados_Iniciais objIni = new Fechamento_Venda.Dados_Iniciais
                {
                    Total = dTotal,
                    Credito_Sinal = Convert.ToDecimal(objRow["sinal"]),
                    Credito_Troca = Convert.ToDecimal(objRow["troca"]),
                    Retencao_Fonte = Convert.ToDecimal(objRow["retencao"]),
                    Cliente_ID = objRow["selo_cust_fkey"].ToString().Trim(),
                    Filial_ID = objRow["selo_site"].ToString().Trim(),
                    Tipo_Movimento_ID = objRow["selo_moty_fkey"].ToString().Trim(),
                    Condicao_ID = string.Empty,
                    Opcoes = new Fechamento_Venda.Opcoes_Fechamento
                    {
                        Recalcula_Vencimento_No_Faturamento = objRow.Table.Columns.Contains("selo_tall_reca") && objRow["selo_tall_reca"] != DBNull.Value && Convert.ToBoolean(objRow["selo_tall_reca"])
                    }
                };

                // Keys are trimmed and upper-cased on both sides so padding or case differences do
                // not break the match; a setup with no split rows gets an empty sequence from the
                // lookup, not an error.
                ILookup<string, DataRow> objDesdobramentos = objTabelas[2].Rows.Cast<DataRow>().ToLookup(r => r["sotd_seto_fkey"].ToString().Trim().ToUpperInvariant());

                foreach (DataRow objSetup in objTabelas[1].Rows)
                {
                    int iDias = Convert.ToInt32(objSetup["seto_days"]);
                    // Each percentage applies to the balance left after sinal, troca and retencao,
                    // rounded to cents away from zero. With a total of 100, a sinal of 10 and
                    // 33.333 percent: 33.333 × 90 / 100 = 29.9997, which becomes 30.00.
                    decimal dValor = Math.Round(Convert.ToDecimal(objSetup["seto_perc"]) * (dTotal - objIni.Credito_Sinal - objIni.Credito_Troca - objIni.Retencao_Fonte) / 100, 2, MidpointRounding.AwayFromZero);

                    objIni.Parcelas.Add(new Fechamento_Venda.Parcela_Inicial
                    {
                        Dias = iDias,
                        Valor = dValor,
                        Tipo_Pagamento_ID = objSetup["seto_acpa_fkey"].ToString().Trim(),
                        Tipo_Dias = Convert.ToInt32(objSetup["seto_type_days"]),
                        Administradora_ID = objSetup["seto_crdmg_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(objSetup["seto_crdmg_id"]),
                        Bandeira_ID = objSetup["seto_crca_fkey"].ToString().Trim(),
                        Autorizacao = objSetup["seto_numero_autorizacao"].ToString().Trim(),
                        Parcela_Final = Convert.ToInt32(objSetup["seto_sequ_final"]),
                        Desdobramentos = objDesdobramentos[objSetup["seto_pkey"].ToString().Trim().ToUpperInvariant()]
                            .Select((d, i) => new Recebimento_Caixa.Desdobramento
                            {
                                Ordem = i + 1,
                                Dias = Convert.ToInt32(d["sotd_dias_compensacao"]),
                                Percentual = Convert.ToDecimal(d["sotd_percentual"])
                            }).ToList()
                    });
                }

                // A condicao tem porcentagens e elas somam 100, mas a somatoria
                // em reais pode sobrar alguns centavos por causa do arredondamento.
                // O excedente vai para a ultima parcela, para o valor das parcelas
                // bater exatamente com o total do pedido.
                decimal dDif = dTotal - objIni.Credito_Sinal - objIni.Credito_Troca - objIni.Retencao_Fonte - objIni.Parcelas.Sum(x => x.Valor);

                // The adjustment applies only to gaps of at most five cents and only when there is
                // a last installment. Three rows of 33.33 percent over 100.00 give 99.99, so dDif
                // is 0.01 and the last becomes 33.34; a larger gap is left unchanged.
                if (objIni.Parcelas.Count > 0 && dDif != 0 && Math.Abs(dDif) <= 0.05m)
                {
                    objIni.Parcelas[objIni.Parcelas.Count - 1].Valor += dDif;
                }

                Fechamento_Venda objFech;

                Exception objEx = Fechamento_Venda.Iniciar(mySessao, myConexao, objIni, out objFech);

                if (objEx != null) return objEx;

                // Summarized before the screen edits anything, so it records the installments
                // built from the stored condition.
                objP.Resumo_Antes = _Resumo(objFech);

                objPedido = objP;
                objFechamento = objFech;

                return null;
            }
            catch (Exception erro) { return erro; }
        }

        /// <summary>
        /// Grava as parcelas finais do pedido e registra o evento da redefinicao.
        /// </summary>
        public Exception Gravar(Pedido objPedido, Fechamento_Venda objFechamento, string sFonte)
        {
            if (objPedido == null || objFechamento == null)
                return new MensagemInformativa_Exception("Abra o pedido para redefinir a condição de pagamento.");

            // pt-BR is used only for the human-readable event values; every number and date in the
            // XML uses invariant culture.
            System.Globalization.CultureInfo objCultura = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");

            System.Text.StringBuilder objXml = new System.Text.StringBuilder();

            // Shared by the local function and the term loop, so cash installments take the first
            // sequence numbers and term installments continue from there.
            int iSequ = 0;

            // Writes one cash installment as a p element with zero days, tipo_dias 1 and due date
            // Hoje. A card line adds brand, authorization, installment count and, when set, the
            // administrator, plus one d child per split ordered by Ordem; without a card line it
            // writes empty card attributes and final 1.
            void _Montar_A_Vista(Fechamento_Venda.Parcela_A_Vista objParcela)
            {
                Lancamento_Recebimento objR = objParcela.Cartao_Linha;

                iSequ++;
                objXml.Append("<p sequ=\"").Append(iSequ.ToString(System.Globalization.CultureInfo.InvariantCulture)).
                    Append("\" dias=\"0\" tipo_dias=\"1\" venc=\"").Append(objFechamento.Hoje.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)).
                    Append("\" perc=\"").Append(_Percentual(objParcela.Valor, objPedido.Total)).
                    Append("\" valor=\"").Append(objParcela.Valor.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).
                    Append("\" tipo=\"").Append(_Xml(objParcela.Tipo_Pagamento_ID)).Append("\"");

                if (objR != null)
                {
                    objXml.Append(" crca=\"").Append(_Xml(objR.Bandeira_ID)).
                        Append("\" aut=\"").Append(_Xml(objR.Numero_Autorizacao)).
                        Append("\" final=\"").Append(objR.Parcelas.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append("\"");

                    // int.MinValue marks no administrator, so the attribute is left out rather
                    // than written as that number.
                    if (objR.Administradora_ID != int.MinValue)
                    {
                        objXml.Append(" crdmg=\"").Append(objR.Administradora_ID.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append("\"");
                    }
                }
                else
                {
                    objXml.Append(" crca=\"\" aut=\"\" final=\"1\"");
                }

                objXml.Append(">");

                if (objR != null)
                {
                    foreach (Recebimento_Caixa.Desdobramento objD in objR.Desdobramentos.OrderBy(x => x.Ordem))
                    {
                        objXml.Append("<d dias=\"").Append(objD.Dias.ToString(System.Globalization.CultureInfo.InvariantCulture)).
                            Append("\" perc=\"").Append(objD.Percentual.ToString(System.Globalization.CultureInfo.InvariantCulture)).
                            Append("\" valor=\"").Append(objD.Valor.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append("\"/>");
                    }
                }

                objXml.Append("</p>");
            }

            foreach (Fechamento_Venda.Parcela_A_Vista objParcela in objFechamento.A_Vista)
            {
                _Montar_A_Vista(objParcela);
            }

            // Term installments always get empty card attributes and final 1, and are self-closed
            // with no splits.
            foreach (Fechamento_Venda.Parcela_A_Prazo objParcela in objFechamento.A_Prazo)
            {
                iSequ++;
                objXml.Append("<p sequ=\"").Append(iSequ.ToString(System.Globalization.CultureInfo.InvariantCulture)).
                    Append("\" dias=\"").Append(objParcela.Dias.ToString(System.Globalization.CultureInfo.InvariantCulture)).
                    Append("\" tipo_dias=\"").Append(objParcela.Tipo_Dias.ToString(System.Globalization.CultureInfo.InvariantCulture)).
                    Append("\" venc=\"").Append(objParcela.Vencimento.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)).
                    Append("\" perc=\"").Append(_Percentual(objParcela.Valor, objPedido.Total)).
                    Append("\" valor=\"").Append(objParcela.Valor.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).
                    Append("\" tipo=\"").Append(_Xml(objParcela.Tipo_Pagamento_ID)).
                    Append("\" crca=\"\" aut=\"\" final=\"1\"/>");
            }

            // Built from the edited closing before the transaction starts, so the event compares
            // it with Resumo_Antes.
            string sResumo_Depois = _Resumo(objFechamento);

            bool bTransacao_Aberta = false;

            try
            {
                myConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Condicao_Redefinir");
                // A Pkey that is not a GUID throws here, inside the try, so the transaction is
                // rolled back and the exception returned.
                objSP.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objPedido.Pkey));
                objSP.Adicionar_Parametro("@assinatura", SqlDbType.Int, objPedido.Assinatura);
                objSP.Adicionar_Parametro("@tall_fkey", SqlDbType.Char, objFechamento.Condicao_ID);
                objSP.Adicionar_Parametro("@parcelas", SqlDbType.Xml, objXml.ToString());

                myConexao.Carregar_Stored_Procedure(objSP);

                // Runs in the same transaction after the installments are replaced, so a failure
                // here also undoes them.
                clsPedido_Venda_Duplicata.Calcular_Rebate(myConexao, objPedido.Pkey);

                // An empty Condicao_ID is labeled "personalizada" in the event text and values.
                string sCondicao = objFechamento.Condicao_ID == string.Empty ? "personalizada" : objFechamento.Condicao_ID;

                GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Pedido_Venda_Condicao_Redefinida, sFonte, objPedido.Numero, objPedido.Selo_ID.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    "Condição de pagamento do pedido " + objPedido.Numero + " redefinida (" + sCondicao + "). Antes: " + objPedido.Resumo_Antes + ". Depois: " + sResumo_Depois,
                    null,
                    new KeyValuePair<string, string>[]
                    {
                        new KeyValuePair<string, string>("Pedido", objPedido.Numero),
                        new KeyValuePair<string, string>("Total", objPedido.Total.ToString("N2", objCultura)),
                        new KeyValuePair<string, string>("Condicao", sCondicao),
                        new KeyValuePair<string, string>("Parcelas_Antes", objPedido.Resumo_Antes),
                        new KeyValuePair<string, string>("Parcelas_Depois", sResumo_Depois)
                    });

                myConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;

                return null;
            }
            catch (Exception erro)
            {
                // Rolls back only when the transaction was begun and the connection is still open.
                if (bTransacao_Aberta && myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Transacao_Rollback();
                }

                // The SqlException may arrive directly or wrapped once; only that one level of
                // nesting is checked.
                Microsoft.Data.SqlClient.SqlException objSqlEx = erro as Microsoft.Data.SqlClient.SqlException;
                if (objSqlEx == null)
                {
                    objSqlEx = erro.InnerException as Microsoft.Data.SqlClient.SqlException;
                }

                // O 50000 vem do THROW da procedure, com a mensagem que o operador
                // deve ler.
                if (objSqlEx != null && objSqlEx.Number == 50000)
                {
                    return new MensagemInformativa_Exception(objSqlEx.Message);
                }

                // Any other error is returned unchanged, after the rollback.
                return erro;
            }
        }

        /// <summary>
        /// One line of text for the event: cash parts first, then term parts with days, due date,
        /// amount and payment type, joined by " / ". An empty payment type reads "sem tipo", and no
        /// installments at all gives "sem parcelas".
        /// </summary>
        private static string _Resumo(Fechamento_Venda objFechamento)
        {
            System.Globalization.CultureInfo objCultura = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");

            List<string> objPartes = new List<string>();

            foreach (Fechamento_Venda.Parcela_A_Vista objParcela in objFechamento.A_Vista)
            {
                objPartes.Add("à vista " + objParcela.Valor.ToString("N2", objCultura) + " " + (objParcela.Tipo_Pagamento == string.Empty ? "sem tipo" : objParcela.Tipo_Pagamento) + (objParcela.Detalhe == string.Empty ? string.Empty : " (" + objParcela.Detalhe + ")"));
            }

            foreach (Fechamento_Venda.Parcela_A_Prazo objParcela in objFechamento.A_Prazo)
            {
                objPartes.Add(objParcela.Dias + " dias " + objParcela.Vencimento.ToString("dd/MM/yyyy", objCultura) + " " + objParcela.Valor.ToString("N2", objCultura) + " " + (objParcela.Tipo_Pagamento == string.Empty ? "sem tipo" : objParcela.Tipo_Pagamento));
            }

            return objPartes.Count == 0 ? "sem parcelas" : string.Join(" / ", objPartes);
        }

        private static string _Percentual(decimal dValor, decimal dTotal)
        {
            // Share of the total as a double, written with the round-trip format so no digits are
            // lost; for example, 50 out of 200 becomes "25". A zero total gives "0" instead of
            // dividing.
            double dPerc = dTotal == 0 ? 0 : (double)dValor / (double)dTotal * 100;

            return dPerc.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string _Xml(string s)
        {
            // Null becomes empty, then the value is trimmed and escaped for attribute text. & is
            // replaced first so the entities added after it are not escaped again: "A&B" becomes
            // "A&amp;B".
            return (s ?? string.Empty).Trim().
                Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }
    }

}
