/*
 * Holds one service order for a bound view and turns its billed total into receivable titles. Novo
 * or Carregar fills the shared order and raises PropertyChanged for Ordem_Servico.
 * Gerar_Titulos_a_Receber needs that order to be loaded. It reads the order's billing rows through
 * a stored procedure, splits each row's total with the given payment condition, and saves one
 * title per parcel inside a single transaction on the shared connection. Failures come back as a
 * returned Exception rather than a thrown one, and null means success.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Produtos;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Ordem_Servico. It stays null until Novo or Carregar runs, and
        /// Gerar_Titulos_a_Receber refuses to work while it is null or not loaded.
        /// </summary>
        private clsOrdem_Servico myOrdem_Servico = null;

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public clsOrdem_Servico Ordem_Servico
        {
            get { return myOrdem_Servico; }
            private set { myOrdem_Servico = value; NotifyPropertyChanged(); }
        }

        public Ordem_Servico_Cabecalho(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Ordem_Servico_Cabecalho(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Ordem_Servico_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Novo()
        {
            // Assigning through the property instead of the field raises PropertyChanged, so a
            // bound view sees the blank order.
            this.Ordem_Servico = new clsOrdem_Servico(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
        }

        public void Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            // A fresh instance on this connection is filled from the database using only the ID
            // and Pkey of the argument; none of the argument's other values are copied.
            this.myOrdem_Servico = new clsOrdem_Servico(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            this.myOrdem_Servico.ID = objOrdem_Servico.ID;
            this.myOrdem_Servico.Pkey = objOrdem_Servico.Pkey;
            this.myOrdem_Servico.Carregar();
            var __cliente = myOrdem_Servico.Cliente;
            // The field was set directly above, so the change notice is raised here by hand once
            // loading has finished.
            NotifyPropertyChanged(nameof(Ordem_Servico));
        }

        /// <summary>
        /// titulos_gerados is always a new list. It is empty when the order is not loaded or the
        /// procedure returns no rows. After a failure it keeps the titles saved so far, even though
        /// their transaction is rolled back.
        /// </summary>
        public Exception Gerar_Titulos_a_Receber(out List<clsTitulo_Receber> titulos_gerados, clsFilial filial, clsCliente cliente, Condicao_Pagamento condicao_pagamento)
        {
            titulos_gerados = new List<clsTitulo_Receber>();

            if (myOrdem_Servico == null || !myOrdem_Servico.Carregado)
            {
                return new Exception("OS não Carregada");
            }

            // Records whether Transacao_Begin has run, so the catch rolls back only a transaction
            // this method opened. Failures while reading parameters or the server date return
            // without a rollback.
            Boolean _TransacaoAberta = false;
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Servico_Cabecalho_Gerar_Titulos_a_Receber_Pegar_OS");
                sp.Adicionar_Parametro("@oser_id", SqlDbType.Int, myOrdem_Servico.ID, false);
                this.myConexao.Carregar_Stored_Procedure(sp);
                if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DateTime emissao = this.myConexao.Pegar_Data_Servidor();

                    String desc_padrao_padrao = clsParametro.Pegar(this.myConexao, "ERP_FINANC_TOPA_DESC_DEFAULT", "DOCUMENTO EMITIDO MEDIANTE FATURAMENTO").Valor.ToString();
                    // The cash-flow account comes from OS_CAFL_RECEBER, or from CASH_FLOW_DEFAULT
                    // when that value is blank or whitespace.
                    String cflo_padrao_os_receber = clsParametro.Pegar(this.myConexao, "OS_CAFL_RECEBER", "").Valor.ToString();
                    if (cflo_padrao_os_receber.IsNullOrWhiteSpace())
                        cflo_padrao_os_receber = clsParametro.Pegar(this.myConexao, "CASH_FLOW_DEFAULT", "").Valor.ToString();

                    // Parameters and the emission date are read before the transaction opens.
                    // Every title of every row is saved inside it, so one failed save rolls back
                    // all of them.
                    myConexao.Transacao_Begin();
                    _TransacaoAberta = true;

                    foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                    {
                        Decimal _saldo_os = Convert.ToDecimal(dr["Total_Faturamento"]);
                        // Atualizar_Desdobramento receives this row's Total_Faturamento before
                        // Parcelas is enumerated, so the parcels below are read after that call
                        // for this row.
                        condicao_pagamento.Atualizar_Desdobramento(_saldo_os);

                        // Parcel numbering starts again at 1 for each row.
                        Int32 parcela = 1;
                        foreach (Condicao_Pagamento_Parcela _parcela in condicao_pagamento.Parcelas)
                        {
                            clsTitulo_Receber _newTitulo = new clsTitulo_Receber(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);

                            _newTitulo.Filial = filial;
                            _newTitulo.Banco_Portador = null;
                            _newTitulo.Cliente = cliente;

                            _newTitulo.Data_Emissao = emissao;
                            _newTitulo.Vencimento_Atual = _parcela.Col_Vencimento;

                            _newTitulo.Descricao = desc_padrao_padrao;
                            // The document is AS, then the order's document number, a slash and
                            // the parcel number: order number 123, third parcel gives AS123/3.
                            _newTitulo.Documento = $"AS{dr["oser_docu_numb"]}/{parcela}";

                            _newTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = "010001" };
                            _newTitulo.Numero_Parcela = parcela;
                            _newTitulo.Observacoes = string.Empty;

                            _newTitulo.Nota_Fiscal_Propria = null;

                            _newTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = cflo_padrao_os_receber };

                            _newTitulo.Valor_Emissao = _parcela.Col_Valor;
                            _newTitulo.Tipo_Pagamento = _parcela.Tipo_Pagamento;
                            // Links the title to the order through the row's oser_pkey, not
                            // through the loaded order object.
                            _newTitulo.Ordem_Servico = new clsOrdem_Servico(null) { Pkey = dr["oser_pkey"].ToString() };

                            _newTitulo.Salvar();

                            titulos_gerados.Add(_newTitulo);
                            parcela++;
                        }
                    }
                    myConexao.Transacao_Commit(false);
                    _TransacaoAberta = false;
                }
                return null;
            }
            catch (Exception ex)
            {
                if (_TransacaoAberta)
                    myConexao.Transacao_Rollback();
                return ex;
            }
        }
    }
}
