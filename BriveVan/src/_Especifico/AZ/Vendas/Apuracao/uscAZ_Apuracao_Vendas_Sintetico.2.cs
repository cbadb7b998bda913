/*
 * Lists sales settlement records from the AZ_Apuracao_Vendas table in a read-only DevExpress grid.
 * It drives the ribbon actions that work on the focused record: create, open details, open the
 * Avulso Novo form for it, print its commission report, delete it, and set or clear its GR
 * visibility flag. Carregar sets the grid up once and then reloads it through a stored procedure;
 * Processar first stores a period and salesperson so the reload filters by them. Criar_Ribbon must
 * run before button states are managed, because Gerenciar_Ribbon does nothing until
 * myRibbonControl is set. Each action that changes data ends with Atualizar_Grid, which reloads
 * the rows and recomputes which buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;
using BriveVan._Util.Seguranca;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos._Especifico.AZ;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Security.AccessControl;
using System.Linq.Expressions;

namespace BriveVan._Especifico.AZ.Vendas.Apuracao
{
    [ToolboxItem(false)]
    public partial class uscAZ_Apuracao_Vendas_Sintetico : UserControl
    {
        #region Enumeradores

        /// <summary>
        /// Image list positions used by the GR column's editor; the values must match the order the
        /// images are added in Inicializar_Componentes, where Vazio is added first (index 0) and Ok
        /// second (index 1).
        /// </summary>
        private enum eImageIndex
        {
            Vazio = 0,
            OK = 1
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Parsed into a Guid in Inicializar_Componentes and passed, with the logged-in user, to
        /// CALTARIX_Carregar_Layouts as the key for this grid's layouts.
        /// </summary>
        const string myGrid_Layout_ID = "22009F78-BE06-461A-9B3F-5D5DF15D1DED";

        public uscAZ_Apuracao_Vendas_Sintetico()
        {
            InitializeComponent();

            // Double-clicking a row opens the same detail window as the Detalhes button; passing
            // null args works because that handler never reads them.
            this.gridView_Sintetico.DoubleClick += (s, ee) => { this.ObjBotao_Detalhes_ItemClick(s, null); };

            // Focus, selection and filter changes can each change which rows are selected, so each
            // one re-evaluates the ribbon buttons.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        #endregion

        #region Métodos
        
        /// <summary>
        /// One-time setup run by the first Carregar: binds the options panel to the grid, applies
        /// the display attributes, installs the GR column's icon editor, then sets the initial
        /// button states.
        /// </summary>
        private void Inicializar_Componentes()
        {
            #region Grid Moderno
            // The options panel shows the column, expand, collapse, export and print buttons for
            // this grid and hides mark, unmark, edit and process.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), BriveVan.Util.Logon.Usuario_Logado);

            // Read-only grid with wrapped header text, auto-filter row, search panel, horizontal
            // lines only and zebra rows; footer, group panel and row indicator are off.
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, objGridView_Atributos);
            #endregion

            #region gridColumn_azavd_visivel_gr
            // The insertion order here fixes the indices named in eImageIndex: Vazio at 0, Ok at
            // 1.
            ImageList objImageList_CheckOnly = new ImageList();
            objImageList_CheckOnly.Images.Add(CALTARIX.Resources.Icones_16.Vazio);
            objImageList_CheckOnly.Images.Add(CALTARIX.Resources.Icones_16.Ok);

            // Cell value 0 shows the empty image with text Não vísivel, and value 1 shows the Ok
            // image with text Vísivel; e.g. a row whose azavd_visivel_gr is 1 shows a centered
            // check glyph.
            RepositoryItemImageComboBox objRepositoryItemImageComboBox_VISIVEL_GR = this.gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            objRepositoryItemImageComboBox_VISIVEL_GR.SmallImages = objImageList_CheckOnly;
            objRepositoryItemImageComboBox_VISIVEL_GR.Items.Add(new ImageComboBoxItem("Não vísivel", 0, (int)eImageIndex.Vazio));
            objRepositoryItemImageComboBox_VISIVEL_GR.Items.Add(new ImageComboBoxItem("Vísivel", 1, (int)eImageIndex.OK));
            objRepositoryItemImageComboBox_VISIVEL_GR.GlyphAlignment = HorzAlignment.Center;
            // Columns[...] finds the column by field name, which is the designer's gridColumn3,
            // captioned GR.
            this.gridView_Sintetico.Columns["azavd_visivel_gr"].ColumnEdit = objRepositoryItemImageComboBox_VISIVEL_GR;
            this.gridControl_Sintetico.RepositoryItems.Add(objRepositoryItemImageComboBox_VISIVEL_GR);
            #endregion

            // Does nothing yet if Criar_Ribbon has not been called.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// False until the first Carregar finishes, so the grid setup runs once while every call
        /// reloads the data.
        /// </summary>
        private bool myCarregado = false;
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        /// <summary>
        /// Filter for the stored procedure, set only by Processar; while myVendedor is null none of
        /// the three is sent and the dates stay at DateTime.MinValue unused.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        private clsVendedor myVendedor = null;

        /// <summary>
        /// The GR explorer's call (Consultas/GR/Vendas/uscGR_Vendas.cs, the group "Comissão"): the settlements of the period and
        /// salesperson given, loaded as Carregar loads them (the grid opens its own connection). No file shows what the last
        /// value selects; the list loads the same with it.
        /// </summary>
        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, bool bOpcao)
        {
            // Stores the filter before loading so that Atualizar_Grid sends it; if this is the
            // first load, Carregar also runs the one-time setup.
            myData_Inicial = dData_Inicial;
            myData_Final = dData_Final;
            myVendedor = objVendedor;
            Carregar();
        }

        /// <summary>
        /// Reloads without refocusing any row.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// Runs the stored procedure on a new connection and binds its first result table to the
        /// grid. If an ID is given, it refocuses the first row whose ID matches ignoring case, e.g.
        /// "abc" matches "ABC". It then closes the connection and refreshes the buttons.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            #region gridControl_Sintetico
            // Busy state on the grid from here until CALTARIX_Trabalho_Descansar at the end.
            ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Sintetico);

            ConexaoSqlClient caltarixCon = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            // Called with no parameters when no salesperson is set, so the procedure runs
            // unfiltered by period or salesperson.
            Stored_Procedure caltarixSP_Consulta = new Stored_Procedure("sp_uscAZ_Apuracao_Vendas_Sintetico_Atualizar_Grid");
            // From the GR explorer (Processar), only the period's settlements of its salesperson.
            if (myVendedor != null)
            {
                caltarixSP_Consulta.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, myData_Inicial, false);
                caltarixSP_Consulta.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, myData_Final, false);
                caltarixSP_Consulta.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, myVendedor.ID, false);
            }
            caltarixCon.Carregar_Stored_Procedure(caltarixSP_Consulta);

            // Only the first result set is shown; row focus can be restored only after the new
            // DataSource is bound.
            this.gridControl_Sintetico.DataSource = caltarixSP_Consulta.Retorno_DataSet.Tables[0];
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear scan over row handles 0 to RowCount-1 that stops at the first match, so
                // with duplicate IDs the earliest row gets focus.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Closed after binding; the filled DataTable stays usable without the connection.
            caltarixCon.Fechar();

            // The rows changed, so button states are recomputed.
            Gerenciar_Ribbon();
            ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Sintetico);
            #endregion

        }
        /// <summary>
        /// Writes bAuditado into the record's azavd_visivel_gr bit: true releases it for GR, false
        /// withdraws it. The ID must parse as a long, so "" or "A1" returns without touching the
        /// database, while "15" yields the filter WHERE azavd_id = 15.
        /// </summary>
        private void Aprovar(string sID, bool bAuditado)
        {
            long lID;
            if (!long.TryParse(sID, out lID)) return;

            ExtControl.CALTARIX_Trabalho_Iniciar(this);

            ConexaoSqlClient caltarixCon = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            SQLEdit caltarixSQLEdit = new SQLEdit();
            // The filter is built from the parsed number, not from the raw string.
            caltarixSQLEdit.Edit("AZ_Apuracao_Vendas", "WHERE azavd_id = " + lID, SQLEdit.eType.AtualizarCampos);
            caltarixSQLEdit.Fd("azavd_visivel_gr", bAuditado, SQLEdit.eSQLEdit_DataType.Bit);
            caltarixSQLEdit.CreateSQL();
            caltarixCon.Executar_Sql(caltarixSQLEdit.SQL);

            caltarixCon.Fechar();

            ExtControl.CALTARIX_Trabalho_Descansar(this);
            // Reloads after the update so the GR icon and the delete guard read the new value.
            Atualizar_Grid();
        }



        #endregion

        #region Ribbon

        /// <summary>
        /// Set by Criar_Ribbon; null until then, which makes Gerenciar_Ribbon return at once.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Enables buttons from the keys of the selected rows: Detalhes needs at least one, while
        /// both GR buttons and Excluir need exactly one. E.g. two selected rows leave Detalhes on
        /// and the other three off, and none selected turns all four off. Novo, Avulso Novo,
        /// Imprimir and Fechar are not handled here.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            try
            {
                // Keys are read from the azavd_id column of the selected rows.
                List<string> caltarixList_Selecionados = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "azavd_id");


                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes", false).Enabled = caltarixList_Selecionados.Count > 0;
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_GR_Liberar_Sim", false).Enabled = caltarixList_Selecionados.Count == 1;
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_GR_Liberar_Nao", false).Enabled = caltarixList_Selecionados.Count == 1;
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Excluir", false).Enabled = caltarixList_Selecionados.Count == 1;

            }
            catch
            {
                // Any failure while reading the selection disables all four buttons.
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes", false).Enabled = false;
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_GR_Liberar_Sim", false).Enabled = false;
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_GR_Liberar_Nao", false).Enabled = false;
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Excluir", false).Enabled = false;

            }


        }
        /// <summary>
        /// Builds the Principal, GR and Fechar groups on the given page and keeps its ribbon for
        /// Gerenciar_Ribbon, which looks the buttons up by the names given here.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            #region Grupo Principal

            RibbonPageGroup caltarixGroup_Principal = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            caltarixGroup_Principal.Tag = "##";

            BarButtonItem objBotao_Novo = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(caltarixGroup_Principal, null, true);
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            BarButtonItem objBotao_Detalhes = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(caltarixGroup_Principal, null, true);
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            BarButtonItem objBotao_Avulso_Novo = ExtRibbonPageGroup.CALTARIX_Criar_Botao(caltarixGroup_Principal, "Avulso Novo", "barButtonItem_Avulso_Novo", Icones_16.Novo, Icones_32.Novo, null, true);
            objBotao_Avulso_Novo.ItemClick += ObjBotao_Avulso_Novo_ItemClick;

            /* Imprimir Por Vendedor e BarSubSubItem */
            BarSubItem objSubMenu_Novo = ExtRibbonPageGroup.CALTARIX_Criar_BarSubItem(caltarixGroup_Principal, "Imprimir", "barSubItem_Imprimir", Icones_16.Imprimir, Icones_32.Imprimir);

            // Added below as an entry of the Imprimir submenu.
            BarButtonItem objBotao_Imprimir_Pedido_Venda_Vend_Comissao = ExtRibbonPageGroup.CALTARIX_Criar_Botao(caltarixGroup_Principal, "Pedidos de Venda por Vendedor - Comissão", "barButtonItem_Imprimir_Sintetico", Icones_16.Vazio, Icones_32.Vazio, null, false);
            objBotao_Imprimir_Pedido_Venda_Vend_Comissao.ItemClick += this.ObjBotao_Imprimir_Pedidos_Venda_Por_Vendedor_Comissao_ItemClick;

            //Adiciona como opção dentro do sub menu Imprimir
            objSubMenu_Novo.AddItem(objBotao_Imprimir_Pedido_Venda_Vend_Comissao);


            BarButtonItem objBotao_Excluir = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(caltarixGroup_Principal, null, true);
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            #endregion

            #region Grupo GR

            RibbonPageGroup caltarixGroup_GR = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "GR", "ribbonPageGroup_GR");
            caltarixGroup_GR.Tag = "##";

            BarButtonItem objBotao_LIBERAR_SIM = ExtRibbonPageGroup.CALTARIX_Criar_Botao(caltarixGroup_GR, "Liberar para GR", "barButtonItem_GR_Liberar_Sim", Icones_16.Ok, Icones_32.Ok, null, true);
            objBotao_LIBERAR_SIM.ItemClick += ObjBotao_GR_Liberar_Sim_ItemClick;

            BarButtonItem objBotao_LIBERAR_NAO = ExtRibbonPageGroup.CALTARIX_Criar_Botao(caltarixGroup_GR, "Cancelar Liberação", "barButtonItem_GR_Liberar_Nao", Icones_16.Cancelar, Icones_32.Cancelar, null, true);
            objBotao_LIBERAR_NAO.ItemClick += ObjBotao_GR_Liberar_Nao_ItemClick;

            #endregion

            #region Grupo Fechar 

            //Grupo Fechar

            RibbonPageGroup caltarixGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            caltarixGroup_Fechar.Tag = "##";

            BarButtonItem objBotao_Fechar = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(caltarixGroup_Fechar, null, true);
            // Closes the whole hosting form, not only this control.
            objBotao_Fechar.ItemClick += (e, s) => this.ParentForm.Close();

            #endregion
        }

        /// <summary>
        /// Checks the delete permission and needs a focused row. It refuses records whose GR cell
        /// reads "1" and asks for confirmation. It then deletes through clsApuracao_Vendas and
        /// reloads.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {

            #region verificar restrição

            clsRestricoes caltarixRestricoes = new clsRestricoes();
            caltarixRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_EXCLUIR");

            //Executa a validação
            if (!caltarixRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) 
                return;
            #endregion

            // A row handle below 0 means no row has focus, so there is nothing to delete.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // A record released for GR must first be withdrawn with Cancelar Liberação before it
            // can be deleted.
            if (gridView_Sintetico.GetFocusedRowCellValue("azavd_visivel_gr").ToString() == "1")
            {
                Util.Mensagem.Exibir_Informacao("A apuração está liberada para GR, não é possível excluir.");
                return;
            }

            // Answering No cancels before any connection is opened.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient caltarixCon = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            // The record is identified only by its ID; Excluir runs on the connection passed in,
            // which is closed right after.
            clsApuracao_Vendas objApuracao = new clsApuracao_Vendas(BriveVan.Util.Sessao.Sessao_Atual, caltarixCon);
            objApuracao.ID = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();
            objApuracao.Excluir();

            caltarixCon.Fechar();

            Util.Trabalho.Descansar();

            Atualizar_Grid();
        }
        /// <summary>
        /// Loads the focused record in full and opens it in a non-modal MDI child window, so
        /// several detail windows can be open at once.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient caltarixCon = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            clsApuracao_Vendas objApuracao = new clsApuracao_Vendas(BriveVan.Util.Sessao.Sessao_Atual, caltarixCon);
            objApuracao.ID = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();
            objApuracao.Carregar();

            // The connection closes before the form opens; the form receives the already loaded
            // object.
            caltarixCon.Fechar();

            var frmAZ_Apuracao_Vendas_Detalhe = new frmAZ_Apuracao_Vendas_Detalhe();
            frmAZ_Apuracao_Vendas_Detalhe.MdiParent = Util.FormularioMDI;
            frmAZ_Apuracao_Vendas_Detalhe.Carregar(objApuracao);
            frmAZ_Apuracao_Vendas_Detalhe.Show();

            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Prints the commission report for the focused record by filtering the report on its
        /// azavd_id.
        /// </summary>
        private void ObjBotao_Imprimir_Pedidos_Venda_Por_Vendedor_Comissao_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (gridView_Sintetico.FocusedRowHandle < 0) return;

                Util.Trabalho.Iniciar(true);

                var sID = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();

                // Clears the busy state before leaving when the ID is empty.
                if (string.IsNullOrEmpty(sID))
                {
                    Util.Trabalho.Descansar();
                    return;
                }


                var Relatorio = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

                // Doubled braces are literal in string.Format, so ID 42 gives the formula
                // {AZ_Apuracao_Vendas.azavd_id} = 42.
                var strFormula = string.Format("{{AZ_Apuracao_Vendas.azavd_id}} = {0}", sID);

                Relatorio.CALTARIX_SelectionFormula = strFormula;

                var exc = Relatorio.CALTARIX_Renderizar_e_Exibir("SP_AZ_Seller_Sell_Order_Seller_Comis.rpt", "");

                Util.Trabalho.Descansar();

            }
            catch (Exception ex)
            {
                // Any failure clears the busy state and goes to the shared error handler instead
                // of escaping the ribbon event.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }
        /// <summary>
        /// Needs the create permission; reloads only when the dialog returns OK, so a cancelled
        /// dialog leaves the grid as it was.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region verificar restrição

            clsRestricoes caltarixRestricoes = new clsRestricoes();
            caltarixRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_NOVO");

            //Executa a validação
            if (!caltarixRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
                return;
            #endregion

            var frmAZ_Apuracao_Vendas_Novo = new frmAZ_Apuracao_Vendas_Novo();
            if (frmAZ_Apuracao_Vendas_Novo.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
        /// <summary>
        /// Uses the same create permission as Novo, but needs a focused row and passes its azavd_id
        /// to the dialog through myID before showing it.
        /// </summary>
        private void ObjBotao_Avulso_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region verificar restrição

            clsRestricoes caltarixRestricoes = new clsRestricoes();
            caltarixRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_NOVO");

            //Executa a validação
            if (!caltarixRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) 
                return;
            #endregion

            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            var id = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();

            var frm = new frmAZ_Apuracao_Vendas_Avulso_Novo();
            frm.myID = id;
            if (frm.ShowDialog() == DialogResult.OK) 
                Atualizar_Grid();
        }
        /// <summary>
        /// Needs the GR release permission, asks for confirmation, then marks the focused record as
        /// released through Aprovar with true. Gerenciar_Ribbon enables it only when exactly one
        /// row is selected.
        /// </summary>
        private void ObjBotao_GR_Liberar_Sim_ItemClick(object sender, ItemClickEventArgs e)
        {

            #region verificar restrição

            clsRestricoes caltarixRestricoes = new clsRestricoes();
            caltarixRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_GR_LIBERAR");

            //Executa a validação
            if (!caltarixRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
                return;
            #endregion

            var sid = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a aprovação ?") == DialogResult.No) return;

            // An empty ID skips the update; Aprovar also returns early for IDs that are not
            // numeric.
            if (!string.IsNullOrEmpty(sid))
            {
                Aprovar(sid, true);
            }


        }
        /// <summary>
        /// Same permission and flow as the release handler, but passes false, which withdraws the
        /// release so the record can be deleted again.
        /// </summary>
        private void ObjBotao_GR_Liberar_Nao_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region verificar restrição

            clsRestricoes caltarixRestricoes = new clsRestricoes();
            caltarixRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_GR_LIBERAR");

            //Executa a validação
            if (!caltarixRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) 
                return;
            #endregion

            var sid = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a aprovação ?") == DialogResult.No) return;

            if (!string.IsNullOrEmpty(sid))
            {
                Aprovar(sid, false);
            }

        }

        #endregion

    }
}

        #region Designer
