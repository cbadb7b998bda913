/*
 * Lists route types in a grid filled from a stored procedure, with ribbon buttons to create, open,
 * delete and close. Criar_Ribbon stores the ribbon in myRibbonControl. Gerenciar_Ribbon reads it
 * to enable Detalhes and Excluir only when exactly one key is selected, and any failure there,
 * such as the ribbon not being set yet, is swallowed. Carregar runs the one-time grid setup on its
 * first call and reloads the data on every call. After a dialog returns OK or a delete succeeds,
 * the grid is reloaded, and after an edit the edited row is focused again.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtControl;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Rotas
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Tipo_Rota_Sintetico : UserControl
    {
        public uscManutencao_Tipo_Rota_Sintetico()
        {
            InitializeComponent();

            // Double-click reuses the Detalhes handler, which never reads its event args, so
            // passing null is enough.
            gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);

            // Focus, selection and filter changes can each change the selected keys, so the button
            // state is recomputed after each one.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;
        }
        private void Inicializar_Componentes()
        {
            // Binds the options bar to this grid, and of its buttons only columns, export and
            // print are shown.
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

            Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos_GridView = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos_GridView);

            // Runs last so the buttons reflect the grid as configured above.
            Gerenciar_Ribbon();
        }
        #region Eventos

        private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            
        }

        #endregion


        #region Métodos
        public void Carregar()
        {
            // myCarregado is set only after Atualizar_Grid returns, so if loading throws, the next
            // call repeats the initialization.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            Atualizar_Grid();

            myCarregado = true;
        }
        private void Atualizar_Grid() 
        {
            // An empty id skips the row search, so focus stays wherever the rebind leaves it.
            Atualizar_Grid(string.Empty);
        }
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Tipo_Rota_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // The first table of the procedure's DataSet becomes the grid source, and the existing
            // columns bind to rotaft_id and rotaft_nome.
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            //Seleciono o registro requerido caso ele tenha sido informado
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear search over the row handles; the first row whose id matches ignoring case
                // wins, for example "ab12" matches "AB12". If nothing matches, focus is left
                // unchanged.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "rotaft_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objConexao.Fechar();
            objConexao = null;

            // The rows have just changed, so the button state is recomputed.
            Gerenciar_Ribbon();
        }
        private void Gerenciar_Ribbon()
        {
            try
            {
                // With exactly one key both buttons are enabled, while with zero or two selected
                // rows both are disabled.
                List<string> objLista_Selecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("rotaft_id", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = objLista_Selecionados.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = objLista_Selecionados.Count == 1;

            }
            catch { }
        }
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Kept for Gerenciar_Ribbon, which looks the buttons up by name on this ribbon.
            myRibbonControl = objRibbonPage.Ribbon;

            #region Página principal

            //Grupo Principal
            {
                DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
                objRibbonPageGroup_Principal.Tag = "##";

                DevExpress.XtraBars.BarButtonItem objBotao_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null);
                objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

                DevExpress.XtraBars.BarButtonItem objBotao_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null);
                objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

                DevExpress.XtraBars.BarButtonItem objBotao_Excluir = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir(null);
                objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;
            }
            //Grupo Fechar
            {
                DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
                objRibbonPageGroup.Tag = "##";
                DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objRibbonPageGroup.CALTARIX_Criar_Botao_Fechar();
                // Closes the hosting form rather than just this control.
                objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };
            }

            #endregion
        }
        #endregion

        #region Ribbon
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, so nothing happens.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // Confirmation comes before the busy state is started or any connection is opened.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            // Paired with Descansar in the finally block, so the busy state ends even when the
            // delete throws.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            string sId = gridView_Sintetico.GetFocusedRowCellValue("rotaft_id").ToString();

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The record is deleted through clsTipo_Rota using the current session and this
                // connection. The grid is then reloaded without an id, because the deleted row no
                // longer exists.
                clsTipo_Rota objTipo_Rota = new clsTipo_Rota(Util.Sessao.Sessao_Atual, objConexao);
                objTipo_Rota.ID = sId;
                objTipo_Rota.Excluir();
                Atualizar_Grid();
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
            finally
            {
                // The connection is null here if its constructor threw.
                if (objConexao != null) objConexao.Fechar();

                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // The busy state covers only loading the record, and it ends before ShowDialog so the
            // modal dialog is not shown as busy.
            Util.Trabalho.Iniciar(true);

            string sId = gridView_Sintetico.GetFocusedRowCellValue("rotaft_id").ToString();

            frmTipo_Rota objFormulario = new frmTipo_Rota();
            // The id must be set before Carregar so the form loads that record.
            objFormulario.ID = sId;
            objFormulario.Carregar();

            Util.Trabalho.Descansar();

            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                // Passing the id makes the reload refocus the edited row.
                Atualizar_Grid(sId);
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No ID is set, so the form opens for a new record. The reload that follows passes no
            // id, so focus is not moved to the new row.
            frmTipo_Rota objFormulario = new frmTipo_Rota();
            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        #endregion
    }
}
