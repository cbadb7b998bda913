/*
 * Shows a route's steps next to the matrix's steps, one row per step, and collects how the product
 * generator should treat that route. The constructor stores the route and the view-only flag,
 * picks the buttons, then calls Inicializar_Componentes. That method sets the texts and grid
 * options, preselects any earlier decision, and only then calls Carregar to fill the grid through
 * Gerador_Rota.Comparar. Each change in the combo runs Atualizar_Efeito to explain the option.
 * Confirmar maps the combo text back to eDecisao and closes with OK, and the caller then reads
 * Decisao and Nova_Padrao.
 */
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Gerador_Produto;
using static BriveVan.Negocios.Gerador_Produto.Gerador_Rota;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;



namespace BriveVan.Utilitario.Gerador_Produto {
    /// <summary>
    /// Results leave only through Decisao and Nova_Padrao, which keep their defaults unless
    /// Confirmar reaches its closing lines.
    /// </summary>
    public class frmGerador_Rota_Comparacao : DevExpress.XtraEditors.XtraForm {

        #region Constructor

        /// <summary>
        /// Designer path: myRota stays null and Inicializar_Componentes is not run, so no
        /// comparison is loaded.
        /// </summary>
        public frmGerador_Rota_Comparacao() {
            // Creates every control, so it must run before any code touches them; the two-argument
            // constructor chains here through this() for that reason.
            InitializeComponent();
        }

        /// <summary>
        /// objRota must not be null: Inicializar_Componentes reads its names, Situacao and Decisao
        /// at once, and Carregar reads its IDs.
        /// </summary>
        public frmGerador_Rota_Comparacao(clsRota_Escolhida objRota, bool bSomente_Visualizar) : this() {

            // Both fields are set before Inicializar_Componentes, because that method and the
            // handlers it hooks read them.
            myRota = objRota;
            mySomente_Visualizar = bSomente_Visualizar;

            if (mySomente_Visualizar) {

                // View-only gets only a cancel button, so Confirmar cannot run and Decisao keeps
                // its default value.
                this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, true);

            } else {

                // OK runs Confirmar, which closes with DialogResult.OK only after a valid choice.
                this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, true);
            }

