/*
 * Shows route types in a read-only grid loaded from a stored procedure, and adds Novo, Detalhes,
 * Excluir and Fechar buttons to a host's ribbon page. Criar_Ribbon stores the ribbon that
 * Gerenciar_Ribbon later searches by button name, so the button states follow the grid only after
 * Criar_Ribbon has run. Gerenciar_Ribbon is re-run on focus, selection and filter changes, and
 * after each reload. Carregar applies the grid options once and reloads on every call. The dialog
 * buttons reload the grid when the dialog returns OK, and the Detalhes path refocuses the edited
 * row by its rotaft_id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Winforms.Util;
using Util;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Rotas
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Tipo_Rota_Sintetico : UserControl
    {
        /// <summary>
        /// Set by Criar_Ribbon; Gerenciar_Ribbon looks up the Detalhes and Excluir buttons in it by
        /// name.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true only after a Carregar whose reload finished, so Inicializar_Componentes
        /// runs once.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Tipo_Rota_Sintetico()
        {
            InitializeComponent();
            // A double-click behaves like the Detalhes button; passing null args works because
            // that handler reads only the focused row.
            gridView_Sintetico.DoubleClick += delegate (object s, System.EventArgs ee)
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };
            gridView_Sintetico.FocusedRowChanged += delegate (object s, FocusedRowChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.SelectionChanged += delegate (object s, DevExpress.Data.SelectionChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.ColumnFilterChanged += delegate (object s, System.EventArgs e)
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.RowCellStyle += new RowCellStyleEventHandler(GridView_Sintetico_RowCellStyle);
        }

        private void Inicializar_Componentes()
        {
            // Binds the option bar to this grid; only its columns, export and print buttons are
            // shown.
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
            // The options collected here are applied in one call below: cells are not editable,
            // the search panel and footer are on, and the auto-filter row and grouping panel are
            // off.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos_GridView = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objAtributos_GridView.Editavel = DefaultBoolean.False;
            objAtributos_GridView.Quebrar_Linha_Header = DefaultBoolean.True;
            objAtributos_GridView.Quebrar_Linha_Row = false;
            objAtributos_GridView.Exibir_Auto_Filtro = DefaultBoolean.False;
            objAtributos_GridView.Exibir_Indicador_Registro = DefaultBoolean.False;
            objAtributos_GridView.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            objAtributos_GridView.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objAtributos_GridView.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            objAtributos_GridView.Exibir_Rodape = DefaultBoolean.True;
            objAtributos_GridView.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            objAtributos_GridView.Exibir_Checkbox_Selecao = false;
            objAtributos_GridView.Exibir_Foco_Na_Selecao = true;
            objAtributos_GridView.Exibir_Painel_Busca = true;
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos_GridView);
            Gerenciar_Ribbon();
        }

        private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
        }

        public void Carregar()
        {
            // If Atualizar_Grid throws, myCarregado stays false and the next Carregar runs
            // Inicializar_Componentes again.
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty id skips the refocus loop, so the grid keeps its default focus after
            // binding.
            this.Atualizar_Grid(string.Empty);
        }

        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Tipo_Rota_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // Only the first table of the procedure's result is bound, and each call replaces the
            // data source.
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    // Appending "" turns a null cell into an empty string, and both sides are
                    // upper-cased, so an id of "ab12" matches a row whose rotaft_id is "AB12"; the
                    // first match is focused and the loop stops.
                    if ((gridView_Sintetico.GetRowCellValue(i, "rotaft_id") + "").ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objConexao.Fechar();
            objConexao = null;
            Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon()
        {
            // The empty catch swallows any failure in finding or enabling the buttons, so the grid
            // events that call this method never see an exception.
            try
            {
                // The buttons are enabled only for exactly one key: with no row, or with two rows
                // selected, Count is 0 or 2 and both buttons are disabled.
                List<string> ItensSelecionados = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "rotaft_id", false);
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes").Enabled = ItensSelecionados.Count == 1;
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Excluir").Enabled = ItensSelecionados.Count == 1;
            }
            catch
            {
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            var RibbonPageGroup_Principal = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            RibbonPageGroup_Principal.Tag = "##";
            var BarButtonItem_Novo = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(RibbonPageGroup_Principal, null, true, false);
            BarButtonItem_Novo.ItemClick += ObjBotao_Novo_ItemClick;
            var BarButtonItem_Detalhes = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(RibbonPageGroup_Principal, null, true, false);
            BarButtonItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
            var BarButtonItem_Excluir = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(RibbonPageGroup_Principal, null, true, false);
            BarButtonItem_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;
            var RibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            RibbonPageGroup_Fechar.Tag = "##";
            var BarButtonItem_Fechar = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(RibbonPageGroup_Fechar, null, true, false);
            BarButtonItem_Fechar.ItemClick += delegate (object e, ItemClickEventArgs s)
            {
                this.ParentForm.Close();
            };
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, so nothing is deleted and no prompt
            // appears.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // Returning here comes before the busy state starts, so no matching Descansar is
            // needed.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) return;
            // Paired with CALTARIX_Trabalho_Descansar in the finally block, so the grid leaves the
            // busy state even when the deletion fails.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            string sID_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("rotaft_id") + "";
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                var objTipoRotaExcluir = new BriveVan.Objetos.clsTipo_Rota(Sessao.Sessao_Atual, objConexao);
                // The focused row's rotaft_id identifies the record to delete.
                objTipoRotaExcluir.ID = sID_Selecionado;
                objTipoRotaExcluir.Excluir();
                // Reloaded without an id, so no row is refocused after the delete.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                // Errors from opening the connection, deleting or reloading are handed to
                // Erros.Processar_Erro instead of reaching the caller.
                Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // The global busy state covers only loading the dialog's data; it ends before
            // ShowDialog, while the user edits.
            Trabalho.Iniciar();
            string sID_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("rotaft_id") + "";
            var objfrmManutencao_Tipo_Rota = new frmTipo_Rota();
            objfrmManutencao_Tipo_Rota.ID = sID_Selecionado;
            objfrmManutencao_Tipo_Rota.Carregar();
            Trabalho.Descansar();
            if (objfrmManutencao_Tipo_Rota.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                // Passing the edited id refocuses that row after the reload.
                Atualizar_Grid(sID_Selecionado);
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A new dialog is opened without an ID; on OK the grid reloads with no row refocused.
            var objfrmManutencao_Tipo_Rota = new frmTipo_Rota();
            if (objfrmManutencao_Tipo_Rota.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
