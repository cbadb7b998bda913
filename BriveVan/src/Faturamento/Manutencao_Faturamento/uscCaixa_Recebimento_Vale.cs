/*
 * Lets the user attach a credit voucher to one receipt entry through a voucher filter control.
 * Inicializar sets the entry collection, which Carregar, Atualizar and the search handler all call
 * into. Carregar resets the filter from the entry while myCarregando holds back change
 * notifications. When a number is searched, the handler looks the voucher up over a new SQL
 * connection, assigns it through the collection and fills the event arguments. Alterado is raised
 * when a voucher is loaded or unloaded outside Carregar.
 */
using System;
using System.Data;
using System.Windows.Forms;

using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Faturamento {
    public partial class uscCaixa_Recebimento_Vale :
                                                      DevExpress.XtraEditors.XtraUserControl {
        private BriveVan.Negocios.Faturamento.Caixa.Lancamentos_Recebimento myLancamentos;
        private BriveVan.Negocios.Faturamento.Caixa.Lancamento_Recebimento myLancamento;
        /// <summary>
        /// True only inside Carregar, so the load and unload events caused by its own calls to the
        /// filter neither raise Alterado nor clear the entry's voucher.
        /// </summary>
        private Boolean myCarregando;

        public event EventHandler Alterado;

        public uscCaixa_Recebimento_Vale() {
            InitializeComponent();

            this.caltarixFiltro_Vale_Credito.CALTARIX_Procurar_Vale +=
                new EventHandler<BriveVan.Componentes.Filtros.CALTARIXFiltro_Vale_Credito_Persistencia_Single.Procurar_Vale_EventArgs>(CaltarixFiltro_Vale_Credito_CALTARIX_Procurar_Vale);
            this.caltarixFiltro_Vale_Credito.CALTARIX_Vale_Carregado +=
                new EventHandler(delegate(Object s, EventArgs e) { if (!this.myCarregando) { if (this.Alterado != null) this.Alterado(this, EventArgs.Empty); } });
            // An unload outside Carregar removes the voucher from the entry through the collection
            // before notifying; nothing happens when no entry is loaded.
            this.caltarixFiltro_Vale_Credito.CALTARIX_Vale_Descarregado +=
                new EventHandler(delegate(Object s, EventArgs e) { if (!this.myCarregando && this.myLancamento != null) { this.myLancamentos.Limpar_Vale(this.myLancamento); if (this.Alterado != null) this.Alterado(this, EventArgs.Empty); } });
        }

        public void Inicializar(BriveVan.Negocios.Faturamento.Caixa.Lancamentos_Recebimento objLancamentos) {
            this.myLancamentos = objLancamentos;
        }

        public void Carregar(BriveVan.Negocios.Faturamento.Caixa.Lancamento_Recebimento objLancamento) {
            this.myLancamento = objLancamento;
            this.myCarregando = true;
            try {
                this.caltarixFiltro_Vale_Credito.CALTARIX_Limpar();
                if (this.myLancamento == null) return;

                // A null problem text counts as empty; any other text disables typing and replaces
                // the default prompt as the guidance shown.
                String sProblema = this.myLancamento.Tipo.Vale_Problema ?? String.Empty;
                this.caltarixFiltro_Vale_Credito.CALTARIX_Permitir_Digitar = sProblema == String.Empty;
                this.caltarixFiltro_Vale_Credito.CALTARIX_Orientacao = (sProblema != String.Empty ? sProblema : "Informe o número do vale e tecle Enter");
                if (this.myLancamento.Vale != null) this.caltarixFiltro_Vale_Credito.CALTARIX_Carregar(this.myLancamento.Vale.ID, this.myLancamento.Vale.Identificador,
                                                                                                this.myLancamentos.Descricao_Vale(this.myLancamento));
            } finally { this.myCarregando = false; }
        }

        /// <summary>
        /// Refreshes only the description text, and only when an entry with a voucher is loaded.
        /// </summary>
        public void Atualizar() { if (this.myLancamento != null) if (this.myLancamento.Vale != null) 
                                      this.caltarixFiltro_Vale_Credito.CALTARIX_Atualizar_Descricao(this.myLancamentos.Descricao_Vale(this.myLancamento)); }

        private void CaltarixFiltro_Vale_Credito_CALTARIX_Procurar_Vale(object sender, BriveVan.Componentes.Filtros.CALTARIXFiltro_Vale_Credito_Persistencia_Single.Procurar_Vale_EventArgs e) {
            // Without an entry or a typed number the event arguments stay unfilled.
            if (this.myLancamento == null || e.Numero_Digitado == String.Empty) return;

            BriveVan.Negocios.Financeiro.Vale_Credito.Vale oVale = null;
            Exception oExcecao = null;

            CALTARIX.ConexaoSqlClient oConexao = null;
            try {
                Trabalho.Iniciar(true);
                oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Negocios.Financeiro.Vale_Credito oValesCredito = new BriveVan.Negocios.Financeiro.Vale_Credito(Sessao.Sessao_Atual, oConexao);
                oExcecao = oValesCredito.Localizar(e.Numero_Digitado);
                if (oExcecao == null) oVale = oValesCredito.Vale_Carregado;
            } catch (Exception ex) { oExcecao = ex; } finally { Trabalho.Descansar(); if (oConexao != null) if (oConexao.Estado_Conexao == ConnectionState.Open) oConexao.Fechar(); }
            // Informar_Vale runs only after a successful lookup; an error from either step is
            // reported and leaves e unfilled.
            if (oExcecao == null) oExcecao = this.myLancamentos.Informar_Vale(this.myLancamento, oVale);
            if (oExcecao != null) { Erros.Processar_Erro(oExcecao, (Control)null); return; }

            e.Vale_ID = oVale.ID;
            e.Numero = oVale.Identificador;
            // Read after Informar_Vale, so the text describes the voucher just assigned.
            e.Descricao = this.myLancamentos.Descricao_Vale(this.myLancamento);
        }
    }
}
