/*
 * Edits one contract service location: its name, round-trip kilometres, travel hours, active flag
 * and the pricing areas linked to it, which are shown as a checkbox-selection grid. A caller
 * builds the form with a contract ID, sets ID, calls Carregar and shows the form only when that
 * returns true. Carregar has the shared myCadastro object create or load the location, copies its
 * values into the editors, binds the area list and ticks the linked rows. Salvar reverses this: it
 * writes the editors and ticked rows back into the same myCadastro.Local, validates, asks for
 * confirmation, saves and closes with OK. A database connection is attached to myCadastro only for
 * the length of each of these two calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using ExtGrid = BriveVan.Componentes.Extensoes.ExtGridView;
using ExtTxt = BriveVan.Componentes.Extensoes.ExtTextEdit;
using ExtForm = BriveVan.Componentes.Extensoes.ExtXtraForm;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe
{
    /// <summary>
    /// Edits one service location of a contract and the pricing areas it belongs to.
    /// </summary>
    public class frmCALTARIX_Contrato_Local : XtraForm
    {
        /// <summary>
        /// Empty means a new location.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Used only when ID is blank, as the contract a new location is created under.
        /// </summary>
        private string myContrato_ID;
        /// <summary>
        /// One business object lives as long as the form, so the Local that Carregar fills is the
        /// same object that Salvar edits and saves.
        /// </summary>
        private BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Contrato myCadastro = new BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Contrato(Util.Sessao.Sessao_Atual);

        public frmCALTARIX_Contrato_Local(string sContrato_ID)
        {
            // This must come first, because the setup calls below work on editors and the grid
            // view that it creates.
            this.InitializeComponent();
            this.myContrato_ID = sContrato_ID;

            // Configurações visuais
            ExtForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtForm.eTP_Conf.Salvar, Salvar, false);
            // The format shows two decimals with digit grouping, so 1234.5 is displayed as
            // 1,234.50 under a culture that groups with commas.
            ExtTxt.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Km, true, "#,###,###,##0.00");
            ExtTxt.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Tempo_Deslocamento, true, "#,###,###,##0.00");

            // Configurações da Grid
            ExtGrid.GridView_Atributos gridAtributos = new ExtGrid.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true, // Importante: Seleção por Checkbox
                Exibir_Foco_Na_Selecao = false,
                Permitir_Filtrar_Coluna = true
            };
            // Checkbox selection is the only way areas are linked, since cells are not editable:
            // Carregar ticks rows with SelectRow and Salvar reads them back with GetSelectedRows.
            ExtGrid.CALTARIX_Ajustar_UI(this.gridView_Pracas, gridAtributos);

            // Foco inicial no nome quando abrir
            this.Shown += (s, e) => textEdit_Nome.Focus();
        }

        /// <summary>
        /// Set ID before calling this. A blank ID starts a new location under the contract given to
        /// the constructor. Returns true when the fields and ticks are filled.
        /// </summary>
        public bool Carregar()
        {
            // Declared outside the try so that the finally block can close it.
            CALTARIX.ConexaoSqlClient Conexao = null;

            try
            {
                // If this constructor throws, Conexao stays null and the finally block skips the
                // close and only detaches the connection.
                Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                this.myCadastro.Conexao = Conexao;

                Exception Erro;
                if (string.IsNullOrWhiteSpace(this.ID))
                    Erro = this.myCadastro.Novo_Local(this.myContrato_ID);
                else
                {
                    Erro = this.myCadastro.Carregar_Local(this.ID);
                    // An informative error ends loading quietly with false, so the caller should
                    // not show the form. Any other error is thrown below, after the finally block
                    // has closed the connection.
                    if (Erro is CALTARIX.Exceptions.MensagemInformativa_Exception)
                        return false;
                }
                if (Erro != null) throw Erro;

                // Popular Campos
                this.textEdit_Nome.Text = this.myCadastro.Local.Nome;
                // The numeric values go into EditValue rather than Text, so the editors' display
                // format is applied to them.
                this.textEdit_Km.EditValue = this.myCadastro.Local.Km;
                this.textEdit_Tempo_Deslocamento.EditValue = this.myCadastro.Local.Tempo_Deslocamento;
                this.checkEdit_Ativo.Checked = this.myCadastro.Local.Ativo;

                // Carregar Grid de Praças
                gridControl_Pracas.DataSource = myCadastro.Pegar_Pracas();
                
                // Marcar as checkboxes das praças já vinculadas
                this.gridView_Pracas.ClearSelection(); // Limpa visualmente se houver algo selecionado
                for (int i = 0; i < this.gridView_Pracas.RowCount; i++)
                {
                    // The grid has no column for cpdgs_id, so it is read from the bound row by
                    // field name. The comparison is between strings, so the saved list must hold
                    // ids in the same text form, for example "12" and not "012".
                    string pracaId = Convert.ToString(this.gridView_Pracas.GetRowCellValue(i, "cpdgs_id"));

                    // Areas are matched to the location's saved list by cpdgs_id, not by row
                    // position, so the grid's sort order doesn't matter. This must run after
                    // DataSource is set, or RowCount is zero and nothing gets ticked.
                    if (this.myCadastro.Local.Pracas.Contains(pracaId))
                    {
                        this.gridView_Pracas.SelectRow(i);
                    }
                }

                // Reached only after the location has loaded and the areas have been ticked. The
                // finally block still runs before the caller receives true.
                return true;
            }
            finally
            {
                // The connection is closed only when it is open. A connection that never opened is
                // left as it is, but it is still detached below.
                if (Conexao is object && Conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    Conexao.Fechar();
                // The business object keeps no connection between calls. Each load or save opens
                // its own connection and detaches it afterwards.
                this.myCadastro.Conexao = null;
            }
        }

        /// <summary>
        /// This is handed to the form setup as the save-button action. Validation and the user's
        /// confirmation both happen before any connection is opened.
        /// </summary>
        private void Salvar()
        {
            // 1. Preenche Objeto Local
            this.myCadastro.Local.Nome = this.textEdit_Nome.Text.Trim();
            // The numeric editors are read through the helper instead of from Text, so the
            // grouping separators in the display do not reach the business object.
            this.myCadastro.Local.Km = ExtTxt.CALTARIX_ToDecimal(this.textEdit_Km);
            this.myCadastro.Local.Tempo_Deslocamento = ExtTxt.CALTARIX_ToDecimal(this.textEdit_Tempo_Deslocamento);
            this.myCadastro.Local.Ativo = this.checkEdit_Ativo.Checked;

            // 2. Coleta Praças Selecionadas
            this.gridView_Pracas.ClearColumnsFilter();
            // The saved list is rebuilt only from ticked rows, so unticking an area removes its
            // link when the location is saved.
            this.myCadastro.Local.Pracas.Clear();
            // Each valid selected handle adds one cpdgs_id. The column filter is cleared just
            // before this loop, so rows are read with no auto-filter applied.
            foreach (int i in this.gridView_Pracas.GetSelectedRows())
            {
                // Negative handles belong to special rows such as group rows, which have no
                // cpdgs_id of their own.
                if (i < 0) continue; // Ignora linhas especiais (handles negativos)
                string id = Convert.ToString(this.gridView_Pracas.GetRowCellValue(i, "cpdgs_id"));
                this.myCadastro.Local.Pracas.Add(id);
            }

            // 3. Valida
            Exception Erro = this.myCadastro.Validar_Local();
            // On a validation failure the form stays open, but myCadastro.Local already holds the
            // edited values and the rebuilt area list.
            if (Erro != null)
            {
                Util.Erros.Processar_Erro(Erro);
                return;
            }

            // 4. Grava
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(string.IsNullOrWhiteSpace(this.ID) ? String.Empty : this.ID) == DialogResult.No)
                return; // Salvar cancelado

            // Declared before the try so that the finally block can close whatever was opened.
            CALTARIX.ConexaoSqlClient Conexao = null;
            // Errors from opening the connection and from saving are both gathered in Erro. They
            // are then reported the same way, and the form stays open so the user can correct and
            // try again.
            Erro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                this.myCadastro.Conexao = Conexao;
                
                // Gravar_Local reports failure through its return value, while the catch below
                // handles anything thrown while connecting or saving. Both cases end in Erro.
                Erro = this.myCadastro.Gravar_Local();
            }
            catch (Exception ex)
            {
                Erro = ex;
            }
            finally
            {
                // This must pair with Trabalho.Iniciar whether the save succeeds or fails, which
                // is why it sits in finally.
                Util.Trabalho.Descansar();
                if (Conexao is object && Conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    Conexao.Fechar();
                this.myCadastro.Conexao = null;
            }

            // This is checked only after the finally block, so the busy state is ended and the
            // connection is closed before the error is shown.
            if (Erro != null)
            {
                Util.Erros.Processar_Erro(Erro);
                return;
            }

            // After saving a new location, the caller reads the assigned ID from here.
            this.ID = this.myCadastro.Local.ID;
            // Setting OK tells a caller that used ShowDialog that the save succeeded. If the form
            // is closed any other way, it does not return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a layout control, 84 pixels tall and docked at the top, that holds the four
        /// editors. A panel fills the rest of the form and holds the area grid, whose two columns
        /// are bound to cpdgs_nome and cpdgs_valor. The value column is shown with two decimals
        /// ("n2").
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Km = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tempo_Deslocamento = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Ativo = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Km = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tempo_Deslocamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panelControl_Pracas = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Pracas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pracas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Praca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco = new DevExpress.XtraGrid.Columns.GridColumn();

            ((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Nome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Km.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Tempo_Deslocamento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEdit_Ativo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Nome).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Km).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Tempo_Deslocamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Ativo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Pracas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Pracas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Pracas).BeginInit();
            this.panelControl_Pracas.SuspendLayout();
            this.SuspendLayout();

            // layoutControl_Principal
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Km);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Tempo_Deslocamento);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Ativo);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(760, 84);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";

            // textEdit_Nome
            this.textEdit_Nome.Location = new System.Drawing.Point(100, 4);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 120;
            this.textEdit_Nome.Size = new System.Drawing.Size(656, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 0;

            // textEdit_Km
            this.textEdit_Km.Location = new System.Drawing.Point(100, 28);
            this.textEdit_Km.Name = "textEdit_Km";
            this.textEdit_Km.Size = new System.Drawing.Size(278, 20);
            this.textEdit_Km.StyleController = this.layoutControl_Principal;
            this.textEdit_Km.TabIndex = 1;

            // textEdit_Tempo_Deslocamento
            this.textEdit_Tempo_Deslocamento.Location = new System.Drawing.Point(100, 52);
            this.textEdit_Tempo_Deslocamento.Name = "textEdit_Tempo_Deslocamento";
            this.textEdit_Tempo_Deslocamento.Size = new System.Drawing.Size(278, 20);
            this.textEdit_Tempo_Deslocamento.StyleController = this.layoutControl_Principal;
            this.textEdit_Tempo_Deslocamento.TabIndex = 3;

            // checkEdit_Ativo
            this.checkEdit_Ativo.Location = new System.Drawing.Point(478, 28);
            this.checkEdit_Ativo.Name = "checkEdit_Ativo";
            this.checkEdit_Ativo.Properties.Caption = "Ativo";
            this.checkEdit_Ativo.Size = new System.Drawing.Size(278, 20);
            this.checkEdit_Ativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Ativo.TabIndex = 2;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Nome,
                this.layoutControlItem_Km,
                this.layoutControlItem_Ativo,
                this.layoutControlItem_Tempo_Deslocamento,
                this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(760, 84);
            this.Root.TextVisible = false;

            // layoutControlItem_Nome
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(756, 24);
            this.layoutControlItem_Nome.Text = "Local:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(84, 13);

            // layoutControlItem_Km
            this.layoutControlItem_Km.Control = this.textEdit_Km;
            this.layoutControlItem_Km.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Km.Name = "layoutControlItem_Km";
            this.layoutControlItem_Km.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem_Km.Text = "Km Ida e Volta:";
            this.layoutControlItem_Km.TextSize = new System.Drawing.Size(84, 13);

            // layoutControlItem_Tempo_Deslocamento
            this.layoutControlItem_Tempo_Deslocamento.Control = this.textEdit_Tempo_Deslocamento;
            this.layoutControlItem_Tempo_Deslocamento.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Tempo_Deslocamento.Name = "layoutControlItem_Tempo_Deslocamento";
            this.layoutControlItem_Tempo_Deslocamento.Size = new System.Drawing.Size(378, 32);
            this.layoutControlItem_Tempo_Deslocamento.Text = "Horas Ida/Volta:";
            this.layoutControlItem_Tempo_Deslocamento.TextSize = new System.Drawing.Size(84, 13);

            // layoutControlItem_Ativo
            this.layoutControlItem_Ativo.Control = this.checkEdit_Ativo;
            this.layoutControlItem_Ativo.Location = new System.Drawing.Point(378, 24);
            this.layoutControlItem_Ativo.Name = "layoutControlItem_Ativo";
            this.layoutControlItem_Ativo.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem_Ativo.TextVisible = false;

            // emptySpaceItem1
            this.emptySpaceItem1.Location = new System.Drawing.Point(378, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(378, 32);

            // panelControl_Pracas
            this.panelControl_Pracas.Controls.Add(this.gridControl_Pracas);
            this.panelControl_Pracas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Pracas.Location = new System.Drawing.Point(0, 84);
            this.panelControl_Pracas.Name = "panelControl_Pracas";
            this.panelControl_Pracas.Size = new System.Drawing.Size(760, 396);
            this.panelControl_Pracas.TabIndex = 1;

            // gridControl_Pracas
            this.gridControl_Pracas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Pracas.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Pracas.MainView = this.gridView_Pracas;
            this.gridControl_Pracas.Name = "gridControl_Pracas";
            this.gridControl_Pracas.Size = new System.Drawing.Size(756, 335);
            this.gridControl_Pracas.TabIndex = 1;
            this.gridControl_Pracas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Pracas });

            // gridView_Pracas
            this.gridView_Pracas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_Praca,
                this.gridColumn_Preco});
            this.gridView_Pracas.GridControl = this.gridControl_Pracas;
            this.gridView_Pracas.Name = "gridView_Pracas";

            // Colunas
            this.gridColumn_Praca.Caption = "Praça";
            this.gridColumn_Praca.FieldName = "cpdgs_nome";
            this.gridColumn_Praca.Name = "gridColumn_Praca";
            this.gridColumn_Praca.Visible = true;
            this.gridColumn_Praca.VisibleIndex = 0;
            this.gridColumn_Praca.Width = 580;

            this.gridColumn_Preco.Caption = "Valor Atual";
            this.gridColumn_Preco.FieldName = "cpdgs_valor";
            this.gridColumn_Preco.Name = "gridColumn_Preco";
            this.gridColumn_Preco.OptionsColumn.FixedWidth = true;
            this.gridColumn_Preco.DisplayFormat.FormatString = "n2";
            this.gridColumn_Preco.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Preco.Visible = true;
            this.gridColumn_Preco.VisibleIndex = 1;
            this.gridColumn_Preco.Width = 90;

            // frmCALTARIX_Contrato_Local
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.panelControl_Pracas);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmCALTARIX_Contrato_Local";
            this.Text = "Local de Atendimento";

            ((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Nome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Km.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Tempo_Deslocamento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEdit_Ativo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Nome).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Km).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Tempo_Deslocamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Ativo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Pracas).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Pracas).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Pracas).EndInit();
            this.panelControl_Pracas.ResumeLayout(false);
            this.panelControl_Pracas.PerformLayout();
            this.ResumeLayout(false);
        }
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Km;
        private DevExpress.XtraEditors.TextEdit textEdit_Tempo_Deslocamento;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ativo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Km;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tempo_Deslocamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ativo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.PanelControl panelControl_Pracas;
        private DevExpress.XtraGrid.GridControl gridControl_Pracas;
        /// <summary>
        /// Both Carregar and Salvar work through this view's row handles and selection, not through
        /// the grid control itself.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Pracas;
        private GridColumn gridColumn_Praca;
        private GridColumn gridColumn_Preco;
        #endregion
    }
}