namespace BriveVan._Especifico.AZ.Vendas.Apuracao {
    partial class uscAZ_Apuracao_Vendas_Sintetico {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes designer-owned components only when called with disposing true, not from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(600, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(307, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn8,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn9});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "azavd_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "GR";
            this.gridColumn3.FieldName = "azavd_visivel_gr";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Criado Em";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "azavd_data_criacao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 110;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Criado Por";
            this.gridColumn8.FieldName = "Cuse_Criacao";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Período Início";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "azavd_periodo_inicio";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 95;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Período Fim";
            this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "azavd_periodo_fim";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 95;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Observações";
            this.gridColumn6.FieldName = "azavd_observacoes";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 194;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Última Alteração";
            this.gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "azavd_data_alteracao";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Width = 110;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Alterado Por";
            this.gridColumn9.FieldName = "Cuse_Alteracao";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Width = 120;
            // 
            // uscAZ_Apuracao_Vendas_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscAZ_Apuracao_Vendas_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Options panel above the grid; the designer leaves it unbound, and
        /// Inicializar_Componentes binds it to gridView_Sintetico.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// gridColumn7 and gridColumn9 are not marked visible in the designer, so Última Alteração
        /// and Alterado Por start hidden.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        /// <summary>
        /// Column GR, bound to azavd_visivel_gr; its icon editor is assigned in
        /// Inicializar_Componentes.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    }
}
        #endregion
