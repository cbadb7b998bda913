/*
 * Shows inventory counts in a read-only grid filled by a stored procedure, filters it by status
 * with four check buttons, and drives a ribbon whose buttons act on the focused count. The host
 * calls Criar_Ribbon to build the ribbon and store it, and Carregar to set up the grid once and
 * then reload it. Gerenciar_Ribbon does nothing until Criar_Ribbon has stored the ribbon. After
 * that it runs again on every focus, selection or filter change and after every reload. Actions
 * that change data reload the grid and keep focus on the same inventory key.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Extensions;
using BriveVan._Util.Seguranca;
using BriveVan.Objetos.Inventario;
using Detalhes = BriveVan.Estoque.Manutencao_Inventario.Contagem.Detalhes;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Contagem_Sintetico : UserControl
    {
        /// <summary>
        /// Key under which this grid's saved layouts are loaded for the logged-in user; it goes
        /// through Guid.Parse, so it must stay a valid GUID string.
        /// </summary>
        private const string myGrid_Layout_ID = "D2C8D844-DC4C-440C-88CA-5570D1DEB65B";

        /// <summary>
        /// Set by the first Carregar so that later calls skip Inicializar_Componentes and only
        /// reload the data.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Only wires events here; grid options, filter and layouts wait for the first Carregar.
        /// </summary>
        public uscManutencao_Contagem_Sintetico()
        {
            InitializeComponent();

            // Double-click reuses the Detalhes ribbon handler, which never reads its event args,
            // so null is passed.
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Button state depends on the focused row, the number of selected keys and which rows
            // pass the filter, so all three events re-evaluate it.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
            // All four status buttons share one handler, which reads their Checked states in a
            // fixed order rather than the sender.
            checkButton_Todos.CheckedChanged += CheckButton_CheckedChanged;
            checkButton_Aberto.CheckedChanged += CheckButton_CheckedChanged;
            checkButton_Concluido.CheckedChanged += CheckButton_CheckedChanged;
            checkButton_Processado.CheckedChanged += CheckButton_CheckedChanged;
        }

        private void Inicializar_Componentes()
        {
            // Grid
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
            // Applies whichever status button is already checked and sets the initial button state
            // before any data is bound.
            CheckButton_CheckedChanged(null, null);
            Gerenciar_Ribbon();
        }

        private void CheckButton_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButton_Todos.Checked)
                gridView_Sintetico.ActiveFilterString = String.Empty;
            else if (checkButton_Aberto.Checked)
                gridView_Sintetico.ActiveFilterString = "[S] = 'A'";
            else if (checkButton_Concluido.Checked)
                gridView_Sintetico.ActiveFilterString = "[S] = 'C'";
            else if (checkButton_Processado.Checked)
                gridView_Sintetico.ActiveFilterString = "[S] = 'P'";
            else
                gridView_Sintetico.ActiveFilterString = String.Empty;
        }

        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            Atualizar_Grid(String.Empty);
        }

        /// <summary>
        /// Reloads all rows and tries to refocus one inventory by its inve_pkey. If no key is
        /// given, the key of the currently focused row is read first, because that row handle
        /// points into the data about to be replaced. Matching ignores case, and the first match
        /// gets focus. If no row matches, focus is left wherever the grid puts it.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            var objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Contagem_Sintetico_Atualizar_Grid");

            objCon.Carregar_Stored_Procedure(objSP);

            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    // A null cell value makes ToString throw; that case is treated as having no
                    // row to refocus.
                    try
                    {
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }

            // Only the first table returned by the procedure is bound.
            gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // RowCount covers only rows that pass the active status filter, so an inventory
                // hidden by the filter cannot be refocused.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "inve_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection is closed only after the data table is bound; the busy state started
            // above ends only after the ribbon has been updated.
            objCon.Fechar();

            Gerenciar_Ribbon();

            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Buttons that act on one count are enabled only when a row is focused and exactly one key
        /// is selected; otherwise all four are disabled.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                List<string> objPks = gridView_Sintetico.CALTARIX_Pegar_Chaves("inve_pkey");

                if (gridView_Sintetico.FocusedRowHandle >= 0 && objPks.Count == 1)
                {
                    // A DBNull date converts to an empty string, so an empty stop date means the
                    // count is still open.
                    string stop_date = gridView_Sintetico.GetFocusedRowCellValue("inve_stop_date").ToString();
                    // Convert.ToBoolean throws on DBNull; like a button name that is not found,
                    // that lands in the catch below and leaves the buttons as they were.
                    bool bLote = Convert.ToBoolean(gridView_Sintetico.GetFocusedRowCellValue("inve_inventario_lote"));

                    // Lot inventories hide Lançar Contagem entirely, whatever their dates.
                    if (bLote)
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Contagem_01_Padrao", false).Visibility = BarItemVisibility.Never;
                    }
                    else
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Contagem_01_Padrao", false).Visibility = BarItemVisibility.Always;
                    }

                    string update_date = gridView_Sintetico.GetFocusedRowCellValue("inve_update_date").ToString();

                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar", false).Enabled = stop_date.IsNullOrWhiteSpace();
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Contagem_01_Padrao", false).Enabled = stop_date.IsNullOrWhiteSpace();
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = objPks.Count == 1;
                    // Processing is allowed only after the count is closed and before it has an
                    // update date. For example, stop date set and update date empty enables
                    // Processar and disables Encerrar and Lançar Contagem.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Processar_Contagem", false).Enabled = !stop_date.IsNullOrWhiteSpace() && update_date.IsNullOrWhiteSpace();
                }
                else
                {
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar", false).Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Contagem_01_Padrao", false).Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Processar_Contagem", false).Enabled = false;
                }
            }
            catch
            {
                // ignora
            }
        }

        /// <summary>
        /// Keeps the page's ribbon for Gerenciar_Ribbon and builds four groups of buttons. The item
        /// names passed here must match the names Gerenciar_Ribbon looks up.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            #region "Principal"

            var objGrupo1 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo1.Tag = "##";

            var objBotao1_1 = objGrupo1.CALTARIX_Criar_Botao_Novo(null, true, false);
            objBotao1_1.ItemClick += ObjBotao_Novo_ItemClick;

            #endregion

            #region "Contagem"

            var objGrupo2 = objRibbonPage.CALTARIX_Criar_Grupo("Contagem", "ribbonPageGroup_Contagem");
            objGrupo2.Tag = "##";

            var objBotao2_1 = objGrupo2.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            objBotao2_1.ItemClick += ObjBotao_Detalhes_ItemClick;

            // Uses an image from the control's own SVG collection, so that key must exist there.
            var objBotao2_2 = objGrupo2.CALTARIX_Criar_Botao("Lançar Contagem", "barButtonItem_Contagem_01_Padrao", svgImageCollection["barcodeshowtext"], null, true, false);
            objBotao2_2.ItemClick += ObjBotao_Contagem_01_Padrao_ItemClick;

            #endregion

            #region "Movimento"

            var objGrupo3 = objRibbonPage.CALTARIX_Criar_Grupo("Movimento", "ribbonPageGroup_Movimento");
            objGrupo3.Tag = "##";

            // Reuses the Concluido check button's SVG as the icon.
            var objBotao3_1 = objGrupo3.CALTARIX_Criar_Botao("Encerrar Contagem", "barButtonItem_Encerrar", checkButton_Concluido.ImageOptions.SvgImage, null, true, false);
            objBotao3_1.ItemClick += ObjBotao_Encerrar_ItemClick;

            var objBotao3_2 = objGrupo3.CALTARIX_Criar_Botao("Processar Contagem", "barButtonItem_Processar_Contagem", CALTARIX.Resources.Icones_16.Processar, CALTARIX.Resources.Icones_32.Processar, null, true, false);
            objBotao3_2.ItemClick += ObjBotao_Processar_ItemClick;

            #endregion

            #region "Fechar"

            var objGrupo4 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo4.Tag = "##";

            var objBotao4_1 = objGrupo4.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the form that hosts this control, not just the control.
            objBotao4_1.ItemClick += (e, s) => { ParentForm.Close(); };

            #endregion
        }

        /// <summary>
        /// Opens the count entry form modally for the focused inventory and passes it only the key;
        /// the grid is not reloaded when the dialog closes.
        /// </summary>
        private void ObjBotao_Contagem_01_Padrao_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // The busy indicator covers only loading the form and is ended before the dialog
            // opens, so it is not left on while the user works.
            Util.Trabalho.Iniciar(true);

            // -------------------------------

            var sID = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString();

            var objFrm = new frmContagem_Lancamento(1);
            objFrm.Carregar(new clsInventario(null) { Pkey = sID });

            // -------------------------------

            Util.Trabalho.Descansar();

            if (objFrm != null)
                objFrm.ShowDialog();
        }

        /// <summary>
        /// Runs in this order: user confirmation, then permission check, then closing the count,
        /// then a grid reload. Declining or failing the check stops before any database call.
        /// </summary>
        private void ObjBotao_Encerrar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma conclusão do processo de contagem?") == DialogResult.No)
                return;

            var objRestricao = new clsRestricoes();

            objRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_INV_CONT_ENCERRAR");

            // The caller string is built as the full type name plus the method name, for example
            // "BriveVan.Estoque.Manutencao_Inventario.Contagem.uscManutencao_Contagem_Sintetico.ObjBotao_Encerrar_ItemClick()".
            if (!objRestricao.Validar(string.Empty, string.Empty, this.GetType().FullName + '.' + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null))
                return;
            objRestricao = null;

            string inve_pkey = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString();

            CALTARIX.ConexaoSqlClient objCon = null;

            try
            {
                objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var objInventario = new clsInventario(Util.Sessao.Sessao_Atual, objCon);
                objInventario.Pkey = inve_pkey;
                objInventario.Encerrar_Inventario();

                // Atualizar_Grid opens its own connection; the one made here serves only
                // Encerrar_Inventario.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                // Any failure, including one during the reload, goes to the shared error handler
                // instead of escaping the click event.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it is still open, so a failure while building
                // it does not cause a second error.
                if ((objCon != null) && (objCon.Estado_Conexao == ConnectionState.Open))
                    objCon.Fechar();
            }
        }

        /// <summary>
        /// Shows the processing form modally and then reloads the grid, whatever the dialog result
        /// was. The reload refocuses the same inventory, so the button state reflects its new
        /// dates.
        /// </summary>
        private void ObjBotao_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            // -------------------------------

            var sID = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString();

            var objFrm = new frmInventario_Processamento();
            objFrm.Carregar(new clsInventario(null) { Pkey = sID });

            // -------------------------------

            Util.Trabalho.Descansar();
            objFrm.ShowDialog();

            Atualizar_Grid();
        }

        /// <summary>
        /// Branches on the lot flag. Regular inventories open a non-modal detail form as a child of
        /// the main MDI window, while lot inventories open a serial-number form modally. Each
        /// branch ends the busy indicator before showing its form.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            // -------------------------------

            var sID = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString();
            bool bLote = Convert.ToBoolean(gridView_Sintetico.GetFocusedRowCellValue("inve_inventario_lote"));
            if (!bLote)
            {
                var objFrm = new Detalhes.frmContagem_Detalhe();
                objFrm.Carregar(new clsInventario(null) { Pkey = sID });

                // -------------------------------

                Util.Trabalho.Descansar();

                objFrm.MdiParent = Util.FormularioMDI;
                objFrm.Show();
            }
            else
            {
                var objFrm = new frmContagem_Num_Serie();
                objFrm.Carregar(new clsInventario(null) { Pkey = sID });
                // -------------------------------

                Util.Trabalho.Descansar();

                objFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads only when the new-count dialog returns OK; the reload keeps focus on the
        /// previously focused inventory rather than the new one.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frmContagem_Novo = new frmContagem_Novo();
            if (frmContagem_Novo.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }
    }
}
