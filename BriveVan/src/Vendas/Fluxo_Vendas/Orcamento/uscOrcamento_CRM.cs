using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Vendas.Fluxo_Vendas.Orcamento.Posicao;
using System;
using System.Collections.Generic;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    /// <summary>
    /// Controle para Consulta do Histórico de CRM do Orçamento de Venda
    /// </summary>
    public partial class uscOrcamento_CRM : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public uscOrcamento_CRM()
        {
            // Must run first, because Inicializar_Componentes attaches handlers to the controls
            // created here.
            InitializeComponent();

            // Ajustar propriedades do componente
            Inicializar_Componentes();
        }

        #region Variáveis Locais
        /// <summary>
        /// Passed by ref to Grade_Historico, which may replace the instance, so the grid is rebound
        /// after each load.
        /// </summary>
        private List<Venda_Grade_Historico> myHistorico = new List<Venda_Grade_Historico>();
        private string myOrcamento_Pkey = string.Empty;
        #endregion

        #region Inicializar Componentes
        /// <summary>
        /// Ajustar propriedades dos componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Ajustar Grade de Histórico
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Historico, new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True
            });

            // Desabilitar ordenação
            gridView_Historico.OptionsCustomization.AllowSort = false;

            // Evento: Linha Selecionada
            gridView_Historico.FocusedRowChanged += (s, e) =>
            {
                // Runs on every focus change. With no focused row, all detail fields are cleared.
                Mostrar_Detalhe();
            };

            // Destacar linhas de aprovação
            gridView_Historico.RowStyle += (s, e) =>
            {
                // Validar linha
                if (e.RowHandle < 0) return;

                // Linha de aprovação
                if (gridView_Historico.GetRow(e.RowHandle) is Venda_Grade_Historico _linha && _linha.Aprovacao)
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
                }
            };

            // Bloquear controles
            this.CALTARIX_Bloquear_Controles_TextEdit(true);
            this.CALTARIX_Bloquear_Controles_MemoEdit(true);

            // Gravação de Histórico e Obs
            simpleButton_Novo_Historico.Click += (s, e) => Novo_Historico();
            // The handlers only raise CALTARIX_Historico_Gravado when the dialog returns true.
            // This control never reloads its list itself, so the subscriber must call Carregar
            // again.
            simpleButton_Editar_Historico.Click += (s, e) => Editar_Historico();
            simpleButton_Imprimir_Historico.Enabled = false;
        }
        #endregion

        #region Carregar dados
        /// <summary>
        /// Carregar os dados do orçamento na tela
        /// </summary>
        /// <param name="orcamento">Orçamento</param>
        public Exception? Carregar(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            // Any exception, including a null orcamento or Cabecalho, is returned instead of
            // thrown, so callers must check the result.
            try
            {
                // Cabecalho do Orçamento
                var _orcamento = orcamento.Cabecalho.Orcamento;
                // An ID of int.MinValue leaves the key empty, which disables both buttons and
                // makes Novo_Historico and Editar_Historico return early. A key of only spaces
                // also ends up empty after Trim.
                myOrcamento_Pkey = _orcamento.ID == int.MinValue ? string.Empty : _orcamento.Pkey.Trim();

                // Habilitar ou Desabilitar botões das ações para o CRM
                simpleButton_Novo_Historico.Enabled = myOrcamento_Pkey != string.Empty;
                // Edit also needs a focused row. That is checked at click time, so this flag only
                // reflects the key.
                simpleButton_Editar_Historico.Enabled = myOrcamento_Pkey != string.Empty;

                // Carregar no grid a lista de histórico do orçamento
                Exception? ex = orcamento.Grade_Historico(out myHistorico);
                // On failure the grid keeps its previous DataSource, so the old rows and details
                // stay on screen.
                if (ex != null) return ex;

                // Preencher Grid Historico
                gridControl_Historico.DataSource = myHistorico;
                // Refresh the detail fields here so they match the focused row after rebinding.
                // With an empty list there is no focused row, and every field is cleared.
                Mostrar_Detalhe();

                // Sucesso
                return null;
            }
            catch (Exception ex)
            {
                // Retornar Erro
                return ex;
            }
        }
        #endregion

        #region Gravar um Novo Histórico
        /// <summary>
        /// Abrir a tela para gravar um novo movimento no Histórico
        /// </summary>
        private void Novo_Historico()
        {
            // Validar se possui um pkey
            if (myOrcamento_Pkey == string.Empty) return;

            // Tela para apontar a posição do orçamento
            bool _resultado = frmOrcamento_Posicao.Trocar_Posicao(myOrcamento_Pkey);

            // Troca de posição do orçamento
            if(_resultado) CALTARIX_Historico_Gravado?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Alterar Registro Histórico
        /// <summary>
        /// Alterar os registros do histórico
        /// </summary>
        private void Editar_Historico()
        {
            // Validar posição do histórico
            Venda_Grade_Historico? _linha = gridView_Historico.GetFocusedRow() as Venda_Grade_Historico;

            // Validar se possui um pkey
            if (myOrcamento_Pkey == string.Empty || _linha == null) return;

            // Tela para alterar o registro do histórico
            bool _resultado = frmOrcamento_Posicao.Alterar_Registro(myOrcamento_Pkey, _linha.ID);

            // Alteração do registro do histórico
            if (_resultado) CALTARIX_Historico_Gravado?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Eventos Listener/Propagators
        /// <summary>
        /// Evento: Gravação de um novo Histórico no CRM
        /// </summary>
        public event EventHandler? CALTARIX_Historico_Gravado;
        #endregion

        #region Mostrar linha detalhe
        /// <summary>
        /// Mostrar detalhes do registro selecionado
        /// </summary>
        private void Mostrar_Detalhe()
        {
            // Posição do histórico
            Venda_Grade_Historico? _linha = gridView_Historico.GetFocusedRow() as Venda_Grade_Historico;

            // Mostrar detalhe...
            memoEdit_Observacoes.Text = _linha?.Observacoes ?? string.Empty;
            textEdit_Email.Text = _linha?.Email ?? string.Empty;
            textEdit_Telefone.Text = _linha?.Telefone ?? string.Empty;
            textEdit_Concorrente.Text = _linha?.Concorrente ?? string.Empty;
            textEdit_Motivo_Perda.Text = _linha?.Motivo_Perda ?? string.Empty;
        }
        #endregion
    }
}
