/*
 * Manages the billing part of an invoice being created: whether it produces installments, the
 * amount to split, and the installments themselves, plus display names for tax calculation fields.
 * The base amount is the net invoice total minus the items whose CFOP is outside the set loaded
 * for the current client. Installments are built in one of three ways: from a payment condition
 * through Venda_Parcelamento, typed one by one in manual mode, or split evenly. They live in
 * myCobranca. The CFOP set and accepted payment types are cached per client in fields loaded
 * lazily by a stored procedure. Every change to the installments discards the cash receipt
 * proposal kept in Recebimento.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento
{
    public partial class Nota_Fiscal_Propria_Inclusao : ClasseBaseConexao, IVenda_Duplicatas_Edicao
    {
        #region Regra fiscal

        /// <summary>Nome de exibição de cada campo informado no cálculo.</summary>
        public static string Nome_Campo(Calculo_Tributario_Item.eCampo_Informado campo)
        {
            // Maps each informed calculation field to a Portuguese label for messages.
            switch (campo)
            {
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_Aliquota: return "alíquota do ICMS";
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_BaseCalculo_Aliquota: return "percentual da base do ICMS";
                case Calculo_Tributario_Item.eCampo_Informado.IVA_Aliquota: return "IVA";
                case Calculo_Tributario_Item.eCampo_Informado.CST_Origem: return "origem da mercadoria";
                case Calculo_Tributario_Item.eCampo_Informado.CST_ICMS: return "CST do ICMS";
                case Calculo_Tributario_Item.eCampo_Informado.CSOSN: return "CSOSN";
                case Calculo_Tributario_Item.eCampo_Informado.IPI_Aliquota: return "alíquota do IPI";
                case Calculo_Tributario_Item.eCampo_Informado.CST_IPI: return "CST do IPI";
                case Calculo_Tributario_Item.eCampo_Informado.CENQ_IPI: return "enquadramento do IPI";
                case Calculo_Tributario_Item.eCampo_Informado.ISS_Aliquota: return "alíquota do ISS";
                case Calculo_Tributario_Item.eCampo_Informado.PIS_Aliquota: return "alíquota do PIS";
                case Calculo_Tributario_Item.eCampo_Informado.CST_PIS: return "CST do PIS";
                case Calculo_Tributario_Item.eCampo_Informado.COFINS_Aliquota: return "alíquota da COFINS";
                case Calculo_Tributario_Item.eCampo_Informado.CST_COFINS: return "CST da COFINS";
                case Calculo_Tributario_Item.eCampo_Informado.CFOP: return "CFOP";
                case Calculo_Tributario_Item.eCampo_Informado.cBenef: return "código de benefício fiscal";
                case Calculo_Tributario_Item.eCampo_Informado.IBSCBS_CST: return "CST do IBS e da CBS";
                case Calculo_Tributario_Item.eCampo_Informado.IBSCBS_cClassTrib: return "classificação tributária do IBS e da CBS";
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_Base: return "base do ICMS";
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_Valor: return "valor do ICMS";
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_vBCFCP: return "base do FCP";
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_vFCP: return "valor do FCP";
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_ST_Base: return "base do ICMS-ST";
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_ST_Valor: return "valor do ICMS-ST";
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_vBCFCPST: return "base do FCP-ST";
                case Calculo_Tributario_Item.eCampo_Informado.ICMS_vFCPST: return "valor do FCP-ST";
                case Calculo_Tributario_Item.eCampo_Informado.IPI_Base: return "base do IPI";
                case Calculo_Tributario_Item.eCampo_Informado.IPI_Valor: return "valor do IPI";
                case Calculo_Tributario_Item.eCampo_Informado.PIS_Base: return "base do PIS";
                case Calculo_Tributario_Item.eCampo_Informado.PIS_Valor: return "valor do PIS";
                case Calculo_Tributario_Item.eCampo_Informado.COFINS_Base: return "base da COFINS";
                case Calculo_Tributario_Item.eCampo_Informado.COFINS_Valor: return "valor da COFINS";
                case Calculo_Tributario_Item.eCampo_Informado.ISS_Base: return "base do ISS";
                case Calculo_Tributario_Item.eCampo_Informado.ISS_Valor: return "valor do ISS";
                case Calculo_Tributario_Item.eCampo_Informado.IBSCBS_Base: return "base do IBS e da CBS";
                case Calculo_Tributario_Item.eCampo_Informado.IBSCBS_vIBSUF: return "valor do IBS estadual";
                case Calculo_Tributario_Item.eCampo_Informado.IBSCBS_vIBSMun: return "valor do IBS municipal";
                case Calculo_Tributario_Item.eCampo_Informado.IBSCBS_vCBS: return "valor da CBS";
                // Any value not listed falls back to the enum identifier, so new enum members
                // still get a readable, if untranslated, label.
                default: return campo.ToString();
            }
        }

        /// <summary>
        /// Formats a value as culture-independent text for comparisons or messages.
        /// </summary>
        private static string _Texto(object o)
        {
            // Null becomes an empty string rather than failing in Convert.
            if (o == null) { return string.Empty; }
            // Decimals keep up to ten decimal places and drop trailing zeros, so 12.50m gives
            // "12.5" and 3m gives "3".
            if (o is decimal) { return ((decimal)o).ToString("0.##########", CultureInfo.InvariantCulture); }
            return Convert.ToString(o, CultureInfo.InvariantCulture).Trim();
        }
        #endregion

        #region Cobrança

        /// <summary>Cobrança da nota.</summary>
        public Nota_Fiscal_Propria_Inclusao.Cobranca_Nota Cobranca { get { return myCobranca; } }

        /// <summary>Quando as duplicatas se definem na edição.</summary>
        public bool Cobranca_Aplicavel
        {
            get
            {
                // False when no movement context is loaded, when the movement does not generate
                // duplicates, or when the recipient is not a client.
                return myContexto != null
                    && myContexto.Movimento_Gera_Duplicata
                    && (myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Cliente);
            }
        }

        /// <summary>Base das duplicatas: o total da nota sem os itens que não geram cobrança.</summary>
        public decimal Base_Duplicatas
        {
            get
            {
                // An uncalculated note or one without billing has a base of zero.
                if (myCalculo == null || !Cobranca_Aplicavel) { return 0; }
                return _Base_Duplicatas();
            }
        }

        /// <summary>Saldo ainda não distribuído entre as parcelas.</summary>
        public decimal Cobranca_Pendente
        {
            // Recomputed on every read. With a base of 1000 and installments of 300 and 200 it
            // gives 500. Nothing here keeps it at zero or above, so installments worth more than
            // the base give a negative result.
            get { return Base_Duplicatas - myCobranca.Parcelas.Sum(p => p.Valor); }
        }

        /// <summary>Tipos de pagamento aceitos na cobrança.</summary>
        public IReadOnlyList<Nota_Fiscal_Propria_Inclusao.Tipo_Pagamento_Cobranca> Tipos_Pagamento_Cobranca
        {
            get
            {
                // Loads or refreshes the cached context for the current recipient first, so the
                // list matches the client now on the header.
                _Carregar_Cobranca_Contexto();
                return myTipos_Cobranca;
            }
        }

        /// <summary>Define as parcelas por uma condição de pagamento e guarda a condição informada.</summary>
        public System.Exception Aplicar_Condicao(string sCondicao)
        {
            try
            {
                // Checks that billing applies and the note is calculated before touching any
                // state.
                var es = _Conferir_Cobranca();
                if (es != null) { return es; }

                // The condition is stored trimmed so Reiniciar_Cobranca and _Atualizar_Cobranca
                // can replay it after later recalculations.
                myCobranca.Modo = Nota_Fiscal_Propria_Inclusao.eCobranca_Modo.Condicao;
                myCobranca.Condicao = (sCondicao ?? string.Empty).Trim();
                // Any receipt proposal built from the old installments is dropped, because it no
                // longer matches them.
                myCobranca.Recebimento = null;
                // Errors from expanding the condition are returned, not thrown. In that case the
                // installment list is left empty.
                return _Desdobrar_Condicao();
            }
            catch (System.Exception ex)
            {
                // Failures come back as the return value, so callers treat null as success.
                return ex;
            }
        }

        /// <summary>Passa para parcelas digitadas, dissolvendo a condição de pagamento aplicada.</summary>
        public void Definir_Manualmente()
        {
            // Switching to manual starts from an empty list. Installments from the condition are
            // not kept for editing.
            myCobranca.Modo = Nota_Fiscal_Propria_Inclusao.eCobranca_Modo.Manual;
            myCobranca.Condicao = string.Empty;
            myCobranca.Parcelas.Clear();
            myCobranca.Avisos.Clear();
            myCobranca.Recebimento = null;
        }

        /// <summary>Refaz as parcelas pela condição aplicada ou, sem ela, as limpa.</summary>
        public System.Exception Reiniciar_Cobranca()
        {
            // Only condition mode with a stored condition is rebuilt. Manual mode keeps its mode
            // and simply loses its installments, while its warnings are left as they were.
            if (myCobranca.Modo == Nota_Fiscal_Propria_Inclusao.eCobranca_Modo.Condicao && myCobranca.Condicao != string.Empty)
            {
                return Aplicar_Condicao(myCobranca.Condicao);
            }
            myCobranca.Parcelas.Clear();
            myCobranca.Recebimento = null;
            return null;
        }

        /// <summary>Acrescenta uma parcela. Somente na definição manual e até o saldo pendente.</summary>
        public System.Exception Adicionar_Parcela(int iDias, decimal dValor, string sTipo_Pagamento = "")
        {
            try
            {
                var es = _Conferir_Cobranca();
                if (es != null) { return es; }
                // In condition mode the amounts come from the condition, so adding is refused.
                if (myCobranca.Modo != Nota_Fiscal_Propria_Inclusao.eCobranca_Modo.Manual)
                {
                    return new MensagemInformativa_Exception("As parcelas vêm da condição de pagamento. Para defini-las uma a uma, passe para a definição manual.");
                }
                if (iDias < 0) { return new MensagemInformativa_Exception("Os dias da parcela não podem ser negativos."); }

                // Read after the validity checks. With a base of 1000 and 600 already assigned,
                // the pending amount is 400, so 500 is refused and 400 is accepted.
                var dPendente = Cobranca_Pendente;
                if (dPendente <= 0) { return new MensagemInformativa_Exception("Não há saldo pendente."); }
                if (dValor <= 0) { return new MensagemInformativa_Exception("Informe o valor da parcela."); }
                if (dValor > dPendente)
                {
                    // The pending amount is shown in Brazilian format, for example 1234.5 as
                    // "1.234,50".
                    return new MensagemInformativa_Exception("O valor excede o valor pendente (" + dPendente.ToString("N2", System.Globalization.CultureInfo.GetCultureInfo("pt-BR")) + ").");
                }

                // The due date is the emission date plus the days. The amount is rounded half away
                // from zero to cents.
                myCobranca.Parcelas.Add(new Nota_Fiscal_Propria_Inclusao.Parcela_Cobranca
                {
                    Dias = iDias,
                    Vencimento = myCabecalho.Emissao.Date.AddDays(iDias),
                    Valor = System.Math.Round(dValor, 2, MidpointRounding.AwayFromZero),
                    Tipo_Pagamento = (sTipo_Pagamento ?? string.Empty).Trim(),
                });
                // Renumbers so that Sequencia runs 1..n in list order. The edit and remove methods
                // use this number to find an installment.
                _Numerar_Parcelas();
                myCobranca.Recebimento = null;
                return null;
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Altera uma parcela já existente.</summary>
        public System.Exception Alterar_Parcela(int iSequencia, System.Action<Nota_Fiscal_Propria_Inclusao.Parcela_Cobranca> alteracao)
        {
            try
            {
                // Installments are found by their current sequence number, not by position.
                var objParcela = myCobranca.Parcelas.FirstOrDefault(x => x.Sequencia == iSequencia);
                if (objParcela == null) { return new MensagemInformativa_Exception("A parcela " + iSequencia + " não foi encontrada."); }
                // A null change is treated as a successful no-op.
                if (alteracao == null) { return null; }

                // The change is applied to a copy, so a rejected edit leaves the stored
                // installment untouched.
                var objAlterada = objParcela.Copiar();
                alteracao(objAlterada);

                // When both the date and the days change, the date wins and the days are derived
                // from it. For example, a due date 45 days after emission sets Dias to 45.
                if (objAlterada.Vencimento.Date != objParcela.Vencimento.Date)
                {
                    objAlterada.Dias = (objAlterada.Vencimento.Date - myCabecalho.Emissao.Date).Days;
                }
                else if (objAlterada.Dias != objParcela.Dias)
                {
                    // A change to the days alone moves the due date to the emission date plus the
                    // new days.
                    objAlterada.Vencimento = myCabecalho.Emissao.Date.AddDays(objAlterada.Dias);
                }
                // Negative days mean a due date before emission, whichever field caused it.
                if (objAlterada.Dias < 0)
                {
                    return new MensagemInformativa_Exception("O vencimento não pode ser antes da emissão.");
                }
                // In condition mode only the date, days and payment type may change. The amount
                // stays locked to the condition.
                if (myCobranca.Modo == Nota_Fiscal_Propria_Inclusao.eCobranca_Modo.Condicao && objAlterada.Valor != objParcela.Valor)
                {
                    return new MensagemInformativa_Exception("O valor da parcela vem da condição de pagamento. Para mudar valores, passe para a definição manual.");
                }
                if (objAlterada.Valor <= 0) { return new MensagemInformativa_Exception("Informe o valor da parcela."); }

                // Copies only the validated fields back, normalising the date, the cents and the
                // payment type text.
                objParcela.Dias = objAlterada.Dias;
                objParcela.Vencimento = objAlterada.Vencimento.Date;
                objParcela.Valor = System.Math.Round(objAlterada.Valor, 2, MidpointRounding.AwayFromZero);
                objParcela.Tipo_Pagamento = (objAlterada.Tipo_Pagamento ?? string.Empty).Trim();
                myCobranca.Recebimento = null;
                return null;
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Remove uma parcela. Somente na definição manual.</summary>
        public System.Exception Remover_Parcela(int iSequencia)
        {
            // Removing is allowed only in manual mode, the same rule as adding.
            if (myCobranca.Modo != Nota_Fiscal_Propria_Inclusao.eCobranca_Modo.Manual)
            {
                return new MensagemInformativa_Exception("As parcelas vêm da condição de pagamento. Para tirar uma, passe para a definição manual.");
            }
            // RemoveAll returns how many were removed, so zero means the sequence number did not
            // exist.
            if (myCobranca.Parcelas.RemoveAll(x => x.Sequencia == iSequencia) == 0)
            {
                return new MensagemInformativa_Exception("A parcela " + iSequencia + " não foi encontrada.");
            }
            // Closes the gap in numbering: removing 2 from 1, 2, 3 leaves 1, 2.
            _Numerar_Parcelas();
            myCobranca.Recebimento = null;
            return null;
        }

        /// <summary>Divide a base em parcelas iguais, todas com vencimento na emissão.</summary>
        public System.Exception Dividir_Parcelas(int iQuantidade, string sTipo_Pagamento = "")
        {
            try
            {
                var es = _Conferir_Cobranca();
                if (es != null) { return es; }
                if (iQuantidade <= 0) { return new MensagemInformativa_Exception("Informe em quantas parcelas dividir."); }

                // Splits the full base regardless of what is already assigned, because the list is
                // replaced.
                var dBase = Base_Duplicatas;
                if (dBase <= 0) { return new MensagemInformativa_Exception("A nota não tem valor para cobrar."); }

                // Always ends in manual mode, even if a condition was applied before.
                myCobranca.Modo = Nota_Fiscal_Propria_Inclusao.eCobranca_Modo.Manual;
                myCobranca.Condicao = string.Empty;
                myCobranca.Parcelas.Clear();

                // Every installment but the last gets the rounded share, and the last absorbs the
                // rounding difference. A base of 100 in 3 gives 33.33, 33.33 and 100 - 66.66 =
                // 33.34.
                var dValor = System.Math.Round(dBase / iQuantidade, 2, MidpointRounding.AwayFromZero);
                for (var iIndice = 0; iIndice < iQuantidade; iIndice++)
                {
                    myCobranca.Parcelas.Add(new Nota_Fiscal_Propria_Inclusao.Parcela_Cobranca
                    {
                        Dias = 0,
                        Vencimento = myCabecalho.Emissao.Date,
                        Valor = (iIndice < iQuantidade - 1) ? dValor : dBase - (dValor * (iQuantidade - 1)),
                        Tipo_Pagamento = (sTipo_Pagamento ?? string.Empty).Trim(),
                    });
                }
                // Too many installments for the base leave a zero or negative remainder. A base of
                // 0.05 in 10 gives a share of 0.01 and a last installment of 0.05 - 0.09 = -0.04,
                // so the split is refused and the list emptied.
                if (myCobranca.Parcelas.Any(p => p.Valor <= 0))
                {
                    myCobranca.Parcelas.Clear();
                    return new MensagemInformativa_Exception("O valor da nota não comporta essa quantidade de parcelas.");
                }
                _Numerar_Parcelas();
                myCobranca.Recebimento = null;
                return null;
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }
        /// <summary>Monta a proposta de recebimento com as parcelas.</summary>
        public System.Exception Montar_Proposta_Recebimento(out Recebimento_Caixa.Proposta objProposta)
        {
            // Assigned before the try, so the caller sees null whenever an error is returned.
            objProposta = null;
            try
            {
                // Builds the title configuration and the installment summary once. The same
                // summary is used both to prepare the titles and to build the cash proposal.
                var objTitulos = new Titulos_Nota(mySessao, myConexao);
                var objConfiguracao = _Configuracao_Titulos(objTitulos);

                var lstResumo = _Parcelas_Titulos();
                objTitulos.Preparar(objConfiguracao, lstResumo);
                return objTitulos.Montar_Proposta_Caixa(lstResumo, out objProposta);
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Resets the billing state and clears the cached CFOPs, payment types and client key. This
        /// forces the next access to reload from the database.
        /// </summary>
        private void _Nova_Cobranca()
        {
            myCobranca = new Nota_Fiscal_Propria_Inclusao.Cobranca_Nota();
            myCFOPs_Faturamento = null;
            myTipos_Cobranca = null;
            myCliente_Cobranca = null;
            try
            {
                // The default cash-flow plan comes from the CASH_FLOW_DEFAULT parameter. Any
                // failure reading it leaves an empty plan instead of stopping the reset.
                myCobranca.Plano_Contas = (Objetos.clsParametro.Pegar(myConexao, "CASH_FLOW_DEFAULT", "").Valor ?? string.Empty).ToString().Trim();
            }
            catch
            {
                myCobranca.Plano_Contas = string.Empty;
            }
        }

        /// <summary>
        /// Run after a recalculation. It refreshes installments that come from a condition, so they
        /// follow the new base, and leaves manual installments as typed.
        /// </summary>
        private void _Atualizar_Cobranca()
        {
            if (!Cobranca_Aplicavel) { return; }
            if (myCobranca.Modo == Nota_Fiscal_Propria_Inclusao.eCobranca_Modo.Condicao && myCobranca.Condicao != string.Empty)
            {
                // Here an expansion error is not returned. The installments are cleared and the
                // message becomes the only warning shown.
                var es = _Desdobrar_Condicao();
                myCobranca.Recebimento = null;
                if (es != null)
                {
                    myCobranca.Parcelas.Clear();
                    myCobranca.Avisos = new List<string> { es.Message };
                }
            }
        }

        private System.Exception _Conferir_Cobranca()
        {
            if (!Cobranca_Aplicavel)
            {
                // The supplier message is specific. Every other reason, including a missing
                // movement context, gets the movement message.
                return new MensagemInformativa_Exception(myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Fornecedor
                    ? "A nota para fornecedor não gera duplicatas."
                    : "O tipo de movimento da nota não gera duplicatas.");
            }
            if (myCalculo == null) { return new MensagemInformativa_Exception("Calcule a nota antes de definir as parcelas."); }
            return null;
        }

        /// <summary>
        /// Desdobra a condição sobre a base, que é o total da nota menos os itens que não geram duplicata.
        /// </summary>
        private System.Exception _Desdobrar_Condicao()
        {
            // Clears both lists first, so every early return below leaves no stale installments or
            // warnings.
            myCobranca.Parcelas.Clear();
            myCobranca.Avisos = new List<string>();
            if (myCobranca.Condicao == string.Empty) { return new MensagemInformativa_Exception("Informe a condição de pagamento."); }

            // Only items whose CFOP generates billing are summed here. Their IPI and their ICMS-ST
            // with FCP-ST are passed apart from the total, while freight is taken from the whole
            // note.
            var lstItens = _Itens_Faturamento(true).ToArray();
            var objParcelamento = new Venda_Parcelamento(mySessao, myConexao) { Filial_ID = myCabecalho.Filial };
            var objValores = new Venda_Parcelamento.Valores
            {
                Total = _Base_Duplicatas(),
                IPI = lstItens.Sum(i => i.Saida_IPI_Valor),
                ICMS_ST = lstItens.Sum(i => i.Saida_ICMS_ST_Valor + _FCPST(i)),
                Frete = myCalculo.Total_Frete,
            };
            if (objValores.Total <= 0) { return new MensagemInformativa_Exception("A nota não tem valor para cobrar."); }

            List<Venda_Parcelamento.Parcela> lstParcelas;
            // The emission date is the reference for the due dates the condition produces.
            var es = objParcelamento.Desdobrar(myCobranca.Condicao, objValores, myCabecalho.Emissao.Date, out lstParcelas);
            if (es != null) { return es; }

            foreach (var objParcela in lstParcelas)
            {
                myCobranca.Parcelas.Add(new Nota_Fiscal_Propria_Inclusao.Parcela_Cobranca
                {
                    Dias = objParcela.Dias,
                    Vencimento = objParcela.Vencimento.Date,
                    Valor = objParcela.Valor,
                    Tipo_Pagamento = (objParcela.Tipo_Pagamento_ID ?? string.Empty).Trim(),
                });
            }
            _Numerar_Parcelas();
            // Warnings raised while expanding the condition replace the list cleared above.
            myCobranca.Avisos = objParcelamento.Avisos.ToList();
            return null;
        }

        private void _Numerar_Parcelas()
        {
            var iSequencia = 0;
            foreach (var objParcela in myCobranca.Parcelas) { objParcela.Sequencia = ++iSequencia; }
        }

        /// <summary>
        /// Subtracts from the net total the value each non-billing item contributes. With a net
        /// total of 1500 and one such item of product 400 plus IPI 20, the base is 1080.
        /// </summary>
        private decimal _Base_Duplicatas()
        {
            decimal dSomar = 0;
            foreach (var objItem in _Itens_Faturamento(false))
            {
                // The item's share of the note: goods and services plus the taxes added on top,
                // minus amounts deducted from the note.
                dSomar += objItem.Total_Produto + objItem.Total_Servico
                    + objItem.Saida_IPI_Valor + objItem.Saida_ICMS_ST_Valor + _FCPST(objItem)
                    + objItem.IPI_vIPIDevol
                    - objItem.Saida_ICMS_Valor_Descontado_Orgaos_Publicos
                    - objItem.Saida_Desoneracao_ZFM_ICMS
                    - objItem.Saida_ISS_Valor_Retido_Fonte;
            }
            return System.Math.Round(myCalculo.Total_Nota_Liquido_Retencao - dSomar, 2, MidpointRounding.AwayFromZero);
        }

        private static decimal _FCPST(Calculo_Tributario_Item i)
        {
            return i.Saida_ICMS_vFCPST;
        }

        /// <summary>
        /// Lazy iterator. The context load and CFOP filtering happen only when the result is
        /// enumerated.
        /// </summary>
        private IEnumerable<BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item> _Itens_Faturamento(bool bFaturamento)
        {
            _Carregar_Cobranca_Contexto();
            foreach (var objLinha in myItens)
            {
                // Items without a calculation belong to neither group, so they count in neither
                // the base nor the condition values.
                if (objLinha.Calculo == null) { continue; }
                // The flag picks the group: true yields billing items, false yields the rest. A
                // null CFOP is treated as empty, and the set compares codes case-insensitively.
                if (myCFOPs_Faturamento.Contains((objLinha.Calculo.CFOP ?? string.Empty).Trim()) == bFaturamento) { yield return objLinha.Calculo; }
            }
        }

        private void _Carregar_Cobranca_Contexto()
        {
            // Non-client recipients use an empty client key, so their context is cached separately
            // from any client's.
            var sCliente = myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Cliente ? (myCabecalho.Destinatario ?? string.Empty).Trim() : string.Empty;
            // Reuses the cache while the recipient is unchanged. A new client on the header
            // triggers a reload.
            if (myCFOPs_Faturamento != null && myCliente_Cobranca == sCliente) { return; }

            var dsRetorno = _Cobranca_Contexto(sCliente, null);
            // The first result table lists the billing CFOPs, and the second lists the accepted
            // payment types.
            myCFOPs_Faturamento = new HashSet<string>(dsRetorno.Tables[0].Rows.Cast<DataRow>().Select(r => r["CFOP"].ToString().Trim()), StringComparer.OrdinalIgnoreCase);
            myTipos_Cobranca = dsRetorno.Tables[1].Rows.Cast<DataRow>().Select(r => new Nota_Fiscal_Propria_Inclusao.Tipo_Pagamento_Cobranca
            {
                ID = r["acpa_pkey"].ToString().Trim(),
                Nome = r["acpa_nome"].ToString().Trim(),
            }).ToList();
            // The restriction flag is read from the first payment-type row only, and is false when
            // there are no rows.
            myTipos_Restritos = dsRetorno.Tables[1].Rows.Count > 0 && Convert.ToBoolean(dsRetorno.Tables[1].Rows[0]["Restrito"]);
            myCliente_Cobranca = sCliente;
        }

        /// <summary>
        /// Carrega de uma vez os CFOPs que geram cobrança e os tipos de pagamento aceitos para o cliente.
        /// </summary>
        private DataSet _Cobranca_Contexto(string sCliente, string sPlano)
        {
            // One call returns both tables that _Carregar_Cobranca_Contexto reads.
            var objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Inclusao_Cobranca_Contexto");
            objSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente, false);
            // A blank plan is sent as DBNull. _Carregar_Cobranca_Contexto always passes null here.
            objSP.Adicionar_Parametro("@cafl_pkey", SqlDbType.VarChar, string.IsNullOrWhiteSpace(sPlano) ? (object)DBNull.Value : sPlano.Trim(), false);
            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return objSP.Retorno_DataSet;
        }

        #endregion

    }
}
