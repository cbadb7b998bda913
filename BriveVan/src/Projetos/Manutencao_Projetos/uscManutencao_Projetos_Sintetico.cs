/*
 * Lists projects in a read-only grid filled from a stored procedure whose parameters come from the
 * filter control myFiltro. Carregar must be called first: it embeds the filter, wires the grid
 * options bar and loads saved layouts, but it loads no data. Data arrives only when the navigation
 * container raises its refresh event; Atualizar_Grid then rebinds the grid and tries to refocus
 * the project that was focused before. Criar_Ribbon stores the ribbon that Gerenciar_Ribbon later
 * searches to enable or disable Detalhes and Duplicar. The ribbon buttons and a grid double-click
 * open frmProjeto.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Dominio;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using BriveVan.Objetos;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Projetos_Sintetico : UserControl
    {
        #region Propriedades e Variáveis
        /// <summary>
        /// GUID parsed in Inicializar_Componentes and passed, along with the logged-in user, to
        /// CALTARIX_Carregar_Layouts to identify this grid's saved layouts.
        /// </summary>
        const String myGrid_Layout_ID = "4DCEFBA1-E7F5-4283-ADB1-9D6D431DC5EA";

        /// <summary>
        /// Set by Carregar so that Inicializar_Componentes, which adds myFiltro to a panel, runs
        /// only once.
        /// </summary>
        bool myCarregado = false;
        /// <summary>
        /// Its properties are read again on every refresh to build the stored-procedure parameters.
        /// </summary>
        public uscManutencao_Projetos_Filtros myFiltro = new uscManutencao_Projetos_Filtros();

        /// <summary>
        /// Null until Criar_Ribbon runs; until then Gerenciar_Ribbon's lookups fail and the
        /// exception is swallowed.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        #endregion
        #region Construtores
        public uscManutencao_Projetos_Sintetico()
        {
            InitializeComponent();

            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };

            // Passes null event args to the Detalhes handler, which ignores its arguments and acts
            // only on the focused row.
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Button enablement is recomputed whenever focus, selection or the filtered row set
            // changes.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };

            // Paints each cell's background from the hidden stprj_cor_argb column, read as a
            // packed 32-bit ARGB value; for example, -65536 (0xFFFF0000) gives opaque red. A value
            // of 0 leaves the default color, and values that cannot be converted are ignored by
            // the empty catch.
            gridView_Sintetico.RowCellStyle += (s, e) =>
            {
                try
                {
                    Int32 iCor = System.Convert.ToInt32(gridView_Sintetico.GetRowCellValue(e.RowHandle, "stprj_cor_argb"));
                    if (iCor != 0)
                        e.Appearance.BackColor = Color.FromArgb(iCor);
                }
                catch { }
            };
        }
        #endregion
        #region Métodos Auxiliares
        /// <summary>
        /// Only resets the filter fields; the grid is not reloaded here.
        /// </summary>
        private void Limpar_Filtros()
        {
            myFiltro.Limpar();
        }
        private void Inicializar_Componentes()
        {
            myFiltro.Dock = DockStyle.Fill;
            // The filter fills the container's internal panel, so its size follows the panel.
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(myFiltro);

            // The options bar acts on this grid: it shows the columns, expand, collapse, export
            // and print buttons and hides mark, unmark, edit and process.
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
            
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);

            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            // Display and behavior flags that CALTARIX_Ajustar_UI applies to the grid after
            // InitializeComponent has set the designer options.
            var gridAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true

            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, gridAtributos);

            // Sets the ribbon's initial state and resets the filters; no query runs until a
            // refresh is requested.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }
        #endregion
        #region Métodos Públicos
        /// <summary>
        /// Safe to call repeatedly: setup runs only on the first call.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            myCarregado = true;
        }
        /// <summary>
        /// The empty ID tells the overload to restore focus to whatever project is focused at the
        /// time of the call.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(String.Empty);
        }
        /// <summary>
        /// Every parameter is always added, with DBNull when its filter is empty. The procedure
        /// runs, the first result table is bound, and focus is restored by project key. The finally
        /// block closes the connection, updates the ribbon and ends the busy state even if the
        /// query throws.
        /// </summary>
        private void Atualizar_Grid(String sID_Item_Selecionado)
        {
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            try
            {
            CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Projetos_Sintetico_Atualizar_Grid");

            // The three date parameters are set together from the filter or all set to null
            // together.
            if (myFiltro.Data_Preenchida)
            {
                mySP.Adicionar_Parametro("@Data_Tipo", SqlDbType.TinyInt,
                    System.Convert.ToInt32(myFiltro.Tipo_Periodo), false);

                mySP.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime,
                    myFiltro.Data_Inicial, false);

                mySP.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime,
                    myFiltro.Data_Final, false);
            }
            else
            {
                mySP.Adicionar_Parametro("@Data_Tipo", SqlDbType.TinyInt,
                    DBNull.Value, false);

                mySP.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime,
                    DBNull.Value, false);

                mySP.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime,
                    DBNull.Value, false);
            }
            // The name is trimmed; a blank or whitespace-only name is sent as null.
            if (!myFiltro.Nome.IsNullOrWhiteSpace())
                mySP.Adicionar_Parametro("@proj_nome", SqlDbType.VarChar, myFiltro.Nome.Trim(), false);
            else
                mySP.Adicionar_Parametro("@proj_nome", SqlDbType.VarChar, DBNull.Value, false);

            if (!myFiltro.ID.IsNullOrWhiteSpace())
                mySP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, myFiltro.ID, false);
            else
                mySP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, DBNull.Value, false);


            if (myFiltro.Tipo_Projeto == null)
                mySP.Adicionar_Parametro("@proj_tproj_id", SqlDbType.Int, DBNull.Value, false);
            else
                mySP.Adicionar_Parametro("@proj_tproj_id", SqlDbType.Int, myFiltro.Tipo_Projeto.ID, false);

            if (myFiltro.Status_Projeto == null)
                mySP.Adicionar_Parametro("@proj_stprj_id", SqlDbType.Int, DBNull.Value, false);
            else
                mySP.Adicionar_Parametro("@proj_stprj_id", SqlDbType.Int, myFiltro.Status_Projeto.ID, false);

            // The client key is sent as VarChar, unlike the integer type and status IDs.
            if (myFiltro.Cliente != null)
                mySP.Adicionar_Parametro("@proj_cust_fkey", SqlDbType.VarChar, myFiltro.Cliente.ID, false);
            else
                mySP.Adicionar_Parametro("@proj_cust_fkey", SqlDbType.VarChar, DBNull.Value, false);

            myConexao.Carregar_Stored_Procedure(mySP);

            // The key of the focused row is captured before the data source is replaced; a
            // negative handle means no data row is focused. If the value cannot be read, the ID
            // falls back to an empty string and no row is refocused.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                    try
                    {
                        sID_Item_Selecionado = (gridView_Sintetico.GetFocusedRowCellValue("proj_pkey")).ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = String.Empty;
                    }

            //Carrega Dados do GRid
            gridControl_Sintetico.DataSource = mySP.Retorno_DataSet.Tables[0];

            //Coloca Foco no Grid
            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear scan comparing keys as upper-cased strings; the first match wins. For
                // example, ID "42" focuses the first row whose proj_pkey prints as "42". If there
                // is no match, the grid keeps whatever focus it chose.
                for (Int32 y = 0; y < gridView_Sintetico.DataRowCount; y++)
                {

                    if ((gridView_Sintetico.GetRowCellValue(y, "proj_pkey")).ToString().ToUpper() ==
                        sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = y;
                        break;
                    }
                }
            }
            }
            finally
            {
            myConexao.Fechar();
            Gerenciar_Ribbon();

            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }

        }

        /// <summary>
        /// Both buttons are enabled only when exactly one key is returned; with 0 or 2 keys, both
        /// are disabled. Any failure, including a missing ribbon or button, is swallowed.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<String> mylist_ID = gridView_Sintetico.CALTARIX_Pegar_Chaves("proj_pkey", false);

                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes")).Enabled = mylist_ID.Count == 1;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar")).Enabled = mylist_ID.Count == 1;
            }
            catch { }

        }
        #endregion
        #region Ribbon
        /// <summary>
        /// Must run before Gerenciar_Ribbon can work. It builds a Principal group with Novo,
        /// Detalhes and Duplicar buttons and a Fechar group.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup myGroup_Configuracoes = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            myGroup_Configuracoes.Tag = "##";

            DevExpress.XtraBars.BarButtonItem myButton_Novo = myGroup_Configuracoes.CALTARIX_Criar_Botao_Novo();
            myButton_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            DevExpress.XtraBars.BarButtonItem myButton_Detalhes = myGroup_Configuracoes.CALTARIX_Criar_Botao_Detalhes();
            myButton_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            DevExpress.XtraBars.BarButtonItem myButton_Duplicar = myGroup_Configuracoes.CALTARIX_Criar_Botao_Duplicar();
            myButton_Duplicar.ItemClick += ObjBotao_Duplicar_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup myGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            myGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem myButton_Fechar = myGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the whole hosting form, not just this control.
            myButton_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };
        }
        /// <summary>
        /// The key is read before the confirmation, which the user can decline. Duplicar returns
        /// the new project or null; on null, nothing is shown or opened. The grid is not refreshed
        /// afterward.
        /// </summary>
        private void ObjBotao_Duplicar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            String sID = (gridView_Sintetico.GetRowCellValue(gridView_Sintetico.FocusedRowHandle, "proj_pkey")).ToString();

            if (Mensagem.Exibir_Pergunta_Sim_Nao("Deseja duplicar e abrir o projeto atual?") == DialogResult.No)
                return;

            clsProjeto myProjeto = new clsProjeto(Sessao.Sessao_Atual, Logon.String_Conexao);
            myProjeto.ID = sID;

            clsProjeto myProjetoNovo = myProjeto.Duplicar();

            if (myProjetoNovo != null)
            {
                Mensagem.Exibir_Informacao("Projeto duplicado com sucesso.");

                frmProjeto myFrm = new frmProjeto();
                myFrm.Carregar(myProjetoNovo);
                myFrm.Show();
            }

        }
        /// <summary>
        /// Opens a project form loaded from an object that carries only the ID, with the busy
        /// indicator active while it is created and shown.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            String sID = (gridView_Sintetico.GetRowCellValue(gridView_Sintetico.FocusedRowHandle, "proj_pkey")).ToString();

            Trabalho.Iniciar(true);

            frmProjeto myFrm = new frmProjeto();
            myFrm.Carregar(new clsProjeto() { ID = sID });
            myFrm.Show();

            Trabalho.Descansar();
        }
        /// <summary>
        /// Opens an empty project form; the busy indicator ends before Show is called.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Trabalho.Iniciar(true);

            frmProjeto myFrm = new frmProjeto();
            Trabalho.Descansar();
            myFrm.Show();
        }
       
        #endregion

    }
}
