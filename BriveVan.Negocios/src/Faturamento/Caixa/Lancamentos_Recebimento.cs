/*
 * Keeps the payment lines for one cash receipt and checks that together they cover a fixed total,
 * with change given only from cash. Montar loads a proposal, and Montar_Parcela builds a single
 * card line; either one must run first, because the constructor is private. The caller then edits
 * lines through Alterar_Valor, Lancar_Saldo, Alterar_Parcelas, Informar_Cheque and Informar_Vale.
 * Card installment values are rebuilt through _Dividir and _Recalcular_Desdobramentos after each
 * edit. Validar is the last step: it checks everything, then splits the change across the cash
 * lines, and Recebidos reads the result of that split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Negocios.Financeiro.Cheques;
using static BriveVan.Negocios.Financeiro.Vale_Credito;

namespace BriveVan.Negocios.Faturamento.Caixa
{
    public class Lancamentos_Recebimento
    {
        /// <summary>
        /// Set only by Montar_Parcela. Validar uses it alongside the Formas setting to decide
        /// whether card lines need an administrator, a brand and an authorization number.
        /// </summary>
        private bool myExigir_Identificacao;

        public Formas_Recebimento Formas { get; private set; }

        /// <summary>
        /// Amount to be received, rounded to two decimals when the object is built.
        /// </summary>
        public decimal Total { get; private set; }

        /// <summary>
        /// Kept in display order, not in Linha order, because _Adicionar inserts new lines next to
        /// lines of the same type.
        /// </summary>
        public List<Lancamento_Recebimento> Lancamentos { get; private set; } = new List<Lancamento_Recebimento>();

        public decimal Lancado => Lancamentos.Sum(l => l.Valor);

        private decimal Total_Dinheiro => Lancamentos.Where(l => l.Tipo.Dinheiro).Sum(l => l.Valor);

        // Troco calculado na hora: só existe se o valor lançado passar do total
        // e o dinheiro lançado for maior que esse valor a mais.
        public decimal Troco
        {
            get
            {
                // Example: Total 100 with 120 in cash gives an extra of 20, and 120 > 20, so Troco
                // is 20. If 100 is on a card and 20 in cash, cash is not greater than 20, so Troco
                // is 0.
                var dExtra = Lancado - Total;
                return dExtra > 0M && Total_Dinheiro > dExtra ? dExtra : 0M;
            }
        }

        // Falta. Estourado, sai negativo.
        public decimal Saldo => Total - Lancado + Troco;

        private Lancamentos_Recebimento() { }

        /// <summary>
        /// Errors are returned, not thrown, and null means success. The out object is created
        /// before any check, so on an early return the caller still gets an empty instance. On an
        /// unknown payment type it gets a partly filled one.
        /// </summary>
        public static Exception Montar(Recebimento_Caixa.Proposta objProposta, Formas_Recebimento objFormas, out Lancamentos_Recebimento objLancamentos)
        {
            objLancamentos = new Lancamentos_Recebimento();
            if (objProposta == null || objFormas == null)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Proposta de recebimento não informada.");
            }

            objLancamentos.Formas = objFormas;
            objLancamentos.Total = Math.Round(objProposta.Total_A_Vista, 2);

            // Every eligible type gets an empty line first, so all forms show up even when the
            // proposal does not use them.
            foreach (var objTipo in objFormas.Tipos_Elegiveis)
            {
                objLancamentos._Adicionar(objTipo);
            }

            foreach (var objParcela in objProposta.Pagamentos.OrderBy(p => p.Linha))
            {
                var objTipo = objFormas.Pegar_Tipo(objParcela.Tipo_Pagamento_ID);
                if (objTipo == null)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O tipo de pagamento " + objParcela.Tipo_Pagamento_ID + " da parcela do pedido não existe no cadastro.");
                }

                // Fills the empty placeholder line of this type if there is one. A second
                // installment of the same type gets a new line placed after it.
                var objLancamento = objLancamentos.Lancamentos.FirstOrDefault(l => l.Tipo == objTipo && l.Valor == 0M && l.Parcela_Pedido_ID == string.Empty) ?? objLancamentos._Adicionar(objTipo);

                objLancamento.Valor = Math.Round(objParcela.Valor, 2);
                objLancamento.Dias = objParcela.Dias;
                objLancamento.Parcela_Pedido_ID = objParcela.Parcela_Pedido_ID;
                objLancamento.Administradora_ID = objParcela.Administradora_ID;
                // A type with a fixed brand ignores the brand that came with the proposal.
                objLancamento.Bandeira_ID = objTipo.Bandeira_Fixa ? objTipo.Bandeira_Padrao_ID : objParcela.Bandeira_ID;
                objLancamento.Numero_Autorizacao = objParcela.Numero_Autorizacao;

                foreach (var objDesdobramento in objParcela.Desdobramentos.OrderBy(d => d.Ordem))
                {
                    objLancamento.Desdobramentos.Add(new Recebimento_Caixa.Desdobramento
                    {
                        Ordem = objDesdobramento.Ordem,
                        Dias = objDesdobramento.Dias,
                        Percentual = objDesdobramento.Percentual,
                        Valor = objDesdobramento.Valor
                    });
                }

                // A card installment that arrives without a schedule is split using the proposal's
                // final installment count.
                if (objLancamento.Cartao && objLancamento.Desdobramentos.Count == 0)
                {
                    objLancamentos._Dividir(objLancamento, objParcela.Parcela_Final);
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a receipt made of one card line for dValor. Caller-supplied installments are used
        /// only when the type does not have a fixed schedule. Otherwise the line is split evenly,
        /// using at least one installment.
        /// </summary>
        public static Exception Montar_Parcela(Formas_Recebimento objFormas, Formas_Recebimento.Tipo objTipo, decimal dValor, bool bExigir_Identificacao, int iAdministradora_ID, string sBandeira_ID, string sAutorizacao, List<Recebimento_Caixa.Desdobramento> desdobramentos, int iParcela_Final, out Lancamentos_Recebimento objLancamentos)
        {
            objLancamentos = new Lancamentos_Recebimento();
            if (objFormas == null || objTipo == null || !objTipo.Cartao)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O tipo de pagamento escolhido não é cartão.");
            }

            objLancamentos.Formas = objFormas;
            objLancamentos.Total = Math.Round(dValor, 2);
            objLancamentos.myExigir_Identificacao = bExigir_Identificacao;

            var objLancamento = objLancamentos._Adicionar(objTipo);
            objLancamento.Valor = objLancamentos.Total;
            objLancamento.Administradora_ID = iAdministradora_ID;
            objLancamento.Bandeira_ID = objTipo.Bandeira_Fixa ? objTipo.Bandeira_Padrao_ID : (sBandeira_ID ?? string.Empty).Trim();
            objLancamento.Numero_Autorizacao = (sAutorizacao ?? string.Empty).Trim();

            if (desdobramentos != null && desdobramentos.Count > 0 && !objTipo.Parcelamento_Fixo)
            {
                // Ordem is renumbered from 1 in the caller's order, and only Dias and Percentual
                // are copied. The values are worked out again from the line total by
                // _Recalcular_Desdobramentos.
                foreach (var objNova in desdobramentos.OrderBy(d => d.Ordem))
                {
                    objLancamento.Desdobramentos.Add(new Recebimento_Caixa.Desdobramento
                    {
                        Ordem = objLancamento.Desdobramentos.Count + 1,
                        Dias = objNova.Dias,
                        Percentual = objNova.Percentual
                    });
                }
                objLancamentos._Recalcular_Desdobramentos(objLancamento);
            }
            else
            {
                objLancamentos._Dividir(objLancamento, Math.Max(1, iParcela_Final));
            }

            return null;
        }

        /// <summary>
        /// Linha is one more than the highest Linha so far, whatever the list order. Example:
        /// Dinheiro(1), Cartão(2), Cheque(3); adding a Cartão gives Linha 4, inserted at index 2,
        /// before Cheque.
        /// </summary>
        private Lancamento_Recebimento _Adicionar(Formas_Recebimento.Tipo objTipo)
        {
            var objLancamento = new Lancamento_Recebimento
            {
                Linha = Lancamentos.Count == 0 ? 1 : Lancamentos.Max(l => l.Linha) + 1,
                Tipo = objTipo,
                Dias = objTipo.Dias_Vencimento,
                Bandeira_ID = objTipo.Bandeira_Padrao_ID
            };

            // A cópia fica logo abaixo da forma original, não no fim da lista.
            var iIndice_Ultimo = Lancamentos.FindLastIndex(l => l.Tipo == objTipo);
            if (iIndice_Ultimo < 0)
            {
                Lancamentos.Add(objLancamento);
            }
            else
            {
                Lancamentos.Insert(iIndice_Ultimo + 1, objLancamento);
            }

            return objLancamento;
        }

        /// <summary>
        /// Adds a new empty line of the model's type. It returns null when there is no model or the
        /// model has no type.
        /// </summary>
        public Lancamento_Recebimento Repetir(Lancamento_Recebimento objModelo)
        {
            return objModelo == null || objModelo.Tipo == null ? null : _Adicionar(objModelo.Tipo);
        }

        /// <summary>
        /// Zero is always accepted, so a line can be cleared even when its voucher type has a
        /// problem. A positive value goes through the voucher-type check first.
        /// </summary>
        public Exception Alterar_Valor(Lancamento_Recebimento objLancamento, decimal dValor)
        {
            if (objLancamento == null)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Selecione a forma de pagamento.");
            }
            if (dValor < 0M)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe um valor maior ou igual a zero.");
            }
            if (dValor > 0M)
            {
                var objExcecao = _Conferir_Tipo_Vale(objLancamento);
                if (objExcecao != null)
                {
                    return objExcecao;
                }
            }

            objLancamento.Valor = Math.Round(dValor, 2);
            // Also drops an attached cheque whose value no longer matches, and spreads the new
            // value across the card installments.
            _Recalcular_Desdobramentos(objLancamento);

            return null;
        }

        /// <summary>
        /// When nothing is left to receive, every non-zero line is cleared and the whole Total goes
        /// to this line. Otherwise the remaining balance is added to this line, and the result
        /// cannot go below zero. Example: Total 100 with 70 and 50 on two cards gives Saldo -20, so
        /// this second line drops to 30.
        /// </summary>
        public Exception Lancar_Saldo(Lancamento_Recebimento objLancamento)
        {
            if (objLancamento == null)
            {
                return null;
            }
            var objExcecao = _Conferir_Tipo_Vale(objLancamento);
            if (objExcecao != null)
            {
                return objExcecao;
            }

            if (Saldo == 0M)
            {
                foreach (var objAtual in Lancamentos.Where(l => l.Valor != 0M))
                {
                    objAtual.Valor = 0M;
                    _Recalcular_Desdobramentos(objAtual);
                }
                objLancamento.Valor = Total;
            }
            else
            {
                objLancamento.Valor = Math.Max(0M, objLancamento.Valor + Saldo);
            }

            _Recalcular_Desdobramentos(objLancamento);

            return null;
        }

        /// <summary>
        /// Returns the type's own error text when the line needs a voucher and the type has a
        /// problem message; otherwise it returns null.
        /// </summary>
        private Exception _Conferir_Tipo_Vale(Lancamento_Recebimento objLancamento)
        {
            return objLancamento.Exige_Vale && !string.IsNullOrWhiteSpace(objLancamento.Tipo.Vale_Problema) ? new CALTARIX.Exceptions.MensagemInformativa_Exception(objLancamento.Tipo.Vale_Problema) : null;
        }

        public Exception Alterar_Parcelas(Lancamento_Recebimento objLancamento, int iParcelas)
        {
            if (objLancamento == null || !objLancamento.Cartao)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A forma de pagamento selecionada não é cartão.");
            }
            if (objLancamento.Tipo.Parcelamento_Fixo)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O parcelamento de " + objLancamento.Tipo.Nome + " é fixo pelo cadastro do tipo de pagamento.");
            }
            // 36 is the same cap that _Dividir applies.
            if (iParcelas < 1 || iParcelas > 36)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("Informe de 1 a {0} parcelas.", 36));
            }

            _Dividir(objLancamento, iParcelas);

            return null;
        }

        /// <summary>
        /// Any cheque whose value no longer equals the line is removed, and the due days go back to
        /// the type default. Card installments get their share of Valor; the last one takes the
        /// remainder, so the total is exact. Example: 100 over 3 × 33.3333% gives 33.33, 33.33 and
        /// 34.34 − 1 = 33.34.
        /// </summary>
        private void _Recalcular_Desdobramentos(Lancamento_Recebimento objLancamento)
        {
            if (objLancamento.Cheque != null && objLancamento.Cheque.Valor != objLancamento.Valor)
            {
                objLancamento.Cheque = null;
                objLancamento.Dias = objLancamento.Tipo.Dias_Vencimento;
            }
            if (!objLancamento.Cartao)
            {
                return;
            }
            if (objLancamento.Desdobramentos.Count == 0)
            {
                // An empty schedule on a card line is rebuilt as a single installment. _Dividir
                // then calls this method again, now with items in the list.
                _Dividir(objLancamento, 1);
                return;
            }

            var dRestante = objLancamento.Valor;
            var parcelas = objLancamento.Desdobramentos.OrderBy(d => d.Ordem).ToList();

            for (var iItem = 0; iItem < parcelas.Count; iItem++)
            {
                if (iItem < parcelas.Count - 1)
                {
                    parcelas[iItem].Valor = Math.Round(objLancamento.Valor * parcelas[iItem].Percentual / 100M, 2);
                    dRestante -= parcelas[iItem].Valor;
                }
                else
                {
                    parcelas[iItem].Valor = dRestante;
                }
            }
        }

        /// <summary>
        /// A fixed-schedule type copies the type's default percentages and days, renumbered from 1,
        /// and ignores iParcelas. Any other type gets equal percentages at multiples of the type's
        /// interval. Example: 3 installments with a 30-day interval give 33.3333% each, due at 30,
        /// 60 and 90 days. The values are set by the recalculation at the end.
        /// </summary>
        private void _Dividir(Lancamento_Recebimento objLancamento, int iParcelas)
        {
            objLancamento.Desdobramentos.Clear();

            if (objLancamento.Tipo.Parcelamento_Fixo)
            {
                foreach (var objPadrao in objLancamento.Tipo.Desdobramento_Padrao.OrderBy(d => d.Ordem))
                {
                    objLancamento.Desdobramentos.Add(new Recebimento_Caixa.Desdobramento
                    {
                        Ordem = objLancamento.Desdobramentos.Count + 1,
                        Dias = objPadrao.Dias,
                        Percentual = objPadrao.Percentual
                    });
                }
            }
            else
            {
                // Limits the count to between 1 and 36, whatever the caller passed in.
                var iVezes = Math.Max(1, Math.Min(iParcelas, 36));
                var dPercentual = Math.Round(100M / iVezes, 4);
                for (var iNumero = 1; iNumero <= iVezes; iNumero++)
                {
                    objLancamento.Desdobramentos.Add(new Recebimento_Caixa.Desdobramento
                    {
                        Ordem = iNumero,
                        Dias = objLancamento.Tipo.Intervalo_Dias * iNumero,
                        Percentual = dPercentual
                    });
                }
            }

            _Recalcular_Desdobramentos(objLancamento);
        }

        /// <summary>
        /// Short text describing one line. Only the first matching case is used, in this order:
        /// card, cheque entered, cheque pending, voucher entered, voucher pending, deferred due
        /// date.
        /// </summary>
        public string Resumo(Lancamento_Recebimento objLancamento)
        {
            if (objLancamento == null || objLancamento.Valor == 0M)
            {
                return string.Empty;
            }

            var itens = new List<string>();

            if (objLancamento.Cartao)
            {
                var sBandeira = Formas.Pegar_Nome_Bandeira(objLancamento.Bandeira_ID);
                if (sBandeira != string.Empty)
                {
                    itens.Add(sBandeira);
                }
                itens.Add(string.Format("{0}x", objLancamento.Parcelas));
                if (!string.IsNullOrWhiteSpace(objLancamento.Numero_Autorizacao))
                {
                    itens.Add("aut. " + objLancamento.Numero_Autorizacao.Trim());
                }
            }
            else if (objLancamento.Cheque != null)
            {
                itens.Add("cheque " + objLancamento.Cheque.Numero);
                if (objLancamento.Dias > 0)
                {
                    itens.Add(string.Format("bom para {0:dd/MM/yyyy}", objLancamento.Cheque.Bom_Para));
                }
            }
            else if (objLancamento.Exige_Cheque)
            {
                itens.Add("cheque a informar no Ok");
            }
            else if (objLancamento.Vale != null)
            {
                itens.Add(string.Format("vale {0}, saldo fica {1:N2}", objLancamento.Vale.Identificador, Math.Max(0M, objLancamento.Vale.Saldo - objLancamento.Valor)));
            }
            else if (objLancamento.Exige_Vale)
            {
                itens.Add("vale a informar");
            }
            else if (objLancamento.Dias > 0)
            {
                itens.Add(string.Format("vence em {0} dia(s)", objLancamento.Dias));
            }

            return string.Join(", ", itens);
        }

        /// <summary>
        /// Lines with a value that need a cheque but have none, or whose cheque value differs from
        /// the line value.
        /// </summary>
        public List<Lancamento_Recebimento> Pendentes_Cheque()
        {
            return Lancamentos.Where(l => l.Valor > 0M && l.Exige_Cheque && (l.Cheque == null || l.Cheque.Valor != l.Valor)).ToList();
        }

        public List<Lancamento_Recebimento> Pendentes_Vale()
        {
            // Lines with a value that need a voucher but have none, that go over the voucher's
            // balance, or that do not use the full balance of a whole-use voucher.
            return Lancamentos.Where(l => l.Valor > 0M && l.Exige_Vale && (l.Vale == null || l.Valor > l.Vale.Saldo || l.Vale.Uso_Integral && l.Valor != l.Vale.Saldo)).ToList();
        }

        public Exception Informar_Vale(Lancamento_Recebimento objLancamento, BriveVan.Negocios.Financeiro.Vale_Credito.Vale objVale)
        {
            if (objLancamento == null || !objLancamento.Exige_Vale)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A forma de pagamento não é vale crédito.");
            }
            if (objVale == null)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o número do vale crédito em " + objLancamento.Tipo.Nome + ".");
            }
            if (!objVale.Disponivel)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O vale crédito " + objVale.Identificador + " está " + objVale.Situacao_Descricao.ToLower() + " e não pode ser usado.");
            }
            // The same voucher cannot be on two lines; lines are compared by voucher ID.
            if (Lancamentos.Any(l => l != objLancamento && l.Vale != null && l.Vale.ID == objVale.ID))
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O vale crédito " + objVale.Identificador + " já está em outra linha.");
            }
            var objExcecao = _Conferir_Tipo_Vale(objLancamento);
            if (objExcecao != null)
            {
                return objExcecao;
            }

            // An empty line is filled automatically: with the full balance of a whole-use voucher,
            // or else with the smaller of the voucher balance and what is still owed. Example:
            // Total 100, 70 already entered, voucher balance 50 gives 30.
            if (objLancamento.Valor == 0M)
            {
                var dValor = objVale.Uso_Integral ? objVale.Saldo : Math.Min(objVale.Saldo, Math.Max(0M, Saldo));
                if (dValor <= 0M)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não falta nada a receber para lançar o vale crédito " + objVale.Identificador + ".");
                }
                objLancamento.Valor = Math.Round(dValor, 2);
            }
            // A voucher never makes change, so the line value must fit inside the balance.
            if (objLancamento.Valor > objVale.Saldo)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O vale crédito {0} tem saldo de {1:N2}, menor que o lançado em {2} ({3:N2}). O vale não dá troco: lance até o saldo e o resto em outra forma.", objVale.Identificador, objVale.Saldo, objLancamento.Tipo.Nome, objLancamento.Valor));
            }
            if (objVale.Uso_Integral && objLancamento.Valor != objVale.Saldo)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O vale crédito {0} é de uso integral: lance o saldo inteiro, {1:N2}, em {2}.", objVale.Identificador, objVale.Saldo, objLancamento.Tipo.Nome));
            }

            objLancamento.Vale = objVale;
            // A voucher is settled now, so the line gets zero due days.
            objLancamento.Dias = 0;

            return null;
        }

        /// <summary>
        /// Only removes the voucher; the line value and due days stay as they are.
        /// </summary>
        public void Limpar_Vale(Lancamento_Recebimento objLancamento)
        {
            if (objLancamento != null)
            {
                objLancamento.Vale = null;
            }
        }

        public string Descricao_Vale(Lancamento_Recebimento objLancamento)
        {
            var objVale = objLancamento?.Vale;
            return objVale == null ? string.Empty : string.Format("{0}: saldo {1:N2}, fica {2:N2} depois deste recebimento", objVale.Cliente_Nome, objVale.Saldo, Math.Max(0M, objVale.Saldo - objLancamento.Valor)) + (objVale.Uso_Integral ? ", uso integral" : string.Empty) + (objVale.Validade.HasValue ? string.Format(", válido até {0:dd/MM/yyyy}", objVale.Validade.Value) : string.Empty);
        }

        /// <summary>
        /// The cheque value must match the line exactly. Only the dates of dHoje and Bom_Para are
        /// compared, so the time of day is ignored. Example: today is the 10th and the cheque is
        /// good from the 25th, so Dias becomes 15. A cash cheque needs 0 days, and a post-dated
        /// cheque needs more than 0.
        /// </summary>
        public Exception Informar_Cheque(Lancamento_Recebimento objLancamento, Manutencao_Cheque objCheque, DateTime dHoje)
        {
            if (objLancamento == null || !objLancamento.Exige_Cheque)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A forma de pagamento não é cheque.");
            }
            if (objCheque == null)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o cheque de " + objLancamento.Tipo.Nome + ".");
            }
            if (objCheque.Valor != objLancamento.Valor)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O valor do cheque ({0:N2}) é diferente do lançado em {1} ({2:N2}).", objCheque.Valor, objLancamento.Tipo.Nome, objLancamento.Valor));
            }

            var iDias = (objCheque.Bom_Para.Date - dHoje.Date).Days;
            if (objLancamento.Tipo.Cheque_A_Vista && iDias != 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(objLancamento.Tipo.Nome + " é cheque à vista: o bom para tem de ser hoje.");
            }
            if (!objLancamento.Tipo.Cheque_A_Vista && iDias <= 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(objLancamento.Tipo.Nome + " é cheque pré-datado: o bom para tem de ser depois de hoje.");
            }

            objLancamento.Cheque = objCheque;
            objLancamento.Dias = iDias;

            return null;
        }

        /// <summary>
        /// The balance must be exactly zero; any change must already be counted in Saldo through
        /// Troco. Card checks run line by line, and the first failure is returned. Cheque and
        /// voucher checks can be skipped with the flag, but the voucher-type problem check cannot.
        /// </summary>
        public Exception Validar(bool bConferir_Cheques = true)
        {
            var dSaldo = Saldo;
            if (dSaldo > 0M)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("Ainda falta lançar {0:N2}.", dSaldo));
            }
            if (dSaldo < 0M)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("Os valores lançados passam do total em {0:N2}.\nO troco só sai do dinheiro e precisa ser menor que o dinheiro lançado.\nTire o valor a mais de uma das formas.", -dSaldo));
            }

            foreach (var objCartao in Lancamentos.Where(l => l.Valor > 0M && l.Cartao))
            {
                var sTipo = objCartao.Tipo.Nome;

                if ((Formas.Exigir_Identificacao_Cartao || myExigir_Identificacao))
                {
                    // int.MinValue stands for an administrator that has not been chosen. It is
                    // only required when administrators are registered.
                    if (Formas.Administradoras.Count > 0 && objCartao.Administradora_ID == int.MinValue)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a administradora do cartão em " + sTipo + ".");
                    }
                    if (Formas.Bandeiras.Count > 0 && string.IsNullOrWhiteSpace(objCartao.Bandeira_ID))
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a bandeira do cartão em " + sTipo + ".");
                    }
                    if (string.IsNullOrWhiteSpace(objCartao.Numero_Autorizacao))
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o número da autorização do cartão em " + sTipo + ".");
                    }
                }

                // A null list means there is no limit on the number of installments for this type
                // and brand.
                var parcelas = Formas.Parcelas_Permitidas(objCartao.Tipo.ID, objCartao.Bandeira_ID);
                if (parcelas != null && !parcelas.Contains(objCartao.Parcelas))
                {
                    var sBandeira = Formas.Pegar_Nome_Bandeira(objCartao.Bandeira_ID);
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("{0}{1}: o parcelamento em {2} vez(es) não é permitido.\nPermitido: {3}.", sTipo, sBandeira != string.Empty ? " (" + sBandeira + ")" : string.Empty, objCartao.Parcelas, string.Join(", ", parcelas)));
                }

                // Matters because custom schedules from a proposal keep the values they were given
                // and are not recalculated.
                if (objCartao.Desdobramentos.Sum(d => d.Valor) != objCartao.Valor)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Os vencimentos do cartão em " + sTipo + " não somam o valor lançado.");
                }
            }

            var objVale = Lancamentos.FirstOrDefault(l => l.Valor > 0M && _Conferir_Tipo_Vale(l) != null);
            if (objVale != null)
            {
                return _Conferir_Tipo_Vale(objVale);
            }

            if (bConferir_Cheques)
            {
                var objPendente = Pendentes_Cheque().FirstOrDefault();
                if (objPendente != null)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o cheque de " + objPendente.Tipo.Nome + ".");
                }
                var objPendente_Vale = Pendentes_Vale().FirstOrDefault();
                if (objPendente_Vale != null)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o vale crédito de " + objPendente_Vale.Tipo.Nome + ", com saldo que cubra o valor lançado.");
                }
            }

            // Change is taken from cash lines in list order. Example: Total 100 with cash lines of
            // 50 and 80 gives Troco 30. The first line receives 20 and the second receives 80.
            // Non-cash lines receive their full value. This runs only when every check has passed.
            var dTroco = Troco;
            foreach (var objLancamento in Lancamentos)
            {
                var dTroco_Linha = objLancamento.Tipo.Dinheiro ? Math.Min(dTroco, objLancamento.Valor) : 0M;
                objLancamento.Valor_Recebido = objLancamento.Valor - dTroco_Linha;
                dTroco -= dTroco_Linha;
            }

            return null;
        }

        /// <summary>
        /// Depends on Valor_Recebido, which Validar sets only when validation succeeds.
        /// </summary>
        public List<Lancamento_Recebimento> Recebidos()
        {
            return Lancamentos.Where(l => l.Valor_Recebido > 0M).ToList();
        }
    }
}
