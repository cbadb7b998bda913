/*
 * Builds and edits the installment schedule for closing a vale in one of two modes. In the first,
 * a predefined payment condition is expanded by Venda_Parcelamento.Desdobrar. In the second, a
 * personalized list of installments is entered one by one from day counts and values. The base
 * amount, taxes, chosen condition, mode flag and installment list live in fields shared by every
 * call. Definir_Totais sets the base, Sugerir, Definir_Condicao_Pagamento or Adicionar_Parcela
 * fill the list, Definir_Tipo_Pagamento assigns payment types, Grade_Duplicatas renders the list
 * and Aplicar copies the outcome into the closing inputs. Failures are returned as Exception
 * values instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios.Vendas;
using static BriveVan.Negocios.Vendas.Venda_Parcelamento;

namespace BriveVan.Negocios.Faturamento.Faturar
{
    /// <summary>
    /// Holds the installment state between calls, so the order of calls matters: totals should be
    /// set before installments are built from the base.
    /// </summary>
    public class Fechamento_Vale_Duplicatas : IVenda_Duplicatas_Edicao
    {
        /// <summary>
        /// Passed to clsTipo_Pagamento and Venda_Parcelamento when they need the session.
        /// </summary>
        private readonly clsSessao mySessao;
        private readonly string myCliente;
        private string myFilial;
        private readonly DateTime myHoje;
        /// <summary>
        /// myBase is the amount the installments must add up to, while myTotal_Documento is only
        /// reported in the grid.
        /// </summary>
        private decimal myTotal_Documento, myBase, myIPI, myICMS_ST;
        /// <summary>
        /// An empty myCondicao_ID means no predefined condition is active.
        /// </summary>
        private string myCondicao_ID = string.Empty, myNome = string.Empty;
        private bool myPersonalizada;
        private List<Parcela_Vale> myParcelas = new List<Parcela_Vale>();
        /// <summary>
        /// Caches payment type names by ID, ignoring case, so Grade_Duplicatas loads each type at
        /// most once per instance.
        /// </summary>
        private readonly Dictionary<string, string> myNomes_Tipos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// One installment. Percentual is relative to myBase and keeps 6 decimals. Tipo_Dias 2 is
        /// shown as business days and any other value as calendar days.
        /// </summary>
        private class Parcela_Vale
        {
            public int Dias, Tipo_Dias = 1;
            public DateTime Vencimento;
            public decimal Valor, Percentual;
            public string Tipo_ID = string.Empty;
        }

        /// <summary>
        /// Trims the IDs and keeps only the date part of dHoje, which is the start date for every
        /// due date and holiday lookup.
        /// </summary>
        public Fechamento_Vale_Duplicatas(clsSessao objSessao, string sCliente_ID, string sFilial_ID, DateTime dHoje)
        {
            mySessao = objSessao;
            myCliente = (sCliente_ID ?? string.Empty).Trim();
            myFilial = (sFilial_ID ?? string.Empty).Trim();
            myHoje = dHoje.Date;
        }

        /// <summary>
        /// A condition ID takes precedence, and the informed parcels are then ignored. Otherwise
        /// switches to the personalized mode and adds one installment per informed percentage.
        /// </summary>
        public Exception Sugerir(string sCondicao_ID, List<Parcela_Informada> parcelas, ConexaoSqlClient objConexao = null)
        {
            if (!string.IsNullOrWhiteSpace(sCondicao_ID))
            {
                return Definir_Condicao_Pagamento(sCondicao_ID, out _, objConexao);
            }
            if (parcelas == null || parcelas.Count == 0)
            {
                return null;
            }
            // Clears the list only when switching modes, so parcels already entered in
            // personalized mode stay and use up the balance.
            Escolher_Condicao_Personalizada();
            Exception erro = null;
            foreach (Parcela_Informada parcela in parcelas)
            {
                // Example: base 1000 with 33.33, 33.33 and 33.34 percent gives 333.30, 333.30 and
                // 333.40.
                decimal valor = Math.Round(myBase * parcela.Percentual / 100m, 2, MidpointRounding.AwayFromZero);
                // Capping at the balance keeps a rounding excess from being rejected. A zero
                // balance yields a zero value, which Adicionar_Parcela rejects, and the loop stops
                // at that first error.
                erro = Adicionar_Parcela(parcela.Dias, Math.Min(valor, _Saldo()), objConexao);
                if (erro != null)
                {
                    break;
                }
            }
            Parcela_Vale ultima = myParcelas.LastOrDefault();
            if (erro == null && ultima != null)
            {
                // Lets the last installment absorb rounding so the values add up exactly to the
                // base.
                _Fechar_Na_Ultima();
            }
            return erro;
        }

        public void Definir_Filial(string sFilial_ID)
        {
            myFilial = (sFilial_ID ?? string.Empty).Trim();
        }

        /// <summary>
        /// A null simulation changes nothing.
        /// </summary>
        public Exception Definir_Totais(Faturamento_Pedido.Simulacao s, ConexaoSqlClient objConexao = null)
        {
            if (s == null || s.Totais == null)
            {
                return null;
            }
            // Only the base, IPI and ICMS-ST decide whether the installments are redone. The
            // document total is stored either way but alone never triggers a rebuild.
            bool mudou = myBase != s.Totais.Total_Liquido_Retencao || myIPI != s.Totais.IPI || myICMS_ST != s.Totais.ICMS_ST;
            myTotal_Documento = s.Totais.Total;
            myBase = s.Totais.Total_Liquido_Retencao;
            myIPI = s.Totais.IPI;
            myICMS_ST = s.Totais.ICMS_ST;
            if (!mudou)
            {
                return null;
            }
            return Refazer_Parcelas(out _, objConexao);
        }

        /// <summary>
        /// Clears all three outputs first so a stale value from a previous call never survives. If
        /// neither mode has anything to send, they stay empty.
        /// </summary>
        public void Aplicar(Faturamento_Pedido.Entradas_Fechamento_Vale objEntradas)
        {
            objEntradas.Condicao_ID = string.Empty;
            objEntradas.Parcelas_Personalizadas = null;
            objEntradas.Tipos_Pagamento = null;
            if (!myPersonalizada
                && myCondicao_ID != string.Empty)
            {
                objEntradas.Condicao_ID = myCondicao_ID;
                objEntradas.Tipos_Pagamento = new Dictionary<int, string>();
                for (int i = 0; i < myParcelas.Count; i++)
                {
                    // Types are keyed by the 1-based installment number.
                    objEntradas.Tipos_Pagamento[i + 1] = myParcelas[i].Tipo_ID;
                }
                return;
            }
            if (myPersonalizada
                && myParcelas.Count > 0)
            {
                objEntradas.Parcelas_Personalizadas = myParcelas.Select(p => new Parcela_Informada
                {
                    Dias = p.Dias,
                    Percentual = p.Percentual,
                    Tipo_Pagamento_ID = p.Tipo_ID
                }).ToList();
                // Forces the last percentage to 100 minus the others so the percentages sent add
                // up to exactly 100. Example: 33.333333 and 33.333333 make the last one 33.333334.
                decimal somaOutras = objEntradas.Parcelas_Personalizadas.Take(objEntradas.Parcelas_Personalizadas.Count - 1).Sum(p => p.Percentual);
                objEntradas.Parcelas_Personalizadas[objEntradas.Parcelas_Personalizadas.Count - 1].Percentual = 100m - somaOutras;
            }
        }

        /// <summary>
        /// Builds the display grid from the current installments, looking up payment type names
        /// through the cache and the database only when needed.
        /// </summary>
        public Exception Grade_Duplicatas(out Venda_Grade_Duplicatas grade, ConexaoSqlClient objConexao = null)
        {
            grade = null;
            bool conexaoInterna = false;
            try
            {
                Venda_Grade_Duplicatas duplicatas = new Venda_Grade_Duplicatas
                {
                    Total_Documento = myTotal_Documento,
                    Base_Duplicatas = myBase,
                    Personalizada = myPersonalizada
                };
                if (myPersonalizada)
                {
                    duplicatas.Nome_Personalizada = myNome;
                    duplicatas.Condicao = "Personalizada: " + myNome;
                }
                else if (myCondicao_ID != string.Empty)
                {
                    duplicatas.Condicao_ID = myCondicao_ID;
                    duplicatas.Condicao = myCondicao_ID;
                }
                foreach (Parcela_Vale parcela in myParcelas)
                {
                    string tipoNome = string.Empty;
                    // The short-circuit leaves tipoNome empty for an installment without a type
                    // and skips the lookup when the name is already cached.
                    if (parcela.Tipo_ID != string.Empty
                        && !myNomes_Tipos.TryGetValue(parcela.Tipo_ID, out tipoNome))
                    {
                        if (objConexao == null)
                        {
                            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                            conexaoInterna = true;
                        }
                        clsTipo_Pagamento tipo = new clsTipo_Pagamento(mySessao, objConexao) { ID = parcela.Tipo_ID };
                        // Falls back to the ID itself when the type cannot be loaded, and caches
                        // that too.
                        tipoNome = tipo.Carregar() ? tipo.Nome.Trim() : parcela.Tipo_ID;
                        myNomes_Tipos[parcela.Tipo_ID] = tipoNome;
                    }
                    duplicatas.Parcelas.Add(new Venda_Grade_Duplicata
                    {
                        Parcela = duplicatas.Parcelas.Count + 1,
                        Dias = parcela.Dias,
                        Contagem = parcela.Tipo_Dias == 2 ? "Úteis" : "Corridos",
                        Vencimento = parcela.Vencimento,
                        Valor = parcela.Valor,
                        Percentual = parcela.Percentual,
                        Tipo_Pagamento = tipoNome ?? string.Empty
                    });
                }
                duplicatas.Soma_Parcelas = duplicatas.Parcelas.Sum(p => p.Valor);
                // A positive difference is the part of the base not yet covered by installments.
                duplicatas.Diferenca = duplicatas.Base_Duplicatas - duplicatas.Soma_Parcelas;
                grade = duplicatas;
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                // Closes the connection only when this method opened it, never one passed in by
                // the caller.
                if (conexaoInterna
                    && objConexao != null
                    && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// In personalized mode, recomputes each value from its stored percentage and closes the
        /// rounding on the last one. In predefined mode, expands the condition again.
        /// </summary>
        public Exception Refazer_Parcelas(out List<string> avisos, ConexaoSqlClient objConexao = null)
        {
            avisos = new List<string>();
            if (myPersonalizada)
            {
                foreach (Parcela_Vale parcela in myParcelas)
                {
                    parcela.Valor = Math.Round(myBase * parcela.Percentual / 100m, 2, MidpointRounding.AwayFromZero);
                }
                _Fechar_Na_Ultima();
                return null;
            }
            if (myCondicao_ID == string.Empty)
            {
                return null;
            }
            // Captured before _Desdobrar replaces the list, because the new installments carry the
            // condition's default types.
            List<string> tipos = myParcelas.Select(p => p.Tipo_ID).ToList();
            Exception erro = _Desdobrar(out avisos, objConexao);
            // Types the user chose are restored by position only when the installment count is
            // unchanged. Example: 3 before and 3 after keeps them, 3 before and 4 after leaves the
            // condition's types.
            if (erro == null
                && tipos.Count == myParcelas.Count)
            {
                for (int i = 0; i < tipos.Count; i++)
                {
                    myParcelas[i].Tipo_ID = tipos[i];
                }
            }
            return erro;
        }

        public Exception Definir_Condicao_Pagamento(string sCondicao_ID, out List<string> avisos, ConexaoSqlClient objConexao = null)
        {
            avisos = new List<string>();
            string condicao = (sCondicao_ID ?? string.Empty).Trim();
            // Choosing the same condition again, ignoring case, keeps the current installments and
            // their chosen types untouched.
            if (!myPersonalizada
                && string.Equals(myCondicao_ID, condicao, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            myPersonalizada = false;
            myNome = string.Empty;
            myCondicao_ID = condicao;
            myParcelas = new List<Parcela_Vale>();
            // An empty condition leaves the schedule with no installments and no active condition.
            if (condicao == string.Empty)
            {
                return null;
            }
            return _Desdobrar(out avisos, objConexao);
        }

        /// <summary>
        /// Calling it again while already personalized keeps the installments entered so far.
        /// </summary>
        public void Escolher_Condicao_Personalizada()
        {
            if (!myPersonalizada)
            {
                myPersonalizada = true;
                myCondicao_ID = string.Empty;
                myParcelas = new List<Parcela_Vale>();
            }
        }

        public void Definir_Nome_Personalizada(string sNome)
        {
            myNome = (sNome ?? string.Empty).Trim();
        }

        /// <summary>
        /// The connection parameter is not used. The balance comes from memory and may be zero or
        /// negative.
        /// </summary>
        public Exception Saldo_Parcelas(out decimal dSaldo, ConexaoSqlClient objConexao = null)
        {
            dSaldo = _Saldo();
            return null;
        }

        /// <summary>
        /// Adds one personalized installment of the given value, due iDias after today, with its
        /// due date adjusted by the branch's holidays.
        /// </summary>
        public Exception Adicionar_Parcela(int iDias, decimal dValor, ConexaoSqlClient objConexao = null)
        {
            bool conexaoInterna = false;
            try
            {
                if (!myPersonalizada)
                {
                    return new MensagemInformativa_Exception("Escolha a condição personalizada para lançar as parcelas.");
                }
                if (iDias < 0)
                {
                    return new MensagemInformativa_Exception("O número de dias não pode ser negativo.");
                }
                decimal saldo = _Saldo();
                // Rounding to cents happens before both checks, so 0.004 becomes 0 and is rejected
                // as not positive.
                dValor = Math.Round(dValor, 2, MidpointRounding.AwayFromZero);
                // The balance check runs first, so with a zero balance any positive value gets the
                // balance message.
                if (dValor > saldo)
                {
                    return new MensagemInformativa_Exception(string.Format("O valor informado para a parcela é superior ao saldo pendente de lançamento, que é de {0:C2}.", saldo));
                }
                if (dValor <= 0m)
                {
                    return new MensagemInformativa_Exception("O valor da parcela precisa ser maior que zero.");
                }
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }
                // The holiday window runs from today to 2 × days + 60 days ahead, for example 120
                // days for a 30-day installment.
                ICollection<DateTime> feriados = clsCalendario.Listar_Datas_Feriados(objConexao, myFilial, myHoje, myHoje.AddDays(iDias * 2 + 60));
                myParcelas.Add(new Parcela_Vale
                {
                    Dias = iDias,
                    Vencimento = Venda_Parcelamento.Vencimento(myHoje, iDias, false, string.Empty, feriados),
                    Valor = dValor,
                    Percentual = myBase == 0m ? 0m : Math.Round(dValor / myBase * 100m, 6, MidpointRounding.AwayFromZero)
                });
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (conexaoInterna
                    && objConexao != null
                    && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Takes a 1-based number. Later installments shift down one position, and no rounding is
        /// redistributed after the removal.
        /// </summary>
        public Exception Remover_Parcela(int iParcela)
        {
            if (!myPersonalizada)
            {
                return new MensagemInformativa_Exception("Na condição pré-definida as parcelas saem da condição. Escolha a condição personalizada para mudar as parcelas.");
            }
            if (iParcela < 1
                || iParcela > myParcelas.Count)
            {
                return new MensagemInformativa_Exception("Selecione a parcela.");
            }
            myParcelas.RemoveAt(iParcela - 1);
            return null;
        }

        /// <summary>
        /// Empties the list in either mode without changing the active condition or the mode.
        /// </summary>
        public void Reiniciar_Parcelas()
        {
            myParcelas = new List<Parcela_Vale>();
        }

        /// <summary>
        /// Returns the first table of the stored procedure, filtered by the customer and the
        /// selected installment's day count.
        /// </summary>
        public Exception Tipos_Pagamento(int iParcela, out DataTable dtTipos, ConexaoSqlClient objConexao = null)
        {
            dtTipos = null;
            bool conexaoInterna = false;
            try
            {
                if (iParcela < 1
                    || iParcela > myParcelas.Count)
                {
                    return new MensagemInformativa_Exception("Selecione a parcela.");
                }
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }
                Stored_Procedure procedimento = new Stored_Procedure("sp_Negocios_Venda_Tipos_Pagamento_Parcela");
                procedimento.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, myCliente, false);
                procedimento.Adicionar_Parametro("@dias", SqlDbType.Int, myParcelas[iParcela - 1].Dias, false);
                objConexao.Carregar_Stored_Procedure(procedimento);
                dtTipos = procedimento.Retorno_DataSet.Tables[0];
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (conexaoInterna
                    && objConexao != null
                    && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Number 0 applies the type to every installment, and 1 to Count picks a single one.
        /// </summary>
        public Exception Definir_Tipo_Pagamento(int iParcela, string sTipo_ID, int iTipo_Uso)
        {
            string tipo = (sTipo_ID ?? string.Empty).Trim();
            List<Parcela_Vale> alvo;
            if (iParcela == 0)
            {
                alvo = myParcelas;
            }
            else if (iParcela >= 1
                     && iParcela <= myParcelas.Count)
            {
                alvo = new List<Parcela_Vale> { myParcelas[iParcela - 1] };
            }
            else
            {
                return new MensagemInformativa_Exception("Selecione a parcela.");
            }
            clsTipo_Pagamento.eTipo_Uso uso = (clsTipo_Pagamento.eTipo_Uso)iTipo_Uso;
            foreach (Parcela_Vale parcela in alvo)
            {
                // Any-installment types fit any installment, term types only installments with
                // days above zero, and cash types only day-0 installments. An empty type is never
                // accepted.
                bool aceita = tipo != string.Empty
                    && (uso == clsTipo_Pagamento.eTipo_Uso.Qualquer_Parcela
                        || uso == clsTipo_Pagamento.eTipo_Uso.A_Prazo && parcela.Dias > 0
                        || uso == clsTipo_Pagamento.eTipo_Uso.A_Vista && parcela.Dias == 0);
                // A rejected installment has its type cleared rather than kept. Example: a term
                // type applied to all clears the day-0 installment and sets it on a 30-day one.
                parcela.Tipo_ID = aceita ? tipo : string.Empty;
            }
            return null;
        }

        private decimal _Saldo()
        {
            // Base minus the sum of installment values.
            return myBase - myParcelas.Sum(p => p.Valor);
        }

        /// <summary>
        /// Gives the last installment the remainder of the base, but only when the percentages add
        /// up to 100 within 0.01.
        /// </summary>
        private void _Fechar_Na_Ultima()
        {
            Parcela_Vale ultima = myParcelas.LastOrDefault();
            if (ultima == null
                || Math.Abs(myParcelas.Sum(p => p.Percentual) - 100m) > 0.01m)
            {
                return;
            }
            // Example: base 100 at 33.333333% three times gives 33.33 each. The sum of 99.999999
            // is within tolerance, so the last becomes 100 − 66.66 = 33.34.
            ultima.Valor = myBase - myParcelas.Take(myParcelas.Count - 1).Sum(p => p.Valor);
        }

        /// <summary>
        /// Expands the current condition over the stored base and taxes and replaces the
        /// installment list with the result.
        /// </summary>
        private Exception _Desdobrar(out List<string> avisos, ConexaoSqlClient objConexao)
        {
            avisos = new List<string>();
            bool conexaoInterna = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }
                Venda_Parcelamento parcelamento = new Venda_Parcelamento(mySessao, objConexao) { Filial_ID = myFilial };
                // Freight is always sent as zero. On an error the method returns early and the
                // existing list stays as it was.
                Exception erro = parcelamento.Desdobrar(myCondicao_ID, new Valores { Total = myBase, IPI = myIPI, ICMS_ST = myICMS_ST, Frete = 0 }, myHoje, out List<Parcela> parcelas);
                if (erro != null)
                {
                    return erro;
                }
                // Warnings are collected only on success and returned to the caller.
                avisos.AddRange(parcelamento.Avisos);
                myParcelas = parcelas.Select(p => new Parcela_Vale
                {
                    Dias = p.Dias,
                    Tipo_Dias = p.Tipo_Dias,
                    Vencimento = p.Vencimento,
                    Valor = p.Valor,
                    Percentual = p.Percentual,
                    Tipo_ID = (p.Tipo_Pagamento_ID ?? string.Empty).Trim()
                }).ToList();
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (conexaoInterna
                    && objConexao != null
                    && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
