/*
 * A user control that shows records loaded by a stored procedure in a grid with ID and name
 * columns, and lets the user create, open or delete them through ribbon buttons. The host calls
 * Criar_Ribbon to add the Principal and Fechar groups to a ribbon page, and Carregar to configure
 * the grid once and fill it. Criar_Ribbon should come first, because Details and Delete are
 * enabled through the ribbon it stores. Grid focus, selection and filter events recompute which
 * buttons are enabled, and a double-click opens the focused record as Details does. The grid
 * reloads from the procedure after a dialog returns OK or a deletion succeeds.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Resources.Idiomas;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

#endregion

namespace BriveVan.Cadastros.Fiscal.Solicitacao_Tratativa_Fiscal
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Solicitacao_Tratativa_Fiscal_Motivo_Sintetico : UserControl
    {
        #region Atributos

        /// <summary>
        /// Ribbon of the page given to Criar_Ribbon. It is null until then, and in that case
        /// Gerenciar_Ribbon changes nothing.
        /// </summary>
        private RibbonControl         myRibbonControl = null;
        /// <summary>
        /// Set by the first Carregar, so the grid options and the options bar are configured only
        /// once and later calls just reload the data.
        /// </summary>
        private bool                  myCarregado      = false;

        #endregion

        #region Construtores

        public uscManutencao_Solicitacao_Tratativa_Fiscal_Motivo_Sintetico()
        {
            this.InitializeComponent();

            // A double-click passes null event args, which the Details handler never reads; it
            // acts on the focused row.
            this.gridView_Sintetico.DoubleClick          += (s, ee) => this.ObjBotao_Detalhes_ItemClick(s, null);
            // Any change of focus, selection or filter can change how many keys are picked, so the
            // ribbon buttons are recomputed.
            this.gridView_Sintetico.FocusedRowChanged    += (s, e)  => this.Gerenciar_Ribbon();
            this.gridView_Sintetico.SelectionChanged     += (s, e)  => this.Gerenciar_Ribbon();
            this.gridView_Sintetico.ColumnFilterChanged  += (s, e)  => this.Gerenciar_Ribbon();
        }

        #endregion
        
        #region Métodos

        /// <summary>
        /// Binds the options bar to the grid, shows only its columns, export and print buttons, and
        /// applies the grid's look and behaviour through CALTARIX_Ajustar_UI.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Definir o Grid a ser controlado pelas Opções.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado                 = this.gridView_Sintetico;

            // Selecionar as Opções a exibir.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas                = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar              = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar                 = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir               = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar               = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir               = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar                 = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar              = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher               = false;

            ExtGridView.GridView_Atributos lobjAtributos_Grid = new ExtGridView.GridView_Atributos()
            {
                Editavel                   = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header       = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row          = false,
                Exibir_Auto_Filtro         = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro  = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais  = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais    = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas     = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape              = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento  = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao    = false,
                Exibir_Foco_Na_Selecao     = true,
                Exibir_Painel_Busca        = true
            };
            this.gridView_Sintetico.CALTARIX_Ajustar_UI(lobjAtributos_Grid);
            // Sets the initial button state before any data is loaded.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Can be called again to reload the data; only the first call runs
        /// Inicializar_Componentes.
        /// </summary>
        public void Carregar()
        {
            if(!this.myCarregado)
                this.Inicializar_Componentes();
            
            this.Atualizar_Grid();

            // Set only after the reload, so if Atualizar_Grid throws, the next call configures the
            // grid again.
            this.myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // Reloads with no row to refocus, since an empty ID skips the search.
            this.Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// Runs the procedure, binds its first table to the grid and, when given an ID, focuses the
        /// matching row.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            CALTARIX.ConexaoSqlClient   lobjConexao;
            CALTARIX.Stored_Procedure   lobjStored;

            lobjConexao  = new ConexaoSqlClient(Util.Logon.String_Conexao);
            lobjStored   = new Stored_Procedure("sp_uscManutencao_Solicitacao_Tratativa_Fiscal_Motivo_Sintetico_Atualizar_Grid");
            lobjConexao.Carregar_Stored_Procedure(lobjStored);
            
            // The whole data source is replaced each time, so the previous focus is lost unless an
            // ID is passed.
            this.gridControl_Sintetico.DataSource = lobjStored.Retorno_DataSet.Tables[0];
            
            // Selecionar o item especificado.
            if(!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear scan over the data rows that compares ID text without regard to case,
                // through ToUpper. For example, 'ab12' matches a row whose stfmt_id is 'AB12'. The
                // first match wins, and focus is left as it is when nothing matches.
                for(int i = 0; i < this.gridView_Sintetico.DataRowCount; i++)
                {
                    // Identificar a Linha Desejada.
                    if(Convert.ToString(this.gridView_Sintetico.GetRowCellValue(i, "stfmt_id")).ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection is closed only after the data has been bound and the row focused.
            lobjConexao.Fechar();
            lobjConexao = null;
            // The new data may change the selection, so the buttons are refreshed.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Enables Details and Delete only when exactly one key is gathered from stfmt_id; with
        /// zero or two keys, both buttons are disabled.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Any exception is swallowed, for instance from a ribbon not yet stored or a button
            // not found by name, so grid events can call this method at any time.
            try
            {
                List<string>  lobjLista;

                lobjLista  = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("stfmt_id", false);
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = lobjLista.Count == 1;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir",  false).Enabled = lobjLista.Count == 1;
            }
            catch
            {}
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon, builds the Principal group with New,
        /// Details and Delete, then adds a Fechar group whose button closes the parent form.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag             = "##";
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false).ItemClick += this.ObjBotao_Novo_ItemClick;
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false).ItemClick += this.ObjBotao_Detalhes_ItemClick;
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir(null, true, false).ItemClick += this.ObjBotao_Excluir_ItemClick;
            RibbonPageGroup ribbonPageGroup_Fechar    = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag                = "##";
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (object e, ItemClickEventArgs s) => this.ParentForm.Close();
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, so nothing is deleted.
            if(this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // Asks for confirmation; answering No leaves the record untouched.
            if(Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;
            
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            string                                              lobjID;
            ConexaoSqlClient                                    lobjConexao     = null;
            
            // The ID is read from the row that was focused when the question was answered.
            lobjID                          = this.gridView_Sintetico.GetFocusedRowCellValue("stfmt_id").ToString();

            try
            {
                lobjConexao                     = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsSolicitacao_Tratativa_Fiscal_Motivo                   lobjObjeto                  = new clsSolicitacao_Tratativa_Fiscal_Motivo(Util.Sessao.Sessao_Atual, lobjConexao);
                lobjObjeto.ID                  = lobjID;
                // Deletion goes through the record object, using the current session and this
                // connection; on success the grid reloads without refocusing.
                lobjObjeto.Excluir();

                this.Atualizar_Grid();
            }
            catch(Exception objErro)
            {
                // Errors go to the shared error handler instead of propagating, so the grid keeps
                // its old data.
                Util.Erros.Processar_Erro(objErro, null);
            }
            finally
            {
                lobjConexao.Fechar();
                
                // The grid's busy state ends in finally, whether or not the deletion succeeded.
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }

           }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(this.gridView_Sintetico.FocusedRowHandle < 0)
                return;
            
            // The busy indicator covers only the loading of the form and ends before the modal
            // dialog opens.
            Util.Trabalho.Iniciar(true);
            
            string                                                   lobjID                 = this.gridView_Sintetico.GetFocusedRowCellValue("stfmt_id").ToString();
            frmSolicitacao_Tratativa_Fiscal_Motivo lfrmFormulario = new frmSolicitacao_Tratativa_Fiscal_Motivo();
            lfrmFormulario.ID = lobjID;
            lfrmFormulario.Carregar();

            Util.Trabalho.Descansar();
            
            // Only OK triggers a reload, which refocuses the same ID so the user stays on the
            // edited record.
            if(lfrmFormulario.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                this.Atualizar_Grid(lobjID);
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The form is shown with no ID and no Carregar call, unlike in Details.
            frmSolicitacao_Tratativa_Fiscal_Motivo lfrmFormulario = new frmSolicitacao_Tratativa_Fiscal_Motivo();

            if(lfrmFormulario.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                // Reloads without a target ID, so the new record is not focused automatically.
                this.Atualizar_Grid();
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        #endregion

    }
}
