/*
 * Lists the shipping-packaging records in a read-only grid and drives ribbon buttons to create,
 * open, delete and price the focused record. The host calls Criar_Ribbon, which stores the ribbon
 * that Gerenciar_Ribbon looks buttons up in, and then Carregar, which sets up the grid once and
 * then loads the rows. Atualizar_Grid fills the grid from one stored procedure, and each button
 * that opens a dialog calls it again only when the dialog returns OK. Gerenciar_Ribbon runs on
 * focus, selection and filter changes, so the Detalhes and Lista Preço buttons follow what is
 * selected.
 */
using Mensagem = BriveVan.Util.Mensagem;
using CALTARIX;
using CALTARIX.Resources;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Materiais.Manutencao_Embalagem_Despacho
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Embalagem_Despacho_Sintetico : UserControl
    {
        /// <summary>
        /// Key passed as a Guid to CALTARIX_Carregar_Layouts so that this grid's saved layouts are
        /// loaded for the logged-in user; Guid.Parse throws if the text is not a valid GUID.
        /// </summary>
        private const string myGrid_Layout_ID = "F10E0B80-EAA8-4C5C-8F3A-56875A3BFC72";
        #region Objetos Privados

        /// <summary>
        /// Assigned only in Criar_Ribbon; Gerenciar_Ribbon finds its buttons through it.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Set once Carregar has finished, so later calls to Carregar reload rows without running
        /// Inicializar_Componentes again.
        /// </summary>
        private bool myCarregado = false;

        #endregion

        #region Construtores

        public uscManutencao_Embalagem_Despacho_Sintetico()
        {
            InitializeComponent();

            // The filter container's refresh and clear events go to the same methods the control
            // uses itself, so both paths give the same result.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Grid();
            };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                Limpar_Filtros();
            };

            // A double-click acts like the Detalhes button; the handler never reads its event
            // args, so passing null does no harm.
            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };
            // Three events can change which rows count as selected, so each one recomputes which
            // ribbon buttons are enabled.
            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        #endregion

        #region Métodos Privados

        private void Limpar_Filtros()
        {
        }
        /// <summary>
        /// Runs once, from the first Carregar. Linking the options bar to the grid and to the
        /// filter panel comes before loading layouts, so the loaded layouts apply to this grid.
        /// </summary>
        private void Inicializar_Componentes()
        {

            //Controla o CALTARIXOpcoesGridView_Principal
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            // Of the options bar buttons, only Colunas, Exportar and Imprimir are shown.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);


            // Read-only grid with an auto-filter row, a search panel and wrapped header text; rows
            // do not wrap and there are no vertical lines.
            ExtGridView.GridView_Atributos gridviewAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, gridviewAtributos);

            Gerenciar_Ribbon();
            Limpar_Filtros();
        }
        /// <summary>
        /// Later calls skip setup and only reload the rows.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }
        private void Atualizar_Grid()
        {
            // An empty id skips the refocus loop, so the grid keeps the row focus the view gives
            // after rebinding.
            Atualizar_Grid(String.Empty);
        }
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Iniciar is paired with Descansar in the finally block, so the busy state ends even
            // when the query throws.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
            objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objDados = new Stored_Procedure("sp_uscManutencao_Embalagem_Despacho_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objDados);
            
            // The grid binds straight to the first table the procedure returns; the columns read
            // fields such as embds_id and embds_descricao from it.
            gridControl_Sintetico.DataSource = objDados.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Compares as upper-case text and stops at the first match, so with two rows
                // having ID "ab" and "AB", searching "Ab" focuses whichever comes first.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objConexao.Fechar();
            // After Fechar the variable is cleared so the finally block does not try to close the
            // connection a second time.
            objConexao = null;

            Gerenciar_Ribbon();
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
            }
        }
        private void Gerenciar_Ribbon()
        {
            try
            {
                // Reads the embds_id keys of the selected rows: Detalhes is enabled for one or
                // more keys and Lista Preço only for exactly one, so with three rows selected
                // Detalhes is on and Lista Preço is off.
                List<string> listSelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("embds_id", false);
                ((DevExpress.XtraBars.BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false)).Enabled = listSelecionados.Count > 0;
                ((DevExpress.XtraBars.BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Moeda", false)).Enabled = listSelecionados.Count == 1;
            }
            catch { 
                ((DevExpress.XtraBars.BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false)).Enabled = false;
                ((DevExpress.XtraBars.BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Moeda", false)).Enabled = false;
            }
            
        }
        #endregion

        /// <summary>
        /// Builds the Principal group (Novo, Detalhes, Excluir, Lista Preço) and a Fechar group on
        /// the given page. The button names given here are the ones Gerenciar_Ribbon looks up, so
        /// renaming one needs the same change there.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            DevExpress.XtraBars.BarButtonItem barButtonItem_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
            barButtonItem_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            barButtonItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Excluir", "barButtonItem_Excluir", Icones_16.Excluir, Icones_32.Excluir);
            barButtonItem_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            DevExpress.XtraBars.BarButtonItem barButtonItem_Moeda = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Lista Preço", "barButtonItem_Moeda", Icones_16.Moeda_2, Icones_32.Moeda_2);
            barButtonItem_Moeda.ItemClick += ObjBotao_Moeda_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control, not just the control.
            barButtonItem_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };          
        }
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row has focus, so there is nothing to delete.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            if (Mensagem.Exibir_Pergunta_Sim_Nao("Tem certeza que deseja excluir o registro? ") == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                
                // Deletion goes through the record object, built with the current session and this
                // connection and keyed by the focused row's embds_id.
                BriveVan.Objetos.clsEmbalagem_Despacho objItem = new BriveVan.Objetos.clsEmbalagem_Despacho(Sessao.Sessao_Atual, objConexao);
                objItem.ID = gridView_Sintetico.GetFocusedRowCellValue("embds_id").ToString();
                objItem.Excluir();
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            Util.Trabalho.Descansar();
            // Reloading drops the deleted row from the grid and recomputes the ribbon state.
            Atualizar_Grid();
        }
        private void ObjBotao_Moeda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);
            // The price form gets the packaging id and loads its own grid while the busy state is
            // shown, before the modal dialog opens.
            frmEmbalagem_Despacho_Preco myForm = new frmEmbalagem_Despacho_Preco();
            myForm.myEmbalagem_Despacho_ID = gridView_Sintetico.GetFocusedRowCellValue("embds_id").ToString();
            myForm.Atualizar_Grid();
            Util.Trabalho.Descansar();

            if (myForm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);
            // The record is loaded by id before ShowDialog, so the dialog opens already filled;
            // the list reloads only when it returns OK.
            frmEmbalagem_Despacho myForm = new frmEmbalagem_Despacho();
            myForm.ID = gridView_Sintetico.GetFocusedRowCellValue("embds_id").ToString();
            myForm.Carregar();
            Util.Trabalho.Descansar();

            if (myForm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the same form as Detalhes but without an id or Carregar call, so it starts as
            // a new record.
            frmEmbalagem_Despacho myForm = new frmEmbalagem_Despacho();

            if (myForm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
    }
}
