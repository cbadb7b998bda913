/*
 * Shows a single grid of records read from one stored procedure and wires ribbon buttons that open
 * the create, detail, delete, access-rights and destinations actions for the focused row. The host
 * must call Criar_Ribbon before the first Carregar, because Gerenciar_Ribbon reads the ribbon it
 * stores to enable or disable buttons. Carregar sets up the grid options only on its first call,
 * then reloads the data on every call. Focus, selection and filter changes on the grid all re-run
 * Gerenciar_Ribbon, so the button states follow what the user has selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Posicao_Item_Pedido_Venda_Sintetico : UserControl
    {
        /// <summary>
        /// Set by Criar_Ribbon and read by Gerenciar_Ribbon; it stays null until the ribbon is
        /// built.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true after the first Carregar, so Inicializar_Componentes runs only once.
        /// </summary>
        bool myCarregado;

        public uscManutencao_Posicao_Item_Pedido_Venda_Sintetico()
        {
            InitializeComponent();

            // A double-click reuses the details handler with null event args, since that handler
            // only reads the focused row.
            gridView_Sintetico.DoubleClick += new EventHandler((s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); });
            // These three handlers keep the ribbon button states in step with the current focus,
            // selection and filter.
            gridView_Sintetico.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler((s, ee) => { Gerenciar_Ribbon(); });
            gridView_Sintetico.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler((s, ee) => { Gerenciar_Ribbon(); });
            gridView_Sintetico.ColumnFilterChanged += new EventHandler((s, ee) => { Gerenciar_Ribbon(); });
            this.gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;
        }

        /// <summary>
        /// Points the options toolbar at the grid, choosing which toolbar buttons show, and sets
        /// the grid to read-only with a search panel and footer.
        /// </summary>
        void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            atributos.Quebrar_Linha_Row = false;
            atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Checkbox_Selecao = false;
            atributos.Exibir_Foco_Na_Selecao = true;
            atributos.Exibir_Painel_Busca = true;
            // Gives the attribute set to the shared helper, which applies it to the view.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, atributos);

            // Sets the button states at once, before any row has been chosen.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Paints the background of the color column from the Win32 color stored in each row; cells
        /// in other columns keep their default look.
        /// </summary>
        private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                object valorCor = gridView_Sintetico.GetRowCellValue(e.RowHandle, "selip_cor_win32");
                // A DBNull value becomes 0, and 0 or any negative value leaves the cell unpainted.
                // For example, 255 is red in Win32 0x00BBGGRR order, so FromWin32 returns red.
                int cor = Convert.IsDBNull(valorCor) ? 0 : Convert.ToInt32(valorCor);

                if (e.Column.FieldName == "selip_cor_win32" && cor > 0)
                {
                    e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(cor);
                }
            }
            catch (Exception ex)
            {
                // Conversion or lookup errors go to the shared error handler and are not thrown
                // back into the grid's paint code.
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Sets up the grid once, then reloads the data on each call.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            Atualizar_Grid();
            // The flag is set only after the reload returns, so if the first load throws, the next
            // call runs the setup again.
            myCarregado = true;
        }

        void Atualizar_Grid()
        {
            Atualizar_Grid(String.Empty);
        }

        /// <summary>
        /// Runs the stored procedure, binds its first table to the grid and, when an id is given,
        /// moves focus to the first row whose selip_id matches it without regard to case.
        /// </summary>
        void Atualizar_Grid(string sID_Item_Selecionado)
        {
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure stp = new CALTARIX.Stored_Procedure("sp_uscManutencao_Posicao_Item_Pedido_Venda_Sintetico_Atualizar_Grid");
            conexao.Carregar_Stored_Procedure(stp);

            gridControl_Sintetico.DataSource = stp.Retorno_DataSet.Tables[0];

            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // The loop index is used directly as the row handle, with rows searched from 0 to
                // RowCount - 1.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    // Both sides are upper-cased, so "a1" matches a stored "A1".
                    if (gridView_Sintetico.GetRowCellValue(i, "selip_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The table is already bound, so the connection can be closed here.
            conexao.Fechar();
            conexao = null;

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Enables the details, delete, rights and destinations buttons only when exactly one
        /// selip_id key is selected; zero or several keys disable them.
        /// </summary>
        void Gerenciar_Ribbon()
        {
            try
            {
                List<string> listSelecionados = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "selip_id", false);
                // Any exception, such as a null ribbon before Criar_Ribbon or a button that is not
                // found, falls into the empty catch and leaves the buttons unchanged.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = listSelecionados.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = listSelecionados.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Direitos", false).Enabled = listSelecionados.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Destinos", false).Enabled = listSelecionados.Count == 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the page's ribbon and builds three groups: Principal with new, details, delete
        /// and destinations; Segurança with the access button; and Fechar.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            grupoPrincipal.Tag = "##";
            grupoPrincipal.CALTARIX_Criar_Botao_Novo().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Novo_ItemClick);
            grupoPrincipal.CALTARIX_Criar_Botao_Detalhes().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);
            grupoPrincipal.CALTARIX_Criar_Botao_Excluir().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Excluir_ItemClick);
            // The button names given here must match the names Gerenciar_Ribbon looks up.
            grupoPrincipal.CALTARIX_Criar_Botao("Configurar Destinos", "barButtonItem_Destinos", svgImageCollection["relations"]).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(objBotao_Destinos_ItemClick);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoSeguranca = objRibbonPage.CALTARIX_Criar_Grupo("Segurança", "ribbonPageGroup_Seguranca");
            grupoSeguranca.Tag = "##";
            grupoSeguranca.CALTARIX_Criar_Botao("Administrar Acessos", "barButtonItem_Direitos", svgImageCollection["bo_user"]).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Direitos_ItemClick);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            grupoFechar.Tag = "##";
            // Closing the button closes the form that hosts this control.
            grupoFechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { this.ParentForm.Close(); };
        }

        /// <summary>
        /// Asks for confirmation, then deletes the focused record through the business object and
        /// reloads the grid without reselecting a row, since the deleted row is gone.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
            {
                return;
            }

            // The grid's busy state is ended in the finally block, whether the delete succeeds or
            // fails.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            // The key is read before the try block, so a failure here happens before the busy
            // state can be cleared.
            string sSelecionado = gridView_Sintetico.GetFocusedRowCellValue("selip_id").ToString();
            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                new BriveVan.Objetos.clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, conexao)
                {
                    ID = sSelecionado
                }.Excluir();

                // The reload happens only if Excluir returns without throwing.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                conexao.Fechar();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Opens the edit form for the focused record; when it closes with OK, reloads the grid and
        /// puts focus back on the same id.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            // The busy indicator covers only the form load and ends before the modal dialog opens.
            Util.Trabalho.Iniciar(true);

            string sSelecionado = gridView_Sintetico.GetFocusedRowCellValue("selip_id").ToString();

            frmPosicao_Item_Pedido_Venda frm = new frmPosicao_Item_Pedido_Venda();
            frm.ID = sSelecionado;
            frm.Carregar();

            Util.Trabalho.Descansar();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                // Passing the id keeps the edited row focused after the reload.
                Atualizar_Grid(sSelecionado);
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Opens the form with no ID; the grid is reloaded only when the form returns OK, and no
        /// row is refocused.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmPosicao_Item_Pedido_Venda frm = new frmPosicao_Item_Pedido_Venda();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Opens the access-rights form for the focused record, using its key converted to an
        /// integer; the dialog result is ignored and the grid is not reloaded.
        /// </summary>
        private void ObjBotao_Direitos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            string sSelecionado = gridView_Sintetico.GetFocusedRowCellValue("selip_id").ToString();
            string sDescricao = gridView_Sintetico.GetFocusedRowCellValue("selip_nome").ToString();

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();

            frmPosicao_Item_Pedido_Venda_Direitos frm = new frmPosicao_Item_Pedido_Venda_Direitos();
            frm.ID = sSelecionado.CALTARIX_ToInt32();
            frm.Carregar();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the destinations form for the focused record in the same way as the rights button:
        /// the key is converted to an integer, and the grid is not reloaded afterward.
        /// </summary>
        private void objBotao_Destinos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            string sSelecionado = gridView_Sintetico.GetFocusedRowCellValue("selip_id").ToString();
            string sDescricao = gridView_Sintetico.GetFocusedRowCellValue("selip_nome").ToString();

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();

            frmPosicao_Item_Pedido_Venda_Destinos frm = new frmPosicao_Item_Pedido_Venda_Destinos();
            frm.ID = sSelecionado.CALTARIX_ToInt32();
            frm.Carregar();
            frm.ShowDialog();
        }
    }
}
