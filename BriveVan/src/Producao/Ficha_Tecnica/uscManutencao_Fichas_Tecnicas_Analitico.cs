/*
 * A user control that lists parent–child product structure links in a banded grid, loaded from a
 * stored procedure. Its ribbon buttons open the parent or child product record, raise an event
 * asking the host to show the parent's structure, or delete the selected links in one transaction.
 * The host calls Criar_Ribbon to store the ribbon and build the buttons, then Carregar for grid
 * setup and the first load. Grid focus, selection and filter events then keep button states in
 * step through Gerenciar_Ribbon. Atualizar_Grid runs the query off the UI thread and uses the
 * grid's progress panel as its busy lock.
 */
namespace BriveVan.Producao.Ficha_Tecnica
{
    using CALTARIX;
    using static CALTARIX.Winforms.Util;
    using CALTARIX.Resources;
    using BriveVan.Cadastros.Produto;
    using BriveVan.Componentes;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Idiomas;
    using BriveVan.Negocios.Producao.Estrutura;
    using BriveVan._Util.Seguranca;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using static BriveVan.Util;
    using Erros = BriveVan.Util.Erros;
    using Mensagem = BriveVan.Util.Mensagem;
    using Trabalho = BriveVan.Util.Trabalho;


    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox, so it is created and
    /// hosted in code.
    /// </summary>
    [ToolboxItem(false)]
    public
    class uscManutencao_Fichas_Tecnicas_Analitico : UserControl
    {
        /// <summary>
        /// This is raised with the parent product key. The host decides how to show the structure.
        /// </summary>
        public event EventHandler<DetEstrutura_EvtArgs> CALTARIX_Detalhar_Estrutura;
        #region Propriedades...
        /// <summary>
        /// This is public so the host can read or drive the same busy state that Atualizar_Grid
        /// uses as its lock against overlapping loads.
        /// </summary>
        public
        bool CALTARIX_Trabalhando
        {
            get
            {
                // The busy flag is the grid's progress panel state itself. That state is what
                // guards against overlapping loads.
                return gridControl_Consulta.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                {
                    gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        #endregion Propriedades...

        #region Atributos...
        /// <summary>
        /// This caches a granted edit right, so the permission check runs at most once after
        /// success.
        /// </summary>
        bool myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = false;
        /// <summary>
        /// This holds the ribbon of the page passed to Criar_Ribbon and is null until then.
        /// Gerenciar_Ribbon looks buttons up in it by name.
        /// </summary>
        private RibbonControl myRibbonControl = null;
        /// <summary>
        /// Set by the first Carregar call and never reset, so grid setup and the first query run
        /// once per control instance.
        /// </summary>
        bool myCarregado = false;
        #endregion Atributos...

        #region Construtores...
        public
        uscManutencao_Fichas_Tecnicas_Analitico()
        {
            // Designer setup must come first, so the grid view and refresh button exist before the
            // handlers below are attached to them.
            InitializeComponent();
            // Focus, selection and filter changes all re-evaluate the ribbon, so button states
            // follow what is currently selected. A double click goes through the same path as the
            // structure button, with null arguments.
            simpleButton_Atualizar_Grid.Click                 += delegate(Object s, EventArgs e) { Atualizar_Grid(); };
            // Passing null as the ItemClickEventArgs works because that handler declares the
            // parameter nullable and never reads it.
            bandedGridView_Consulta.DoubleClick               += delegate(Object s, EventArgs ee) { ObjBotao_Detalhar_Estrutura_ItemClick(s,null); };
            bandedGridView_Consulta.FocusedRowChanged         += delegate(Object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) { Gerenciar_Ribbon(); };
            bandedGridView_Consulta.SelectionChanged          += delegate(Object s, DevExpress.Data.SelectionChangedEventArgs e) { Gerenciar_Ribbon(); };
            bandedGridView_Consulta.ColumnFilterChanged       += delegate(Object? s, EventArgs? e) { Gerenciar_Ribbon(); };
        }
        #endregion Construtores...

        #region Outros Métodos...
        private
        void Limpar_Filtros()
        {
        }

        /// <summary>
        /// This is called only from Carregar, before the first load. It binds the options panel to
        /// the grid view and sets the view's look and behaviour.
        /// </summary>
        private
        void Inicializar_Componentes()
        {
            // The options panel works on this view. It shows its columns, expand, collapse, export
            // and print buttons, and hides mark, unmark, edit and process.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado            = bandedGridView_Consulta;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas           = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar         = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar            = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir          = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar          = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir          = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar            = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar         = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher          = true;
            //
            ExtGridView.GridView_Atributos obj_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel                       = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header           = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row              = false,
                Exibir_Auto_Filtro             = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro      = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais      = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais        = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas         = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape                  = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento      = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao        = true,
                Exibir_Foco_Na_Selecao         = true,
                Exibir_Painel_Busca            = true,
                Permitir_Filtrar_Coluna        = true
            };
            // The selection checkboxes enabled here are what allow delete and replace to work on
            // several rows at once.
            ExtGridView.CALTARIX_Ajustar_UI(bandedGridView_Consulta,obj_Atributos);
            // This runs before any data exists, so the buttons start disabled when the ribbon is
            // already set.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        /// <summary>
        /// Hosts call this after Criar_Ribbon, so the button states computed during setup and after
        /// the first load can reach the ribbon.
        /// </summary>
        public
        void Carregar()
        {
            // Setup and the first load happen once. Later calls do nothing, and reloading is left
            // to the refresh button and to the actions.
            if (!myCarregado)
            {
                Inicializar_Componentes();
                // Atualizar_Grid is async void, so Carregar returns as soon as the query has
                // started, not when the grid is filled, and myCarregado is set straight away.
                Atualizar_Grid();
            }
            myCarregado = true;
        }

        /// <summary>
        /// Used by the refresh button, by Carregar and after the delete action.
        /// </summary>
        private
        void Atualizar_Grid()
        {
            // An empty ID means no row is re-focused after the load.
            Atualizar_Grid(String.Empty);
        }

        /// <summary>
        /// Being async void, callers cannot await it or catch its errors. That is why every failure
        /// is captured and reported inside this method.
        /// </summary>
        private async
        void Atualizar_Grid(String sID_Item_Selecionado)
        {
            // Only one load may run at a time. A second request while the progress panel is
            // showing is dropped, not queued, so a double click on refresh starts a single query.
            if (CALTARIX_Trabalhando)
            {
                return;
            }
            // This is set on the UI thread before the await, so any request arriving while the
            // query runs finds the panel already showing.
            CALTARIX_Trabalhando = true;
            // Both objects are created on the UI thread and captured by the task. objSP is read
            // again after the await to take the result set.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Fichas_Tecnicas_Analitico_Atualizar_Grid");
            // The query runs off the UI thread and hands back its exception instead of throwing
            // it. That lets the UI thread turn the busy state off before anything is reported.
            Exception? erro = await Task.Run
            (() =>
                {
                    try
                    {
                        objConexao.Carregar_Stored_Procedure(objSP);

                        return null;
                    }
                    catch (Exception ex)
                    {
                        // Any exception, connection failures included, becomes the task's result,
                        // so the await itself never throws.
                        return ex;
                    }
                    finally
                    {
                        // The connection is closed whether the procedure succeeded or failed.
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            objConexao.Fechar();
                        }
                    }
                }
            );
            if (erro == null)
            {
                // The first table of the result set becomes the grid source. This is assigned on
                // the UI thread after the await.
                gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];
                //
                if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // This re-focuses the row whose ID matches, ignoring case, and stops at the
                    // first match. The parameterless overload passes an empty string, so it skips
                    // this step and keeps whatever focus the grid gives.
                    for (int i = 0; i < bandedGridView_Consulta.RowCount; i++)
                    {
                        // Comparison is on upper-cased strings, so an argument of "ab12" focuses
                        // the row whose ID is "AB12".
                        if (bandedGridView_Consulta.GetRowCellValue(i,"ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            bandedGridView_Consulta.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            // Button states are recomputed before the busy state is released, and the error is
            // shown only afterwards. That way the grid is usable again when the message appears.
            Gerenciar_Ribbon();
            CALTARIX_Trabalhando = false;
            if (erro != null)
            {
                Erros.Processar_Erro(erro, null);
            }
        }

        private
        bool _Verificar_Direitos_Alteracao_Ficha_Tecnica()
        {
            // Once the right is granted, it is cached for the life of the control. A refusal is
            // not cached, so the check runs again on the next attempt.
            if (!myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada)
            {
                // This caption is handed to Validar together with the calling method's full name.
                string sCaption = "Modo de Edição habilitado na Tela de Ficha Técnica - Listagem de Estruturas Analítico";
                clsRestricoes restricoes = new clsRestricoes();
                // One restriction is registered, the edit permission identified by
                // DRTV_FT_ALTERAR_ESTRUTURA.
                restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FT_ALTERAR_ESTRUTURA");
                // The third argument is built as type full name, a dot, the method name and "()",
                // for example
                // BriveVan.Producao.Ficha_Tecnica.uscManutencao_Fichas_Tecnicas_Analitico._Verificar_Direitos_Alteracao_Ficha_Tecnica().
                myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = restricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodInfo.GetCurrentMethod().Name + "()", sCaption);
            }
            return myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada;
        }

        private
        void Gerenciar_Ribbon()
        {
            try
            {
                // Actions that open a single record need exactly one selected parent key. Delete
                // and replace accept one or more. With nothing selected, every button is off.
                List<string> listaPai = ExtGridView.CALTARIX_Pegar_Chaves(bandedGridView_Consulta, "Pai_prod_pkey");
                // With a key list of three entries, delete is enabled while the parent details,
                // child details and structure buttons are disabled. With exactly one entry, all of
                // them are enabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Pai").Enabled           = listaPai.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Filho").Enabled         = listaPai.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Estrutura").Enabled     = listaPai.Count == 1;
                // This is the only button whose lookup is checked for null. For the others, a
                // missing button throws on .Enabled and sends control to the fallback.
                var objBotao_Substituir = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Substituir_Filho");
                if (objBotao_Substituir != null)
                    objBotao_Substituir.Enabled = listaPai.Count >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled                = listaPai.Count >= 1;
            }
            catch
            {
                // If the lookup or the enabling fails, everything falls back to disabled. If even
                // that fails, the ribbon is left as it was.
                try
                {
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Pai").Enabled           = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Filho").Enabled         = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Estrutura").Enabled     = false;
                    var objBotao_Substituir = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Substituir_Filho");
                    if (objBotao_Substituir != null)
                        objBotao_Substituir.Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled                = false;
                }
                catch
                {   
                }                
            }
        }

        public
        void
        Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The ribbon must be stored here before Gerenciar_Ribbon can reach any button. The
            // button names created below must match the names looked up there.
            myRibbonControl = objRibbonPage.Ribbon;
            //
            RibbonPageGroup group_PAI = objRibbonPage.CALTARIX_Criar_Grupo(Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG01,"ribbonPageGroup_Pai");
            group_PAI.Tag = "##";
            //
            var barButtonItem_Detalhes_Pai = group_PAI.CALTARIX_Criar_Botao
            (
                Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG03,
                "barButtonItem_Detalhes_Pai",
                Icones_16.Detalhar,
                Icones_32.Detalhar,
                null,
                true,
                false
            );
            // The names given to CALTARIX_Criar_Botao are the keys Gerenciar_Ribbon searches for,
            // so renaming one here silently stops its enabling.
            barButtonItem_Detalhes_Pai.ItemClick += ObjBotao_Detalhes_Pai_ItemClick;
            //
            var barButtonItem_Estruturar_Pai = group_PAI.CALTARIX_Criar_Botao
            (
                Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG04,
                "barButtonItem_Detalhar_Estrutura",
                Icones_16.Estrutura_1,
                Icones_32.Estrutura_1,
                null,
                true,
                false
            );
            // The variable is barButtonItem_Estruturar_Pai, but the registered name is
            // barButtonItem_Detalhar_Estrutura, which is what Gerenciar_Ribbon looks up.
            barButtonItem_Estruturar_Pai.ItemClick += ObjBotao_Detalhar_Estrutura_ItemClick;
            //
            RibbonPageGroup group_Filho = objRibbonPage.CALTARIX_Criar_Grupo( Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG02,"ribbonPageGroup_Filho");
            group_Filho.Tag = "##";
            //
            var barButtonItem_Detalhes_Filho = group_Filho.CALTARIX_Criar_Botao
            (
                Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG05,
                "barButtonItem_Detalhes_Filho",
                Icones_16.Detalhar,
                Icones_32.Detalhar,
                null,
                true,
                false
            );
            barButtonItem_Detalhes_Filho.ItemClick += ObjBotao_Detalhes_Filho_ItemClick;
            //
            var barButtonItem_Excluir_Filho = group_Filho.CALTARIX_Criar_Botao_Excluir(null, true, false);
            // Gerenciar_Ribbon looks this button up as barButtonItem_Excluir, a name not passed in
            // this call.
            barButtonItem_Excluir_Filho.ItemClick += ObjBotao_Excluir_Filho_ItemClick;
            //
            RibbonPageGroup group_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            group_Fechar.Tag = "##";
            //
            var barButtonItem_Fechar = group_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            barButtonItem_Fechar.ItemClick += (object? e, ItemClickEventArgs s) =>
            {
                // This requires the control to be hosted on a form. ParentForm is used directly.
                ParentForm.Close();
            };
        }
        #endregion Outros Métodos...

        #region Eventos...
        private void ObjBotao_Excluir_Filho_ItemClick(object? sender, ItemClickEventArgs e)
        {
            // Rights are checked before the confirmation, so a user without permission is never
            // asked to confirm.
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica())
            {
                return;
            }
            //
            if ((Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao()) == DialogResult.No)
            {
                return;
            }
            //
            List<int> listaFilhos = bandedGridView_Consulta.CALTARIX_Pegar_RowHandles();
            if (listaFilhos.Count == 0)
            {
                return;
            }
            //
            this.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // All deletions share one transaction. The first failure is thrown, and the
                // rollback below undoes the rows already deleted, so the batch applies entirely or
                // not at all.
                objConexao.Transacao_Begin();
                foreach (int row in listaFilhos)
                {
                    // Child key, parent key and prmi_prmo_fkey are read as strings and passed with
                    // the shared connection, so every deletion joins the open transaction.
                    string sFilho_prod_pkey = bandedGridView_Consulta.GetRowCellValue(row, "Filho_prod_pkey").ToString()!;
                    string sPai_prod_pkey = bandedGridView_Consulta.GetRowCellValue(row, "Pai_prod_pkey").ToString()!;
                    string sPrmo_pkey= bandedGridView_Consulta.GetRowCellValue(row, "prmi_prmo_fkey").ToString()!;
                    // Every row in the batch is deleted with the same origin text.
                    Exception? erroExcluirNivel = Estrutura.Excluir_Item_Ficha_Tecnica(objConexao, sFilho_prod_pkey, sPai_prod_pkey, sPrmo_pkey, "Via Tela de Ficha Técnica");
                    if (erroExcluirNivel != null)
                    {
                        // Rethrowing jumps to the catch and skips the rest of the batch. With five
                        // rows and a failure on the third, the first two deletions are rolled back
                        // and rows four and five are never tried.
                        throw erroExcluirNivel;
                    }
                }
                // The busy state is cleared before the reload, and the reload runs only after a
                // successful commit.
                objConexao.Transacao_Commit(false);
                // The connection is closed explicitly after the commit, and only then is the busy
                // indicator released and the grid reloaded.
                objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
                Atualizar_Grid();
            }
            catch (Exception err)
            {
                // objConexao is still null if the constructor failed, and a rollback is attempted
                // only while a transaction is open.
                if ((objConexao != null) && (objConexao.Em_Transacao))
                {
                    objConexao.Transacao_Rollback();
                }
                this.CALTARIX_Trabalho_Descansar();
                // The indicator is released before the error is shown, so the message does not sit
                // behind a busy overlay.
                Erros.Processar_Erro(err, null);
            }
        }
        
