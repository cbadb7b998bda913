/*
 * Edits one material-assignment rule held in myRegra: the header fields, the operations the rule
 * covers and the criteria for materials. The constructor builds the controls, sets up both grids
 * and the event handlers, and shows the empty rule. A caller sets ID and calls Carregar to swap in
 * the stored rule. Both grids are bound straight to myRegra's lists, so the add and remove buttons
 * edit the rule in place, and Salvar copies the header controls into that same object before
 * handing it to Regras_Atribuicao_MP.Salvar. Errors from the business layer are sent to
 * Util.Erros.Processar_Erro, and a successful save closes the form with DialogResult OK.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.Atribuicao_MP;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP
{
    /// <summary>
    /// Edição de uma regra de atribuição de MP: em cima, a configuração da regra (descrição, ativa,
    /// recebe o restante); à esquerda, as operações que a regra cobre; à direita, os critérios
    /// para o material. Os dois últimos são do mesmo conjunto, por isso saem no mesmo
    /// formulário.
    /// </summary>
    public class frmRegra_Atribuicao_MP : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Na nova é int.MinValue; na alteração, o ID da regra.</summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// An empty rule is the starting state for a new rule. Carregar replaces it when an
        /// existing rule is being edited.
        /// </summary>
        private Regras_Atribuicao_MP.Regra myRegra = new Regras_Atribuicao_MP.Regra();

        /// <summary>
        /// The order of the three calls matters: the controls must exist before they are set up,
        /// and the setup must be done before the first display.
        /// </summary>
        public frmRegra_Atribuicao_MP()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Binding the empty rule here lets a new-rule window work without calling Carregar.
            // Carregar later rebinds everything to the loaded rule.
            Exibir_Regra();
        }

        /// <summary>
        /// Runs once, from the constructor. Calling it again would attach every handler a second
        /// time, so each click would add or remove twice.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // salvar e fechar
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, Salvar, true);

            // The grids are read-only, without auto filter, search panel, footer or group panel.
            // Rows are zebra-striped with horizontal lines only, and headers may wrap while rows
            // do not.
            ExtGridView.GridView_Atributos atributosDaGrid = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Operacoes, atributosDaGrid);

            // The same attribute object is reused, so this flip must come after the operations
            // grid is configured. Only the criteria grid becomes editable, and the operations grid
            // stays read-only.
            atributosDaGrid.Editavel = DefaultBoolean.True;
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Criterios, atributosDaGrid);

            // Each item is a display text, the value stored in the cell, and an image index. An
            // index of -1 shows no image.
            RepositoryItemImageComboBox cbTipoCriterio = new RepositoryItemImageComboBox();
            // The grid stores "D" or "C" in GridCol_Tipo, and the text is only what the user sees.
            cbTipoCriterio.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Descrição começa com", "D", -1));
            cbTipoCriterio.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Código do produto", "C", -1));
            gridControl_Criterios.RepositoryItems.Add(cbTipoCriterio);
            gridColumn_Criterio_Tipo.ColumnEdit = cbTipoCriterio;

            // na regra que recebe o restante, não há critério nenhum a adicionar ou remover
            checkEdit_Restante.CheckedChanged += (s, e) => Ajustar_Criterios();

            // These handlers change myRegra's lists through the current grid binding, so they
            // behave the same for a new rule and a loaded one.
            simpleButton_Operacao_Adicionar.Click += (s, e) => Adicionar_Operacao();
            simpleButton_Operacao_Remover.Click += (s, e) => Remover_Operacao();
            simpleButton_Criterio_Adicionar.Click += (s, e) => Adicionar_Criterio();
            simpleButton_Criterio_Remover.Click += (s, e) => Remover_Criterio();

            // as operações fabris só carregam quando a tela aparece
            this.Shown += (s, e) => Carregar_Operacoes_Disponiveis();
        }

        /// <summary>
        /// Carrega a regra de [ID] e já a exibe.
        /// </summary>
        public void Carregar()
        {
            // Errors that are returned and errors that are thrown both end up in exErro and go
            // through a single handler.
            System.Exception exErro = null;

            // The caller must set ID before calling. The rule with that ID is read and, on
            // success, replaces myRegra.
            try
            {
                Regras_Atribuicao_MP.Regra regraCarregada;
                exErro = Regras_Atribuicao_MP.Carregar(ID, out regraCarregada, null);
                if (exErro == null)
                {
                    // myRegra is replaced only when loading succeeded. On failure the form keeps
                    // the empty rule it started with.
                    myRegra = regraCarregada;
                    // Rebinds the header controls and both grids to the new object. Without this
                    // the grids would still show the lists of the old empty rule.
                    Exibir_Regra();
                }
            }
            catch (System.Exception ex)
            {
                exErro = ex;
            }

            // The only place where failures are reported. The form stays open either way.
            if (exErro != null) Util.Erros.Processar_Erro(exErro, null);
        }

        /// <summary>
        /// Fills the operation lookup through a connection of its own, built from the logon
        /// connection string. A failure is reported, and the form stays usable.
        /// </summary>
        private void Carregar_Operacoes_Disponiveis()
        {
            CALTARIX.ConexaoSqlClient conexao = null;

            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Operacao.CALTARIX_Carregar(conexao);
            }
            catch (System.Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only if it is open, so a failure while opening does not
                // cause a second error here.
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open) conexao.Fechar();
            }
        }

        /// <summary>
        /// Copies the four header fields of myRegra into the controls. It is called from the
        /// constructor and again after a successful Carregar.
        /// </summary>
        private void Exibir_Regra()
        {
            textEdit_Descricao.Text = myRegra.Descricao;
            checkEdit_Exige_Tipo_OP.Checked = myRegra.Exige_Tipo_OP;
            // When the new value differs from the current one, this assignment fires
            // CheckedChanged, which already runs Ajustar_Criterios.
            checkEdit_Restante.Checked = myRegra.Restante;
            checkEdit_Ativa.Checked = myRegra.Ativa;

            // The grids are bound to the rule's own lists, so adding or removing items in them
            // changes what Salvar saves.
            gridControl_Operacoes.DataSource = myRegra.Operacoes;
            gridControl_Criterios.DataSource = myRegra.Criterios;

            // CheckedChanged does not fire when the loaded value equals the current one, so the
            // criteria panel is synced explicitly here.
            Ajustar_Criterios();
        }

        /// <summary>Regra que recebe o restante: não precisa de critério, e os que houver não valem.</summary>
        private void Ajustar_Criterios()
        {
            // Disabling the group also disables its Add and Remove buttons, because they sit
            // inside it.
            groupControl_Criterios.Enabled = !checkEdit_Restante.Checked;
            // The caption changes along with the enabled state, so a disabled group tells the user
            // why criteria don't apply.
            groupControl_Criterios.Text = checkEdit_Restante.Checked
                ? "Materiais: esta regra recebe todo o pendente, critérios não se aplicam"
                : "Materiais que a regra recebe (basta atender a um critério)";
        }

        /// <summary>
        /// Three checks come in order: something is picked, the operation is not yet in this rule,
        /// and no other rule holds it in the database. Any failed check shows a message and returns
        /// without adding anything.
        /// </summary>
        private void Adicionar_Operacao()
        {
            int iOper_ID;

            if (caltarixFiltro_Operacao.Operacao_Fabril == null)
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma operação foi escolhida. Escolha a operação na lista ao lado do botão Adicionar.");
                return;
            }

            iOper_ID = caltarixFiltro_Operacao.Operacao_Fabril.ID;

            // a operação não pode estar aqui duas vezes, nem em outra regra
            if (myRegra.Operacoes.Any(o => o.GridCol_Oper_ID == iOper_ID))
            {
                Util.Mensagem.Exibir_Aviso("Esta operação já está nesta regra.");
                return;
            }

            string sRegra = string.Empty;
            try
            {
                // The rule's own ID is passed along with the operation. A non-empty sRegra names
                // the rule that already holds the operation, and blocks the add.
                System.Exception exErro = Regras_Atribuicao_MP.Pegar_Regra_da_Operacao(iOper_ID, ID, out sRegra, null);
                // A returned error aborts the add in the same way a thrown one does.
                if (exErro != null)
                {
                    Util.Erros.Processar_Erro(exErro, null);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
                return;
            }

            // An empty or blank sRegra means no rule holds the operation, so the add can go ahead.
            if (!sRegra.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso("Esta operação já está na regra " + sRegra + ". Remova de lá antes de incluir aqui.");
                return;
            }

            // The display text comes from the lookup's own table. If the table or the row is
            // missing, the operation is still added.
            DataTable tbOperacao = caltarixFiltro_Operacao.CALTARIX_Controle_SearchLookUpEdit.Properties.DataSource as DataTable;
            // The filter is built from the integer ID. For ID 42 it reads "ID = 42", and
            // FirstOrDefault gives null when no row matches.
            DataRow drOperacao = tbOperacao != null ? tbOperacao.Select(string.Format("ID = {0}", iOper_ID)).FirstOrDefault() : null;

            // When no row is found, the classification is left empty and the description falls
            // back to the number itself, for example "42".
            myRegra.Operacoes.Add(new Regras_Atribuicao_MP.Operacao()
            {
                GridCol_Oper_ID = iOper_ID,
                GridCol_Classificacao = drOperacao != null ? drOperacao["oper_classification"].ToString() : string.Empty,
                GridCol_Descricao = drOperacao != null ? drOperacao["oper_desc"].ToString() : iOper_ID.ToString()
            });

            // The lookup is cleared, so Operacao_Fabril is null again until the next pick.
            caltarixFiltro_Operacao.CALTARIX_Limpar();
        }

        /// <summary>
        /// Only the in-memory list changes. Nothing is written until Salvar sends myRegra.
        /// </summary>
        private void Remover_Operacao()
        {
            // A negative handle means no data row is focused, so there is nothing to remove.
            if (gridView_Operacoes.FocusedRowHandle < 0) return;

            // GetRow returns the bound Operacao object. The as-cast yields null for anything else,
            // and then nothing is removed.
            Regras_Atribuicao_MP.Operacao operacao = gridView_Operacoes.GetRow(gridView_Operacoes.FocusedRowHandle) as Regras_Atribuicao_MP.Operacao;
            // The removal goes through myRegra's list, because the grid shows that list directly.
            if (operacao != null) myRegra.Operacoes.Remove(operacao);
        }

        /// <summary>
        /// Adds an empty criterion and opens its value cell for typing. The button can't be reached
        /// while the criteria group is disabled for a remainder rule.
        /// </summary>
        private void Adicionar_Criterio()
        {
            // A half-typed value in the current row is committed before a new row is appended and
            // takes the focus.
            gridView_Criterios.CloseEditor();

            // Adding to the bound list makes the grid show the new row at once.
            myRegra.Criterios.Add(new Regras_Atribuicao_MP.Criterio());
            // The new criterion is the last item in the list, so its handle comes from index Count
            // - 1. With three criteria, index 2 gets the focus.
            gridView_Criterios.FocusedRowHandle = gridView_Criterios.GetRowHandle(myRegra.Criterios.Count - 1);
            // The focus goes to the value column so the user can type straight into the new row.
            // The type column starts with whatever a new Criterio holds.
            gridView_Criterios.FocusedColumn = gridColumn_Criterio_Valor;
            // Opens the cell editor, so the first keystroke goes into the value rather than moving
            // the focus.
            gridView_Criterios.ShowEditor();
        }

        private void Remover_Criterio()
        {
            // Same guard and removal pattern as Remover_Operacao, applied to the criteria list.
            if (gridView_Criterios.FocusedRowHandle < 0) return;

            Regras_Atribuicao_MP.Criterio criterio = gridView_Criterios.GetRow(gridView_Criterios.FocusedRowHandle) as Regras_Atribuicao_MP.Criterio;
            if (criterio != null) myRegra.Criterios.Remove(criterio);
        }

        /// <summary>
        /// Runs from the save button. It commits any grid edit, copies the header controls into
        /// myRegra, saves with the form marked busy, then either reports the error or closes the
        /// form.
        /// </summary>
        private void Salvar()
        {
            // The cell being typed in is committed to its Criterio here. Without it, a value still
            // in the editor would be left out of what Salvar sends.
            gridView_Criterios.CloseEditor();
            // This pushes the focused row's pending changes into myRegra.Criterios before the rule
            // is filled and saved.
            gridView_Criterios.UpdateCurrentRow();

            // The rule takes its ID from the form property. It is int.MinValue for a new rule and
            // the loaded ID for an edit.
            myRegra.ID = ID;
            // Header values reach myRegra only at this point. Grid edits are already in myRegra's
            // lists, but the header lives only in the controls until now.
            myRegra.Descricao = textEdit_Descricao.Text;
            myRegra.Exige_Tipo_OP = checkEdit_Exige_Tipo_OP.Checked;
            myRegra.Restante = checkEdit_Restante.Checked;
            myRegra.Ativa = checkEdit_Ativa.Checked;

            System.Exception exErro = null;
            // The busy state is always released in the finally block, even when Salvar throws.
            ExtControl.CALTARIX_Trabalho_Iniciar(this);
            try
            {
                exErro = Regras_Atribuicao_MP.Salvar(myRegra, null);
            }
            catch (System.Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                ExtControl.CALTARIX_Trabalho_Descansar(this);
            }

            if (exErro != null)
            {
                // On failure the window stays open with every edit intact, so the user can correct
                // the rule and save again.
                Util.Erros.Processar_Erro(exErro, null);
            }
            else
            {
                // The ID is read back from myRegra after the save, so the caller sees the ID the
                // saved rule carries. A new rule starts at int.MinValue.
                ID = myRegra.ID;
                // DialogResult OK is set only on success, so the caller can tell a saved rule from
                // a cancelled window.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                // Close runs after DialogResult is set, so a modal caller receives OK.
                this.Close();
            }
        }

        /// <summary>
        /// Holds designer components that need disposal. It may stay null, and Dispose checks for
        /// that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when disposing explicitly, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the header panel docked at the top, and below it a split with
        /// operations on the left (splitter at 450) and criteria on the right. Column FieldName
        /// values must match the GridCol_ properties of Operacao and Criterio, or those columns
        /// show nothing once bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Ativa = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Restante = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exige_Tipo_OP = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Descricao = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl_Detalhe = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Operacoes = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Operacoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Operacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Operacao_Classificacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Operacao_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Operacoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Operacao_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Operacao_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Operacao = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit();
            this.groupControl_Criterios = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Criterios = new DevExpress.XtraGrid.GridControl();
            this.gridView_Criterios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Criterio_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Criterio_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Criterios = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Criterio_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Criterio_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).BeginInit();
            this.panelControl_Cabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Restante.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Tipo_OP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Detalhe)).BeginInit();
            this.splitContainerControl_Detalhe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Operacoes)).BeginInit();
            this.groupControl_Operacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Operacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Operacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Operacoes)).BeginInit();
            this.panelControl_Operacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Criterios)).BeginInit();
            this.groupControl_Criterios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Criterios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Criterios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Criterios)).BeginInit();
            this.panelControl_Criterios.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Cabecalho
            // 
            this.panelControl_Cabecalho.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Cabecalho.Controls.Add(this.checkEdit_Ativa);
            this.panelControl_Cabecalho.Controls.Add(this.checkEdit_Restante);
            this.panelControl_Cabecalho.Controls.Add(this.checkEdit_Exige_Tipo_OP);
            this.panelControl_Cabecalho.Controls.Add(this.textEdit_Descricao);
            this.panelControl_Cabecalho.Controls.Add(this.labelControl_Descricao);
            this.panelControl_Cabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Cabecalho.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            this.panelControl_Cabecalho.Size = new System.Drawing.Size(880, 82);
            this.panelControl_Cabecalho.TabIndex = 0;
            // 
            // checkEdit_Ativa
            // 
            this.checkEdit_Ativa.Location = new System.Drawing.Point(536, 50);
            this.checkEdit_Ativa.Name = "checkEdit_Ativa";
            this.checkEdit_Ativa.Properties.Caption = "Regra ativa";
            this.checkEdit_Ativa.Size = new System.Drawing.Size(120, 20);
            this.checkEdit_Ativa.TabIndex = 4;
            // 
            // checkEdit_Restante
            // 
            this.checkEdit_Restante.Location = new System.Drawing.Point(232, 50);
            this.checkEdit_Restante.Name = "checkEdit_Restante";
            this.checkEdit_Restante.Properties.Caption = "Recebe todo o pendente (restante)";
            this.checkEdit_Restante.Size = new System.Drawing.Size(280, 20);
            this.checkEdit_Restante.TabIndex = 3;
            // 
            // checkEdit_Exige_Tipo_OP
            // 
            this.checkEdit_Exige_Tipo_OP.Location = new System.Drawing.Point(12, 50);
            this.checkEdit_Exige_Tipo_OP.Name = "checkEdit_Exige_Tipo_OP";
            this.checkEdit_Exige_Tipo_OP.Properties.Caption = "Só em OP com tipo";
            this.checkEdit_Exige_Tipo_OP.Size = new System.Drawing.Size(190, 20);
            this.checkEdit_Exige_Tipo_OP.TabIndex = 2;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Descricao.Location = new System.Drawing.Point(78, 20);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.MaxLength = 100;
            this.textEdit_Descricao.Size = new System.Drawing.Size(790, 20);
            this.textEdit_Descricao.TabIndex = 1;
            // 
            // labelControl_Descricao
            // 
            this.labelControl_Descricao.Location = new System.Drawing.Point(12, 23);
            this.labelControl_Descricao.Name = "labelControl_Descricao";
            this.labelControl_Descricao.Size = new System.Drawing.Size(50, 13);
            this.labelControl_Descricao.TabIndex = 0;
            this.labelControl_Descricao.Text = "Descrição:";
            // 
            // splitContainerControl_Detalhe
            // 
            this.splitContainerControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Detalhe.Location = new System.Drawing.Point(0, 82);
            this.splitContainerControl_Detalhe.Name = "splitContainerControl_Detalhe";
            this.splitContainerControl_Detalhe.Panel1.Controls.Add(this.groupControl_Operacoes);
            this.splitContainerControl_Detalhe.Panel1.Text = "Panel1";
            this.splitContainerControl_Detalhe.Panel2.Controls.Add(this.groupControl_Criterios);
            this.splitContainerControl_Detalhe.Panel2.Text = "Panel2";
            this.splitContainerControl_Detalhe.Size = new System.Drawing.Size(880, 418);
            this.splitContainerControl_Detalhe.SplitterPosition = 450;
            this.splitContainerControl_Detalhe.TabIndex = 1;
            this.splitContainerControl_Detalhe.Text = "splitContainerControl_Detalhe";
            // 
            // groupControl_Operacoes
            // 
            this.groupControl_Operacoes.Controls.Add(this.gridControl_Operacoes);
            this.groupControl_Operacoes.Controls.Add(this.panelControl_Operacoes);
            this.groupControl_Operacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Operacoes.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Operacoes.Name = "groupControl_Operacoes";
            this.groupControl_Operacoes.Size = new System.Drawing.Size(450, 418);
            this.groupControl_Operacoes.TabIndex = 0;
            this.groupControl_Operacoes.Text = "Operações cobertas pela regra";
            // 
            // gridControl_Operacoes
            // 
            this.gridControl_Operacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Operacoes.Location = new System.Drawing.Point(2, 59);
            this.gridControl_Operacoes.MainView = this.gridView_Operacoes;
            this.gridControl_Operacoes.Name = "gridControl_Operacoes";
            this.gridControl_Operacoes.Size = new System.Drawing.Size(446, 357);
            this.gridControl_Operacoes.TabIndex = 1;
            this.gridControl_Operacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Operacoes});
            // 
            // gridView_Operacoes
            // 
            this.gridView_Operacoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Operacao_Classificacao,
            this.gridColumn_Operacao_Descricao});
            this.gridView_Operacoes.GridControl = this.gridControl_Operacoes;
            this.gridView_Operacoes.Name = "gridView_Operacoes";
            // 
            // gridColumn_Operacao_Classificacao
            // 
            this.gridColumn_Operacao_Classificacao.Caption = "Classificação";
            this.gridColumn_Operacao_Classificacao.FieldName = "GridCol_Classificacao";
            this.gridColumn_Operacao_Classificacao.Name = "gridColumn_Operacao_Classificacao";
            this.gridColumn_Operacao_Classificacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Operacao_Classificacao.Visible = true;
            this.gridColumn_Operacao_Classificacao.VisibleIndex = 0;
            this.gridColumn_Operacao_Classificacao.Width = 110;
            // 
            // gridColumn_Operacao_Descricao
            // 
            this.gridColumn_Operacao_Descricao.Caption = "Operação";
            this.gridColumn_Operacao_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Operacao_Descricao.Name = "gridColumn_Operacao_Descricao";
            this.gridColumn_Operacao_Descricao.Visible = true;
            this.gridColumn_Operacao_Descricao.VisibleIndex = 1;
            this.gridColumn_Operacao_Descricao.Width = 320;
            // 
            // panelControl_Operacoes
            // 
            this.panelControl_Operacoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Operacoes.Controls.Add(this.simpleButton_Operacao_Remover);
            this.panelControl_Operacoes.Controls.Add(this.simpleButton_Operacao_Adicionar);
            this.panelControl_Operacoes.Controls.Add(this.caltarixFiltro_Operacao);
            this.panelControl_Operacoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Operacoes.Location = new System.Drawing.Point(2, 23);
            this.panelControl_Operacoes.Name = "panelControl_Operacoes";
            this.panelControl_Operacoes.Size = new System.Drawing.Size(446, 36);
            this.panelControl_Operacoes.TabIndex = 0;
            // 
            // simpleButton_Operacao_Remover
            // 
            this.simpleButton_Operacao_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Operacao_Remover.Location = new System.Drawing.Point(358, 5);
            this.simpleButton_Operacao_Remover.Name = "simpleButton_Operacao_Remover";
            this.simpleButton_Operacao_Remover.Size = new System.Drawing.Size(82, 24);
            this.simpleButton_Operacao_Remover.TabIndex = 2;
            this.simpleButton_Operacao_Remover.Text = "Remover";
            // 
            // simpleButton_Operacao_Adicionar
            // 
            this.simpleButton_Operacao_Adicionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Operacao_Adicionar.Location = new System.Drawing.Point(270, 5);
            this.simpleButton_Operacao_Adicionar.Name = "simpleButton_Operacao_Adicionar";
            this.simpleButton_Operacao_Adicionar.Size = new System.Drawing.Size(82, 24);
            this.simpleButton_Operacao_Adicionar.TabIndex = 1;
            this.simpleButton_Operacao_Adicionar.Text = "Adicionar";
            // 
            // caltarixFiltro_Operacao
            // 
            this.caltarixFiltro_Operacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixFiltro_Operacao.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Operacao.Location = new System.Drawing.Point(6, 7);
            this.caltarixFiltro_Operacao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Operacao.Name = "caltarixFiltro_Operacao";
            this.caltarixFiltro_Operacao.Operacao_Fabril = null;
            this.caltarixFiltro_Operacao.Size = new System.Drawing.Size(258, 20);
            this.caltarixFiltro_Operacao.TabIndex = 0;
            // 
            // groupControl_Criterios
            // 
            this.groupControl_Criterios.Controls.Add(this.gridControl_Criterios);
            this.groupControl_Criterios.Controls.Add(this.panelControl_Criterios);
            this.groupControl_Criterios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Criterios.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Criterios.Name = "groupControl_Criterios";
            this.groupControl_Criterios.Size = new System.Drawing.Size(420, 418);
            this.groupControl_Criterios.TabIndex = 0;
            this.groupControl_Criterios.Text = "Materiais que a regra recebe (basta atender a um critério)";
            // 
            // gridControl_Criterios
            // 
            this.gridControl_Criterios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Criterios.Location = new System.Drawing.Point(2, 59);
            this.gridControl_Criterios.MainView = this.gridView_Criterios;
            this.gridControl_Criterios.Name = "gridControl_Criterios";
            this.gridControl_Criterios.Size = new System.Drawing.Size(416, 357);
            this.gridControl_Criterios.TabIndex = 1;
            this.gridControl_Criterios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Criterios});
            // 
            // gridView_Criterios
            // 
            this.gridView_Criterios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Criterio_Tipo,
            this.gridColumn_Criterio_Valor});
            this.gridView_Criterios.GridControl = this.gridControl_Criterios;
            this.gridView_Criterios.Name = "gridView_Criterios";
            // 
            // gridColumn_Criterio_Tipo
            // 
            this.gridColumn_Criterio_Tipo.Caption = "Critério";
            this.gridColumn_Criterio_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Criterio_Tipo.Name = "gridColumn_Criterio_Tipo";
            this.gridColumn_Criterio_Tipo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Criterio_Tipo.Visible = true;
            this.gridColumn_Criterio_Tipo.VisibleIndex = 0;
            this.gridColumn_Criterio_Tipo.Width = 170;
            // 
            // gridColumn_Criterio_Valor
            // 
            this.gridColumn_Criterio_Valor.Caption = "Termo ou código";
            this.gridColumn_Criterio_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Criterio_Valor.Name = "gridColumn_Criterio_Valor";
            this.gridColumn_Criterio_Valor.Visible = true;
            this.gridColumn_Criterio_Valor.VisibleIndex = 1;
            this.gridColumn_Criterio_Valor.Width = 230;
            // 
            // panelControl_Criterios
            // 
            this.panelControl_Criterios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Criterios.Controls.Add(this.simpleButton_Criterio_Remover);
            this.panelControl_Criterios.Controls.Add(this.simpleButton_Criterio_Adicionar);
            this.panelControl_Criterios.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Criterios.Location = new System.Drawing.Point(2, 23);
            this.panelControl_Criterios.Name = "panelControl_Criterios";
            this.panelControl_Criterios.Size = new System.Drawing.Size(416, 36);
            this.panelControl_Criterios.TabIndex = 0;
            // 
            // simpleButton_Criterio_Remover
            // 
            this.simpleButton_Criterio_Remover.Location = new System.Drawing.Point(94, 5);
            this.simpleButton_Criterio_Remover.Name = "simpleButton_Criterio_Remover";
            this.simpleButton_Criterio_Remover.Size = new System.Drawing.Size(82, 24);
            this.simpleButton_Criterio_Remover.TabIndex = 1;
            this.simpleButton_Criterio_Remover.Text = "Remover";
            // 
            // simpleButton_Criterio_Adicionar
            // 
            this.simpleButton_Criterio_Adicionar.Location = new System.Drawing.Point(6, 5);
            this.simpleButton_Criterio_Adicionar.Name = "simpleButton_Criterio_Adicionar";
            this.simpleButton_Criterio_Adicionar.Size = new System.Drawing.Size(82, 24);
            this.simpleButton_Criterio_Adicionar.TabIndex = 0;
            this.simpleButton_Criterio_Adicionar.Text = "Adicionar";
            // 
            // frmRegra_Atribuicao_MP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 500);
            this.Controls.Add(this.splitContainerControl_Detalhe);
            this.Controls.Add(this.panelControl_Cabecalho);
            this.Name = "frmRegra_Atribuicao_MP";
            this.Text = "Regra de Atribuição de Matéria-Prima";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).EndInit();
            this.panelControl_Cabecalho.ResumeLayout(false);
            this.panelControl_Cabecalho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Restante.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Tipo_OP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Detalhe)).EndInit();
            this.splitContainerControl_Detalhe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Operacoes)).EndInit();
            this.groupControl_Operacoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Operacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Operacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Operacoes)).EndInit();
            this.panelControl_Operacoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Criterios)).EndInit();
            this.groupControl_Criterios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Criterios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Criterios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Criterios)).EndInit();
            this.panelControl_Criterios.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ativa;
        /// <summary>
        /// Its state drives Ajustar_Criterios and is copied to myRegra.Restante on save.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Restante;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exige_Tipo_OP;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.LabelControl labelControl_Descricao;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Detalhe;
        private DevExpress.XtraEditors.GroupControl groupControl_Operacoes;
        private DevExpress.XtraGrid.GridControl gridControl_Operacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Operacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Operacao_Classificacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Operacao_Descricao;
        private DevExpress.XtraEditors.PanelControl panelControl_Operacoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Operacao_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Operacao_Adicionar;
        /// <summary>
        /// The operation picker. Adicionar_Operacao reads its Operacao_Fabril and its DataSource
        /// table, then clears it after each add.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit caltarixFiltro_Operacao;
        private DevExpress.XtraEditors.GroupControl groupControl_Criterios;
        private DevExpress.XtraGrid.GridControl gridControl_Criterios;
        /// <summary>
        /// The only grid made editable. Salvar and Adicionar_Criterio close its editor before
        /// touching the list.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Criterios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Criterio_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Criterio_Valor;
        private DevExpress.XtraEditors.PanelControl panelControl_Criterios;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Criterio_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Criterio_Adicionar;
    }
}
