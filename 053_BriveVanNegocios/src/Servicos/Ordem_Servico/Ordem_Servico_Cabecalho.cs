/*
 * Holds the header record of one service order and generates receivable titles from it. Novo or
 * Carregar must set the order first, because Gerar_Titulos_a_Receber rejects an order that is null
 * or not marked as loaded. Generation reads the billing rows through a stored procedure and reads
 * its default values from parameters. It then opens one transaction on the shared connection,
 * splits each row's total with the given payment condition and saves one title per installment. If
 * any step after the transaction opens throws, everything is rolled back and the exception is
 * returned.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Negocios.Financeiro;

using BriveVan.Global;
using BriveVan.Objetos;

using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using CALTARIX.Std.Extensions;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Declarações e Estruturas

        /// <summary>
        /// The order header, set by Novo or Carregar and bound to this instance's connection.
        /// </summary>
        private clsOrdem_Servico myOrdem_Servico;

        #endregion Declarações e Estruturas

        #region Eventos, Gatilhos e Disparadores
        // ------------------------------------------------------------------------------------- \\

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        // ------------------------------------------------------------------------------------- \\
        #endregion Eventos, Gatilhos e Disparadores

        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                return this.myOrdem_Servico;
            }
            private set
            {
                this.myOrdem_Servico = value;
                this.NotifyPropertyChanged();
            }
        }

        public Ordem_Servico_Cabecalho(clsSessao objSessao) : base(objSessao)
        {

        }

        public Ordem_Servico_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Ordem_Servico_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Goes through the property setter, so subscribers receive a notification for the new
        /// empty order.
        /// </summary>
        public void Novo()
        {
            this.Ordem_Servico = new clsOrdem_Servico(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
        }

        /// <summary>
        /// Builds a fresh object that copies only ID and Pkey from the argument, then reloads it
        /// from the database, so the caller's object is never kept. The notification is raised
        /// explicitly because the field is written directly.
        /// </summary>
        public void Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            this.myOrdem_Servico = new clsOrdem_Servico(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            this.myOrdem_Servico.ID = objOrdem_Servico.ID;
            this.myOrdem_Servico.Pkey = objOrdem_Servico.Pkey;

            this.myOrdem_Servico.Carregar();

            clsCliente cliente = this.myOrdem_Servico.Cliente;
            this.NotifyPropertyChanged(nameof(Ordem_Servico));
        }
        #region Funções Faturar/Financeiro
        /// <summary>
        /// With no billing rows, no transaction is opened and it returns null with an empty list.
        /// Titles are added to titulos_gerados only after their Salvar succeeds. If a later save
        /// throws, the list can still hold earlier titles whose saves the rollback undid.
        /// </summary>
        public Exception Gerar_Titulos_a_Receber(out List<clsTitulo_Receber> titulos_gerados, clsFilial filial, clsCliente cliente, Condicao_Pagamento condicao_pagamento)
        {
            titulos_gerados = new List<clsTitulo_Receber>();

            if ((this.myOrdem_Servico == null) || (!this.myOrdem_Servico.Carregado))
                return new Exception("OS não Carregada");

            // Records whether a transaction is open, so the catch rolls back only failures that
            // happen after Transacao_Begin. Errors while reading the parameters come before that
            // point and roll nothing back.
            bool bNeed_Rollback = false;

            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Servico_Cabecalho_Gerar_Titulos_a_Receber_Pegar_OS");
                sp.Adicionar_Parametro("@oser_id", SqlDbType.Int, this.myOrdem_Servico.ID);
                myConexao.Carregar_Stored_Procedure(sp);

                if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // The emission date comes from the server clock rather than the local machine,
                    // and every title in this run shares it.
                    DateTime data_atual = myConexao.Pegar_Data_Servidor();

                    // The description falls back to the literal text when the parameter is
                    // missing. The cash-flow account is read from OS_CAFL_RECEBER and falls back
                    // to CASH_FLOW_DEFAULT when that is blank.
                    string sTopaDescDefault = clsParametro.Pegar(myConexao, "ERP_FINANC_TOPA_DESC_DEFAULT", "DOCUMENTO EMITIDO MEDIANTE FATURAMENTO").Valor.ToString();
                    string sCaixaDefault = clsParametro.Pegar(myConexao, "OS_CAFL_RECEBER", "").Valor.ToString();
                    if (sCaixaDefault.IsNullOrWhiteSpace())
                        sCaixaDefault = clsParametro.Pegar(myConexao, "CASH_FLOW_DEFAULT", "").Valor.ToString();


                    myConexao.Transacao_Begin();
                    bNeed_Rollback = true;

                    foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                    {
                        double valor_titulo = Convert.ToDouble(dr["Total_Faturamento"]);

                        // The same condition object is recomputed for each row's total, so its
                        // Parcelas always reflect the row being processed.
                        condicao_pagamento.Atualizar_Desdobramento(valor_titulo);

                        // The installment counter restarts at 1 for each billing row.
                        int counter = 1;

                        foreach (Condicao_Pagamento_Parcela objCondicaoParcela in condicao_pagamento.Parcelas)
                        {
                            clsTitulo_Receber titulo = new clsTitulo_Receber(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                            titulo.Filial = filial;
                            titulo.Banco_Portador = null;
                            titulo.Cliente = cliente;
                            titulo.Data_Emissao = data_atual;
                            titulo.Vencimento_Atual = objCondicaoParcela.Col_Vencimento;
                            titulo.Descricao = sTopaDescDefault;
                            // For oser_docu_numb 123 and the third installment, the document
                            // becomes "AS123/3".
                            titulo.Documento = string.Format("AS{0}/{1}", dr["oser_docu_numb"], counter);
                            titulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = "010001" };
                            titulo.Numero_Parcela = counter;
                            titulo.Observacoes = string.Empty;
                            titulo.Nota_Fiscal_Propria = null;
                            titulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = sCaixaDefault }; ; ;
                            titulo.Valor_Emissao = objCondicaoParcela.Col_Valor;
                            titulo.Tipo_Pagamento = objCondicaoParcela.Tipo_Pagamento;
                            // The title links to the order through the oser_pkey value returned by
                            // the procedure rather than through myOrdem_Servico.
                            titulo.Ordem_Servico = new clsOrdem_Servico(null) { Pkey = dr["oser_pkey"].ToString() };
                            titulo.Salvar();

                            titulos_gerados.Add(titulo);

                            counter += 1;
                        }
                    }

                    // The commit comes only after every row and installment is saved, so the
                    // titles are stored all together or not at all. The flag is cleared right
                    // after so a later error cannot trigger a rollback.
                    myConexao.Transacao_Commit(false);
                    bNeed_Rollback = false;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Only rolls back when the transaction was actually opened.
                if (bNeed_Rollback)
                    myConexao.Transacao_Rollback();
                return ex;
            }
        }
        #endregion FIm Funções Faturar/Financeiro

    }

}
