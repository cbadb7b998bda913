/*
 * Shows one payment borderô: its header fields, and a grid of its títulos that a validated user
 * can mark and then approve or unapprove. Setting ID loads the header through clsBordero. The Load
 * handler wires events, configures the ribbon and grid, and then runs the "not approved" filter
 * handler, which fills the grid from a stored procedure keyed by myID. So ID must be assigned
 * before the form loads. Approve, unapprove and save all go through Aprovar_Desaprovar_Titulos,
 * which updates each marked row and then stamps the borderô's validation date, user and
 * observations, before the grid is reloaded.
 */
using System;
using System.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using CALTARIX;
using BriveVan;
using CALTARIX.Winforms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Financeiro {
    public class frmBordero : RibbonForm {
        private CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper myBotoesGridHelper;

        /// <summary>
        /// Write-only; every assignment stores the key and immediately reloads the header fields
        /// through Carregar.
        /// </summary>
        public String ID { set { myID = value; Carregar(); } }

        private string myID = string.Empty;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Bordero;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Data_Emissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_Usuario_Validacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Data_Validacao;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraEditors.CheckButton checkButton_Todos;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckButton checkButton_Nao_Aprovados;
        private DevExpress.XtraEditors.CheckButton checkButton_Aprovados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Aprovar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desaprovar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sel;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Sel;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        /// <summary>
        /// Options toolbar over the grid; Inicializar_Componentes binds it to gridView_Titulos and
        /// picks which of its buttons appear.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Opcoes;

        private System.ComponentModel.IContainer components = null;

        public frmBordero() {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here, not in the designer, so none of them fire while
        /// InitializeComponent sets up the controls.
        /// </summary>
        private void frmBordero_Load( object sender, EventArgs e ) {
            this.checkButton_Todos.CheckedChanged += checkButton_Todos_CheckedChanged;
            this.checkButton_Aprovados.CheckedChanged += checkButton_Aprovados_CheckedChanged;
            this.checkButton_Nao_Aprovados.CheckedChanged += checkButton_Nao_Aprovados_CheckedChanged;

            this.gridView_Titulos.ShowingEditor += gridView_Titulos_ShowingEditor;
            this.gridView_Titulos.ValidatingEditor += gridView_Titulos_ValidatingEditor;

            this.repositoryItemCheckEdit_Sel.EditValueChanged += repositoryItemCheckEdit_Sel_EditValueChanged;

            this.barButtonItem_Salvar.ItemClick += barButtonItem_Salvar_ItemClick;
            this.barButtonItem_Aprovar.ItemClick += barButtonItem_Aprovar_ItemClick;
            this.barButtonItem_Desaprovar.ItemClick += barButtonItem_Desaprovar_ItemClick;

            Inicializar_Componentes();

            // The designer starts checkButton_Nao_Aprovados as Checked. Calling its handler
            // directly loads the grid with filter 0 and enables Aprovar. This must run after
            // Inicializar_Componentes, which disables both approval buttons.
            this.checkButton_Nao_Aprovados_CheckedChanged(null, null);
        }

        /// <summary>
        /// Unlike Aprovar/Desaprovar, there is no check for marked rows. With nothing marked, the
        /// loop in Aprovar_Desaprovar_Titulos does nothing and only the borderô header is saved.
        /// After a confirmed save the form closes.
        /// </summary>
        private void barButtonItem_Salvar_ItemClick( object sender, ItemClickEventArgs e ) {
            clsUsuario usuAprovador;
            if (Util.Logon.Validar_Usuario(out usuAprovador) == true) {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Alteração?") == System.Windows.Forms.DialogResult.Yes) {
                    Aprovar_Desaprovar_Titulos(usuAprovador);
                    Atualizar_Grid();
                    this.Close();
                }

            }
        }

        /// <summary>
        /// Posting on every toggle pushes the check value through ValidatingEditor into the row at
        /// once. Without it, Possui_Titulo_Marcado and the approval loop would not see a check
        /// until the cell lost focus.
        /// </summary>
        private void repositoryItemCheckEdit_Sel_EditValueChanged( object sender, EventArgs e ) {
            this.gridView_Titulos.PostEditor();
        }

        /// <summary>
        /// Only checking Sel is validated; unchecking always passes. A row whose
        /// brti_valor_autorizado is 0 or negative, e.g. 0.00, is rejected with an error text, and
        /// its Sel is forced back to false.
        /// </summary>
        private void gridView_Titulos_ValidatingEditor( object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e ) {
            GridView myGridView = ( GridView ) sender;
            if (myGridView.FocusedColumn.FieldName.ToUpper() == "SEL") {
                // EditingValue holds the value being posted, so this branch runs only when the box
                // is being ticked.
                if (( bool ) (sender as ColumnView).EditingValue == true) {
                    if (Convert.ToDecimal(myGridView.GetRowCellValue(myGridView.FocusedRowHandle, "brti_valor_autorizado")) <= 0) {
                        e.ErrorText = "O título não possui valor a pagar definido.";
                        e.Valid = false;
                        gridView_Titulos.SetRowCellValue(myGridView.FocusedRowHandle, "Sel", false);
                    }
                    else {
                        e.ErrorText = string.Empty;
                        e.Valid = true;
                    }
                }
            } 
        }

        /// <summary>
        /// Enabled only in the "Aprovados" view. Because checkButton_Nao_Aprovados is then
        /// unchecked, Aprovar_Desaprovar_Titulos passes false for each marked row. The form stays
        /// open and the grid reloads with the same filter.
        /// </summary>
        private void barButtonItem_Desaprovar_ItemClick(object sender, ItemClickEventArgs e) {
            if (Possui_Titulo_Marcado() == false) {
                Util.Mensagem.Exibir_Aviso("Nenhum título foi marcado para Desaprovação");
                return;
            }

            clsUsuario usuAprovador;
            if (Util.Logon.Validar_Usuario(out usuAprovador) == true) {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Desaprovação dos Títulos selecionados?") == System.Windows.Forms.DialogResult.Yes) {
                    Aprovar_Desaprovar_Titulos(usuAprovador);
                    Atualizar_Grid();
                }

            }
        }

        /// <summary>
        /// Enabled only in the "NÃO Aprovados" view, so each marked row gets Aprovar_Titulo(true).
        /// The header is then saved and the grid reloaded.
        /// </summary>
        private void barButtonItem_Aprovar_ItemClick(object sender, ItemClickEventArgs e) {
            if (Possui_Titulo_Marcado() == false) {
                Util.Mensagem.Exibir_Aviso("Nenhum título foi marcado para Aprovação");
                return;
            }

            clsUsuario usuAprovador;
            if (Util.Logon.Validar_Usuario(out usuAprovador) == true) {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Aprovação dos Títulos selecionados?") == System.Windows.Forms.DialogResult.Yes) {
                    Aprovar_Desaprovar_Titulos(usuAprovador);
                    Atualizar_Grid();
                }

            }
        }

        /// <summary>
        /// The grid is editable as a whole, so this is what limits editing to the Sel and brti_memo
        /// columns, compared case-insensitively. Focusing, say, "Valor a Pagar" cancels the editor.
        /// </summary>
        private void gridView_Titulos_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
            String[] arrColunasExibirEditor = {"Sel", "brti_memo"};
            Boolean blnFoco = false;
            GridView myGridView = (GridView)sender;
            foreach (String colunaEditor in arrColunasExibirEditor) {
                if (colunaEditor.ToUpper() == myGridView.FocusedColumn.FieldName.ToUpper()) {
                    blnFoco = true;
                }
            }
            if (blnFoco == false) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The three CheckButtons share GroupIndex 0, so they act as one radio group and
        /// CheckedChanged fires on both the button turning off and the one turning on. The Checked
        /// test keeps the reload to once per switch.
        /// </summary>
        private void checkButton_Nao_Aprovados_CheckedChanged(object sender, EventArgs e) {
            if (this.checkButton_Nao_Aprovados.Checked == true)
                Atualizar_Grid();
            this.barButtonItem_Aprovar.Enabled = true;
            this.barButtonItem_Desaprovar.Enabled = false;
            this.gridColumn_Sel.Visible = true;
            // Index 0 places Sel before Cedente, which the designer puts first.
            this.gridColumn_Sel.VisibleIndex = 0;
        }

        private void checkButton_Aprovados_CheckedChanged(object sender, EventArgs e) {
            if (this.checkButton_Aprovados.Checked == true)
                Atualizar_Grid();
            this.barButtonItem_Aprovar.Enabled = false;
            this.barButtonItem_Desaprovar.Enabled = true;
            this.gridColumn_Sel.Visible = true;
            this.gridColumn_Sel.VisibleIndex = 0;
        }

        /// <summary>
        /// With Sel hidden and both actions disabled, rows cannot be marked or changed in the "all
        /// títulos" view.
        /// </summary>
        private void checkButton_Todos_CheckedChanged(object sender, EventArgs e) {
            if (this.checkButton_Todos.Checked == true)
                Atualizar_Grid();
            this.barButtonItem_Aprovar.Enabled = false;
            this.barButtonItem_Desaprovar.Enabled = false;
            this.gridColumn_Sel.Visible = false;
        }


        /// <summary>
        /// Image indices refer to the collections built just above; the same index serves the 16
        /// and 32 pixel sets.
        /// </summary>
        private void Inicializar_Componentes() {
            this.ribbon_Bordero.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Bordero.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            this.barButtonItem_Salvar.ImageIndex = 4;
            this.barButtonItem_Salvar.LargeImageIndex = 4;
            this.barButtonItem_Aprovar.ImageIndex = 23;
            this.barButtonItem_Aprovar.LargeImageIndex = 23;
            this.barButtonItem_Aprovar.Enabled = false;
            this.barButtonItem_Desaprovar.ImageIndex = 7;
            this.barButtonItem_Desaprovar.LargeImageIndex = 7;
            this.barButtonItem_Desaprovar.Enabled = false;

            this.checkButton_Todos.Image = CALTARIX.Resources.Icones_16.Limpar_Filtros;
            this.checkButton_Aprovados.Image = CALTARIX.Resources.Icones_16.OK_2;
            this.checkButton_Nao_Aprovados.Image = CALTARIX.Resources.Icones_16.Stop;

            // The close button is added to the first ribbon page at runtime and closes the form
            // with DialogResult Cancel.
            BarButtonItem btnFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Bordero.Pages[0]);
            btnFechar.ItemClick += frmBordero_ItemClick;

            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True
            };
            // Editavel must stay True, or the Sel and brti_memo editors could not open;
            // ShowingEditor blocks the other columns.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Titulos, myAtributos);
            gridView_Titulos.OptionsBehavior.EditorShowMode = EditorShowMode.Default;
 
            this.evranoOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = this.gridView_Titulos;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Desmarcar = true;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Marcar = true;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Recolher = false;
        }

        /// <summary>
        /// Sets Cancel before closing, so a caller using ShowDialog can tell the borderô was closed
        /// without saving.
        /// </summary>
        private void frmBordero_ItemClick( object sender, ItemClickEventArgs e ) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void Atualizar_Grid() {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_frmBordero_Atualizar_Grid");
            mySP.Adicionar_Parametro("@brti_bord_fkey", SqlDbType.Int, myID, false);
            if (checkButton_Aprovados.Checked == true)
                mySP.Adicionar_Parametro("@Aprovado", SqlDbType.Int, 1, false);
            else
                if (checkButton_Nao_Aprovados.Checked == true)
                    mySP.Adicionar_Parametro("@Aprovado", SqlDbType.Int, 0, false);
                else
                    mySP.Adicionar_Parametro("@Aprovado", SqlDbType.Int, 2, false);
            // The DataSet stays in mySP after the connection is closed below, so the bound table
            // outlives the connection.
            objConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            this.gridControl_Titulos.DataSource = mySP.Retorno_DataSet.Tables[0];
            objConexao.Fechar();
            mySP = null;
        }

        /// <summary>
        /// Scans data row handles 0 to DataRowCount-1 and stops at the first ticked Sel. An empty
        /// grid returns false. Each scanned cell is cast to bool.
        /// </summary>
        private Boolean Possui_Titulo_Marcado() {
            Boolean resultado = false;
            for (int i = 0; i <= this.gridView_Titulos.DataRowCount - 1; i++) {
                if (( bool ) this.gridView_Titulos.GetRowCellValue(i, "Sel") == true) {
                    resultado = true;
                    break;
                }
            }
            return resultado;
        }

        /// <summary>
        /// One connection is shared by every clsBordero_Titulo created in the loop. With rows
        /// ticked true, false, true, Aprovar_Titulo is called twice, then Salvar once. The
        /// direction depends only on checkButton_Nao_Aprovados: checked gives true, anything else
        /// gives false.
        /// </summary>
        private void Aprovar_Desaprovar_Titulos(clsUsuario objUsuario) {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsBordero_Titulo objBorderoTitulo = null;
            for (int i = 0; i <= this.gridView_Titulos.DataRowCount - 1; i++) {
                if (( bool ) this.gridView_Titulos.GetRowCellValue(i, "Sel") == true) {
                    objBorderoTitulo = new clsBordero_Titulo(null, objConexao);
                    objBorderoTitulo.ID = this.gridView_Titulos.GetRowCellValue(i, "brti_id").ToString();
                    if (checkButton_Nao_Aprovados.Checked == true)
                        objBorderoTitulo.Aprovar_Titulo(true);
                    else
                        objBorderoTitulo.Aprovar_Titulo(false);
                }
            }
            // Runs whether or not any row was marked, so every path through here stamps the
            // borderô as validated by objUsuario.
            this.Salvar(objUsuario);
        }


        /// <summary>
        /// On a failed load the header fields keep their previous text. A null Usuario_Validacao
        /// shows the "&lt;Não Validado&gt;" placeholder instead of a name.
        /// </summary>
        private void Carregar() {
            clsBordero obBordero = new clsBordero(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            obBordero.ID = myID;
            if (obBordero.Carregar() == true) {
                textEdit_Numero.Text = obBordero.Numero;
                textEdit_Data_Emissao.Text = obBordero.Emissao.ToString();
                textEdit_Data_Validacao.Text = obBordero.Data_Validacao.ToString();
                if (obBordero.Usuario_Validacao != null)
                    textEdit_Usuario_Validacao.Text = obBordero.Usuario_Validacao.Nome;
                else
                    textEdit_Usuario_Validacao.Text = "<Não Validado>";

                memoEdit_Observacoes.Text = obBordero.Observacoes;
            }
            obBordero = null;
        }

        /// <summary>
        /// Reloads the borderô before changing it, so only the validation date, user and
        /// observations are overwritten. The date comes from the server through the borderô's own
        /// connection, not from the local clock. The result of Carregar is not checked.
        /// </summary>
        private void Salvar(clsUsuario objUsuario) {
            clsBordero obBordero = new clsBordero(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            obBordero.ID = myID;
            obBordero.Carregar();
            obBordero.Data_Validacao = obBordero.Conexao.Pegar_Data_Servidor();
            obBordero.Usuario_Validacao = objUsuario;
            obBordero.Observacoes = memoEdit_Observacoes.Text.Trim();
            obBordero.Salvar();
        }

        /// <summary>
        /// Disposes the designer's component container before the base form's resources.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Gives gridColumn_Sel no Visible setting, so Sel stays hidden until a filter handler
        /// shows it. brti_id and brti_topa_fkey are bound but hidden, so GetRowCellValue can still
        /// read them.
        /// </summary>
        private void InitializeComponent() {
            this.ribbon_Bordero = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Aprovar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desaprovar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Usuario_Validacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Data_Validacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Data_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Sel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Sel = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkButton_Todos = new DevExpress.XtraEditors.CheckButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Opcoes = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.checkButton_Nao_Aprovados = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Aprovados = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Bordero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario_Validacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Validacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Bordero
            // 
            this.ribbon_Bordero.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Bordero.ExpandCollapseItem.Id = 0;
            this.ribbon_Bordero.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Bordero.ExpandCollapseItem,
            this.barButtonItem_Aprovar,
            this.barButtonItem_Desaprovar,
            this.barButtonItem_Salvar});
            this.ribbon_Bordero.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Bordero.MaxItemId = 4;
            this.ribbon_Bordero.Name = "ribbon_Bordero";
            this.ribbon_Bordero.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Bordero.Size = new System.Drawing.Size(946, 143);
            this.ribbon_Bordero.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Aprovar
            // 
            this.barButtonItem_Aprovar.Caption = "Aprovar";
            this.barButtonItem_Aprovar.Id = 1;
            this.barButtonItem_Aprovar.Name = "barButtonItem_Aprovar";
            // 
            // barButtonItem_Desaprovar
            // 
            this.barButtonItem_Desaprovar.Caption = "Não Aprovar";
            this.barButtonItem_Desaprovar.Id = 2;
            this.barButtonItem_Desaprovar.Name = "barButtonItem_Desaprovar";
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Id = 3;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Borderô";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Borderô";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Aprovar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Desaprovar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Aprovação";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 640);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Bordero;
            this.ribbonStatusBar.Size = new System.Drawing.Size(946, 31);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.memoEdit_Observacoes);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.textEdit_Usuario_Validacao);
            this.panelControl1.Controls.Add(this.textEdit_Data_Validacao);
            this.panelControl1.Controls.Add(this.textEdit_Data_Emissao);
            this.panelControl1.Controls.Add(this.textEdit_Numero);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 143);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(946, 128);
            this.panelControl1.TabIndex = 2;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(85, 66);
            this.memoEdit_Observacoes.MenuManager = this.ribbon_Bordero;
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(849, 52);
            this.memoEdit_Observacoes.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(270, 43);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(63, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Validado Por:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(270, 17);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(61, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Validado Em:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(10, 75);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(67, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Observações:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(42, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Emissão:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(10, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Borderô N°:";
            // 
            // textEdit_Usuario_Validacao
            // 
            this.textEdit_Usuario_Validacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Usuario_Validacao.Location = new System.Drawing.Point(339, 40);
            this.textEdit_Usuario_Validacao.Name = "textEdit_Usuario_Validacao";
            this.textEdit_Usuario_Validacao.Properties.ReadOnly = true;
            this.textEdit_Usuario_Validacao.Size = new System.Drawing.Size(595, 20);
            this.textEdit_Usuario_Validacao.TabIndex = 0;
            // 
            // textEdit_Data_Validacao
            // 
            this.textEdit_Data_Validacao.Location = new System.Drawing.Point(339, 14);
            this.textEdit_Data_Validacao.Name = "textEdit_Data_Validacao";
            this.textEdit_Data_Validacao.Properties.ReadOnly = true;
            this.textEdit_Data_Validacao.Size = new System.Drawing.Size(136, 20);
            this.textEdit_Data_Validacao.TabIndex = 0;
            // 
            // textEdit_Data_Emissao
            // 
            this.textEdit_Data_Emissao.Location = new System.Drawing.Point(85, 40);
            this.textEdit_Data_Emissao.Name = "textEdit_Data_Emissao";
            this.textEdit_Data_Emissao.Properties.ReadOnly = true;
            this.textEdit_Data_Emissao.Size = new System.Drawing.Size(136, 20);
            this.textEdit_Data_Emissao.TabIndex = 0;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(85, 14);
            this.textEdit_Numero.MenuManager = this.ribbon_Bordero;
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(136, 20);
            this.textEdit_Numero.TabIndex = 0;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(0, 309);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.MenuManager = this.ribbon_Bordero;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Sel});
            this.gridControl_Titulos.Size = new System.Drawing.Size(946, 331);
            this.gridControl_Titulos.TabIndex = 4;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Sel,
            this.gridColumn9,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ShowFooter = true;
            this.gridView_Titulos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Sel
            // 
            this.gridColumn_Sel.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sel.Caption = "Sel";
            this.gridColumn_Sel.ColumnEdit = this.repositoryItemCheckEdit_Sel;
            this.gridColumn_Sel.FieldName = "Sel";
            this.gridColumn_Sel.Name = "gridColumn_Sel";
            this.gridColumn_Sel.Width = 40;
            // 
            // repositoryItemCheckEdit_Sel
            // 
            this.repositoryItemCheckEdit_Sel.AutoHeight = false;
            this.repositoryItemCheckEdit_Sel.Name = "repositoryItemCheckEdit_Sel";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Cedente";
            this.gridColumn9.FieldName = "Cedente";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn9.Width = 154;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Emissão";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "topa_prin_date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 85;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Documento";
            this.gridColumn2.FieldName = "topa_docu_numb";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 89;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Vencimento";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "topa_due__date";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 106;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Conta Fluxo de Caixa";
            this.gridColumn4.FieldName = "cafl_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 193;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Valor a Pagar";
            this.gridColumn5.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "brti_valor_autorizado";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "brti_valor_autorizado", "{0:C2}")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 88;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Observações de Validação";
            this.gridColumn6.FieldName = "brti_memo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 213;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "brti_id";
            this.gridColumn7.FieldName = "brti_id";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "brti_topa_fkey";
            this.gridColumn8.FieldName = "brti_topa_fkey";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // checkButton_Todos
            // 
            this.checkButton_Todos.GroupIndex = 0;
            this.checkButton_Todos.Location = new System.Drawing.Point(85, 6);
            this.checkButton_Todos.Name = "checkButton_Todos";
            this.checkButton_Todos.Size = new System.Drawing.Size(126, 23);
            this.checkButton_Todos.TabIndex = 7;
            this.checkButton_Todos.TabStop = false;
            this.checkButton_Todos.Text = "Todos os Títulos";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(12, 12);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(34, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Exibir:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.evranoOpcoesGridView_Opcoes);
            this.panelControl2.Controls.Add(this.checkButton_Nao_Aprovados);
            this.panelControl2.Controls.Add(this.checkButton_Aprovados);
            this.panelControl2.Controls.Add(this.checkButton_Todos);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 271);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(946, 38);
            this.panelControl2.TabIndex = 8;
            // 
            // evranoOpcoesGridView_Opcoes
            // 
            this.evranoOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Opcoes.Location = new System.Drawing.Point(626, 2);
            this.evranoOpcoesGridView_Opcoes.Name = "evranoOpcoesGridView_Opcoes";
            this.evranoOpcoesGridView_Opcoes.Size = new System.Drawing.Size(318, 32);
            this.evranoOpcoesGridView_Opcoes.TabIndex = 8;
            // 
            // checkButton_Nao_Aprovados
            // 
            this.checkButton_Nao_Aprovados.Checked = true;
            this.checkButton_Nao_Aprovados.GroupIndex = 0;
            this.checkButton_Nao_Aprovados.Location = new System.Drawing.Point(349, 6);
            this.checkButton_Nao_Aprovados.Name = "checkButton_Nao_Aprovados";
            this.checkButton_Nao_Aprovados.Size = new System.Drawing.Size(126, 23);
            this.checkButton_Nao_Aprovados.TabIndex = 7;
            this.checkButton_Nao_Aprovados.Text = "Títulos NÃO Aprovados";
            // 
            // checkButton_Aprovados
            // 
            this.checkButton_Aprovados.GroupIndex = 0;
            this.checkButton_Aprovados.Location = new System.Drawing.Point(217, 6);
            this.checkButton_Aprovados.Name = "checkButton_Aprovados";
            this.checkButton_Aprovados.Size = new System.Drawing.Size(126, 23);
            this.checkButton_Aprovados.TabIndex = 7;
            this.checkButton_Aprovados.TabStop = false;
            this.checkButton_Aprovados.Text = "Títulos Aprovados";
            // 
            // frmBordero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 671);
            this.ControlBox = false;
            this.Controls.Add(this.gridControl_Titulos);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Bordero);
            this.Name = "frmBordero";
            this.Ribbon = this.ribbon_Bordero;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Borderô de Pagamento";
            this.Load += new System.EventHandler(this.frmBordero_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Bordero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario_Validacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Validacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

        
}
