/*
 * Builds the financial side of a voucher ("vale") closing, proposes the cash receipt for its
 * à-vista installment, and commits the closing. _Simular_Titulos_Vale splits the simulated net
 * total into installments and sets Total_Caixa. Montar_Proposta_Recebimento_Vale and Fechar_Vales
 * both read Total_Caixa. Fechar_Vales runs Simular_Fechamento again, then checks the cash receipt
 * and the billing-group outcome. Inside one transaction it writes the invoice with _Gravar_Vale,
 * records the tax calculation, runs the finalize procedure, writes titles and logs the audit
 * event, and it rolls back on any error. _Gerar_Financeiro_Participantes and _Validar_Sinal are
 * helpers with their own stored-procedure and selection rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios.Faturamento.Faturar
{
    public partial class Faturamento_Pedido : ClasseBaseConexao
    {
        /// <summary>
        /// Fills s.Titulos with the installments for the voucher note, or records why there are
        /// none. It reads the movement type row v1, the series row, the cash station row and the
        /// active payment types in dtTipos. Problems are thrown as MensagemInformativa_Exception so
        /// the simulation stops with a message for the user.
        /// </summary>
        private void _Simular_Titulos_Vale(Simulacao s, DataRow v1, DataRow drSerie, DataRow drCaixa, DataTable dtTipos, Entradas_Fechamento_Vale objEntradas)
        {
            // Pedido_Pkey and Pedido_Numero stay empty because the titles belong to a voucher
            // closing, not to a sales order. A null station key becomes an empty string, so later
            // comparisons against string.Empty work.
            var objTitulos = new Titulos_Simulados
            {
                Gera_Duplicata = Convert.ToBoolean(v1["moty_gera_dupl"]),
                Pedido_Pkey = string.Empty,
                Pedido_Numero = string.Empty,
                Carteira_Modelo_ID = drSerie["fimo_acpo_fkey"].ToString(),
                Conta_Caixa_ID = drCaixa["bacc_caixa"].ToString(),
                Estacao_Caixa_ID = drCaixa["csac_pkey"] == DBNull.Value ? string.Empty : drCaixa["csac_pkey"].ToString(),
                Calcular_Rebate = false,
                Customizacao = drCaixa["Customizacao"].ToString().Trim().ToUpperInvariant(),
                Controle_Caixa = Convert.ToBoolean(drCaixa["Possui_Caixa"]),
                Movimento_Renegociacao_ID = drCaixa["mofi_renegociacao"].ToString()
            };
            // Assigned before the early return, so a movement type that creates no receivables
            // still leaves a Titulos object with Gera_Duplicata false. Fechar_Vales relies on that
            // object.
            s.Titulos = objTitulos;
            if (!objTitulos.Gera_Duplicata)
            {
                s.Avisos.Add(cntAviso_Sem_Duplicata);
                return;
            }
            // Set only past the duplicate check. _Registrar_Evento_Vale later logs "Nenhuma" for
            // the installments when this flag is false.
            objTitulos.Gerar_Parcelas = true;

            // Null and whitespace values both collapse to empty, and an empty value aborts the
            // simulation. No titles can be issued without an emission code.
            objTitulos.Movimento_Emissao_ID = (clsParametro.Pegar(myConexao, "SELLER_CODFIN_EMISSAO", string.Empty).Valor ?? string.Empty).Trim();
            if (objTitulos.Movimento_Emissao_ID == string.Empty)
            {
                throw new MensagemInformativa_Exception("O código financeiro de emissão dos títulos não está nos parâmetros (SELLER_CODFIN_EMISSAO). Informe e fature de novo.");
            }
            // The default chart-of-accounts plan may be empty here. It only becomes mandatory
            // later, for a cash installment or an installment whose payment type has no plan.
            string sPlano_Padrao = (clsParametro.Pegar(myConexao, "CASH_FLOW_DEFAULT", string.Empty).Valor ?? string.Empty).Trim();
            // Only the exact text "1" turns on settling à-vista titles at billing. Any other
            // value, including null, leaves the flag off.
            bool bQuitar_AV = (clsParametro.Pegar(myConexao, "SELLER_QUITAR_DUPLICATA_AV", "0").Valor ?? string.Empty).Trim() == "1";
            string sBaixa_Serie = drSerie["seri_cash_mofi_fkey"].ToString();
            // The time is stripped so the base date can be compared with installment due dates.
            // For example, an emission at 10/03 14:25 gives base 10/03, and a 0-day installment
            // due 10/03 then counts as à vista.
            DateTime dtBase = s.Emissao.Date;
            objTitulos.Plano_Pedido_ID = sPlano_Padrao;
            objTitulos.Baixa_Serie_ID = sBaixa_Serie;
            objTitulos.Quitar_AV = bQuitar_AV;
            objTitulos.Quitar_Prazo = false;
            objTitulos.Data_Base = dtBase;

            var objParcelamento = new Venda_Parcelamento(mySessao, myConexao) { Filial_ID = s.Filial };
            // The split uses the net total after withholding, with IPI and ICMS-ST passed
            // separately. Freight is fixed at zero for vouchers.
            var objValor_Desdobrado = new Venda_Parcelamento.Valores { Total = s.Totais.Total_Liquido_Retencao, IPI = s.Totais.IPI, ICMS_ST = s.Totais.ICMS_ST, Frete = 0 };
            List<Venda_Parcelamento.Parcela> lstParcelas;
            Exception objErro;
            // Custom installments typed by the user win over a payment condition. With neither,
            // the method only adds an information message and returns with Gerar_Parcelas true and
            // no installments. Fechar_Vales later refuses that state with the same
            // cntSem_Parcelas_Vale text.
            if (objEntradas.Parcelas_Personalizadas != null && objEntradas.Parcelas_Personalizadas.Count > 0)
            {
                objErro = objParcelamento.Desdobrar_Personalizada(objEntradas.Parcelas_Personalizadas, objValor_Desdobrado, dtBase, out lstParcelas);
            }
            else if (!string.IsNullOrWhiteSpace(objEntradas.Condicao_ID))
            {
                objErro = objParcelamento.Desdobrar(objEntradas.Condicao_ID.Trim(), objValor_Desdobrado, dtBase, out lstParcelas);
            }
            else
            {
                s.Informacoes_Simulacao.Add(cntSem_Parcelas_Vale);
                return;
            }
            // The split methods return their failure instead of throwing it, so it is rethrown
            // here. Otherwise the caller would go on with a null or partial installment list.
            if (objErro != null)
            {
                throw objErro;
            }
            s.Avisos.AddRange(objParcelamento.Avisos);
            if (lstParcelas.Count == 0)
            {
                throw new MensagemInformativa_Exception("A condição de pagamento não gerou nenhuma parcela. Confira a condição e tente de novo.");
            }

            // tipo de pagamento do cadastro: taxa, plano de contas e movimento de baixa saem dele
            var dcTipo_Pagamento = dtTipos.Rows.Cast<DataRow>().ToDictionary(r => r["acpa_pkey"].ToString(), r => r);
            // Created once per call and passed to _Movimento_Financeiro for every installment that
            // is settled at billing.
            var dcMovimento_Financeiro = new Dictionary<string, clsTipo_Movimento_Financeiro>();
            // One-based sequence. It is both the installment number shown in messages and the key
            // looked up in objEntradas.Tipos_Pagamento.
            int iSeq = 0;
            foreach (Venda_Parcelamento.Parcela objParcela in lstParcelas)
            {
                iSeq++;
                // a escolha do vendedor na tela prevalece sobre o padrão da condição, parcela a parcela
                string sTipo_Pagamento = (objParcela.Tipo_Pagamento_ID ?? string.Empty).Trim();
                // A missing dictionary or missing key keeps the condition's default type. A key
                // mapped to null or blanks clears the type for that installment.
                if (objEntradas.Tipos_Pagamento != null
                    && objEntradas.Tipos_Pagamento.TryGetValue(iSeq, out string sTipo_Escolhido))
                {
                    sTipo_Pagamento = (sTipo_Escolhido ?? string.Empty).Trim();
                }
                var dtVencimento = objParcela.Vencimento.Date;
                // An installment is à vista only when its due date equals the base date. Base
                // 10/03 with a 0-day installment gives true, and a 30-day installment due 09/04
                // gives false.
                bool bAVista = (dtVencimento == dtBase);
                DataRow drTipo_Pagamento = null;
                if (sTipo_Pagamento != string.Empty)
                {
                    // An unknown type is an error rather than a silent fallback, because dtTipos
                    // holds only the types the caller loaded.
                    if (!dcTipo_Pagamento.TryGetValue(sTipo_Pagamento, out drTipo_Pagamento))
                    {
                        throw new MensagemInformativa_Exception($"O tipo de pagamento {sTipo_Pagamento} da parcela {iSeq} não existe ou está inativo. Escolha outro.");
                    }
                    int iTipo_Uso = Convert.ToInt32(drTipo_Pagamento["acpa_tipo_uso"]);
                    // A payment type with usage 3 is rejected on any installment that is not à
                    // vista.
                    if (!bAVista && iTipo_Uso == 3)
                    {
                        throw new MensagemInformativa_Exception($"O tipo de pagamento {drTipo_Pagamento["acpa_nome"]} da parcela {iSeq} é só à vista, e a parcela é a prazo. Escolha outro.");
                    }
                    // Usage 2 does the reverse without an error: an installment due on the base
                    // date is treated as a term installment. It is then neither received at the
                    // cash desk nor settled at billing.
                    if (bAVista && iTipo_Uso == 2)
                    {
                        bAVista = false;
                    }
                }

                var objSimulada = new Parcela_Simulada
                {
                    Sequencia = iSeq,
                    Dias = objParcela.Dias,
                    Vencimento = dtVencimento,
                    Percentual = objParcela.Percentual,
                    Tipo_Pagamento_ID = sTipo_Pagamento,
                    Tipo_Pagamento_Nome = drTipo_Pagamento == null ? string.Empty : drTipo_Pagamento["acpa_nome"].ToString(),
                    A_Vista = bAVista
                };
                // This branch needs all three conditions: the station controls cash, the
                // installment is à vista, and the user chose to receive at the cash desk. The
                // installment then carries no payment type, fee, compensation or settlement, only
                // the default plan. The continue skips the term-title rules below.
                if (objTitulos.Controle_Caixa && bAVista && objEntradas.Receber_No_Caixa)
                {
                    // a parcela à vista com controle de caixa: não grava título, recebe no caixa
                    if (sPlano_Padrao == string.Empty)
                    {
                        throw new MensagemInformativa_Exception("A parcela à vista será recebida no caixa, mas o plano de contas padrão não está nos parâmetros (CASH_FLOW_DEFAULT). Informe e fature de novo.");
                    }
                    objSimulada.Tipo_Pagamento_ID = string.Empty;
                    objSimulada.Tipo_Pagamento_Nome = string.Empty;
                    objSimulada.Plano_Contas_ID = sPlano_Padrao;
                    objSimulada.Recebida_No_Caixa = true;
                    objTitulos.Parcelas.Add(objSimulada);
                    continue;
                }
                // With cash control, every installment that reaches this point must name a payment
                // type. Without cash control, an empty type is allowed and the default plan is
                // used.
                if (objTitulos.Controle_Caixa && drTipo_Pagamento == null)
                {
                    throw new MensagemInformativa_Exception($"Informe o tipo de pagamento da parcela {iSeq}, de {dtVencimento:dd/MM/yyyy}.");
                }
                // Compensation days move only the simulated due date. For example, 10/03 plus 30
                // days gives 09/04. bAVista was already decided from the original date, so an
                // à-vista installment stays à vista.
                if (drTipo_Pagamento != null && Convert.ToBoolean(drTipo_Pagamento["acpa_embute_compensacao"]))
                {
                    objSimulada.Vencimento = objSimulada.Vencimento.AddDays(Convert.ToInt32(drTipo_Pagamento["acpa_dias_compensacao"]));
                }
                // The plan comes from the payment type first, then from CASH_FLOW_DEFAULT. Both
                // empty is an error.
                string sConta_Fluxo = drTipo_Pagamento == null ? string.Empty : drTipo_Pagamento["acpa_cafl_fkey"].ToString();
                if (sConta_Fluxo == string.Empty)
                {
                    sConta_Fluxo = sPlano_Padrao;
                }
                if (sConta_Fluxo == string.Empty)
                {
                    throw new MensagemInformativa_Exception($"A parcela {iSeq} está sem plano de contas: nem o tipo de pagamento nem os parâmetros (CASH_FLOW_DEFAULT) têm. Informe e fature de novo.");
                }
                objSimulada.Plano_Contas_ID = sConta_Fluxo;
                // A fee is recorded only when the type names a fee movement code. The percentage
                // is read only in that case, so a type without a fee code never has its percentage
                // converted.
                if (drTipo_Pagamento != null && drTipo_Pagamento["acpa_taxa_mofi_fkey"].ToString() != string.Empty)
                {
                    objSimulada.Taxa_Movimento_ID = drTipo_Pagamento["acpa_taxa_mofi_fkey"].ToString();
                    objSimulada.Taxa_Percentual = Convert.ToDecimal(drTipo_Pagamento["acpa_taxa_percentual"]);
                }
                // Settlement at billing needs three things: an à-vista installment,
                // SELLER_QUITAR_DUPLICATA_AV set to "1", and a station without cash control. Under
                // cash control, à-vista money goes through the cash branch above instead.
                objSimulada.Quitar = bAVista && bQuitar_AV && !objTitulos.Controle_Caixa;
                if (objSimulada.Quitar)
                {
                    // The settlement code comes from the payment type first, then from the series
                    // field seri_cash_mofi_fkey. The error message names the series so the user
                    // knows where to register it.
                    string sBaixa = drTipo_Pagamento == null ? string.Empty : drTipo_Pagamento["acpa_baixa_mofi_fkey"].ToString();
                    if (sBaixa == string.Empty)
                    {
                        sBaixa = sBaixa_Serie;
                    }
                    if (sBaixa == string.Empty)
                    {
                        throw new MensagemInformativa_Exception("A parcela à vista deve ser quitada no faturamento, mas nem o tipo de pagamento nem a série "
                            + s.Serie + " têm o código financeiro de baixa. Cadastre e fature de novo.");
                    }
                    // The movement definition decides whether the settlement also moves money in
                    // the bank. A bank movement needs the station's cash account.
                    clsTipo_Movimento_Financeiro objMovimento = _Movimento_Financeiro(dcMovimento_Financeiro, sBaixa);
                    objSimulada.Baixa_Movimento_ID = sBaixa;
                    objSimulada.Baixa_Gera_Banco = objMovimento.Movimento_Gera_Banco;
                    if (objSimulada.Baixa_Gera_Banco && objTitulos.Conta_Caixa_ID == string.Empty)
                    {
                        throw new MensagemInformativa_Exception("A parcela à vista deve ser quitada no faturamento com movimento no banco, mas a estação "
                            + _Nome_Estacao() + " não tem conta caixa cadastrada. Cadastre em Painel de Controle > Estações de Caixa.");
                    }
                }
                objTitulos.Parcelas.Add(objSimulada);
            }

            // Values are assigned only after every installment exists, from the same net total
            // used for the split. The cash count and the Total_Caixa sum below depend on Valor
            // being set.
            _Valorizar_Parcelas(objTitulos, s.Totais.Total_Liquido_Retencao);
            // At most one cash installment is allowed, because the receipt proposal and its
            // validation work with a single à-vista amount.
            if (objTitulos.Parcelas.Count(x => x.Recebida_No_Caixa) > 1)
            {
                throw new MensagemInformativa_Exception("Há mais de uma parcela à vista. Com controle de caixa, junte-as numa só.");
            }
            // Zero when no installment goes to the cash desk. Fechar_Vales and
            // Montar_Proposta_Recebimento_Vale test this value with > 0 to decide whether a
            // receipt is needed.
            objTitulos.Total_Caixa = objTitulos.Parcelas.Where(x => x.Recebida_No_Caixa).Sum(x => x.Valor);
            if (objTitulos.Total_Caixa > 0)
            {
                s.Informacoes_Simulacao.Add("A parcela à vista de " + objTitulos.Total_Caixa.ToString("N2", CultureInfo.GetCultureInfo("pt-BR"))
                    + " é recebida no caixa: o fechamento pede o recebimento antes de gravar.");
            }
        }

        /// <summary>
        /// Monta a proposta de recebimento no caixa da parcela à vista do fechamento de vales. Não grava nada.
        /// </summary>
        public Exception Montar_Proposta_Recebimento_Vale(Fechamento_Vale_Simulado simulado, out BriveVan.Negocios.Faturamento.Caixa.Recebimento_Caixa.Proposta objProposta)
        {
            // The out value is cleared first so every return path, including the early error
            // returns, leaves it null unless a proposal is built.
            objProposta = null;
            try
            {
                // Null at any level, or a cash total of zero or less, means there is nothing to
                // receive.
                if (simulado == null || simulado.Nota == null || simulado.Nota.Titulos == null || simulado.Nota.Titulos.Total_Caixa <= 0)
                {
                    return new MensagemInformativa_Exception("Este fechamento não tem parcela à vista para receber no caixa.");
                }
                // sem classificação do recebimento e sem nenhum tipo ativo marcado como dinheiro, não há o que receber
                if (!simulado.Classificar_Recebimento && simulado.Tipo_Dinheiro_ID == string.Empty)
                {
                    return new MensagemInformativa_Exception("Não há tipo de pagamento ativo marcado como dinheiro para receber a parcela à vista no caixa.\n"
                        + "Marque um no cadastro de tipos de pagamento.");
                }
                // The whole à-vista cash total becomes the amount the proposal must cover.
                decimal dcTotal_A_Vista = simulado.Nota.Titulos.Total_Caixa;
                var objRecebimento = new Recebimento_Caixa.Proposta
                {
                    Classificar = simulado.Classificar_Recebimento,
                    Total_A_Vista = dcTotal_A_Vista,
                    Tipo_Dinheiro_ID = simulado.Tipo_Dinheiro_ID
                };
                // When a money-type payment exists, the proposal is pre-filled with one money line
                // for the full amount. Otherwise Pagamentos stays empty and the receipt is
                // classified by the user, which the guard above guarantees.
                if (simulado.Tipo_Dinheiro_ID != string.Empty)
                {
                    objRecebimento.Pagamentos.Add(new Recebimento_Caixa.Pagamento
                    {
                        Linha = 1,
                        Tipo_Pagamento_ID = simulado.Tipo_Dinheiro_ID,
                        Tipo_Pagamento_Nome = simulado.Tipo_Dinheiro_Nome,
                        Valor = dcTotal_A_Vista,
                        Dinheiro = true,
                        Parcela_Final = 1
                    });
                }
                objProposta = objRecebimento;
                return null;
            }
            catch (Exception e)
            {
                // Any unexpected failure is returned, not thrown, matching the Exception-return
                // convention of the public methods here.
                objProposta = null;
                return e;
            }
        }

        /// <summary>
        /// Fecha os vales selecionados: emite a nota da simulação e, na mesma transação, gera os títulos quando a
        /// simulação trouxer. Qualquer erro faz rollback e a mensagem vai para o usuário. Se o grupo de faturamento
        /// mexeria na nota, a exceção Requer_Sistema_Anterior_Exception manda o chamador cair no sistema anterior.
        /// </summary>
        public Exception Fechar_Vales(Entradas_Fechamento_Vale objEntradas, int iTipo_Emissao, string sFonte, out Resultado_Fechamento_Vale resultado)
        {
            // Null until the transaction commits. A caller must check the returned Exception
            // before reading resultado.
            resultado = null;
            // Fails early without touching the database when the connection is missing or not
            // open.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para faturar os vales.");
            }
            switch (iTipo_Emissao)
            {
                case 1: // normal
                case 6: // SVC-AN
                case 7: // SVC-RS
                    break;
                default:
                    return new MensagemInformativa_Exception("O tipo de emissão informado não é válido. Use emissão normal, SVC-AN ou SVC-RS.");
            }
            // The simulation is built again from the entries, so the note that gets written
            // reflects the data at the moment of closing.
            Exception objErro = Simular_Fechamento(objEntradas, out Fechamento_Vale_Simulado objSimulado);
            if (objErro != null)
            {
                return objErro;
            }
            Simulacao s = objSimulado.Nota;
            // Reached when _Simular_Titulos_Vale found neither custom installments nor a payment
            // condition for a movement that creates receivables.
            if (s.Titulos != null && s.Titulos.Gera_Duplicata && s.Titulos.Parcelas.Count == 0)
            {
                return new MensagemInformativa_Exception(cntSem_Parcelas_Vale);
            }
            // A cash installment cannot be written until the receipt entered by the user passes
            // _Validar_Recebimento against the simulation.
            if (s.Titulos != null && s.Titulos.Total_Caixa > 0)
            {
                objErro = _Validar_Recebimento(s, objEntradas.Recebimento);
                if (objErro != null)
                {
                    return objErro;
                }
            }

            // _Avaliar_Pendencia reports which billing group the note falls into. Any case it
            // marks as "grupo de faturamento" or as a new group is sent back as
            // Requer_Sistema_Anterior_Exception, and nothing is written.
            objErro = _Avaliar_Pendencia(s, out string sDescricao, out bool bGrupo_Existente, out bool bGrupo_Novo);
            if (objErro != null)
            {
                return objErro;
            }
            // An ordinal prefix check on the description text is what routes this case. A change
            // in the wording of that description changes the routing.
            if (sDescricao.StartsWith("grupo de faturamento", StringComparison.Ordinal))
            {
                return new Requer_Sistema_Anterior_Exception("A nota dos vales cai no " + sDescricao + ", que o fechamento de vales do ATMOS ainda não faz.");
            }
            if (bGrupo_Novo)
            {
                return new Requer_Sistema_Anterior_Exception("O grupo de faturamento dividiria a nota dos vales ou trocaria a série ou o tipo de movimento, o que o fechamento de vales do ATMOS ainda não faz.");
            }

            // The counter value before this call is kept so the rollback loop below undoes only
            // the transactions opened here. An outer transaction of the caller is left alone.
            int iTransacao_Inicial = myConexao.Contador_Transacoes;
            try
            {
                myConexao.Transacao_Begin();
                DataSet dsGravado = _Gravar_Vale(objSimulado, iTipo_Emissao);
                // Table 0, row 0 of the procedure's result is the note. _Gravar_Vale has already
                // made sure it exists.
                int iNota_Fiscal_ID = Convert.ToInt32(dsGravado.Tables[0].Rows[0]["fiou_id"]);
                string sNota_Fiscal_Pkey = dsGravado.Tables[0].Rows[0]["fiou_pkey"].ToString();
                // Keyed by item ID. Each written item in table 1 is matched back to its simulated
                // tax calculation by the "Item" column.
                var dcSimulado = s.Itens.ToDictionary(i => i.Item_ID, i => i);
                var itens = new List<Tuple<string, int, Calculo_Tributario_Item>>();
                foreach (DataRow drGravado in dsGravado.Tables[1].Rows)
                {
                    int iItem_ID = Convert.ToInt32(drGravado["Item"]);
                    if (!dcSimulado.TryGetValue(iItem_ID, out Item_Simulado objItem))
                    {
                        throw new MensagemInformativa_Exception("A gravação devolveu um item que a simulação não tem. Nada foi gravado.");
                    }
                    itens.Add(Tuple.Create(drGravado["fiot_pkey"].ToString(), Convert.ToInt32(drGravado["fiot_id"]), objItem.Calculo));
                }
                // An item the simulation has that the procedure did not return would pass the loop
                // above. This count check catches that case before the tax calculation is written.
                if (itens.Count != s.Itens.Count)
                {
                    throw new MensagemInformativa_Exception("A quantidade de itens gravados não confere com a simulação. Nada foi gravado.");
                }
                var objRecalculo = new Nota_Fiscal_Propria_Recalculo(mySessao, myConexao);
                // The simulated calculation is written onto the stored note and its items, and the
                // observations are appended. The "Depois" totals in the result are what the titles
                // and the audit event use from here on.
                Nota_Fiscal_Propria_Recalculo.Resultado objRecalculo_Resultado = objRecalculo.Gravar_Calculo(iNota_Fiscal_ID, s.Calculo, itens, Nota_Fiscal_Propria_Recalculo.eObservacoes.Acrescentar);
                var spFinalizar = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Finalizar");
                spFinalizar.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sNota_Fiscal_Pkey, false);
                myConexao.Executar_Stored_Procedure(spFinalizar);
                _Mascarar(sNota_Fiscal_Pkey);
                // Titles are valued with the totals after recalculation, not with the simulated
                // ones. This runs after finalize and _Mascarar, on the same transaction.
                Titulos_Gravados objTitulos_Resultado = _Gravar_Titulos(sNota_Fiscal_Pkey, s, objRecalculo_Resultado.Depois.Total_Liquido_Retencao, objRecalculo_Resultado.Depois.Total);
                _Interceptar_Fluxo_Apos(sNota_Fiscal_Pkey);
                var objResultado = new Resultado_Fechamento_Vale
                {
                    Nota_ID = iNota_Fiscal_ID,
                    Nota_Pkey = sNota_Fiscal_Pkey,
                    Simulado = objSimulado,
                    Totais = objRecalculo_Resultado.Depois,
                    Titulos = objTitulos_Resultado
                };
                // The event is logged on the same connection before the commit, so it runs after
                // every write above has succeeded.
                _Registrar_Evento_Vale(objResultado, iTipo_Emissao, sFonte);
                // resultado is set only after the commit succeeds. The caller therefore never sees
                // a result for a rolled-back closing.
                myConexao.Transacao_Commit(false);
                resultado = objResultado;
                return null;
            }
            catch (Exception e)
            {
                try
                {
                    // Rolls back once per transaction level opened since iTransacao_Inicial.
                    // Errors during rollback are swallowed so that e, the original failure, is
                    // what gets returned.
                    while (myConexao.Contador_Transacoes > iTransacao_Inicial)
                    {
                        myConexao.Transacao_Rollback();
                    }
                }
                catch
                {
                }
                // The SqlException may arrive wrapped one level deep. Number 50000 is what SQL
                // Server assigns to messages raised as plain text by a procedure, so those reach
                // the user as informative messages.
                SqlException objSql = e as SqlException ?? e.InnerException as SqlException;
                if (objSql != null && objSql.Number == 50000)
                {
                    return new MensagemInformativa_Exception(objSql.Message);
                }
                return e;
            }
        }

        /// <summary>
        /// Grava a nota dos vales, com os vínculos entre item da nota e item de vale, e devolve a nota e os itens gravados.
        /// </summary>
        private DataSet _Gravar_Vale(Fechamento_Vale_Simulado f, int iTipo_Emissao)
        {
            // Each link becomes an element like <i n="1" b="..." q="2.5"/>, with n the note item,
            // b the voucher item and q the quantity. Invariant culture keeps the decimal point as
            // "." whatever the current culture is.
            StringBuilder strXml = new StringBuilder();
            foreach (Fechamento_Vale_Vinculo objVinculo in f.Vinculos)
            {
                strXml.Append("<i n=\"").Append(objVinculo.Item_Nota.ToString(CultureInfo.InvariantCulture)).Append("\" b=\"")
                    .Append(objVinculo.Item_Vale_ID.ToString()).Append("\" q=\"")
                    .Append(objVinculo.Quantidade.ToString(CultureInfo.InvariantCulture)).Append("\"/>");
            }
            var sp = new Stored_Procedure("sp_Negocios_Faturamento_Vale_Fechamento_Gravar");
            sp.Adicionar_Parametro("@Itens", SqlDbType.Xml, strXml.ToString());
            sp.Adicionar_Parametro("@Filial", SqlDbType.Char, f.Nota.Filial);
            sp.Adicionar_Parametro("@Serie", SqlDbType.Char, f.Nota.Serie);
            sp.Adicionar_Parametro("@Memo", SqlDbType.VarChar, f.Observacao ?? string.Empty);
            sp.Adicionar_Parametro("@Tipo_Emissao", SqlDbType.TinyInt, iTipo_Emissao);
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, _Usuario());
            // The procedure must return at least two tables, the note and then the written items.
            // Fechar_Vales reads both tables.
            myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            DataSet ds = sp.Retorno_DataSet;
            // An empty first table means no note was created. Throwing here sends Fechar_Vales
            // into its rollback path.
            if (ds == null || ds.Tables.Count < 2 || ds.Tables[0].Rows.Count == 0)
            {
                throw new MensagemInformativa_Exception("A nota fiscal não foi gerada. A gravação não devolveu a nota.");
            }
            return ds;
        }

        /// <summary>
        /// Registra o fechamento de vales como um evento da auditoria: filial, série, movimento, cliente e totais, com
        /// os vales de cada item e os títulos gerados.
        /// </summary>
        private void _Registrar_Evento_Vale(Resultado_Fechamento_Vale r, int iTipo_Emissao, string sFonte)
        {
            Fechamento_Vale_Simulado objSimulado = r.Simulado;
            Simulacao s = objSimulado.Nota;
            Nota_Fiscal_Propria_Recalculo.Totais t = r.Totais;
            // Voucher IDs are paired with their display codes by position. The loop stops at the
            // shorter list, so an ID without a code falls back to its Guid text below.
            var dcVale_Codigo = new Dictionary<Guid, string>();
            for (int i = 0; i < objSimulado.Vales.Count && i < objSimulado.Codigos_Vales.Count; i++)
            {
                dcVale_Codigo[objSimulado.Vales[i]] = objSimulado.Codigos_Vales[i];
            }
            // Builds one text per item, for example "P1 2.0000 x 10.5000 (vales 123 2.0000)".
            // Items are joined with "; ". The N4 and N2 formats use the current culture, so the
            // separators can differ from this example.
            string sItens = string.Join("; ", s.Itens.Select(item =>
                item.Produto + " " + item.Quantidade.ToString("N4") + " x " + item.Unitario.ToString("N4")
                + " (vales " + string.Join(", ", objSimulado.Vinculos
                    .Where(v => v.Item_Nota == item.Item_ID)
                    .Select(v => (dcVale_Codigo.ContainsKey(v.Vale_ID) ? dcVale_Codigo[v.Vale_ID] : v.Vale_ID.ToString()) + " " + v.Quantidade.ToString("N4")))
                + ")"));
            // The joined voucher codes act as the event's key, with the note pkey alongside. The
            // key/value pairs record the note, the totals after recalculation and the generated
            // titles.
            GlobalUtil.Seguranca.Registrar_Evento(
                myConexao,
                eEventos.Faturamento_Vale_Fechado,
                sFonte,
                string.Join("/", objSimulado.Codigos_Vales),
                r.Nota_Pkey,
                "Vales " + string.Join(", ", objSimulado.Codigos_Vales) + " faturados",
                null,
                new KeyValuePair<string, string>("Nota_ID", r.Nota_ID.ToString()),
                new KeyValuePair<string, string>("Vales", string.Join(",", objSimulado.Codigos_Vales)),
                new KeyValuePair<string, string>("Filial", s.Filial),
                new KeyValuePair<string, string>("Serie", s.Serie),
                new KeyValuePair<string, string>("Movimento", s.Tipo_Movimento_Codigo),
                new KeyValuePair<string, string>("Cliente", s.Cliente),
                new KeyValuePair<string, string>("Tipo_Emissao", iTipo_Emissao.ToString()),
                new KeyValuePair<string, string>("Juntar_Produtos", objSimulado.Juntar_Produtos ? "Sim" : "Não"),
                new KeyValuePair<string, string>("Itens", sItens),
                new KeyValuePair<string, string>("Titulos_Gerados", r.Titulos.Gerados.ToString()),
                new KeyValuePair<string, string>("Titulos_Valor", r.Titulos.Valor.ToString("N2")),
                new KeyValuePair<string, string>("Titulos_Quitados", r.Titulos.Quitados.ToString()),
                new KeyValuePair<string, string>("Titulos_Recebidos_Caixa", r.Titulos.Recebidos_Caixa.ToString()),
                new KeyValuePair<string, string>("Parcelas", s.Titulos == null || !s.Titulos.Gerar_Parcelas ? "Nenhuma"
                    : string.Join("; ", s.Titulos.Parcelas.Select(p => p.Sequencia + " " + p.Vencimento.ToString("dd/MM/yyyy") + " " + p.Valor.ToString("N2") + " " + p.Tipo_Pagamento_ID))),
                new KeyValuePair<string, string>("Total", t.Total.ToString("N2")),
                new KeyValuePair<string, string>("ICMS", t.ICMS.ToString("N2")),
                new KeyValuePair<string, string>("ICMS_ST", t.ICMS_ST.ToString("N2")),
                new KeyValuePair<string, string>("IPI", t.IPI.ToString("N2")),
                new KeyValuePair<string, string>("Avisos", s.Avisos.Count == 0 ? "Nenhum" : string.Join(" ", s.Avisos)));
        }

        /// <summary>
        /// Gera os títulos a pagar dos participantes da nota e devolve quantos gerou; os avisos da consulta vão para a lista.
        /// </summary>
        private int _Gerar_Financeiro_Participantes(string sFiou_Pkey, List<string> avisos)
        {
            // The procedure returns the rows for payable titles in table 0 and, optionally,
            // warning rows in table 1.
            var spParticipantes = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Participantes_Carregar");
            spParticipantes.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey, false);
            myConexao.Carregar_Stored_Procedure(spParticipantes, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            DataSet dsParticipantes = spParticipantes.Retorno_DataSet;
            // Warnings are appended to the caller's list only when the second table exists.
            // Without it, the list is left untouched.
            if (dsParticipantes.Tables.Count > 1)
            {
                foreach (DataRow drAviso in dsParticipantes.Tables[1].Rows)
                {
                    avisos.Add(drAviso["Aviso"].ToString());
                }
            }
            // The emission date comes from the database server clock, so every title created in
            // this call shares it.
            DateTime dtEmissao = myConexao.Pegar_Data_Servidor();
            int iGerados = 0;
            // One payable title is created and saved per row. The returned count equals the number
            // of rows whose Salvar returned normally.
            foreach (DataRow drParticipante in dsParticipantes.Tables[0].Rows)
            {
                string sDocumento = drParticipante["Documento"].ToString().Trim();
                var objTitulo = new clsTitulo_Pagar(mySessao, myConexao)
                {
                    Documento = sDocumento,
                    Descricao = sDocumento,
                    Data_Emissao = dtEmissao,
                    Vencimento_Atual = Convert.ToDateTime(drParticipante["Vencimento"]),
                    Valor_Emissao = Convert.ToDecimal(drParticipante["Valor"]),
                    Numero_Parcela = Convert.ToInt32(drParticipante["Parcela"]),
                    Observacoes = cntParticipante_Observacao + drParticipante["Pedido"].ToString().Trim(),
                    Pedido_Venda_ID = drParticipante["selo_pkey"].ToString()
                };
                objTitulo.Filial = new clsFilial(mySessao, myConexao) { ID = drParticipante["Filial"].ToString().Trim() };
                objTitulo.Fornecedor = new clsFornecedor(mySessao, myConexao) { ID = drParticipante["Fornecedor"].ToString().Trim() };
                objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = drParticipante["Movimento"].ToString().Trim() };
                objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = drParticipante["Plano_Contas"].ToString().Trim() };
                // A cost center, when present, receives the whole title through a single 100%
                // split. A null or blank value leaves the title without a split.
                string sCentro_Custo = drParticipante["Centro_Custo"] == DBNull.Value ? string.Empty : drParticipante["Centro_Custo"].ToString().Trim();
                if (sCentro_Custo != string.Empty)
                {
                    objTitulo.Centros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>
                    {
                        new clsCentro_Custo_Receita_Rateio
                        {
                            Centro_Custo_Receita = new clsCentro_Custo_Receita((clsSessao)null) { ID = sCentro_Custo },
                            Percentual_Rateio = 100
                        }
                    };
                }
                objTitulo.Salvar();
                iGerados++;
            }
            return iGerados;
        }

        /// <summary>
        /// Pedido com sinal a receber: não é faturado por solicitação de liberação nem junto de outros pedidos.
        /// </summary>
        private Exception _Validar_Sinal(DataTable dtPedidos, Entradas objEntradas)
        {
            // tipo de fechamento 1: sinal
            string sPedido_Numero = dtPedidos.Rows.Cast<DataRow>().First(x => Convert.ToInt32(x["selo_tipo_fechamento"]) == 1)["selo_docu_numb"].ToString().Trim();
            // The order number above comes from First, which throws when no row has
            // selo_tipo_fechamento 1. Callers must run this check only for a selection that
            // contains such an order.
            if (_Tem_Solicitacoes(objEntradas))
            {
                return new MensagemInformativa_Exception("O pedido " + sPedido_Numero + " está com sinal a receber, que não é recebido por solicitação de liberação. Receba o sinal pelo pedido.");
            }
            // An order with a deposit must be billed alone. Any selection of more than one order
            // is refused with the deposit order's number.
            if (dtPedidos.Rows.Count > 1)
            {
                return new MensagemInformativa_Exception("O pedido " + sPedido_Numero + " está com sinal a receber. O sinal é recebido sozinho: deixe só este pedido na seleção.");
            }
            return null;
        }
    }
}
