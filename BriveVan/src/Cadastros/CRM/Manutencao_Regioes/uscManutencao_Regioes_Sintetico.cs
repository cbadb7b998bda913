/*
 * Shows the region list in a grid and drives a ribbon with New, Details, Delete and Close buttons.
 * The host calls Criar_Ribbon with a ribbon page, then Carregar; Carregar sets up the grid options
 * once and reloads the data on every call. Focus, selection and filter changes in the grid all run
 * Gerenciar_Ribbon, which enables Details and Delete only when exactly one key is selected.
 * Details and New open a frmRegiao dialog and reload the grid when it returns OK, while Delete
 * asks for confirmation, deletes through clsRegiao and reloads.
 */
using DevExpress.XtraBars;
using CALTARIX.Resources.Idiomas;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Cadastros.CRM.Manutencao_Regioes
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Regioes_Sintetico : UserControl
    {
        /// <summary>
        /// Ribbon that owns the buttons; it is set only in Criar_Ribbon, so until then
        /// Gerenciar_Ribbon throws inside its try and button state is left as it is.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Set after the first Carregar so Inicializar_Componentes runs only once, while later
        /// calls only reload the data.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Regioes_Sintetico()
        {
            InitializeComponent();

            // Double-click reuses the Details handler; it passes null event args, and that handler
            // never reads them.
            this.gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            // These handlers keep Details and Delete enabled only while exactly one row is
            // selected, including after a filter changes which rows are shown.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => 
            { 
                Gerenciar_Ribbon();
            };
        }

        /// <summary>
        /// Binds the options toolbar to this grid with only the columns, export and print buttons
        /// shown, then applies the grid attributes through the CALTARIX_Ajustar_UI extension and
        /// sets the initial button state.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // GridControl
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

            var Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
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

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, Atributos);

            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Initializes the grid only on the first call, refreshes the data on every call, and sets
        /// the flag only after the refresh.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID skips the refocus scan; after a delete or a new record no particular row
            // is focused.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Binds the first table returned by the stored procedure, then, if an ID is given, scans
        /// row handles 0 to RowCount-1 and focuses the first row whose regi_pkey matches it
        /// case-insensitively through ToUpper, so "ab1" matches "AB1". The connection is closed
        /// after binding, and the ribbon state is refreshed at the end.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Regioes_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objStoredProcedure);
            this.gridControl_Sintetico.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (int iSequencia = 0; iSequencia < this.gridView_Sintetico.RowCount; iSequencia++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(iSequencia, "regi_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = iSequencia;
                        break;
                    }
                }
            }

            objConexao.Fechar();
            objConexao = null;

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Reads the selected regi_pkey values through CALTARIX_Pegar_Chaves; with 0 or 2 keys both
        /// buttons are disabled and with exactly 1 they are enabled. Any exception is caught, and
        /// the buttons keep their last state.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> nIDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("regi_pkey", false);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = nIDs.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = nIDs.Count == 1;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon, then builds a Principal group with New,
        /// Details and Delete and a Fechar group whose button closes the form that hosts this
        /// control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            var myRibbonPage_Grupo_0001 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            myRibbonPage_Grupo_0001.Tag = "##";

            var myBarButtonItem_0001 = myRibbonPage_Grupo_0001.CALTARIX_Criar_Botao_Novo(null, true, false);
            myBarButtonItem_0001.ItemClick += ObjBotao_Novo_ItemClick;

            var myBarButtonItem_0002 = myRibbonPage_Grupo_0001.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            myBarButtonItem_0002.ItemClick += ObjBotao_Detalhes_ItemClick;

            var myBarButtonItem_0003 = myRibbonPage_Grupo_0001.CALTARIX_Criar_Botao_Excluir(null, true, false);
            myBarButtonItem_0003.ItemClick += ObjBotao_Excluir_ItemClick;

            var myRibbonPage_Grupo_0002 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            myRibbonPage_Grupo_0002.Tag = "##";

            var myBarButtonItem_0004 = myRibbonPage_Grupo_0002.CALTARIX_Criar_Botao_Fechar(null, true, false);
            myBarButtonItem_0004.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }

        /// <summary>
        /// Returns without action when no row is focused (negative handle) or the user answers No.
        /// The busy state is stopped in the finally block, so it ends on success and on error
        /// alike. Errors go to Util.Erros.Processar_Erro, and the grid reloads with no row to
        /// refocus because the deleted one is gone.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            var sID = gridView_Sintetico.GetFocusedRowCellValue("regi_pkey").ToString();
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                var objRegiao = new BriveVan.Objetos.clsRegiao(Util.Sessao.Sessao_Atual, objConexao);
                objRegiao.ID = sID;
                objRegiao.Excluir();

                Atualizar_Grid();
            }
            catch (Exception erro)
            {
                Util.Erros.Processar_Erro(erro, null);
            }
            finally
            {
                objConexao.Fechar();
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // The global busy indicator covers only loading the record and ends before the modal
            // dialog opens.
            Util.Trabalho.Iniciar(true);

            var sID = gridView_Sintetico.GetFocusedRowCellValue("regi_pkey").ToString();

            var myfrmRegiao = new frmRegiao();
            myfrmRegiao.ID = sID;
            myfrmRegiao.Carregar();

            Util.Trabalho.Descansar();

            // On OK the grid reloads and focuses the edited row again by its ID.
            if (myfrmRegiao.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid(sID);
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Opens frmRegiao with no ID and without calling Carregar, and reloads the grid only when
        /// the dialog returns OK.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var myfrmRegiao = new frmRegiao();
            if (myfrmRegiao.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
