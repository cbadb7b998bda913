/*
 * Loads rows from one stored procedure into a grid and builds ribbon buttons that create, open,
 * print, delete and flag the focused record. The host calls Criar_Ribbon with a ribbon page and
 * Carregar to fill the grid; the order of these two calls is not fixed. Criar_Ribbon stores the
 * ribbon in myRibbonControl, and until it has, Gerenciar_Ribbon does nothing. After that,
 * Gerenciar_Ribbon enables buttons by how many keys are selected, and it runs after each grid
 * event and each reload. Most actions first check a permission code through clsRestricoes, then
 * act on the focused row's azavd_id, then reload the grid so the rows and button states match the
 * database.
 */
#region

using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Objetos;
using BriveVan.Objetos._Especifico.AZ;
using BriveVan._Util;
using BriveVan._Util.Seguranca;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace BriveVan._Especifico.AZ.Vendas.Apuracao
{
    /// <summary>
    /// Hidden from the designer toolbox. The control is built in code by its host, which then calls
    /// Criar_Ribbon and Carregar.
    /// </summary>
    [ToolboxItem(false)]
    public class uscAZ_Apuracao_Vendas_Sintetico : UserControl
    {
        #region Workspace/Attributes

        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes to pick the set of saved grid layouts
        /// that is loaded for this grid.
        /// </summary>
        private const string myGrid_Layout_ID = "22009F78-BE06-461A-9B3F-5D5DF15D1DED";
        /// <summary>
        /// Null until Criar_Ribbon stores the page's ribbon. Gerenciar_Ribbon reads it to look up
        /// buttons by name.
        /// </summary>
        private RibbonControl myRibbonControl = null;
        /// <summary>
        /// Guards the one-time setup in Carregar. It is set only after a first load completes.
        /// </summary>
        private bool myCarregado = false;

        private clsVendedor myVendedor = null;

        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;

        /// <summary>
        /// Values are image indexes into the list built in Inicializar_Componentes, so the member
        /// order must match the order the icons are added there.
        /// </summary>
        private enum eImageIndex
        {
            Vazio,
            OK
        }

        #endregion

        #region Inicialization

        /// <summary>
        /// Only builds the controls and wires the grid events. No data is read until the host calls
        /// Carregar.
        /// </summary>
        public uscAZ_Apuracao_Vendas_Sintetico()
        {
            // Must run before the handlers below are attached, because gridView_Sintetico is
            // created inside InitializeComponent and is null before it.
            this.InitializeComponent();

            // Passes null event args. The details handler reads only the focused row, not e.
            this.gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                // A double-click anywhere on the grid opens details. When no row is focused, the
                // details handler returns at its focus check.
                this.ObjBotao_Detalhes_ItemClick(s, null);
            };

            // Button states are recomputed whenever focus, selection or filtering changes, since
            // each can change the selected key count.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };
            
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };

        }

        /// <summary>
        /// One-time setup called from Carregar before the first data load. It binds the options
        /// panel, applies the grid appearance and turns the GR column into an icon column.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The designer sets the controlled view to null, so the grid is bound here before
            // layouts are loaded through the options panel.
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

            // myGrid_Layout_ID must be a valid Guid string, or Guid.Parse throws FormatException
            // here. Layouts are loaded for the logged-on user.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Appearance options for CALTARIX_Ajustar_UI: footer and group panel shown, search
            // panel shown, auto-filter row and selection checkboxes hidden.
            ExtGridView.GridView_Atributos oAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, oAtributos);

            // Built once, because this method runs only on the first Carregar.
            ImageList oImages = new ImageList();
            // Added in eImageIndex order: index 0 is Vazio and index 1 is Ok.
            oImages.Images.Add(Icones_16.Vazio );
            oImages.Images.Add(Icones_16.Ok );

            // Adding by editor name creates the repository item and returns it. It is cast to the
            // image combo type so the image list and items can be set on it.
            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricbe_Visivel_GR = this.gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            ricbe_Visivel_GR.SmallImages = oImages;
            // Maps the stored column value to an icon: 0 shows the empty image and 1 shows the OK
            // image. Any other stored value matches neither item.
            ricbe_Visivel_GR.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não vísivel", 0, (int)eImageIndex.Vazio));
            ricbe_Visivel_GR.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Vísivel", 1, (int)eImageIndex.OK));

            // Centres the icon in the cell, matching the narrow fixed-width GR column.
            ricbe_Visivel_GR.GlyphAlignment = HorzAlignment.Center;

            // The column is edited through the image combo, so the GR flag shows as an icon
            // instead of the raw value.
            this.gridView_Sintetico.Columns["azavd_visivel_gr"].ColumnEdit = ricbe_Visivel_GR;
            this.gridControl_Sintetico.RepositoryItems.Add(ricbe_Visivel_GR);

            // Sets the initial button states for an empty selection.
            this.Gerenciar_Ribbon();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Public entry point for the host. It can be called again to refresh, and later calls skip
        /// straight to the reload.
        /// </summary>
        public void Carregar()
        {
            // Column setup, layout loading and the image editor are done only on the first load.
            // Later calls only reload the data.
            if (!myCarregado)
            {
                this.Inicializar_Componentes();
            }

            this.Atualizar_Grid();

            // Set only after the first grid load returns. If that load throws, the next Carregar
            // runs the setup again.
            myCarregado = true;
        }

        #endregion

        #region Atualizations

        /// <summary>
        /// Reloads without restoring focus to a particular row.
        /// </summary>
        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Shows the busy state on the grid while the stored procedure runs. The first table of the
        /// returned DataSet becomes the grid source.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            // Each reload opens its own connection, which is closed only after the focus search
            // below.
            ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_uscAZ_Apuracao_Vendas_Sintetico_Atualizar_Grid");

            objCon.Carregar_Stored_Procedure(objSP);
            // Replacing the data source resets the focused row. That is why a matching row is
            // searched for below when an id is given.
            gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

            // Focus is restored only when a non-blank id is given. The parameterless overload
            // passes an empty string, so focus falls to the grid default.
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Walks row handles 0 to RowCount - 1. For example, an id "abc" focuses the first
                // row whose ID cell reads "ABC".
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    // Compares case-insensitively and stops at the first matching row.
                    if (this.gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objCon.Fechar();

            // Selection can change with the new rows, so button states are recomputed before the
            // busy state ends.
            this.Gerenciar_Ribbon();
            this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Sets azavd_visivel_gr on one apuração row to bAuditado, then reloads the grid. It is
        /// called only by the two GR buttons, and only with a non-empty id.
        /// </summary>
        private void Aprovar(string sID, bool bAuditado)
        {
            // The id is concatenated into the WHERE clause, so it is parsed to long first and only
            // its numeric form is written. A non-numeric id returns silently with no update.
            if (!long.TryParse(sID, out long lID))
            {
                return;
            }

            this.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

            SQLEdit objSQL = new SQLEdit();

            // long.TryParse accepts surrounding whitespace by default. For example, " 42" parses
            // to 42 and the clause becomes "WHERE azavd_id = 42".
            objSQL.Edit("AZ_Apuracao_Vendas", @"WHERE azavd_id = " + lID.ToString(), SQLEdit.eType.Update);
            // true releases the period for GR and false withdraws the release. Both buttons go
            // through this one update.
            objSQL.Fd("azavd_visivel_gr", bAuditado, SQLEdit.eSQLEdit_DataType.Bool, 0);
            // Builds objSQL.SQL from the Edit and Fd calls above, so it must come after every Fd
            // call and before SQL is read.
            objSQL.CreateSQL();

            objCon.Executar_Sql(objSQL.SQL);

            objCon.Fechar();

            // Ends the control's own busy state before Atualizar_Grid starts the grid's busy
            // state.
            this.CALTARIX_Trabalho_Descansar();
            // Reloaded after the update so the GR column and the button states reflect the new
            // value.
            this.Atualizar_Grid();
        }

        #endregion

        #region RibbonControl

        /// <summary>
        /// With 0 selected keys all four buttons are disabled. With 1 key all four are enabled.
        /// With 3 keys only Detalhes is enabled. Novo, Avulso Novo, Imprimir and Fechar are not
        /// changed here.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Criar_Ribbon has not run yet, so there are no buttons to update. The grid events
            // call this again once it has.
            if (myRibbonControl == null)
            {
                return;
            }

            // If reading keys or finding a button throws, the catch below disables all four
            // buttons instead of leaving earlier states in place.
            try
            {
                // Keys come from azavd_id. Details needs at least one selected row, while release,
                // withdraw and delete need exactly one.
                List<string> colSelectedItens = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("azavd_id");

                int iSelecionado = colSelectedItens.Count;

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = iSelecionado > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_GR_Liberar_Sim").Enabled = iSelecionado == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_GR_Liberar_Nao").Enabled = iSelecionado == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = iSelecionado == 1;

            }
            catch (Exception ex)
            {
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_GR_Liberar_Sim").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_GR_Liberar_Nao").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = false;
            }
        }

        /// <summary>
        /// Builds the Principal, GR and Fechar groups on the given page and stores its ribbon for
        /// Gerenciar_Ribbon. The GR button names given here are the names Gerenciar_Ribbon looks
        /// up.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo_Principal = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGrupo_Principal.Tag = "##";

            BarItem objBotaoNovo = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(objGrupo_Principal, null, true, false);
            objBotaoNovo.ItemClick += ObjBotao_Novo_ItemClick;

            BarItem objBotaoDetalhes = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(objGrupo_Principal, null, true, false);
            objBotaoDetalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            BarItem objBotaoAvulso = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objGrupo_Principal, "Avulso Novo", "barButtonItem_Avulso_Novo", Icones_16.Novo, Icones_32.Novo, null, true, false);
            objBotaoAvulso.ItemClick += ObjBotao_Avulso_Novo_ItemClick;

            // Starts with an empty item array. The report button is added to it below.
            BarSubItem objImprimir = ExtRibbonPageGroup.CALTARIX_Criar_BarSubItem(objGrupo_Principal, "Imprimir", "barSubItem_Imprimir", Icones_16.Imprimir, Icones_32.Imprimir, new BarItem[] { });
            // Created in the group and then placed in the Imprimir sub-menu, which starts empty.
            BarItem objImprimirSintetico = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objGrupo_Principal, "Pedidos de Venda por Vendedor - Comissão", "barButtonItem_Imprimir_Sintetico", Icones_16.Vazio, Icones_32.Vazio, null, false, false);
            objImprimirSintetico.ItemClick += ObjBotao_Imprimir_Pedidos_Venda_Por_Vendedor_Comissao_ItemClick;

            objImprimir.AddItem(objImprimirSintetico);

            BarItem objBotaoExcluir = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(objGrupo_Principal, null, true, false);
            objBotaoExcluir.ItemClick += ObjBotao_Excluir_ItemClick;

            // The two buttons in this group both call Aprovar, one with true and one with false.
            RibbonPageGroup objGrupo_GR = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "GR", "ribbonPageGroup_GR");
            objGrupo_GR.Tag = "##";

            BarItem oBotaoGR_LiberarSim = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objGrupo_GR, "Liberar para GR", "barButtonItem_GR_Liberar_Sim", Icones_16.Ok, Icones_32.Ok, null, true, false);
            oBotaoGR_LiberarSim.ItemClick += ObjBotao_GR_Liberar_Sim_ItemClick;

            BarItem oBotaoGR_LiberarNao = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objGrupo_GR, "Cancelar Liberação", "barButtonItem_GR_Liberar_Nao", Icones_16.Cancelar, Icones_32.Cancelar, null, true, false);
            oBotaoGR_LiberarNao.ItemClick += ObjBotao_GR_Liberar_Nao_ItemClick;

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";

            BarItem objBotaoFechar = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(objGrupo_Fechar);
            objBotaoFechar.ItemClick += (e, s) =>
            {
                // Closes the hosting form, which ends this screen.
                this.ParentForm.Close();
            };
        }

        #endregion

        #region Events

        #region Botões Padrões

        /// <summary>
        /// Steps run in this order: permission, focused row, GR flag, confirmation, delete and
        /// reload. Any failed step returns before the database is touched.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsRestricoes oRestricoes = new clsRestricoes();

            oRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_EXCLUIR");

            // The context string is the full method name, e.g.
            // "BriveVan._Especifico.AZ.Vendas.Apuracao.uscAZ_Apuracao_Vendas_Sintetico.ObjBotao_Excluir_ItemClick()".
            // Permission is checked before anything else, including whether a row is focused.
            if (!oRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()"))
            {
                return;
            }

            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            // A period released for GR (stored "1") cannot be deleted. It has to be withdrawn
            // first.
            if ((gridView_Sintetico.GetFocusedRowCellValue("azavd_visivel_gr").ToString()) == "1")
            {
                Util.Mensagem.Exibir_Informacao("A apuração está liberada para GR, não é possível excluir.");
                return;
            }

            // Only an explicit No cancels. Any other dialog result goes on to the delete.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
            {
                return;
            }

            // The busy state covers the whole delete, and the grid reloads after the connection is
            // closed.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The business object shares this connection, and its ID comes from the focused row's
            // azavd_id before Excluir runs.
            clsApuracao_Vendas objAux = new clsApuracao_Vendas(Util.Sessao.Sessao_Atual, oConexao);
            objAux.ID = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();
            objAux.Excluir();

            oConexao.Fechar();
            Util.Trabalho.Descansar();

            // Reloads without an id, so focus does not return to a particular row after the
            // delete.
            this.Atualizar_Grid();
        }

        /// <summary>
        /// Opens the focused record in a detail form. It is also reached by a grid double-click
        /// with null event args.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            // The busy state stays on until the detail form is shown.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsApuracao_Vendas objView = new clsApuracao_Vendas(Util.Sessao.Sessao_Atual, oConexao);
            objView.ID = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();
            objView.Carregar();

            // The connection is closed once the object is loaded, before it is passed to the form.
            oConexao.Fechar();

            frmAZ_Apuracao_Vendas_Detalhe objFRM = new frmAZ_Apuracao_Vendas_Detalhe();
            // The detail form becomes a child of the application's MDI form. Show is not modal, so
            // this handler returns while the form stays open.
            objFRM.MdiParent = Util.FormularioMDI;

            objFRM.Carregar(objView);
            objFRM.Show();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Shows a Crystal report limited to the focused apuração by a selection formula on
        /// azavd_id. Any error ends the busy state and is reported through Util.Erros.
        /// </summary>
        private void ObjBotao_Imprimir_Pedidos_Venda_Por_Vendedor_Comissao_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // This check comes before Trabalho.Iniciar, so this return needs no Descansar.
                // Every later exit path must call it.
                if(gridView_Sintetico.FocusedRowHandle < 0)
                {
                    return;
                }

                Util.Trabalho.Iniciar(true);
                // A DBNull cell gives an empty string from ToString, which the check below
                // catches.
                string sAzavd_id = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();

                if (String.IsNullOrEmpty(sAzavd_id))
                {
                    Util.Trabalho.Descansar();
                    return;
                }

                Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objCrystal = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                // The doubled braces are String.Format escapes for literal braces. With id 42 the
                // formula is "{AZ_Apuracao_Vendas.azavd_id} = 42".
                String SelectionFormula = String.Format("{{AZ_Apuracao_Vendas.azavd_id}} = {0}", sAzavd_id);
                objCrystal.CALTARIX_SelectionFormula = SelectionFormula;

                // Renders the named report file with the selection formula set above.
                objCrystal.CALTARIX_Renderizar_e_Exibir("SP_AZ_Seller_Sell_Order_Seller_Comis.rpt", "");

                Util.Trabalho.Descansar();

            }
            catch(Exception ex)
            {
                // The busy state is ended before the error is reported, so the screen is not left
                // marked as working.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        /// <summary>
        /// Opens the creation dialog after the DRTV_AZ_APURACAO_VND_NOVO permission check. No row
        /// needs to be focused.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsRestricoes oRestricoes = new clsRestricoes();

            oRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_NOVO");

            if (!oRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()"))
            {
                return;
            }

            // ShowDialog is modal, so the reload below waits until the dialog closes.
            frmAZ_Apuracao_Vendas_Novo objNovo = new frmAZ_Apuracao_Vendas_Novo();

            // The grid reloads only when the dialog returns OK. A cancel leaves the list as it
            // was.
            if (objNovo.ShowDialog() == DialogResult.OK)
            {
                this.Atualizar_Grid();
            }

        }

        /// <summary>
        /// Uses the same permission code as Novo but, unlike it, needs a focused row, whose id is
        /// handed to the ad hoc form.
        /// </summary>
        private void ObjBotao_Avulso_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsRestricoes oRestricoes = new clsRestricoes();

            oRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_NOVO");

            if (!oRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()"))
            {
                return;
            }

            // Checked after the permission check, so a user without permission gets the permission
            // handling even when no row is focused.
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            string sID = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();

            frmAZ_Apuracao_Vendas_Avulso_Novo frm = new frmAZ_Apuracao_Vendas_Avulso_Novo();
            // The ad hoc form receives the id of the focused period.
            frm.myID = sID;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.Atualizar_Grid();
            }

        }

        /// <summary>
        /// Releases the focused record by writing true to azavd_visivel_gr. The button is enabled
        /// only when Gerenciar_Ribbon finds exactly one selected key.
        /// </summary>
        private void ObjBotao_GR_Liberar_Sim_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsRestricoes oRestricoes = new clsRestricoes();

            // Both GR buttons check this same permission code.
            oRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_GR_LIBERAR");

            if (!oRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()"))
            {
                return;
            }

            string sID = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();

            // Confirmation is asked before the id is checked. An empty id then skips the update
            // with no message.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a aprovação ?") == DialogResult.No)
            {
                return;
            }

            // Only a non-empty id reaches Aprovar, which parses it again.
            if (!string.IsNullOrEmpty(sID))
            {
                Aprovar(sID, true);
            }
        }

        /// <summary>
        /// Withdraws the release by writing false through Aprovar. Its permission check,
        /// confirmation and empty-id rules match the release button.
        /// </summary>
        private void ObjBotao_GR_Liberar_Nao_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsRestricoes oRestricoes = new clsRestricoes();

            oRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_AZ_APURACAO_VND_GR_LIBERAR");

            if (!oRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()"))
            {
                return;
            }

            string sID = gridView_Sintetico.GetFocusedRowCellValue("azavd_id").ToString();

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a aprovação ?") == DialogResult.No)
            {
                return;
            }

            if (!string.IsNullOrEmpty(sID))
            {
                Aprovar(sID, false);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Never assigned in the shown code. Dispose disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        /// <summary>
        /// Hosts gridView_Sintetico as its MainView and is docked to fill the space below the
        /// options panel.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        /// <summary>
        /// Columns bind by FieldName. The code looks up azavd_id and azavd_visivel_gr, so those
        /// field names must match the stored procedure's result.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        /// <summary>
        /// Releases the designer container when disposing, then lets the base class release the
        /// child controls.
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
        /// Builds the layout: a 36-pixel options panel docked at the top, the grid filling the
        /// rest, and nine columns. The Última Alteração and Alterado Por columns are not set
        /// visible, so they start hidden and can be shown through the columns button. The
        /// Columns["azavd_visivel_gr"] lookup in Inicializar_Componentes finds the GR column by the
        /// field name set here.
        /// </summary>
        private void InitializeComponent()
        {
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
    }
}
