/*
 * Shows the ramo records returned by a stored procedure in a grid and wires ribbon buttons to add,
 * open and delete them. A host calls Criar_Ribbon with its ribbon page and Carregar to fill the
 * grid; the first Carregar also configures the grid and its options bar. Gerenciar_Ribbon runs
 * after every reload and on grid focus, selection and filter changes, enabling Detalhes and
 * Excluir only for a single selected key. Any exception in its button lookups is swallowed by an
 * empty catch.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Cadastros.CRM.Manutencao_Ramos
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Ramos_Sintetico : UserControl
    {
        /// <summary>
        /// Set only after a first Carregar completes Atualizar_Grid; if that reload throws, the
        /// next Carregar runs Inicializar_Componentes again.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Ramos_Sintetico()
        {
            InitializeComponent();

            // A double click behaves like the Detalhes button; the handler ignores its event
            // arguments, so null is passed.
            this.gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // These three events keep the enabled state of Detalhes and Excluir in step with what
            // is focused, selected or filtered.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            this.gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }

        #region "Métodos"
        #region "Inicializar Componentes"
        /// <summary>
        /// One-time setup called from the first Carregar: the options bar is bound to the grid view
        /// with the columns, export and print buttons on and the other listed buttons off, then the
        /// view's appearance and behaviour are applied through CALTARIX_Ajustar_UI.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Opções GridView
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

            // GridView
            Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos_Grid = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            this.gridView_Sintetico.CALTARIX_Ajustar_UI(objAtributos_Grid);
            Gerenciar_Ribbon();
        }
        #endregion

        #region "Carregar"
        /// <summary>
        /// Entry point for the host; every call reloads the data, but setup happens only on the
        /// first.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }
        #endregion

        #region "Atualizar Grid"
        private void Atualizar_Grid()
        {
            // An empty ID skips the reselection step.
            Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// Replaces the grid's data source with the first table the procedure returns, then, when
        /// an ID is given, focuses the first row whose ramo_pkey matches it ignoring case, e.g.
        /// "ab12" finds a row holding "AB12". With no match the grid keeps its own focus. The
        /// connection is then closed and the ribbon state re-evaluated.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscManutencao_Ramos_Sintetico_Atualizar_Grid");

            // Processar
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            this.gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // Selecionar cadastro
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(i, "ramo_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Processar
            objConexao.Fechar();
            objConexao = null;
            Gerenciar_Ribbon();
        }
        #endregion

        #region "Criar Ribbon"
        /// <summary>
        /// Reads the ramo_pkey values through CALTARIX_Pegar_Chaves and enables Detalhes and
        /// Excluir only when exactly one key comes back: one selected row enables both, two rows or
        /// none disable both.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<String> objListaChave = gridView_Sintetico.CALTARIX_Pegar_Chaves("ramo_pkey", false);
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = (objListaChave.Count == 1);
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = (objListaChave.Count == 1);
            }
            catch { }
        }
        /// <summary>
        /// Keeps the page's ribbon for Gerenciar_Ribbon, then adds a Principal group with Novo,
        /// Detalhes and Excluir and a Fechar group, each button tied to its handler here.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            #region "Principal"
            RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            // Novo
            BarButtonItem objBotao_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null);
            objBotao_Novo.ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);

            // Detalhes
            BarButtonItem objBotao_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null);
            objBotao_Detalhes.ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);

            // Excluir
            BarButtonItem objBotao_Excluir = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir(null);
            objBotao_Excluir.ItemClick += new ItemClickEventHandler(this.ObjBotao_Excluir_ItemClick);
            #endregion

            #region "Fechar"
            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            // Fechar
            BarButtonItem objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null);
            // Closes whichever form hosts this control.
            objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };
            #endregion
        }
        #endregion
        #endregion

        #region "Eventos"
        #region "Botão Excluir"
        /// <summary>
        /// Deletes the focused record after a yes/no confirmation; a negative focused handle means
        /// no data row is focused, so nothing happens. The grid shows its busy state while
        /// clsRamo_Atividade deletes by ID and the grid reloads. Any exception goes to Util.Erros,
        /// and the finally block closes the connection and ends the busy state whether or not
        /// deletion succeeded.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            string sID = gridView_Sintetico.GetFocusedRowCellValue("ramo_pkey").ToString();
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsRamo_Atividade objRamo = new clsRamo_Atividade(Util.Sessao.Sessao_Atual, objConexao);
                objRamo.ID = sID;
                objRamo.Excluir();

                // Reloaded without an ID to reselect, since the deleted row no longer exists.
                this.Atualizar_Grid();
            }
            catch (Exception Ex)
            {
                Util.Erros.Processar_Erro(Ex);
            }
            finally
            {
                if (objConexao != null)
                    objConexao.Fechar();

                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        #endregion

        #region "Botão Detalhes"
        /// <summary>
        /// Opens the focused record in frmRamo, loading it under the application busy indicator
        /// before the dialog is shown. Only an OK result reloads the grid, passing the ID so the
        /// edited row is focused again.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            string sID = gridView_Sintetico.GetFocusedRowCellValue("ramo_pkey").ToString();
            frmRamo objFormulario = new frmRamo();
            objFormulario.ID = sID;
            objFormulario.Carregar();

            Util.Trabalho.Descansar();

            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

                this.Atualizar_Grid(sID);

                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        #endregion

        #region "Botão Novo"
        /// <summary>
        /// Opens an empty frmRamo; on OK the grid reloads without reselection, so focus falls where
        /// the grid puts it.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmRamo objFormulario = new frmRamo();
            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

                this.Atualizar_Grid();

                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        #endregion
        #endregion
    }
}
