using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.CNAB.Retorno;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.CNAB
{
    /// <summary>
    /// Tela onde o usuario parametriza como as tarifas informadas pelo banco, no arquivo
    /// de retorno, serao lancadas: ao marcar o campo "Lancar a tarifa como titulo a pagar"
    /// do retorno de cobranca, este conjunto de parametros passa a ser o modelo para
    /// gerar (ou baixar) um titulo a pagar contra o banco para cada dia de tarifa.
    /// Guarda os dados somente em memoria (classe Tarifa_Retorno).
    /// </summary>
    public partial class frmRetorno_Cobranca_Tarifa : DevExpress.XtraEditors.XtraForm
    {
        #region ::VARIÁVEIS::

        /// <summary>
        /// Objeto que guarda os parametros da tarifa (em memoria, preenchido pelo botao Confirmar).
        /// </summary>
        private Tarifa_Retorno myTarifa = null;

        #endregion

        #region ::CONSTRUTOR::

        public frmRetorno_Cobranca_Tarifa()
        {
            InitializeComponent();
        }

        /// <param name="objTarifa">Parametros da tarifa ja existentes (ou um objeto novo, se o usuario ainda nao configurou)</param>
        public frmRetorno_Cobranca_Tarifa(Tarifa_Retorno objTarifa) : this()
        {
            // The object is edited in place by Confirmar, so the caller sees the new values
            // through the same reference; it must not be null, since Carregar and Confirmar read
            // it without a check.
            this.myTarifa = objTarifa;

            //== Deixa a tela alreraa com botao de confirmar e botao de cancelar ==
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar,
                                                             ExtXtraForm.eTP_Conf.Ok,
                                                             this.Confirmar);
        }

        #endregion

        /// <summary>
        /// Carrega os combos (tipo de pagamento e movimento de baixa) e preenche a tela com os
        /// parametros atuais da tarifa.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //== Nao executa caso esteja em modo de design ==
            if (Program.IsInDesignMode(this)) return;

            // Carregar needs myTarifa, so a form built with the parameterless constructor would
            // fail here outside design mode.
            Carregar();
        }

        #region ::MÉTODOS::

        /// <summary>
        /// Carrega os dados da tela tarifa, combos e fornecedor.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient Conexao = null;

            try
            {
                //== Ativa o trabalho ==
                Util.Trabalho.Iniciar();

                //== Cria a conexao com o banco de dados ==
                Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //== Oculta a linha "Todos" no filtro de plano de contas, pois aqui o usuario
                //   PRECISA escolher um item especifico (e nao todos os itens) ==
                this.caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = false;

                // The chart of accounts is limited to financial expenses, so a saved
                // Plano_Contas_ID outside that list may not show as selected.
                this.caltarixFiltro_Plano_Contas.CALTARIX_Carregar(Conexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);

                //== Carrega os tipos de pagamento (com o item "(nenhum)") ==
                this.comboBoxEdit_Tipo_Pagamento.CALTARIX_Carregar_Tipo_Pagamento(Conexao, clsTipo_Pagamento.eCarregar_Uso.Tudo, true, "(nenhum)");

                //== Carrega os movimentos de baixa: quitacao que gera movimento bancario, como a liquidacao do retorno ==
                this.comboBoxEdit_Movimento_Baixa.CALTARIX_Carregar_Movimento_Financeiro(Conexao, new clsTipo_Movimento_Financeiro.FT()
                {
                    Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                    Gera_Movimento_Bancario = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                    Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Valor_Liquido = clsTipo_Movimento_Financeiro.FT.eSm.Subtrai
                }, true, "(nenhum)");

                //== Posiciona os campos com os parametros atuais da tarifa (a primeira vez so aparecem em branco/vazios) ==
                if (!string.IsNullOrWhiteSpace(this.myTarifa.Fornecedor_ID))
                {
                    clsFornecedor Fornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, Conexao);
                    Fornecedor.ID = this.myTarifa.Fornecedor_ID;
                    // If the saved supplier no longer loads, the field stays empty and Confirmar
                    // will then store an empty Fornecedor_ID.
                    if (Fornecedor.Carregar()) this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = Fornecedor;
                }

                // Only the ID is set on a session-less object; the filter control is left to find
                // the matching row in the list it already loaded.
                if (!string.IsNullOrWhiteSpace(this.myTarifa.Plano_Contas_ID))
                    this.caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa((clsSessao)null) { ID = this.myTarifa.Plano_Contas_ID };

                this.comboBoxEdit_Tipo_Pagamento.CALTARIX_Posicionar_Item(string.IsNullOrWhiteSpace(this.myTarifa.Tipo_Pagamento_ID) ? "-1" : this.myTarifa.Tipo_Pagamento_ID);
                // "-1" is the key of the "(nenhum)" item added by the loader, so an empty ID
                // positions the combo on that item instead of leaving it unselected.
                this.comboBoxEdit_Movimento_Baixa.CALTARIX_Posicionar_Item(string.IsNullOrWhiteSpace(this.myTarifa.Movimento_Baixa_ID) ? "-1" : this.myTarifa.Movimento_Baixa_ID);

                //== Marca os centros de custo que ja tinham sido selecionados, com o percentual salvo ==
                this.caltarixCentroCustoReceita.CALTARIX_Limpar();

                // Centros_Custo pairs a cost centre ID with its split percentage, e.g. ("7", 60)
                // and ("9", 40); each is reloaded and re-added with that percentage.
                foreach (System.Collections.Generic.KeyValuePair<string, decimal> kCentro in this.myTarifa.Centros_Custo)
                {
                    clsCentro_Custo_Receita Centro = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, Conexao);
                    Centro.ID = kCentro.Key;
                    Centro.Carregar();
                    this.caltarixCentroCustoReceita.CALTARIX_Adicionar(Centro, kCentro.Value);
                }
            }
            catch (Exception Erro)
            {
                // Descansar runs here and again in finally; the catch calls it before showing the
                // error, and the finally covers the success path.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(Erro);
            }
            finally
            {
                Util.Trabalho.Descansar();
                // The connection is closed only if it was opened; a failure before or inside the
                // constructor leaves Conexao null and skips this.
                if (Conexao != null && Conexao.Estado_Conexao == ConnectionState.Open) Conexao.Fechar();
            }
        }

        /// <summary>
        /// Grava (em memoria, na classe Tarifa_Retorno) os parametros escolhidos e fecha a tela.
        /// </summary>
        private void Confirmar()
        {
            this.myTarifa.Fornecedor_ID = this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor?.ID ?? string.Empty;
            this.myTarifa.Plano_Contas_ID = this.caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa?.ID ?? string.Empty;

            Dicionario Filtro = this.comboBoxEdit_Tipo_Pagamento.CALTARIX_Pegar_Item();
            // The reverse of the load rule: choosing "(nenhum)" or nothing stores an empty string,
            // never "-1", so callers only need to test for empty.
            this.myTarifa.Tipo_Pagamento_ID = Filtro != null && Filtro.Chave != "-1" ? Filtro.Chave : string.Empty;

            Dicionario FiltroB = this.comboBoxEdit_Movimento_Baixa.CALTARIX_Pegar_Item();
            this.myTarifa.Movimento_Baixa_ID = FiltroB != null && FiltroB.Chave != "-1" ? FiltroB.Chave : string.Empty;

            // The list is rebuilt from the control, replacing the old one entirely; centres
            // removed on screen disappear from the saved settings.
            this.myTarifa.Centros_Custo = this.caltarixCentroCustoReceita.CALTARIX_Pegar_Centros_Custo_Rateio()
                                                               .Select(r => new System.Collections.Generic.KeyValuePair<string, decimal>(r.ID, r.Percentual_Rateio))
                                                               .ToList();

            // Closing with OK is the only path that keeps the changes; cancelling leaves myTarifa
            // exactly as it was passed in.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
