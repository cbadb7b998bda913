/*
 * Lists the fiscal treatment request types in a grid filled from a stored procedure and drives
 * ribbon buttons to create, open and delete them. The host passes a RibbonPage to Criar_Ribbon,
 * which builds the buttons and keeps the ribbon, then calls Carregar to set up the grid once and
 * load it. Grid focus, selection and filter events, plus every reload, call Gerenciar_Ribbon,
 * which looks up the buttons in the stored ribbon. Detalhes and Novo open
 * frmSolicitacao_Tratativa_Fiscal_Tipo modally and reload the grid only when the dialog returns
 * OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Cadastros.Fiscal.Solicitacao_Tratativa_Fiscal
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Solicitacao_Tratativa_Fiscal_Tipo_Sintetico : UserControl
    {

        /// <summary>
        /// Ribbon that owns the page given to Criar_Ribbon; Gerenciar_Ribbon searches it by button
        /// name, so it is expected to be set before button states matter.
        /// </summary>
        RibbonControl myRibbonControl;

        /// <summary>
        /// Set after the first Carregar so the option bar and grid layout setup run once, while
        /// later calls only reload data.
        /// </summary>
        bool myCarregado;

        public uscManutencao_Solicitacao_Tratativa_Fiscal_Tipo_Sintetico()
        {

            // Runs before the event hookups below because it creates the grid view they attach to.
            InitializeComponent();

            //Adicionar eventos:
            this.gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes can each change which keys count as selected, so
            // each one re-evaluates the ribbon buttons.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };

        }

        /// <summary>
        /// Binds the option bar to the grid, shows only its columns, export and print buttons,
        /// applies the grid layout attributes and then syncs the ribbon; only Carregar calls it, on
        /// its first run.
        /// </summary>
        private void Inicializar_Componentes()
        {

            //Configurar a barra de opções da grid:
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            //Configurar a responsividade da Grid:
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos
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
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, objGridView_Atributos);
            
            //Gerenciar a ribbon
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Public entry point for the host: setup runs on the first call only, and every call
        /// reloads the grid.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            Atualizar_Grid();




            myCarregado = true;
        }

        /// <summary>
        /// Passing an empty ID makes the reload skip the refocus search.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Runs the stored procedure, binds its first table to the grid and, when an ID is given,
        /// focuses the first row whose stftp_id matches it ignoring case (both sides go through
        /// ToUpper, so "ab12" matches "AB12"). With no match, focus stays where the new binding
        /// left it. Finally closes the connection and syncs the ribbon.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            ConexaoSqlClient objConexaoDB = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStored = new Stored_Procedure("sp_uscManutencao_Solicitacao_Tratativa_Fiscal_Tipo_Sintetico_Atualizar_Grid");
            objConexaoDB.Carregar_Stored_Procedure(objStored);

            this.gridControl_Sintetico.DataSource = objStored.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Walks data row handles 0 to DataRowCount - 1, comparing each row's stftp_id as
                // text.
                for (int i = 0; i < this.gridView_Sintetico.DataRowCount; i++)
                {
                    object oValorCelula = this.gridView_Sintetico.GetRowCellValue(i, "stftp_id");

                    if (oValorCelula.ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection closes only after the data is bound and the refocus search is done.
            objConexaoDB.Fechar();
            objConexaoDB = null;

            Gerenciar_Ribbon();

        }

        /// <summary>
        /// Collects the stftp_id keys of the selected rows and enables Detalhes and Excluir only
        /// when exactly one key comes back; with two rows selected, both buttons turn off. Any
        /// exception is swallowed, so a missing ribbon or button never breaks the grid events that
        /// call this.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {

                List<string> sRet_IDs_Selecionados = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Sintetico, "stftp_id", false);

                //Gerenciar Ribbon
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Detalhes", false).Enabled = (sRet_IDs_Selecionados.Count == 1);
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Excluir", false).Enabled = (sRet_IDs_Selecionados.Count == 1); 
            }
            catch
            {

            }
        }

        /// <summary>
        /// Keeps the page's ribbon for Gerenciar_Ribbon and builds two groups: Principal with Novo,
        /// Detalhes and Excluir, and Fechar with a button that closes the hosting form.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            //*****************
            //Grupo 1 - Inicial
            //*****************

            RibbonPageGroup objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup.Tag = "##";

            objRibbonPageGroup.CALTARIX_Criar_Botao_Novo().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Novo_ItemClick);
            objRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);
            objRibbonPageGroup.CALTARIX_Criar_Botao_Excluir().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Excluir_ItemClick);

            //*****************
            //Grupo 2 - Fechar
            //*****************

            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick +=
                (e, s) => { ParentForm.Close(); };
        }


        /// <summary>
        /// Needs a focused data row (a negative handle means none) and a Yes to the confirmation.
        /// It marks the grid busy, deletes the record by its stftp_id and reloads the grid with no
        /// refocus. Errors go to Util.Erros.Processar_Erro, and the finally block closes the
        /// connection and ends the busy state whether or not the delete succeeded.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }


            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
            {
                return;
            }
            
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            // Holds the focused row's stftp_id as text, which becomes the ID of the object to
            // delete.
            string sIdUsuario = this.gridView_Sintetico.GetFocusedRowCellValue("stftp_id").ToString();

            ConexaoSqlClient objConexaoDB = null;

            try
            {
                //Criar conexão
                objConexaoDB = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Excluir registro
                BriveVan.Objetos.clsSolicitacao_Tratativa_Fiscal_Tipo objSolicitacao_Tratativa_Fiscal_Tipo = new Objetos.clsSolicitacao_Tratativa_Fiscal_Tipo(Util.Sessao.Sessao_Atual, objConexaoDB)
                {
                    ID = sIdUsuario,
                };
                objSolicitacao_Tratativa_Fiscal_Tipo.Excluir();

                //Atualizar a grid
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                //Processar o erro
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                //Fechar a conexão
                if (objConexaoDB != null)
                {
                    objConexaoDB.Fechar();
                }
                
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Also runs on a grid double-click, with null event args. It loads the form for the
        /// focused row's stftp_id under the global busy indicator, then shows it modally. On OK it
        /// reloads the grid and refocuses the same row by its ID.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            string sIdUsuario = this.gridView_Sintetico.GetFocusedRowCellValue("stftp_id").ToString();

            frmSolicitacao_Tratativa_Fiscal_Tipo frmNovo = new frmSolicitacao_Tratativa_Fiscal_Tipo();
            frmNovo.ID = sIdUsuario;
            frmNovo.Carregar();

            Util.Trabalho.Descansar();

            //Apresentar a tela
            if (frmNovo.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

                Atualizar_Grid(sIdUsuario);

                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Opens the form with no ID set; on OK it reloads the grid with no row refocused.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmSolicitacao_Tratativa_Fiscal_Tipo frmNovo = new frmSolicitacao_Tratativa_Fiscal_Tipo();

            //Apresentar a tela
            if (frmNovo.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

                Atualizar_Grid();

                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
