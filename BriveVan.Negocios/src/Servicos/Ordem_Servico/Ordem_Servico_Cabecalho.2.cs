/*
 * Loads an existing service order onto this object's connection and turns the order's billing rows
 * into receivable titles. Carregar or Novo must run first, because Gerar_Titulos_a_Receber refuses
 * to work until the held order reports Carregado. Generation first reads the rows to bill from a
 * stored procedure. Then, inside one transaction on myConexao, it splits each row's total by the
 * caller's payment condition and saves one clsTitulo_Receber per installment. Errors are returned
 * as an Exception rather than thrown, and the transaction is rolled back if this method opened it.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Loads one order header and generates the receivables for it.
    /// </summary>
    public class Ordem_Servico_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Event custom
        /// <summary>
        /// Raised whenever the held order is replaced, so bound views can refresh.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling member's name, so a call from the Ordem_Servico
        /// setter reports "Ordem_Servico" without passing it.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #region Propriedades

        /// <summary>
        /// The order being worked on. It is null until Novo or Carregar runs.
        /// </summary>
        private clsOrdem_Servico myOrdem_Servico;
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                return myOrdem_Servico;
            }
            // The setter is private, so only Novo and Carregar replace the order; going through it
            // raises PropertyChanged.
            private set
            {
                myOrdem_Servico = value;
                NotifyPropertyChanged();
            }
        }
        #endregion

        public Ordem_Servico_Cabecalho(clsSessao objSessao) : base(objSessao)
        {
        }
        public Ordem_Servico_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Ordem_Servico_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Métodos
        /// <summary>
        /// Starts a blank order on this object's connection through the setter, so listeners are
        /// told about the change.
        /// </summary>
        public void Novo()
        {
            Ordem_Servico = new clsOrdem_Servico(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        /// <summary>
        /// Only ID and Pkey are copied from the argument. The order is then reloaded from the
        /// database on this object's connection, so unsaved changes held in the argument are not
        /// carried over.
        /// </summary>
        public void Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            // The field is set directly instead of through the setter, so no event fires while the
            // object is half loaded; the explicit notification at the end reports the loaded state
            // once.
            myOrdem_Servico = new clsOrdem_Servico(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myOrdem_Servico.ID = objOrdem_Servico.ID;
            myOrdem_Servico.Pkey = objOrdem_Servico.Pkey;
            myOrdem_Servico.Carregar();
            // Reading Cliente forces the client to load now, while the connection is still
            // attached; the result itself is not used.
            var carregado = myOrdem_Servico.Cliente;
            NotifyPropertyChanged(nameof(Ordem_Servico));
        }

        /// <summary>
        /// Returns "OS não Carregada" when the order has not been loaded. No rows from the
        /// procedure means nothing is billed and the result is null. Otherwise each row's total is
        /// split into one receivable per installment of the payment condition.
        /// </summary>
        public Exception Gerar_Titulos_a_Receber(out List<clsTitulo_Receber> titulos_gerados, clsFilial filial, clsCliente cliente, Condicao_Pagamento condicao_pagamento)
        {
            // Created before any check, so the out list is never null, even on the early error
            // return.
            titulos_gerados = new List<clsTitulo_Receber>();

            if (myOrdem_Servico == null || myOrdem_Servico.Carregado == false)
            {
                return new Exception("OS não Carregada");
            }
            else
            {
                // Records whether this method opened a transaction, so the catch rolls back only
                // what it began. A failure in the reads before Transacao_Begin leaves nothing to
                // undo.
                bool flg_aberta = false;
                try
                {
                    //1) validar se esta OS não esta faturada
                    Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Servico_Cabecalho_Gerar_Titulos_a_Receber_Pegar_OS");
                    sp.Adicionar_Parametro("@oser_id", SqlDbType.Int, myOrdem_Servico.ID, false);
                    myConexao.Carregar_Stored_Procedure(sp);
                    // Each returned row is one billing document with its own total. Zero rows skip
                    // all work, and the method returns null without opening a transaction.
                    if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        // The server date is read once and becomes the emission date of every
                        // title generated in this call.
                        var data_emissao = myConexao.Pegar_Data_Servidor();
                        // All parameters are read before the transaction opens, so their lookups
                        // are not part of it.
                        var default_desconto = clsParametro.Pegar(myConexao, "ERP_FINANC_TOPA_DESC_DEFAULT", "DOCUMENTO EMITIDO MEDIANTE FATURAMENTO").Valor.ToString();
                        var default_cflx = clsParametro.Pegar(myConexao, "OS_CAFL_RECEBER", "").Valor.ToString();
                        // Uses the OS-specific cash-flow account if it is set, otherwise the
                        // general default.
                        if (default_cflx.IsNullOrWhiteSpace())
                            default_cflx = clsParametro.Pegar(myConexao, "CASH_FLOW_DEFAULT", "").Valor.ToString();

                        myConexao.Transacao_Begin();
                        flg_aberta = true;

                        foreach (DataRow oser_docu in sp.Retorno_DataSet.Tables[0].Rows)
                        {
                            decimal total = Convert.ToDecimal(oser_docu["Total_Faturamento"]);

                            // The installments are recalculated for each row's total before being
                            // read. This mutates the condicao_pagamento object the caller passed
                            // in.
                            condicao_pagamento.Atualizar_Desdobramento(total);

                            // Installment numbering restarts at 1 for each billing row.
                            int cParcela = 1;
                            // Example: a row total of 300 with a three-installment condition
                            // yields three titles numbered 1 to 3. Each title carries the value
                            // and due date that Atualizar_Desdobramento computed for its
                            // installment.
                            foreach (Condicao_Pagamento_Parcela parcela in condicao_pagamento.Parcelas)
                            {
                                clsTitulo_Receber new_titulo_receber = new clsTitulo_Receber(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);

                                new_titulo_receber.Filial = filial;
                                new_titulo_receber.Banco_Portador = null;
                                new_titulo_receber.Cliente = cliente;

                                new_titulo_receber.Data_Emissao = data_emissao;
                                new_titulo_receber.Vencimento_Atual = parcela.Col_Vencimento;

                                new_titulo_receber.Descricao = default_desconto;
                                // Example: order number "0000000042", installment 2 gives document
                                // "AS0000000042/2".
                                new_titulo_receber.Documento = "AS" + oser_docu["oser_docu_numb"] + "/" + cParcela;

                                // Every generated title uses the movement type with ID "010001",
                                // set by ID alone on an object built with a null session.
                                new_titulo_receber.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = "010001" };

                                new_titulo_receber.Numero_Parcela = cParcela;

                                new_titulo_receber.Observacoes = string.Empty;
                                new_titulo_receber.Nota_Fiscal_Propria = null;

                                // The cash-flow account chosen above is attached by ID alone, on
                                // an object built with a null session.
                                new_titulo_receber.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = default_cflx };

                                new_titulo_receber.Valor_Emissao = parcela.Col_Valor;
                                new_titulo_receber.Tipo_Pagamento = parcela.Tipo_Pagamento;

                                // Links the title to the billed document through the Pkey from the
                                // procedure row, not through the loaded order object.
                                new_titulo_receber.Ordem_Servico = new clsOrdem_Servico(null) { Pkey = oser_docu["oser_pkey"].ToString() };

                                // Each save runs inside the open transaction. If any save throws,
                                // the catch rolls back every title of this call, but
                                // titulos_gerados still holds the titles added before the failure.
                                new_titulo_receber.Salvar();
                                titulos_gerados.Add(new_titulo_receber);
                                cParcela++;
                            }
                        }

                        // Reached only after every row and every installment has been saved.
                        myConexao.Transacao_Commit(false);
                        flg_aberta = false;
                    }

                    return null;
                }
                catch (Exception ex)
                {
                    // Errors are returned rather than rethrown, so callers must check the result
                    // for null.
                    if (flg_aberta) myConexao.Transacao_Rollback();
                    return ex;
                }
            }
        }

        #endregion

        #region Classes

        #endregion Classes
    }
}
