/*
 * Lists records returned by a stored procedure in a read-only grid and drives a ribbon with New,
 * Details, Delete and Close buttons around that grid. The host calls Criar_Ribbon first, which
 * stores the ribbon that Gerenciar_Ribbon later searches by button name, then Carregar, which
 * configures the grid once and loads the data. Details and New open a modal record form and reload
 * the grid only when it returns OK. Delete removes the focused record and reloads. Every refresh,
 * focus, selection or filter change re-runs Gerenciar_Ribbon, so Details and Delete stay enabled
 * only while exactly one record is selected.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Fiscal.Solicitacao_Tratativa_Fiscal
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Solicitacao_Tratativa_Fiscal_Retorno_Sintetico : UserControl
    {
        public uscManutencao_Solicitacao_Tratativa_Fiscal_Retorno_Sintetico()
        {
            // The handlers below are attached before Criar_Ribbon has set myRibbonControl; any
            // early Gerenciar_Ribbon call fails inside its own try and is ignored.
            InitializeComponent();

            ((DevExpress.XtraGrid.Views.Base.BaseView)gridView_Sintetico).DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            ((DevExpress.XtraGrid.Views.Base.ColumnView)gridView_Sintetico).FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            ((DevExpress.XtraGrid.Views.Base.ColumnView)gridView_Sintetico).SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            ((DevExpress.XtraGrid.Views.Base.ColumnView)gridView_Sintetico).ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Binds the options bar to the grid, showing only its columns, export and print buttons,
        /// and makes the view read-only with a footer and a search panel but no auto-filter row or
        /// grouping panel.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //--Opções do Grid de Detalhes
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            ExtGridView.GridView_Atributos objAtributos_GridView = new ExtGridView.GridView_Atributos();
            objAtributos_GridView.Editavel = DevExpress.Utils.DefaultBoolean.False;
            objAtributos_GridView.Quebrar_Linha_Header = DefaultBoolean.True;
            objAtributos_GridView.Quebrar_Linha_Row = false;
            objAtributos_GridView.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            objAtributos_GridView.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            objAtributos_GridView.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            objAtributos_GridView.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objAtributos_GridView.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            objAtributos_GridView.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objAtributos_GridView.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            objAtributos_GridView.Exibir_Checkbox_Selecao = false;
            objAtributos_GridView.Exibir_Foco_Na_Selecao = true;
            objAtributos_GridView.Exibir_Painel_Busca = true;
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, objAtributos_GridView);

            // Sets the button state once the grid is configured, even before any data has been
            // loaded.
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            // myCarregado limits grid configuration to the first call, while every call still
            // reloads the data.
            if (myCarregado == false) { Inicializar_Componentes(); }

            Atualizar_Grid();

            myCarregado = true;
        }

        /// <summary>
        /// Atualiza o grid.
        /// </summary>
        private void Atualizar_Grid()
        {
            // An empty ID makes the overload skip its reselection loop, so the focus stays
            // wherever the new data source puts it.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Atualiza o grid selecionando o item informado, caso haja.
        /// </summary>
        /// <param name="sID_Item_Selecionado">ID do item a ser selecionado no grid.</param>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // A new connection is opened for each refresh and closed once the data is bound.
            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            //--Chama a procedure que carregará os dados
            var objProcedure = new Stored_Procedure("sp_uscManutencao_Solicitacao_Tratativa_Fiscal_Retorno_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objProcedure);
            // Replacing the data source drops the previous focus, which is why the loop below
            // searches for the requested ID again.
            gridControl_Sintetico.DataSource = objProcedure.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // The first data row whose stfsr_id matches, ignoring case, takes the focus; for
                // example "ab1" matches "AB1". When nothing matches, the focus is left unchanged.
                for (int i = 0; i < gridView_Sintetico.DataRowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "stfsr_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objConexao.Fechar();
            objConexao = null;

            // The ribbon is updated after every reload because the rows and selection may have
            // changed.
            Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon()
        {
            try
            {
                // Collects the stfsr_id values of the selected rows. Exactly one key enables both
                // buttons, so 0 or 2 selected rows disable them.
                var itens = gridView_Sintetico.CALTARIX_Pegar_Chaves("stfsr_id");

                //--Habilitar ou desabilitar os botões da Ribbon
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (itens.Count == 1);
                // The empty catch means any failure, such as the ribbon not existing yet, leaves
                // both buttons in their previous state.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (itens.Count == 1);
            }
            catch
            {
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The ribbon is kept so that Gerenciar_Ribbon can look up the Details and Delete
            // buttons by name later.
            myRibbonControl = objRibbonPage.Ribbon;

            //--Principal
            var Grupo_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            Grupo_Principal.Tag = "##";
            var Botao_Novo = Grupo_Principal.CALTARIX_Criar_Botao_Novo(null, true);
            Botao_Novo.ItemClick += ObjBotao_Novo_ItemClick;
            var Botao_Detalhes = Grupo_Principal.CALTARIX_Criar_Botao_Detalhes(null, true);
            Botao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
            var Botao_Excluir = Grupo_Principal.CALTARIX_Criar_Botao_Excluir(null, true);
            Botao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            //--Fechar
            var Botao_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            Botao_Fechar.Tag = "##";
            var Botao_D4Sign_Configurar = Botao_Fechar.CALTARIX_Criar_Botao_Fechar(null, true);
            // Closing the parent form ends this screen along with the form that hosts it.
            Botao_D4Sign_Configurar.ItemClick += new ItemClickEventHandler((e, s) => { this.ParentForm.Close(); });
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to delete.
            if (gridView_Sintetico.FocusedRowHandle < 0) { return; }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) { return; }
            // The grid's busy state is started here and ended in finally, so it is cleared on both
            // success and error.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            var piID = gridView_Sintetico.GetFocusedRowCellValue("stfsr_id").ToString();
            ConexaoSqlClient objCon = null;
            try
            {
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var objClasse = new clsSolicitacao_Tratativa_Fiscal_Retorno(Util.Sessao.Sessao_Atual, objCon);
                objClasse.ID = piID;
                objClasse.Excluir();

                // Reloads without a selection because the deleted record no longer exists.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                // Errors go to the shared handler, and the grid is not reloaded in that case.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // objCon stays null if its constructor threw, hence the null-conditional call.
                objCon?.Fechar();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Also reached from a grid double-click, with null event arguments that this method never
        /// reads.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) { return; }

            // The busy indicator covers only the loading of the form and is cleared before the
            // modal dialog opens.
            Util.Trabalho.Iniciar(true);
            var ID = gridView_Sintetico.GetFocusedRowCellValue("stfsr_id").ToString();
            var Form = new BriveVan.Cadastros.Fiscal.Solicitacao_Tratativa_Fiscal.frmSolicitacao_Tratativa_Fiscal_Retorno();
            Form.ID = ID;
            Form.Carregar();
            Util.Trabalho.Descansar();
            // Only an OK result reloads the grid, and it then refocuses the same ID.
            if (Form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid(ID);
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the form without an ID for a new record.
            var Form = new BriveVan.Cadastros.Fiscal.Solicitacao_Tratativa_Fiscal.frmSolicitacao_Tratativa_Fiscal_Retorno();
            if (Form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                // Reloads without a selection because the new record's ID is not known here.
                Atualizar_Grid();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
