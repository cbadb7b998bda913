/*
 * Purchase order settings, each stored as a system parameter and written back as soon as its
 * editor changes. Inicializar_Componentes gives every editor a parameter key in its Tag, fills the
 * lookups and calls Carregar with myCarregando set; only after that does the constructor attach
 * the change handlers that write through UtilParametros. The grid lists suggested notes kept under
 * keys made of ERP_CPRS_SUFX_ plus a suffix, and its add and remove buttons create or delete such
 * a parameter and then reload the grid on the same connection. The default warehouse and the
 * per-branch warehouse flag clear each other.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Parametros.Compras {
    /// <summary>
    /// Settings panel for purchase orders. Each option is written to its system parameter as soon
    /// as it changes, and this control has no separate save step.
    /// </summary>
    public class uscCompras_Pedidos_Geral : DevExpress.XtraEditors.XtraUserControl {
        // ==================== Componentes === INICIO
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Sufixo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sufixo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        /// <summary>
        /// Supplies the text-input dialog used to ask for a new suffix. It is created on the
        /// components container, so Dispose releases it.
        /// </summary>
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Fluxo_Confirmar_Envio_Apos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        /// <summary>
        /// Default warehouse lookup. Its Tag holds the parameter key, and its Almoxarifado property
        /// is the selected warehouse or null.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BUYO_ALLOW_EDIT_EMISSAO;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_CPRS_ALMX_BY_SITE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_CPRS_FRETE_DIST_CARR;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_CPRS_CONTATO_OBRIG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Read-only display of the daily payables limit; its Tag holds the parameter key.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_CPRS_PREV_FIN_LIMITE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// True while initial loading runs. The warehouse handler skips parameter writes while it
        /// is set.
        /// </summary>
        private bool myCarregando = false;
        // ==================== Componentes === FIM

        private System.ComponentModel.IContainer components = null;

        public uscCompras_Pedidos_Geral() {
            InitializeComponent();
            // This runs before any event handler below is attached, so the values Carregar puts
            // into the editors are not written back as parameters.
            Inicializar_Componentes();

            // Eventos...
            simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
            simpleButton_Remover.Click += SimpleButton_Remover_Click;
            gridView_Sufixo.CellValueChanged += GridView_Sufixo_CellValueChanged;
            // Any selection change, including a change back to the disabled entry, is written at
            // once.
            comboBoxEdit_Fluxo_Confirmar_Envio_Apos.SelectedIndexChanged += (s, e) => { UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_Fluxo_Confirmar_Envio_Apos); };
            // Picking a default warehouse unchecks the per-branch option, and checking that option
            // clears the warehouse. The two settings are kept mutually exclusive.
            caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Controle_SearchLookUpEdit.EditValueChanged += (s, e) => {
                // The per-branch handler clears the warehouse in code, which raises this event
                // too. With no warehouse left, the else branch stores an empty string, so checking
                // that option also empties BUYO_ALMX_DEFAULT.
                if (!myCarregando) {
                    if (caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado != null) {
                        // Unchecking here raises that check box's CheckedChanged, which saves the
                        // flag as unchecked. It does not touch the warehouse again, because the
                        // box is no longer checked.
                        if (checkEdit_ERP_CPRS_ALMX_BY_SITE.Checked) { checkEdit_ERP_CPRS_ALMX_BY_SITE.Checked = false; }
                        // The Tag holds the parameter key BUYO_ALMX_DEFAULT. The warehouse Pkey is
                        // stored, or an empty string when none is chosen, and Carregar reads an
                        // empty value back as no warehouse.
                        UtilParametros.Atualizar_Parametro(null, caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Tag.ToString(), caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado.Pkey);
                    } else UtilParametros.Atualizar_Parametro(null, caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Tag.ToString(), string.Empty);
                }
            };

            // These three flags have no links to other options and are saved on every toggle.
            checkEdit_BUYO_ALLOW_EDIT_EMISSAO.CheckedChanged += (s, e) => { UtilParametros.Alterar_CheckEdit(s); };
            checkEdit_ERP_CPRS_FRETE_DIST_CARR.CheckedChanged += (s, e) => { UtilParametros.Alterar_CheckEdit(s); };
            checkEdit_ERP_CPRS_CONTATO_OBRIG.CheckedChanged += (s, e) => { UtilParametros.Alterar_CheckEdit(s); };
            // Checking the per-branch option empties the default warehouse before the check state
            // itself is saved.
            checkEdit_ERP_CPRS_ALMX_BY_SITE.CheckedChanged += (s, e) => {
                // Only checking clears the warehouse. Unchecking just saves the flag and leaves
                // the warehouse empty until one is picked.
                if (checkEdit_ERP_CPRS_ALMX_BY_SITE.Checked) {
                    if (caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado != null)
                        caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;
                }

                // Runs after the warehouse is cleared, so the empty warehouse key is written
                // before the flag.
                UtilParametros.Alterar_CheckEdit(s);
            };

            // The field is read-only, so the limit can only be changed through this double-click
            // editor, which rounds the value as a price (two decimal places).
            textEdit_ERP_CPRS_PREV_FIN_LIMITE.DoubleClick += (s, e) => { UtilParametros.Alterar_TextEdit_Numerico(s); };
        }
        /// <summary>
        /// Writes an edited note back to the parameter for its row's suffix as soon as the cell
        /// value is committed.
        /// </summary>
        private void GridView_Sufixo_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            // Only sett_valu is editable in this grid, so the suffix column never changes here.
            if (e.Column.FieldName == "sett_valu") {
                Util.Trabalho.Iniciar(true);

                // The suffix forms the tail of the parameter key; for example, suffix "X" gives
                // ERP_CPRS_SUFX_X.
                string myKey = "ERP_CPRS_SUFX_" + gridView_Sufixo.GetRowCellValue(e.RowHandle, "Sufixo");
                // A DBNull cell turns into an empty string here, so a cleared note is stored as
                // empty text.
                string myValor = gridView_Sufixo.GetRowCellValue(e.RowHandle, "sett_valu").ToString();
                UtilParametros.Atualizar_Parametro(null, myKey, myValor);

                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Deletes the parameter behind the focused suffix after a yes/no confirmation, then
        /// reloads the grid.
        /// </summary>
        private void SimpleButton_Remover_Click(object sender, EventArgs e) {
            // A negative handle means no data row is focused, as with an empty grid.
            if (gridView_Sufixo.FocusedRowHandle < 0) return;

            // Answering No returns before the busy indicator starts, so there is nothing to undo.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) return;
            Util.Trabalho.Iniciar(true);

            // The key is rebuilt from the Sufixo cell the same way Adicionar builds it.
            string myKey = "ERP_CPRS_SUFX_" + gridView_Sufixo.GetFocusedRowCellValue("Sufixo");

            // One connection serves both the delete and the reload, and it is closed afterwards.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsParametro myParametro = new BriveVan.Objetos.clsParametro(Util.Sessao.Sessao_Atual, myConexao);
            myParametro.ID = myKey;
            myParametro.Excluir();

            // The grid is reloaded on the same connection so the removed suffix disappears before
            // the connection is closed.
            Carregar_Sufixos(myConexao);
            myConexao.Fechar();

            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Asks for a suffix and creates its parameter only when it does not exist yet. The grid is
        /// reloaded either way.
        /// </summary>
        private void SimpleButton_Adicionar_Click(object sender, EventArgs e) {
            string myValorSufixo = string.Empty;
            // Only a true return goes on, with the entered text placed in myValorSufixo through
            // the ref argument.
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Novo Sufixo", string.Empty, true, ref myValorSufixo)) {
                Util.Trabalho.Iniciar(true);

                // The suffix is trimmed so that " X " and "X" map to the same key. A new row
                // starts with "Observações" as its suggested note.
                string myKey = "ERP_CPRS_SUFX_" + myValorSufixo.Trim();

                ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsParametro myParametro = new BriveVan.Objetos.clsParametro(Util.Sessao.Sessao_Atual, myConexao);
                myParametro.ID = myKey;
                // A true result from Carregar means the suffix already exists, so its current note
                // is kept rather than reset. Entering an existing suffix only reloads the grid.
                if (!myParametro.Carregar()) UtilParametros.Atualizar_Parametro(null, myKey, "Observações");

                Carregar_Sufixos(myConexao);
                myConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// The order here keeps loading silent: myCarregando is set first, every Tag is assigned
        /// before Carregar reads by it, and the flag is cleared only after the connection is
        /// closed.
        /// </summary>
        private void Inicializar_Componentes() {
            Util.Trabalho.Iniciar(true);
            myCarregando = true;

            Dock = DockStyle.Fill;

            // The grid starts fully read-only, with a search panel and wrapped rows. The next
            // calls then open only the note column for editing.
            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            gridView_Sufixo.CALTARIX_Ajustar_UI(myAtributos);
            // With the memo editor on this column and row auto height, a note longer than the
            // column wraps onto more lines instead of being cut off.
            gridView_Sufixo.CALTARIX_Definir_Campos_Editaveis("sett_valu");

            simpleButton_Adicionar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Adicionar, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            simpleButton_Remover.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Remover, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            // Typing is disabled, so only the listed procedure or the empty value meaning disabled
            // can be selected.
            comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Tag = "ERP_CPRS_CONF_ENVIO_FORN_SP_FLUXO_APOS";
            // This item is added first, so setting index 0 below selects it.
            comboBoxEdit_Fluxo_Confirmar_Envio_Apos.CALTARIX_Adicionar_Item(string.Empty, "<DESABILITADO>");
            comboBoxEdit_Fluxo_Confirmar_Envio_Apos.CALTARIX_Adicionar_Item("SP_FLUXO_PEDIDO_COMPRA_CONFIRMACAO_ENVIO_APOS_V01",
                                                                       "SP_FLUXO_PEDIDO_COMPRA_CONFIRMACAO_ENVIO_APOS_V01 @sessa_id, @buyo_id, @buyo_confirmado_data");
            // The combo starts on the disabled entry, and Carregar then selects whatever is stored
            // under the Tag key.
            comboBoxEdit_Fluxo_Confirmar_Envio_Apos.SelectedIndex = 0;

            // This connection is shared by the warehouse lookup and Carregar, and it is closed
            // once both have run.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Almoxarifado...
            caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Tag = "BUYO_ALMX_DEFAULT";
            // Only a single default warehouse makes sense here, so the "all" option is turned off.
            caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.CALTARIX_Permitir_Opcao_Todos = false;
            // The lookup's list is filled here, before Carregar assigns the stored warehouse.
            caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.CALTARIX_Carregar(myConexao, null);

            // Carregar reads each parameter by its Tag, so the Tags must be set before it runs.
            checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Tag = "BUYO_ALLOW_EDIT_EMISSAO";
            checkEdit_ERP_CPRS_FRETE_DIST_CARR.Tag = "ERP_CPRS_FRETE_DIST_CARR";
            checkEdit_ERP_CPRS_CONTATO_OBRIG.Tag = "ERP_CPRS_CONTATO_OBRIG";
            checkEdit_ERP_CPRS_ALMX_BY_SITE.Tag = "ERP_CPRS_ALMX_BY_SITE";
            
            // The value is shown with two decimals and thousand groups; for example, 1234567.5
            // displays as 1,234,567.50 under an en-US culture.
            textEdit_ERP_CPRS_PREV_FIN_LIMITE.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ERP_CPRS_PREV_FIN_LIMITE.Tag = "ERP_CPRS_PREV_FIN_LIMITE";
            textEdit_ERP_CPRS_PREV_FIN_LIMITE.ReadOnly = true;

            // Runs while myCarregando is still true and before any change handler is attached.
            Carregar(myConexao);
            myConexao.Fechar();

            myCarregando = false;
            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// A missing parameter falls back to "0". Flags are stored as integer text, so "0" is false
        /// and any other integer is true.
        /// </summary>
        private void Carregar(ConexaoSqlClient objConexao) {
            // The suffix grid and the combo are loaded first, and the warehouse and flags follow.
            Carregar_Sufixos(objConexao);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_Fluxo_Confirmar_Envio_Apos);

            BriveVan.Objetos.clsParametro myParametro = new BriveVan.Objetos.clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            // The key is taken from the lookup's Tag, so Inicializar_Componentes must have set it
            // beforehand.
            myParametro.ID = caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Tag.ToString();
            // The warehouse is left empty when the parameter is absent, blank, or names a
            // warehouse that cannot be loaded.
            if (myParametro.Carregar()) {
                if (!myParametro.Valor.IsNullOrWhiteSpace()) {
                    BriveVan.Objetos.clsAlmoxarifado myAlmoxarifado = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
                    // The stored value is the warehouse Pkey, and Carregar on the warehouse
                    // decides whether it still resolves.
                    myAlmoxarifado.Pkey = myParametro.Valor;
                    if (myAlmoxarifado.Carregar()) caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = myAlmoxarifado; else caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;
                } else caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;
            } else caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;

            // For example, a stored "1" becomes 1 and leaves the box checked. Text that is not an
            // integer, such as "S", makes Convert.ToInt32 throw a FormatException.
            checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Checked = Convert.ToBoolean(Convert.ToInt32(BriveVan.Objetos.clsParametro.Pegar(objConexao, checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Tag.ToString(), "0").Valor));
            checkEdit_ERP_CPRS_FRETE_DIST_CARR.Checked = Convert.ToBoolean(Convert.ToInt32(BriveVan.Objetos.clsParametro.Pegar(objConexao, checkEdit_ERP_CPRS_FRETE_DIST_CARR.Tag.ToString(), "0").Valor));
            checkEdit_ERP_CPRS_CONTATO_OBRIG.Checked = Convert.ToBoolean(Convert.ToInt32(BriveVan.Objetos.clsParametro.Pegar(objConexao, checkEdit_ERP_CPRS_CONTATO_OBRIG.Tag.ToString(), "0").Valor));
            checkEdit_ERP_CPRS_ALMX_BY_SITE.Checked = Convert.ToBoolean(Convert.ToInt32(BriveVan.Objetos.clsParametro.Pegar(objConexao, checkEdit_ERP_CPRS_ALMX_BY_SITE.Tag.ToString(), "0").Valor));
            // Convert.ToDecimal parses the stored text with the current culture's number format.
            textEdit_ERP_CPRS_PREV_FIN_LIMITE.EditValue = Convert.ToDecimal(BriveVan.Objetos.clsParametro.Pegar(objConexao, textEdit_ERP_CPRS_PREV_FIN_LIMITE.Tag.ToString(), "0").Valor);
        }
        /// <summary>
        /// The first result table is bound to the grid. Its columns must be named Sufixo and
        /// sett_valu to match the grid's field names.
        /// </summary>
        private void Carregar_Sufixos(ConexaoSqlClient objConexao) {
            // Runs the procedure on the caller's connection; the caller keeps that connection and
            // closes it.
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_uscCompras_Pedidos_Geral_Carregar_Sufixos");
            objConexao.Carregar_Stored_Procedure(myStored_Procedure);

            gridControl_Sufixo.DataSource = myStored_Procedure.Retorno_DataSet.Tables[0];
        }
        
        /// <summary>
        /// Disposing the components container also releases caltarixFormularios, which was created
        /// on it.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Sufixo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sufixo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.textEdit_ERP_CPRS_PREV_FIN_LIMITE = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sufixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sufixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CPRS_PREV_FIN_LIMITE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_CPRS_CONTATO_OBRIG);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_CPRS_FRETE_DIST_CARR);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_CPRS_ALMX_BY_SITE);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC);
            this.layoutControl_Principal.Controls.Add(this.panelControl1);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Sufixo);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_CPRS_PREV_FIN_LIMITE);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(875, 553);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // checkEdit_ERP_CPRS_CONTATO_OBRIG
            // 
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Location = new System.Drawing.Point(9, 102);
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Name = "checkEdit_ERP_CPRS_CONTATO_OBRIG";
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Properties.Caption = "Tornar o campo de Contato como preenchimento obrigatório";
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Size = new System.Drawing.Size(857, 20);
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.TabIndex = 24;
            // 
            // checkEdit_ERP_CPRS_FRETE_DIST_CARR
            // 
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Location = new System.Drawing.Point(9, 78);
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Name = "checkEdit_ERP_CPRS_FRETE_DIST_CARR";
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Properties.Caption = "Sugerir valor de frete com base em % informado no Cadastro de Fornecedor ou de Tran" +
    "sportadora";
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Size = new System.Drawing.Size(857, 20);
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.TabIndex = 23;
            // 
            // checkEdit_ERP_CPRS_ALMX_BY_SITE
            // 
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Location = new System.Drawing.Point(517, 30);
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Name = "checkEdit_ERP_CPRS_ALMX_BY_SITE";
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Properties.Caption = "Utilizar o almoxarifado padrão associado à filial selecionada no PC";
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Size = new System.Drawing.Size(349, 20);
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.TabIndex = 22;
            // 
            // checkEdit_BUYO_ALLOW_EDIT_EMISSAO
            // 
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Location = new System.Drawing.Point(9, 54);
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Name = "checkEdit_BUYO_ALLOW_EDIT_EMISSAO";
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Properties.Caption = "Permitir editar a Data de Emissão do Pedido";
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Size = new System.Drawing.Size(857, 20);
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.StyleController = this.layoutControl_Principal;
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.TabIndex = 21;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Location = new System.Drawing.Point(223, 30);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Size = new System.Drawing.Size(290, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.TabIndex = 20;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Location = new System.Drawing.Point(797, 155);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(71, 243);
            this.panelControl1.TabIndex = 5;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Remover.Location = new System.Drawing.Point(0, 43);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(71, 43);
            this.simpleButton_Remover.TabIndex = 1;
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(71, 43);
            this.simpleButton_Adicionar.TabIndex = 0;
            // 
            // gridControl_Sufixo
            // 
            this.gridControl_Sufixo.Location = new System.Drawing.Point(7, 155);
            this.gridControl_Sufixo.MainView = this.gridView_Sufixo;
            this.gridControl_Sufixo.Name = "gridControl_Sufixo";
            this.gridControl_Sufixo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControl_Sufixo.Size = new System.Drawing.Size(786, 243);
            this.gridControl_Sufixo.TabIndex = 4;
            this.gridControl_Sufixo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sufixo});
            // 
            // gridView_Sufixo
            // 
            this.gridView_Sufixo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Sufixo.GridControl = this.gridControl_Sufixo;
            this.gridView_Sufixo.Name = "gridView_Sufixo";
            this.gridView_Sufixo.OptionsView.RowAutoHeight = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Sufixo";
            this.gridColumn1.FieldName = "Sufixo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Observação Sugerida";
            this.gridColumn2.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn2.FieldName = "sett_valu";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // comboBoxEdit_Fluxo_Confirmar_Envio_Apos
            // 
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Location = new System.Drawing.Point(4, 447);
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Name = "comboBoxEdit_Fluxo_Confirmar_Envio_Apos";
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Size = new System.Drawing.Size(867, 20);
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.TabIndex = 19;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem9,
            this.layoutControlGroup2,
            this.layoutControlItem13,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(875, 553);
            this.Root.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 127);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(871, 274);
            this.layoutControlGroup1.Text = "Observações Sugeridas por Sufixo";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Sufixo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 247);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 247);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(790, 247);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(790, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(75, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(75, 5);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(75, 247);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(405, 401);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(466, 24);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem9.CustomizationFormText = "Confirmar Envio: Procedure de Interceptação de Fluxo: Chamada APÓS a criação do e" +
    "-mail na caixa de saída. É chamado mesmo que tenha ocorrido falha na criação do" +
    " e-mail.";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 425);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(871, 42);
            this.layoutControlItem9.Text = "CONFIRMAR ENVIO: Procedure de Interceptação de Fluxo: Chamada APÓS o comando de " +
    "confirmação.";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(498, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(871, 127);
            this.layoutControlGroup2.Text = "Preenchimento";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(318, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(508, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Almoxarifado Padrão no Pedido de Compra:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(209, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit_ERP_CPRS_ALMX_BY_SITE;
            this.layoutControlItem5.Location = new System.Drawing.Point(508, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(353, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(353, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(353, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit_ERP_CPRS_FRETE_DIST_CARR;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_ERP_CPRS_CONTATO_OBRIG;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem7.TextVisible = false;
            // 
            // textEdit_ERP_CPRS_PREV_FIN_LIMITE
            // 
            this.textEdit_ERP_CPRS_PREV_FIN_LIMITE.Location = new System.Drawing.Point(295, 405);
            this.textEdit_ERP_CPRS_PREV_FIN_LIMITE.Name = "textEdit_ERP_CPRS_PREV_FIN_LIMITE";
            this.textEdit_ERP_CPRS_PREV_FIN_LIMITE.Size = new System.Drawing.Size(110, 20);
            this.textEdit_ERP_CPRS_PREV_FIN_LIMITE.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_CPRS_PREV_FIN_LIMITE.TabIndex = 32;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_ERP_CPRS_PREV_FIN_LIMITE;
            this.layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem13.CustomizationFormText = "Fator Multiplicação (Preço):";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 401);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(345, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(405, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Limite diário para geração de contas a pagar a partir do PC:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(286, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 467);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(871, 82);
            // 
            // uscCompras_Pedidos_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCompras_Pedidos_Geral";
            this.Size = new System.Drawing.Size(875, 553);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sufixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sufixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CPRS_PREV_FIN_LIMITE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
