/*
 * Builds a query screen with a filter bar and two read-only grids on separate tabs, filled from
 * stored procedures. Load attaches the event handlers and fills the inventory and branch lookups.
 * The refresh button checks that a branch and an inventory are chosen, then reloads only the grid
 * on the active tab. Opening the second tab reads the product from the row focused in the first
 * grid, keeps its key in sProd_pkey_Kardex, and loads that product's movements. Both queries send
 * the same branch, inventory and date-range parameters; the second also sends the product key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Consultas.Filtros;

namespace BriveVan._Especifico.FENVETOR
{
    public partial class frmInventario_Fiscal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Holds designer-created components that take a container, such as dockManager_Geral;
        /// Dispose in the designer partial releases them.
        /// </summary>
        private IContainer components = null;
        private string sProd_pkey_Kardex = string.Empty;
        public frmInventario_Fiscal ()
        {
            // Builds the controls and hooks Load; all other handlers are attached in Load.
            this.InitializeComponent();
        }

        private void frmInventario_Fiscal_Load (object sender , EventArgs e)
        {
            // These subscriptions happen in Load, so events the controls raise while being
            // constructed reach none of these handlers.
            this.simpleButton_Atualizar_Grid.Click += new System.EventHandler(this.simpleButton_Atualizar_Grid_Click);
            this.simpleButton_Limpar.Click += new System.EventHandler(this.simpleButton_Limpar_Click);
            this.xtraTabControl_Inventario.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_Inventario_SelectedPageChanged);
            this.searchLookUpEdit_Inventario.EditValueChanged += new System.EventHandler(this.searchLookUpEdit_Inventario_EditValueChanged);
            // Runs after the handlers are attached, so changes made during initialisation can
            // already trigger them.
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Loads the chosen inventory record by key and copies its count start date into the
        /// period's initial date. If Carregar returns false, the date is left as it was.
        /// </summary>
        private void searchLookUpEdit_Inventario_EditValueChanged(object sender, EventArgs e)
        {

            BriveVan.Objetos.Inventario.clsInventario clsinventario = new BriveVan.Objetos.Inventario.clsInventario(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            // EditValue holds the row's inve_pkey, because Inicializar_Componentes sets
            // ValueMember to that field.
            clsinventario.Pkey = this.searchLookUpEdit_Inventario.EditValue.ToString();
            if (clsinventario.Carregar())
            {
                this.evranoPeriodo_Inventario.dateEdit_Inicial.EditValue = clsinventario.Data_Inicio_Contagem;
            }
            clsinventario = null;

        }



        private void xtraTabControl_Inventario_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Only the Kardex branch does any work; returning to the first tab leaves its grid as
            // it was.
            if (this.xtraTabControl_Inventario.SelectedTabPage == this.xtraTabPage_Inventario)
            {
            }
            else if (this.xtraTabControl_Inventario.SelectedTabPage == this.xtraTabPage_Kardex)
            {
                // FocusedRowHandle is negative when no data row has focus, for example in an empty
                // grid or on the auto-filter row. In that case the labels and the Kardex grid keep
                // their earlier contents.
                if (gridView_Consulta_Inventario.FocusedRowHandle >= 0)
                {
                    // "Produto" and "Descricao" are fields of the result table bound to the first
                    // grid's visible columns.
                    this.lblCodProduto.Text = gridView_Consulta_Inventario.GetRowCellValue(gridView_Consulta_Inventario.FocusedRowHandle, "Produto").ToString();
                    this.lblDescricao.Text = gridView_Consulta_Inventario.GetRowCellValue(gridView_Consulta_Inventario.FocusedRowHandle, "Descricao").ToString();

                    // prod_pkey is bound to a column that is not visible, but its value is still
                    // read from the row. It is kept in the field so the refresh button reloads
                    // movements for the same product.
                    this.sProd_pkey_Kardex = gridView_Consulta_Inventario.GetRowCellValue(gridView_Consulta_Inventario.FocusedRowHandle, "prod_pkey").ToString();
                    this.Atualizar_Grid_Itens(this.sProd_pkey_Kardex);
                }
            }
        }

        private void simpleButton_Limpar_Click (object sender , EventArgs e)
        {
            this.Limpar_Filtros();
        }

        private void simpleButton_Atualizar_Grid_Click (object sender , EventArgs e)
        {

            // The branch is checked before the inventory, so each click shows at most one warning.
            if (this.uscFiltro_Filial_searchLookUpEdit_Inventario.Controle_SearchLookUpEdit.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione a Filial primeiro.");
            }
            else if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o inventário primeiro.");
            }
            else
            {
                    // Only the active tab's grid is reloaded; the other grid keeps its current
                    // rows.
                    if (this.xtraTabControl_Inventario.SelectedTabPage == this.xtraTabPage_Inventario)
                    {
                        this.Atualizar_Grid_Inventario();
                    }
                    else if (this.xtraTabControl_Inventario.SelectedTabPage == this.xtraTabPage_Kardex)
                    {
                        this.Atualizar_Grid_Itens(this.sProd_pkey_Kardex);
                    }
            }
        }

        /// <summary>
        /// Runs the inventory query with the branch, inventory and both period dates, and binds the
        /// first result table to the inventory grid. Util.Trabalho.Iniciar and Descansar bracket
        /// the work.
        /// </summary>
        private void Atualizar_Grid_Inventario()
        {
            CALTARIX.ConexaoSqlClient pcConexaoSql = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure pcStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_frmInventario_Fiscal_Atualizar_Grid");

            Util.Trabalho.Iniciar(true);

            pcStored_Procedure.Adicionar_Parametro("@Filial", SqlDbType.VarChar, this.uscFiltro_Filial_searchLookUpEdit_Inventario.Controle_SearchLookUpEdit.EditValue, false);
            pcStored_Procedure.Adicionar_Parametro("@Inventario", SqlDbType.Char, searchLookUpEdit_Inventario.EditValue, false);
            pcStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.evranoPeriodo_Inventario.dateEdit_Inicial.EditValue, false);
            pcStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.evranoPeriodo_Inventario.dateEdit_Final.EditValue, false);
            // Set before Carregar_Stored_Procedure so the longer limit applies to this call.
            pcConexaoSql.CommandTimeout = 240;
            pcConexaoSql.Carregar_Stored_Procedure(pcStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            // Only the first result set is shown; any further tables in the DataSet are ignored.
            this.gridControl_Consulta_Inventario.DataSource = pcStored_Procedure.Retorno_DataSet.Tables[0];

            pcConexaoSql.Fechar();
            pcConexaoSql = null;
            pcStored_Procedure = null;

            Util.Trabalho.Descansar();
        }

        private void Atualizar_Grid_Itens (string sProd_pkey)
        {
            CALTARIX.ConexaoSqlClient pcConexaoSql = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure pcStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_frmInventario_Fiscal_Itens_Atualizar_Grid");

            Util.Trabalho.Iniciar(true);

            pcStored_Procedure.Adicionar_Parametro("@Filial", SqlDbType.VarChar, this.uscFiltro_Filial_searchLookUpEdit_Inventario.Controle_SearchLookUpEdit.EditValue, false);
            pcStored_Procedure.Adicionar_Parametro("@Inventario", SqlDbType.Char, searchLookUpEdit_Inventario.EditValue, false);
            pcStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.evranoPeriodo_Inventario.dateEdit_Inicial.EditValue, false);
            pcStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.evranoPeriodo_Inventario.dateEdit_Final.EditValue, false);
            pcStored_Procedure.Adicionar_Parametro("@Prod_pkey", SqlDbType.VarChar, sProd_pkey , false);
            pcConexaoSql.CommandTimeout = 240;
            pcConexaoSql.Carregar_Stored_Procedure(pcStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            this.gridControl_Consulta_Inventario_itens.DataSource = pcStored_Procedure.Retorno_DataSet.Tables[0];

            pcConexaoSql.Fechar();
            pcConexaoSql = null;
            pcStored_Procedure = null;

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Sets both dates to today, loads the inventory list, and loads the branch filter over the
        /// same open connection before closing it. Then it sets up the ribbon and button icons and
        /// links each grid-options bar to its grid view.
        /// </summary>
        private void Inicializar_Componentes ()
        {
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient pcConexaoSql = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Both ends of the period start on the current moment; choosing an inventory later
            // replaces the initial date.
            this.evranoPeriodo_Inventario.dateEdit_Inicial.EditValue = DateTime.Now;
            this.evranoPeriodo_Inventario.dateEdit_Final.EditValue   = DateTime.Now;

            CALTARIX.Stored_Procedure Stored_Inventario = new CALTARIX.Stored_Procedure("sp_EVRANO_frmInventario_Fiscal_searchLookUpEdit_Inventario");
            pcConexaoSql.Carregar_Stored_Procedure(Stored_Inventario, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);


            // The lookup shows inve_desc and stores inve_pkey. The popup's designer columns bind
            // to inve_desc, the start, stop and update dates, and almx_desc from this same table.
            this.searchLookUpEdit_Inventario.Properties.NullText = "[Nenhum Inventário Selecionado]";
            this.searchLookUpEdit_Inventario.Properties.ShowClearButton = false;
            this.searchLookUpEdit_Inventario.Properties.DisplayMember = "inve_desc";
            this.searchLookUpEdit_Inventario.Properties.ValueMember = "inve_pkey";
            this.searchLookUpEdit_Inventario.Properties.DataSource = Stored_Inventario.Retorno_DataSet.Tables[0];
            this.searchLookUpEdit_Inventario.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;


            // Set here before Carregar, which overrides the designer value of true, so the list is
            // loaded with this setting in place.
            this.uscFiltro_Filial_searchLookUpEdit_Inventario.Permitir_Opcao_Todos = false;
            this.uscFiltro_Filial_searchLookUpEdit_Inventario.Carregar(pcConexaoSql);
            // The connection is shared by the inventory list and the branch filter, so it is
            // closed only after both have loaded.
            pcConexaoSql.Fechar();

            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Adds a close button to the first ribbon page; clicking it reaches Fechar_ItemClick.
            DevExpress.XtraBars.BarButtonItem pcBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Principal.Pages[0]);
            pcBotao_Fechar.ItemClick                    += new DevExpress.XtraBars.ItemClickEventHandler(this.Fechar_ItemClick);

            this.simpleButton_Limpar.Image              = CALTARIX.Resources.Icones_32.Limpar_Filtros;
            this.simpleButton_Atualizar_Grid.Image      = CALTARIX.Resources.Icones_32.Atualizar;
            this.dockPanel_Filtros_Servidor.Options.ShowCloseButton = false;

            this.Limpar_Filtros();

            // The designer leaves CALTARIX_GridView_Controlado null, so each options bar has no
            // grid to act on until this link is made.
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_GridView_Controlado = this.gridView_Consulta_Inventario;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Marcar = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Recolher = true;

            // Same setup for the Kardex grid's options bar, linked to the items view.
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_GridView_Controlado = this.gridView_Consulta_Inventario_Itens;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Marcar = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Recolher = true;

            Util.Trabalho.Descansar();
        }

        private void Limpar_Filtros ()
        {

        }

        /// <summary>
        /// Handler for the ribbon close button created in Inicializar_Componentes.
        /// </summary>
        private void Fechar_ItemClick (object sender , DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
    }
}