            // Runs after the buttons are chosen, so the whole screen is built inside the
            // constructor, before the form is shown.
            Inicializar_Componentes();
        }

        #endregion

        #region Funcoes

        //Inicializar componentes da funcao.
        private void Inicializar_Componentes() {

            // Replaces the designer title with the current route name.
            Text = "Comparar Rota com a Matriz - " + myRota.Rota_Atual_Nome;

            // Only Ajustada_Matriz_Mudou gets the text saying the matrix also changed; every other
            // Situacao value gets the text saying it did not.
            labelControl_Instrucoes.Text = myRota.Situacao == eSituacao.Ajustada_Matriz_Mudou
                                           ? "A rota " + myRota.Rota_Atual_Nome + " foi ajustada à mão, e a matriz " + myRota.Matriz_Nome + " também mudou desde a última geração. Compare as etapas e escolha o que fazer ao gerar."
                                           : "A rota " + myRota.Rota_Atual_Nome + " foi ajustada à mão depois da última geração. A matriz " + myRota.Matriz_Nome + " não mudou. Compare as etapas e, se quiser desfazer o ajuste, reaplique a matriz.";

            //Grid da comparacao nao deixa ajustar nada: e so conferencia.
            bandedGridView_Comparacao.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,

                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            });

            //Linha em que a rota propria difere da rota da matriz fica em destaque.
            bandedGridView_Comparacao.RowStyle += (s, e) => {

                // Negative handles are not data rows, so there is no cell value to read.
                if (e.RowHandle < 0) {
                    return;
                }

                // Bold depends on the "diferente" field of the row. A null, DBNull or false value
                // leaves the row plain.
                var objValor = bandedGridView_Comparacao.GetRowCellValue(e.RowHandle, "diferente");

                // This reads a "diferente" field, which has no visible column in this grid, unlike
                // "diferenca". Convert.ToBoolean also accepts numbers and "True"/"False" strings,
                // so a value of 1 makes the row bold.
                if (objValor != null && objValor != DBNull.Value && Convert.ToBoolean(objValor)) {
                    // A FontStyleDelta adds bold on top of the view's current font rather than
                    // replacing the font.
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                }
            };

            // The order of these items fixes the indexes used in the switch below: 0 reapply, 1
            // keep current, 2 keep both. Reordering them would preselect the wrong option for a
            // decision already taken.
            comboBoxEdit_Decisao.Properties.Items.AddRange(new object[] { cntReaplicar, cntManter_Atual, cntManter_Duas });

            //Decisao ja tomada em outro momento do assistente aparece marcada.
            switch (myRota.Decisao) {

                // Each enum value maps to the index of its text in the AddRange above, so this
                // switch and that list must change together.
                case eDecisao.Reaplicar_Matriz:
                comboBoxEdit_Decisao.SelectedIndex = 0;
                break;

                case eDecisao.Manter_Atual:
                comboBoxEdit_Decisao.SelectedIndex = 1;
                break;

                case eDecisao.Manter_As_Duas:
                comboBoxEdit_Decisao.SelectedIndex = 2;
                break;

                // Any other decision leaves the combo with no selection, so Atualizar_Efeito shows
                // the text asking for a choice.
                default:
                comboBoxEdit_Decisao.SelectedIndex = -1;
                break;
            }

            // Restores the earlier answer. The checkbox only shows while the keep-both option is
            // selected.
            checkEdit_Nova_Padrao.Checked = myRota.Nova_Padrao;

            // Hooked only after the initial index is set, so the preselection does not fire it.
            // The explicit call below fills the effect text once.
            comboBoxEdit_Decisao.SelectedIndexChanged += (s, e) => Atualizar_Efeito();

            Atualizar_Efeito();

            // This runs after Atualizar_Efeito, so the view-only text replaces whatever that call
            // left in labelControl_Efeito.
            if (mySomente_Visualizar) {

                //Modo de teste nao permite decidir: decisao so nasce no modo real, que e quem grava.
                comboBoxEdit_Decisao.Enabled = false;
                // Disabled, not hidden: if keep-both was preselected, the checkbox still shows its
                // restored value in view-only mode.
                checkEdit_Nova_Padrao.Enabled = false;
                labelControl_Efeito.Text = "Modo teste: a comparação é só para conferência. A decisão é tomada no modo real, porque só ele grava o produto.";
            }

            // Runs last, after the RowStyle handler is attached, so the rows are bold from the
            // first paint.
            Carregar();
        }

        //Carregar a comparacao na grid.
        private void Carregar() {

            // Declared outside the try so that the finally block can still reach it.
            ConexaoSqlClient objConexao = null;

            try {

                // Uses the connection string of the logged-in session.
                objConexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                // Columns bind by FieldName, so Comparar's result must carry fields named
                // sequencia, prioridade, atual_*, matriz_* and diferenca, plus the "diferente"
                // field read by the RowStyle handler.
                gridControl_Comparacao.DataSource = Gerador_Rota.Comparar(objConexao,
                                                    myRota.Rota_Atual_ID,
                                                    myRota.Matriz_ID);
            } catch (Exception objErro) {

                // On error DataSource is never assigned, so the grid shows no rows but the form
                // still opens.
                BriveVan.Util.Erros.Processar_Erro(objErro);

            } finally {

                // Runs even when Comparar throws. objConexao stays null if the constructor failed,
                // and only an open connection is closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    // Fechar is reached only when the state is Open, so a connection that never
                    // opened is not closed.
                    objConexao.Fechar();
                }
            }
        }

        //Mostra o que cada opcao faz, para o usuario nao escolher no escuro.
        private void Atualizar_Efeito() {

            //So faz sentido explicar a opcao de duas rotas quando ela esta escolhida.
            checkEdit_Nova_Padrao.Visible = comboBoxEdit_Decisao.Text == cntManter_Duas;

            // In view-only mode the checkbox visibility above still follows the choice. Only the
            // effect text is skipped, because Inicializar_Componentes writes the test-mode text
            // itself.
            if (mySomente_Visualizar) {
                return;
            }

            // The combo has its text editor disabled, so Text is either one of the three constants
            // or, at SelectedIndex -1, something else that falls to default.
            switch (comboBoxEdit_Decisao.Text) {

                case cntReaplicar:
                labelControl_Efeito.Text = "As etapas da rota " + myRota.Rota_Atual_Nome + " serão trocadas pelas da matriz, no mesmo número de rota. O log guarda as etapas antigas.";
                break;

                case cntManter_Atual:
                labelControl_Efeito.Text = "Nada muda na rota. O aviso só volta se a matriz mudar de novo. A rota continua marcada como ajustada à mão, então nunca é sobrescrita sozinha.";
                break;

                case cntManter_Duas:
                labelControl_Efeito.Text = "Será criada uma rota nova pela matriz, e o gerador passa a acompanhar a nova. A atual continua vinculada ao produto como rota comum. Desmarque a opção ao lado para a atual continuar como padrão.";
                break;

                default:
                labelControl_Efeito.Text = "Escolha o que fazer com a rota ao gerar o produto. Nada é gravado agora: a decisão vale ao concluir o assistente.";
                break;
            }
        }

        //Confirmar: valida e sai guardando como vai resolver.
        private void Confirmar() {

            // Matched by displayed text, so the combo items and these cases must use the same
            // constants.
            switch (comboBoxEdit_Decisao.Text) {

                case cntReaplicar:
                Decisao = eDecisao.Reaplicar_Matriz;
                break;

                case cntManter_Atual:
                Decisao = eDecisao.Manter_Atual;
                break;

                case cntManter_Duas:
                Decisao = eDecisao.Manter_As_Duas;
                break;

                // With no choice it warns and keeps the form open without setting DialogResult.
                default:
                // The form stays open. DialogResult is left unset, and Decisao and Nova_Padrao
                // keep their earlier values.
                BriveVan.Util.Mensagem.Exibir_Aviso("Escolha o que fazer com a rota.", this);
                return;
            }

            // Copied for every choice, though it only has meaning with Manter_Duas.
            Nova_Padrao = checkEdit_Nova_Padrao.Checked;

            // OK is set before Close so that a caller using ShowDialog sees OK; closing by any
            // other path leaves the default result.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Propriedades

        //O que o usuario pediu. Lida so por quem chama, depois que a tela fecha.
        public eDecisao Decisao { get; private set; }

        //Vale so para Manter_Duas.
        public bool Nova_Padrao { get; private set; } = true;

        #endregion

        #region Atributos

        /// <summary>
        /// Set once by the constructor and never replaced. It stays null on the designer path,
        /// where no method of this class reads it.
        /// </summary>
        private clsRota_Escolhida myRota;
        /// <summary>
        /// Read by Inicializar_Componentes and Atualizar_Efeito to suppress the decision and its
        /// effect text.
        /// </summary>
        private bool mySomente_Visualizar;

        //Textos do combo, fora da funcao que monta a tela para a comparacao dos que voltam nao depender de escrever igual duas vezes.
        private const string cntReaplicar    = "Reaplicar a matriz";
        /// <summary>
        /// The combo items, Atualizar_Efeito and Confirmar all use these same constants, so
        /// renaming one text keeps every match in step.
        /// </summary>
        private const string cntManter_Atual = "Manter a atual";
        private const string cntManter_Duas  = "Manter as duas";

        #endregion

        #region Ajustes Designer

        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and Dispose only reaches
        /// base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only when called with disposing true, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing) {

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an instructions label docked on top, the comparison grid filling the middle and
        /// the decision panel docked at the bottom. The grid has four bands: step, current route,
        /// matrix and comparison. The combo is created without items, which Inicializar_Componentes
        /// adds at run time.
        /// </summary>
        private void InitializeComponent() {
            this.labelControl_Instrucoes = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Comparacao = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView_Comparacao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand_Etapa = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn_Sequencia = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Prioridade = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Atual = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn_Atual_Operacao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Atual_Equipamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Atual_Tempo_Producao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Atual_Tempo_Setup = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Atual_Orientacao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Matriz = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn_Matriz_Operacao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Matriz_Equipamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Matriz_Tempo_Producao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Matriz_Tempo_Setup = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Matriz_Orientacao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Diferenca = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn_Diferenca = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panelControl_Decisao = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Efeito = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Nova_Padrao = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Decisao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Decisao = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Comparacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Comparacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Decisao)).BeginInit();
            this.panelControl_Decisao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Nova_Padrao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Decisao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Instrucoes
            // 
            this.labelControl_Instrucoes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucoes.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Instrucoes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Instrucoes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Instrucoes.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Instrucoes.Name = "labelControl_Instrucoes";
            this.labelControl_Instrucoes.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.labelControl_Instrucoes.Size = new System.Drawing.Size(1100, 48);
            this.labelControl_Instrucoes.TabIndex = 0;
            // 
            // gridControl_Comparacao
            // 
            this.gridControl_Comparacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Comparacao.Location = new System.Drawing.Point(0, 48);
            this.gridControl_Comparacao.MainView = this.bandedGridView_Comparacao;
            this.gridControl_Comparacao.Name = "gridControl_Comparacao";
            this.gridControl_Comparacao.Size = new System.Drawing.Size(1100, 432);
            this.gridControl_Comparacao.TabIndex = 1;
            this.gridControl_Comparacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Comparacao});
            // 
            // bandedGridView_Comparacao
            // 
            this.bandedGridView_Comparacao.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand_Etapa,
            this.gridBand_Atual,
            this.gridBand_Matriz,
            this.gridBand_Diferenca});
            this.bandedGridView_Comparacao.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn_Sequencia,
            this.bandedGridColumn_Prioridade,
            this.bandedGridColumn_Atual_Operacao,
            this.bandedGridColumn_Atual_Equipamento,
            this.bandedGridColumn_Atual_Tempo_Producao,
            this.bandedGridColumn_Atual_Tempo_Setup,
            this.bandedGridColumn_Atual_Orientacao,
            this.bandedGridColumn_Matriz_Operacao,
            this.bandedGridColumn_Matriz_Equipamento,
            this.bandedGridColumn_Matriz_Tempo_Producao,
            this.bandedGridColumn_Matriz_Tempo_Setup,
            this.bandedGridColumn_Matriz_Orientacao,
            this.bandedGridColumn_Diferenca});
            this.bandedGridView_Comparacao.GridControl = this.gridControl_Comparacao;
            this.bandedGridView_Comparacao.Name = "bandedGridView_Comparacao";
            ((DevExpress.XtraGrid.Views.Grid.GridView)(this.bandedGridView_Comparacao)).OptionsView.ColumnAutoWidth = false;
            // 
            // gridBand_Etapa
            // 
            this.gridBand_Etapa.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Etapa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Etapa.Caption = "Etapa";
            this.gridBand_Etapa.Columns.Add(this.bandedGridColumn_Sequencia);
            this.gridBand_Etapa.Columns.Add(this.bandedGridColumn_Prioridade);
            this.gridBand_Etapa.Name = "gridBand_Etapa";
            this.gridBand_Etapa.VisibleIndex = 0;
            this.gridBand_Etapa.Width = 130;
            // 
            // bandedGridColumn_Sequencia
            // 
            this.bandedGridColumn_Sequencia.Caption = "Sequência";
            this.bandedGridColumn_Sequencia.FieldName = "sequencia";
            this.bandedGridColumn_Sequencia.Name = "bandedGridColumn_Sequencia";
            this.bandedGridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Sequencia.Visible = true;
            this.bandedGridColumn_Sequencia.Width = 65;
            // 
            // bandedGridColumn_Prioridade
            // 
            this.bandedGridColumn_Prioridade.Caption = "Prioridade";
            this.bandedGridColumn_Prioridade.FieldName = "prioridade";
            this.bandedGridColumn_Prioridade.Name = "bandedGridColumn_Prioridade";
            this.bandedGridColumn_Prioridade.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Prioridade.Visible = true;
            this.bandedGridColumn_Prioridade.Width = 65;
            // 
            // gridBand_Atual
            // 
            this.gridBand_Atual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Atual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Atual.Caption = "Rota atual";
            this.gridBand_Atual.Columns.Add(this.bandedGridColumn_Atual_Operacao);
            this.gridBand_Atual.Columns.Add(this.bandedGridColumn_Atual_Equipamento);
            this.gridBand_Atual.Columns.Add(this.bandedGridColumn_Atual_Tempo_Producao);
            this.gridBand_Atual.Columns.Add(this.bandedGridColumn_Atual_Tempo_Setup);
            this.gridBand_Atual.Columns.Add(this.bandedGridColumn_Atual_Orientacao);
            this.gridBand_Atual.Name = "gridBand_Atual";
            this.gridBand_Atual.VisibleIndex = 1;
            this.gridBand_Atual.Width = 760;
            // 
            // bandedGridColumn_Atual_Operacao
            // 
            this.bandedGridColumn_Atual_Operacao.Caption = "Operação";
            this.bandedGridColumn_Atual_Operacao.FieldName = "atual_operacao";
            this.bandedGridColumn_Atual_Operacao.Name = "bandedGridColumn_Atual_Operacao";
            this.bandedGridColumn_Atual_Operacao.Visible = true;
            this.bandedGridColumn_Atual_Operacao.Width = 170;
            // 
            // bandedGridColumn_Atual_Equipamento
            // 
            this.bandedGridColumn_Atual_Equipamento.Caption = "Equipamento";
            this.bandedGridColumn_Atual_Equipamento.FieldName = "atual_equipamento";
            this.bandedGridColumn_Atual_Equipamento.Name = "bandedGridColumn_Atual_Equipamento";
            this.bandedGridColumn_Atual_Equipamento.Visible = true;
            this.bandedGridColumn_Atual_Equipamento.Width = 220;
            // 
            // bandedGridColumn_Atual_Tempo_Producao
            // 
            this.bandedGridColumn_Atual_Tempo_Producao.Caption = "Produção";
            this.bandedGridColumn_Atual_Tempo_Producao.DisplayFormat.FormatString = "n2";
            this.bandedGridColumn_Atual_Tempo_Producao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Atual_Tempo_Producao.FieldName = "atual_tempo_producao";
            this.bandedGridColumn_Atual_Tempo_Producao.Name = "bandedGridColumn_Atual_Tempo_Producao";
            this.bandedGridColumn_Atual_Tempo_Producao.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Atual_Tempo_Producao.Visible = true;
            this.bandedGridColumn_Atual_Tempo_Producao.Width = 75;
            // 
            // bandedGridColumn_Atual_Tempo_Setup
            // 
            this.bandedGridColumn_Atual_Tempo_Setup.Caption = "Setup";
            this.bandedGridColumn_Atual_Tempo_Setup.DisplayFormat.FormatString = "n2";
            this.bandedGridColumn_Atual_Tempo_Setup.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Atual_Tempo_Setup.FieldName = "atual_tempo_setup";
            this.bandedGridColumn_Atual_Tempo_Setup.Name = "bandedGridColumn_Atual_Tempo_Setup";
            this.bandedGridColumn_Atual_Tempo_Setup.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Atual_Tempo_Setup.Visible = true;
            this.bandedGridColumn_Atual_Tempo_Setup.Width = 75;
            // 
            // bandedGridColumn_Atual_Orientacao
            // 
            this.bandedGridColumn_Atual_Orientacao.Caption = "Orientação";
            this.bandedGridColumn_Atual_Orientacao.FieldName = "atual_orientacao";
            this.bandedGridColumn_Atual_Orientacao.Name = "bandedGridColumn_Atual_Orientacao";
            this.bandedGridColumn_Atual_Orientacao.Visible = true;
            this.bandedGridColumn_Atual_Orientacao.Width = 220;
            // 
            // gridBand_Matriz
            // 
            this.gridBand_Matriz.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Matriz.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Matriz.Caption = "Matriz";
            this.gridBand_Matriz.Columns.Add(this.bandedGridColumn_Matriz_Operacao);
            this.gridBand_Matriz.Columns.Add(this.bandedGridColumn_Matriz_Equipamento);
            this.gridBand_Matriz.Columns.Add(this.bandedGridColumn_Matriz_Tempo_Producao);
            this.gridBand_Matriz.Columns.Add(this.bandedGridColumn_Matriz_Tempo_Setup);
            this.gridBand_Matriz.Columns.Add(this.bandedGridColumn_Matriz_Orientacao);
            this.gridBand_Matriz.Name = "gridBand_Matriz";
            this.gridBand_Matriz.VisibleIndex = 2;
            this.gridBand_Matriz.Width = 760;
            // 
            // bandedGridColumn_Matriz_Operacao
            // 
            this.bandedGridColumn_Matriz_Operacao.Caption = "Operação";
            this.bandedGridColumn_Matriz_Operacao.FieldName = "matriz_operacao";
            this.bandedGridColumn_Matriz_Operacao.Name = "bandedGridColumn_Matriz_Operacao";
            this.bandedGridColumn_Matriz_Operacao.Visible = true;
            this.bandedGridColumn_Matriz_Operacao.Width = 170;
            // 
            // bandedGridColumn_Matriz_Equipamento
            // 
            this.bandedGridColumn_Matriz_Equipamento.Caption = "Equipamento";
            this.bandedGridColumn_Matriz_Equipamento.FieldName = "matriz_equipamento";
            this.bandedGridColumn_Matriz_Equipamento.Name = "bandedGridColumn_Matriz_Equipamento";
            this.bandedGridColumn_Matriz_Equipamento.Visible = true;
            this.bandedGridColumn_Matriz_Equipamento.Width = 220;
            // 
            // bandedGridColumn_Matriz_Tempo_Producao
            // 
            this.bandedGridColumn_Matriz_Tempo_Producao.Caption = "Produção";
            this.bandedGridColumn_Matriz_Tempo_Producao.DisplayFormat.FormatString = "n2";
            this.bandedGridColumn_Matriz_Tempo_Producao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Matriz_Tempo_Producao.FieldName = "matriz_tempo_producao";
            this.bandedGridColumn_Matriz_Tempo_Producao.Name = "bandedGridColumn_Matriz_Tempo_Producao";
            this.bandedGridColumn_Matriz_Tempo_Producao.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Matriz_Tempo_Producao.Visible = true;
            this.bandedGridColumn_Matriz_Tempo_Producao.Width = 75;
            // 
            // bandedGridColumn_Matriz_Tempo_Setup
            // 
            this.bandedGridColumn_Matriz_Tempo_Setup.Caption = "Setup";
            this.bandedGridColumn_Matriz_Tempo_Setup.DisplayFormat.FormatString = "n2";
            this.bandedGridColumn_Matriz_Tempo_Setup.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Matriz_Tempo_Setup.FieldName = "matriz_tempo_setup";
            this.bandedGridColumn_Matriz_Tempo_Setup.Name = "bandedGridColumn_Matriz_Tempo_Setup";
            this.bandedGridColumn_Matriz_Tempo_Setup.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Matriz_Tempo_Setup.Visible = true;
            this.bandedGridColumn_Matriz_Tempo_Setup.Width = 75;
            // 
            // bandedGridColumn_Matriz_Orientacao
            // 
            this.bandedGridColumn_Matriz_Orientacao.Caption = "Orientação";
            this.bandedGridColumn_Matriz_Orientacao.FieldName = "matriz_orientacao";
            this.bandedGridColumn_Matriz_Orientacao.Name = "bandedGridColumn_Matriz_Orientacao";
            this.bandedGridColumn_Matriz_Orientacao.Visible = true;
            this.bandedGridColumn_Matriz_Orientacao.Width = 220;
            // 
            // gridBand_Diferenca
            // 
            this.gridBand_Diferenca.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Diferenca.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Diferenca.Caption = "Comparação";
            this.gridBand_Diferenca.Columns.Add(this.bandedGridColumn_Diferenca);
            this.gridBand_Diferenca.Name = "gridBand_Diferenca";
            this.gridBand_Diferenca.VisibleIndex = 3;
            this.gridBand_Diferenca.Width = 260;
            // 
            // bandedGridColumn_Diferenca
            // 
            this.bandedGridColumn_Diferenca.Caption = "Diferença";
            this.bandedGridColumn_Diferenca.FieldName = "diferenca";
            this.bandedGridColumn_Diferenca.Name = "bandedGridColumn_Diferenca";
            this.bandedGridColumn_Diferenca.Visible = true;
            this.bandedGridColumn_Diferenca.Width = 260;
            // 
            // panelControl_Decisao
            // 
            this.panelControl_Decisao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Decisao.Controls.Add(this.labelControl_Efeito);
            this.panelControl_Decisao.Controls.Add(this.checkEdit_Nova_Padrao);
            this.panelControl_Decisao.Controls.Add(this.comboBoxEdit_Decisao);
            this.panelControl_Decisao.Controls.Add(this.labelControl_Decisao);
            this.panelControl_Decisao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Decisao.Location = new System.Drawing.Point(0, 480);
            this.panelControl_Decisao.Name = "panelControl_Decisao";
            this.panelControl_Decisao.Size = new System.Drawing.Size(1100, 100);
            this.panelControl_Decisao.TabIndex = 2;
            // 
            // labelControl_Decisao
            // 
            this.labelControl_Decisao.Location = new System.Drawing.Point(12, 15);
            this.labelControl_Decisao.Name = "labelControl_Decisao";
            this.labelControl_Decisao.Size = new System.Drawing.Size(65, 13);
            this.labelControl_Decisao.TabIndex = 0;
            this.labelControl_Decisao.Text = "O que fazer:";
            // 
            // comboBoxEdit_Decisao
            // 
            this.comboBoxEdit_Decisao.Location = new System.Drawing.Point(100, 12);
            this.comboBoxEdit_Decisao.Name = "comboBoxEdit_Decisao";
            this.comboBoxEdit_Decisao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Decisao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Decisao.Size = new System.Drawing.Size(300, 20);
            this.comboBoxEdit_Decisao.TabIndex = 1;
            // 
            // checkEdit_Nova_Padrao
            // 
            this.checkEdit_Nova_Padrao.Location = new System.Drawing.Point(420, 12);
            this.checkEdit_Nova_Padrao.Name = "checkEdit_Nova_Padrao";
            this.checkEdit_Nova_Padrao.Properties.Caption = "A rota nova fica como padrão do produto";
            this.checkEdit_Nova_Padrao.Size = new System.Drawing.Size(400, 20);
            this.checkEdit_Nova_Padrao.TabIndex = 2;
            // 
            // labelControl_Efeito
            // 
            this.labelControl_Efeito.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Efeito.Appearance.Options.UseTextOptions = true;
            this.labelControl_Efeito.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl_Efeito.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Efeito.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_Efeito.Location = new System.Drawing.Point(12, 42);
            this.labelControl_Efeito.Name = "labelControl_Efeito";
            this.labelControl_Efeito.Size = new System.Drawing.Size(1076, 52);
            this.labelControl_Efeito.TabIndex = 3;
            // 
            // frmGerador_Rota_Comparacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 580);
            this.Controls.Add(this.gridControl_Comparacao);
            this.Controls.Add(this.panelControl_Decisao);
            this.Controls.Add(this.labelControl_Instrucoes);
            this.Name = "frmGerador_Rota_Comparacao";
            this.Text = "Comparar Rota com a Matriz";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Comparacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Comparacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Decisao)).EndInit();
            this.panelControl_Decisao.ResumeLayout(false);
            this.panelControl_Decisao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Nova_Padrao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Decisao.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl labelControl_Instrucoes;
        private DevExpress.XtraGrid.GridControl gridControl_Comparacao;
        /// <summary>
        /// Banded view used for layout only; Inicializar_Componentes sets its options and attaches
        /// the bolding handler.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Comparacao;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Etapa;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Sequencia;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Prioridade;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Atual;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Atual_Operacao;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Atual_Equipamento;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Atual_Tempo_Producao;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Atual_Tempo_Setup;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Atual_Orientacao;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Matriz;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Matriz_Operacao;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Matriz_Equipamento;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Matriz_Tempo_Producao;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Matriz_Tempo_Setup;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Matriz_Orientacao;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Diferenca;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Diferenca;
        private DevExpress.XtraEditors.PanelControl panelControl_Decisao;
        private DevExpress.XtraEditors.LabelControl labelControl_Efeito;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Nova_Padrao;
        /// <summary>
        /// Its order of items and its Text drive both the preselection and Confirmar's mapping.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Decisao;
        private DevExpress.XtraEditors.LabelControl labelControl_Decisao;

        #endregion
    }
}