        private
        void ObjBotao_Substituir_Filho_ItemClick(object? sender, ItemClickEventArgs e)
        {
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica())
            {
                return;
            }
            //
            List<int> listaFilhos = bandedGridView_Consulta.CALTARIX_Pegar_RowHandles();
            if (listaFilhos.Count == 0)
            {
                return;
            }
            //
            frmFicha_Tecnica_Substituir_Filho frmSF = new frmFicha_Tecnica_Substituir_Filho();
            for (int i = 0; i < listaFilhos.Count; i++)
            {
                frmFicha_Tecnica_Substituir_Filho.Item item = new frmFicha_Tecnica_Substituir_Filho.Item();
                item.Filho_Prod_Pkey                = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "Filho_prod_pkey").ToString()!;
                item.Filho_Codigo                   = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "Filho_prod_bar__code").ToString()!;
                item.Filho_Descricao                = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "Filho_prod_desc").ToString()!;
                item.Filho_UN                       = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "Filho_prod_unit").ToString()!;
                item.Pai_Prod_Pkey                  = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "Pai_prod_pkey").ToString()!;
                item.Pai_Codigo                     = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "Pai_prod_bar__code").ToString()!;
                item.Pai_Descricao                  = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "Pai_prod_desc").ToString()!;
                item.Pai_UN                         = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "Pai_prod_unit").ToString()!;
                item.Qtde_Ligacao                   = Convert.ToDecimal(bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "prmi_qty"));
                item.Prmi_Pkey                      = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "prmi_pkey").ToString()!;
                item.Prmo_Pkey                      = bandedGridView_Consulta.GetRowCellValue(listaFilhos[i], "prmi_prmo_fkey").ToString()!;
                //
                frmSF.Adicionar_Item(item);
            }
            if (frmSF.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }
        
        private
        void ObjBotao_Detalhar_Estrutura_ItemClick(object? sender, ItemClickEventArgs? e)
        {
            // A negative handle means no data row is focused, so there is no key to read.
            if (bandedGridView_Consulta.FocusedRowHandle < 0)
            {
                return;
            }
            // The event carries the parent's key, so the structure shown is the parent's, even
            // when reached by double-clicking a child line.
            string  ID = bandedGridView_Consulta.GetFocusedRowCellValue("Pai_prod_pkey").ToString()!;
            // The event is raised only when a handler is attached. With none, the click or double
            // click does nothing.
            CALTARIX_Detalhar_Estrutura?.Invoke(this, new DetEstrutura_EvtArgs() { ID = ID });
        }
        
        private
        void ObjBotao_Detalhes_Pai_ItemClick(object? sender, ItemClickEventArgs e)
        {
            if (bandedGridView_Consulta.FocusedRowHandle < 0)
            {
                return;
            }
            // The wait indicator is cleared after loading but before ShowDialog, so it does not
            // stay up behind the modal form.
            Trabalho.Iniciar();
            // The key is read from the focused row only. Checked rows other than the focused one
            // play no part here.
            string ID = bandedGridView_Consulta.GetFocusedRowCellValue("Pai_prod_pkey").ToString()!;
            frmCad_Produto frmCad = new frmCad_Produto();
            // The product form is loaded with the key before it is shown modally. The grid is not
            // reloaded when it closes, so edits made there appear only after a refresh.
            frmCad.Carregar(ID, BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);
            Trabalho.Descansar();
            frmCad.ShowDialog();
        }
        
        private void ObjBotao_Detalhes_Filho_ItemClick(object? sender, ItemClickEventArgs e)
        {
            if (bandedGridView_Consulta.FocusedRowHandle < 0)
            {
                return;
            }
            Trabalho.Iniciar();
            // These are the same steps as the parent handler, but keyed by Filho_prod_pkey, so the
            // child product's record is opened.
            string ID = bandedGridView_Consulta.GetFocusedRowCellValue("Filho_prod_pkey").ToString()!;
            frmCad_Produto frmCad = new frmCad_Produto();
            frmCad.Carregar(ID, BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);
            Trabalho.Descansar();
            frmCad.ShowDialog();
        }
        #endregion Eventos...

        #region Componentes...
        /// <summary>
        /// Designer container. Only the SVG image collection is registered in it, and Dispose
        /// releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Consulta;
        /// <summary>
        /// Delete, replace and detail read cells by FieldName, including Pai_prod_pkey,
        /// Filho_prod_pkey, prmi_pkey and prmi_prmo_fkey. Renaming those FieldNames breaks those
        /// actions without any compile error.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// These two columns are in the view's column list but in no band, so they are not shown.
        /// The delete action still reads prmi_prmo_fkey through this column's field.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        /// <summary>
        /// This is the third band. Unlike the other two, its caption is set directly in code rather
        /// than taken from the resource file, and its width is fixed at 400.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Peso;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Filho_Peso_Liquido;
        /// <summary>
        /// The caption describes the child's net weight times the link quantity. The value comes
        /// from the query, for example 0.250 × 4 is shown as 1.000 with the N3 format.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Filho_Peso_Liquido_Total;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Filho_Peso_Bruto;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Filho_Peso_Bruto_Total;
        /// <summary>
        /// The parent weight columns are not set visible, so they start hidden. They can still be
        /// shown through the columns button enabled in Inicializar_Componentes.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Pai_Peso_Liquido;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Pai_Peso_Bruto;
        /// <summary>
        /// This button sits in the options panel beside the grid options component. Its Click
        /// handler is attached in the constructor and triggers a reload.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;

        protected override void Dispose(bool disposing)
        {
            // Only designer-held components are released here. The ribbon buttons created in
            // Criar_Ribbon belong to the host's ribbon, not to this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code. It creates the controls, binds each column to a data field name, groups
        /// the columns into three bands in the order parent, child, weight, and applies localized
        /// captions and sizes from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Fichas_Tecnicas_Analitico));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView_Consulta = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Peso = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn_Filho_Peso_Liquido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Filho_Peso_Liquido_Total = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Filho_Peso_Bruto = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Filho_Peso_Bruto_Total = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Pai_Peso_Liquido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Pai_Peso_Bruto = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            resources.ApplyResources(this.panelControl_Opcoes_Grid, "panelControl_Opcoes_Grid");
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            resources.ApplyResources(this.caltarixOpcoesGridView_Principal, "caltarixOpcoesGridView_Principal");
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            // 
            // gridControl_Consulta
            // 
            resources.ApplyResources(this.gridControl_Consulta, "gridControl_Consulta");
            this.gridControl_Consulta.MainView = this.bandedGridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Consulta});
            // 
            // bandedGridView_Consulta
            // 
            this.bandedGridView_Consulta.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.bandedGridView_Consulta.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bandedGridView_Consulta.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand_Peso});
            this.bandedGridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5,
            this.bandedGridColumn6,
            this.bandedGridColumn7,
            this.bandedGridColumn8,
            this.bandedGridColumn9,
            this.bandedGridColumn10,
            this.bandedGridColumn11,
            this.bandedGridColumn12,
            this.bandedGridColumn13,
            this.bandedGridColumn14,
            this.bandedGridColumn15,
            this.bandedGridColumn_Filho_Peso_Liquido,
            this.bandedGridColumn_Filho_Peso_Liquido_Total,
            this.bandedGridColumn_Filho_Peso_Bruto,
            this.bandedGridColumn_Filho_Peso_Bruto_Total,
            this.bandedGridColumn_Pai_Peso_Liquido,
            this.bandedGridColumn_Pai_Peso_Bruto});
            this.bandedGridView_Consulta.GridControl = this.gridControl_Consulta;
            this.bandedGridView_Consulta.Name = "bandedGridView_Consulta";
            this.bandedGridView_Consulta.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridBand1
            // 
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.Columns.Add(this.bandedGridColumn1);
            this.gridBand1.Columns.Add(this.bandedGridColumn2);
            this.gridBand1.Columns.Add(this.bandedGridColumn3);
            this.gridBand1.Columns.Add(this.bandedGridColumn4);
            this.gridBand1.Columns.Add(this.bandedGridColumn5);
            this.gridBand1.Columns.Add(this.bandedGridColumn12);
            this.gridBand1.VisibleIndex = 0;
            // 
            // bandedGridColumn1
            // 
            resources.ApplyResources(this.bandedGridColumn1, "bandedGridColumn1");
            this.bandedGridColumn1.FieldName = "Pai_Situacao";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bandedGridColumn1.Summary"))), resources.GetString("bandedGridColumn1.Summary1"), resources.GetString("bandedGridColumn1.Summary2"))});
            // 
            // bandedGridColumn2
            // 
            resources.ApplyResources(this.bandedGridColumn2, "bandedGridColumn2");
            this.bandedGridColumn2.FieldName = "Pai_tipr_desc";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            // 
            // bandedGridColumn3
            // 
            resources.ApplyResources(this.bandedGridColumn3, "bandedGridColumn3");
            this.bandedGridColumn3.FieldName = "Pai_prod_bar__code";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            // 
            // bandedGridColumn4
            // 
            resources.ApplyResources(this.bandedGridColumn4, "bandedGridColumn4");
            this.bandedGridColumn4.FieldName = "Pai_prod_desc";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.bandedGridColumn5, "bandedGridColumn5");
            this.bandedGridColumn5.FieldName = "Pai_prod_unit";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.OptionsColumn.FixedWidth = true;
            // 
            // bandedGridColumn12
            // 
            resources.ApplyResources(this.bandedGridColumn12, "bandedGridColumn12");
            this.bandedGridColumn12.FieldName = "Pai_prod_pkey";
            this.bandedGridColumn12.Name = "bandedGridColumn12";
            // 
            // gridBand2
            // 
            resources.ApplyResources(this.gridBand2, "gridBand2");
            this.gridBand2.Columns.Add(this.bandedGridColumn6);
            this.gridBand2.Columns.Add(this.bandedGridColumn7);
            this.gridBand2.Columns.Add(this.bandedGridColumn8);
            this.gridBand2.Columns.Add(this.bandedGridColumn9);
            this.gridBand2.Columns.Add(this.bandedGridColumn10);
            this.gridBand2.Columns.Add(this.bandedGridColumn11);
            this.gridBand2.Columns.Add(this.bandedGridColumn13);
            this.gridBand2.VisibleIndex = 1;
            // 
            // bandedGridColumn6
            // 
            resources.ApplyResources(this.bandedGridColumn6, "bandedGridColumn6");
            this.bandedGridColumn6.FieldName = "Filho_Situacao";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            // 
            // bandedGridColumn7
            // 
            resources.ApplyResources(this.bandedGridColumn7, "bandedGridColumn7");
            this.bandedGridColumn7.FieldName = "Filho_tipr_desc";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            // 
            // bandedGridColumn8
            // 
            resources.ApplyResources(this.bandedGridColumn8, "bandedGridColumn8");
            this.bandedGridColumn8.FieldName = "Filho_prod_bar__code";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            // 
            // bandedGridColumn9
            // 
            resources.ApplyResources(this.bandedGridColumn9, "bandedGridColumn9");
            this.bandedGridColumn9.FieldName = "Filho_prod_desc";
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            // 
            // bandedGridColumn10
            // 
            this.bandedGridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.bandedGridColumn10, "bandedGridColumn10");
            this.bandedGridColumn10.FieldName = "Filho_prod_unit";
            this.bandedGridColumn10.Name = "bandedGridColumn10";
            this.bandedGridColumn10.OptionsColumn.FixedWidth = true;
            // 
            // bandedGridColumn11
            // 
            this.bandedGridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.bandedGridColumn11, "bandedGridColumn11");
            this.bandedGridColumn11.FieldName = "prmi_qty";
            this.bandedGridColumn11.Name = "bandedGridColumn11";
            this.bandedGridColumn11.OptionsColumn.FixedWidth = true;
            // 
            // bandedGridColumn13
            // 
            resources.ApplyResources(this.bandedGridColumn13, "bandedGridColumn13");
            this.bandedGridColumn13.FieldName = "Filho_prod_pkey";
            this.bandedGridColumn13.Name = "bandedGridColumn13";
            // 
            // bandedGridColumn14
            // 
            resources.ApplyResources(this.bandedGridColumn14, "bandedGridColumn14");
            this.bandedGridColumn14.FieldName = "prmi_prmo_fkey";
            this.bandedGridColumn14.Name = "bandedGridColumn14";
            // 
            // bandedGridColumn15
            // 
            resources.ApplyResources(this.bandedGridColumn15, "bandedGridColumn15");
            this.bandedGridColumn15.FieldName = "prmi_pkey";
            this.bandedGridColumn15.Name = "bandedGridColumn15";
            // 
            // gridBand_Peso
            // 
            this.gridBand_Peso.Caption = "Peso do Filho (Cadastro)";
            this.gridBand_Peso.Columns.Add(this.bandedGridColumn_Filho_Peso_Liquido);
            this.gridBand_Peso.Columns.Add(this.bandedGridColumn_Filho_Peso_Liquido_Total);
            this.gridBand_Peso.Columns.Add(this.bandedGridColumn_Filho_Peso_Bruto);
            this.gridBand_Peso.Columns.Add(this.bandedGridColumn_Filho_Peso_Bruto_Total);
            this.gridBand_Peso.Columns.Add(this.bandedGridColumn_Pai_Peso_Liquido);
            this.gridBand_Peso.Columns.Add(this.bandedGridColumn_Pai_Peso_Bruto);
            this.gridBand_Peso.Name = "gridBand_Peso";
            this.gridBand_Peso.VisibleIndex = 2;
            this.gridBand_Peso.Width = 400;
            // 
            // bandedGridColumn_Filho_Peso_Liquido
            // 
            this.bandedGridColumn_Filho_Peso_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Filho_Peso_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn_Filho_Peso_Liquido.Caption = "Peso Líquido";
            this.bandedGridColumn_Filho_Peso_Liquido.DisplayFormat.FormatString = "{0:N3}";
            this.bandedGridColumn_Filho_Peso_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Filho_Peso_Liquido.FieldName = "Filho_peso_liquido";
            this.bandedGridColumn_Filho_Peso_Liquido.Name = "bandedGridColumn_Filho_Peso_Liquido";
            this.bandedGridColumn_Filho_Peso_Liquido.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Filho_Peso_Liquido.Visible = true;
            this.bandedGridColumn_Filho_Peso_Liquido.Width = 100;
            // 
            // bandedGridColumn_Filho_Peso_Liquido_Total
            // 
            this.bandedGridColumn_Filho_Peso_Liquido_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Filho_Peso_Liquido_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn_Filho_Peso_Liquido_Total.Caption = "Peso Líquido x Qtde";
            this.bandedGridColumn_Filho_Peso_Liquido_Total.DisplayFormat.FormatString = "{0:N3}";
            this.bandedGridColumn_Filho_Peso_Liquido_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Filho_Peso_Liquido_Total.FieldName = "Filho_peso_liquido_total";
            this.bandedGridColumn_Filho_Peso_Liquido_Total.Name = "bandedGridColumn_Filho_Peso_Liquido_Total";
            this.bandedGridColumn_Filho_Peso_Liquido_Total.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Filho_Peso_Liquido_Total.Visible = true;
            this.bandedGridColumn_Filho_Peso_Liquido_Total.Width = 100;
            // 
            // bandedGridColumn_Filho_Peso_Bruto
            // 
            this.bandedGridColumn_Filho_Peso_Bruto.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Filho_Peso_Bruto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn_Filho_Peso_Bruto.Caption = "Peso Bruto";
            this.bandedGridColumn_Filho_Peso_Bruto.DisplayFormat.FormatString = "{0:N3}";
            this.bandedGridColumn_Filho_Peso_Bruto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Filho_Peso_Bruto.FieldName = "Filho_peso_bruto";
            this.bandedGridColumn_Filho_Peso_Bruto.Name = "bandedGridColumn_Filho_Peso_Bruto";
            this.bandedGridColumn_Filho_Peso_Bruto.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Filho_Peso_Bruto.Visible = true;
            this.bandedGridColumn_Filho_Peso_Bruto.Width = 100;
            // 
            // bandedGridColumn_Filho_Peso_Bruto_Total
            // 
            this.bandedGridColumn_Filho_Peso_Bruto_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Filho_Peso_Bruto_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn_Filho_Peso_Bruto_Total.Caption = "Peso Bruto x Qtde";
            this.bandedGridColumn_Filho_Peso_Bruto_Total.DisplayFormat.FormatString = "{0:N3}";
            this.bandedGridColumn_Filho_Peso_Bruto_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Filho_Peso_Bruto_Total.FieldName = "Filho_peso_bruto_total";
            this.bandedGridColumn_Filho_Peso_Bruto_Total.Name = "bandedGridColumn_Filho_Peso_Bruto_Total";
            this.bandedGridColumn_Filho_Peso_Bruto_Total.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Filho_Peso_Bruto_Total.Visible = true;
            this.bandedGridColumn_Filho_Peso_Bruto_Total.Width = 100;
            // 
            // bandedGridColumn_Pai_Peso_Liquido
            // 
            this.bandedGridColumn_Pai_Peso_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Pai_Peso_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn_Pai_Peso_Liquido.Caption = "Peso Líquido do Pai";
            this.bandedGridColumn_Pai_Peso_Liquido.DisplayFormat.FormatString = "{0:N3}";
            this.bandedGridColumn_Pai_Peso_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Pai_Peso_Liquido.FieldName = "Pai_peso_liquido";
            this.bandedGridColumn_Pai_Peso_Liquido.Name = "bandedGridColumn_Pai_Peso_Liquido";
            this.bandedGridColumn_Pai_Peso_Liquido.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Pai_Peso_Liquido.Width = 100;
            // 
            // bandedGridColumn_Pai_Peso_Bruto
            // 
            this.bandedGridColumn_Pai_Peso_Bruto.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Pai_Peso_Bruto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn_Pai_Peso_Bruto.Caption = "Peso Bruto do Pai";
            this.bandedGridColumn_Pai_Peso_Bruto.DisplayFormat.FormatString = "{0:N3}";
            this.bandedGridColumn_Pai_Peso_Bruto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Pai_Peso_Bruto.FieldName = "Pai_peso_bruto";
            this.bandedGridColumn_Pai_Peso_Bruto.Name = "bandedGridColumn_Pai_Peso_Bruto";
            this.bandedGridColumn_Pai_Peso_Bruto.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Pai_Peso_Bruto.Width = 100;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("replace", "image://svgimages/format/replace.svg");
            // 
            // simpleButton_Atualizar_Grid
            // 
            resources.ApplyResources(this.simpleButton_Atualizar_Grid, "simpleButton_Atualizar_Grid");
            this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            // 
            // uscManutencao_Fichas_Tecnicas_Analitico
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Fichas_Tecnicas_Analitico";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Componentes...
    }
}
