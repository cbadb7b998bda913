/*
 * Lists OS type records (code, description, default flag, suggested problem text) in a read-only
 * grid and drives their create, edit and delete actions from ribbon buttons. A host calls
 * Criar_Ribbon to add the buttons and then Carregar, which configures the grid once and reloads
 * it. A reload runs a stored procedure on a worker thread, shows a progress panel while it runs,
 * and restores the focused row by its osti_pkey. Changes to grid focus, selection and filter
 * recompute which buttons are enabled, and a dialog closed with OK triggers a reload.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using static BriveVan.Util;
namespace BriveVan.Cadastros.Servicos.Manutencao_Tipo_OS
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Tipo_OS_Sintetico : UserControl
    {
        /// <summary>
        /// Maps a busy flag onto the grid's progress panel; the getter reads the panel's state, so
        /// the grid holds this state rather than a field.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            set
            {
                if (value)
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
            get
            {
                return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
        }
        /// <summary>
        /// Set by Criar_Ribbon; while it is null, Gerenciar_Ribbon does nothing.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Marks that Inicializar_Componentes has run, so later Carregar calls only reload.
        /// </summary>
        private Boolean myCarregado;
        public uscManutencao_Tipo_OS_Sintetico()
        {
            InitializeComponent();
            // Double-clicking a row acts like the Detalhes button; that handler ignores its event
            // args, so null is passed.
            this.gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                this.ObjBotao_Detalhes_ItemClick(s, null);
            };
            // Focus, selection and filter changes can change how many keys the grid yields, so the
            // button states are recomputed each time.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };
            this.gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };
        }
        /// <summary>
        /// Binds the options bar to this grid, chooses which of its buttons show and applies the
        /// read-only display settings; Carregar runs it once.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            this.gridView_Sintetico.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
            this.Gerenciar_Ribbon();
        }
        public void Carregar()
        {
            if (!this.myCarregado)
            {
                this.Inicializar_Componentes();
            }
            this.Atualizar_Grid();
            this.myCarregado = true;
        }
        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// Reloads the grid and refocuses the row whose osti_pkey matches sID_Item_Selecionado,
        /// ignoring case; with an empty argument it targets the row that was focused before the
        /// reload. Because it is async void, it returns to the caller at the await, and errors go
        /// to Util.Erros instead of propagating.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // A call made while a load is running returns at once, so that request does not reload
            // the grid.
            if (this.CALTARIX_Trabalhando) return;
            var objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Tipo_OS_Sintetico_Atualizar_Grid");
            this.CALTARIX_Trabalhando = true;
            // The stored procedure runs on a thread-pool thread, and the code after the await
            // resumes on the UI thread, where the grid is changed.
            try
            {
                // Prepara variáveis para comunicação com a system thread
                System.Exception objErro = await System.Threading.Tasks.Task.Run(() => { return this.Carregar_Stored_Procedure(objSP); });
                //Processa o retorno em caso se sucesso
                if (objErro == null)
                {
                    // Without a requested key, the focused row's key is captured before the data
                    // source is replaced. For example, a focused row with key abc becomes the
                    // target, and a failure while reading it leaves the target empty.
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sID_Item_Selecionado) && this.gridView_Sintetico.FocusedRowHandle >= 0)
                    {
                        try
                        {
                            sID_Item_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("osti_pkey").ToString();
                        }
                        catch
                        {
                            sID_Item_Selecionado = string.Empty;
                        }
                    }
                    // The first table of the procedure's result becomes the grid's data.
                    this.gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // Linear scan over the view's rows; on a match such as abc against ABC,
                        // focus moves there and the scan stops. With no match, focus stays where
                        // the grid put it.
                        for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                        {
                            if (this.gridView_Sintetico.GetRowCellValue(i, "osti_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                this.gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    Util.Erros.Processar_Erro(objErro,null);
                }
            }
            catch (System.Exception exError)
            {
                Util.Erros.Processar_Erro(exError, null);
            }
            finally
            {
                // Runs on both success and failure, so the buttons reflect the new rows and the
                // progress panel is cleared.
                this.Gerenciar_Ribbon();
                this.CALTARIX_Trabalhando = false;
            }
        }
        /// <summary>
        /// Opens a connection with the logon's connection string and fills objSP. An exception is
        /// returned, not thrown, so the worker task completes and the caller decides how to report
        /// it. The connection is closed only if it is open.
        /// </summary>
        private System.Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (System.Exception exError)
            {
                return exError;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        private void Gerenciar_Ribbon()
        {
            if (this.myRibbonControl == null) return;
            try
            {
                // Detalhes and Excluir are enabled only when exactly one key is returned; zero or
                // two keys disable both. Any exception is swallowed, leaving the buttons as they
                // were.
                var Lista_Chaves = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("osti_pkey") as List<string>;
                ((BarButtonItem)this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes")).Enabled = Lista_Chaves.Count == 1;
                ((BarButtonItem)this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir")).Enabled = Lista_Chaves.Count == 1;
            }
            catch { }
        }
        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon and adds a Principal group with Novo,
        /// Detalhes and Excluir buttons, plus a Fechar group whose button closes the parent form.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;
            RibbonPageGroup objGridGroup1 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGridGroup1.Tag = "##";
            BarButtonItem objBotao11 = (BarButtonItem)objGridGroup1.CALTARIX_Criar_Botao_Novo(null);
            objBotao11.ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);
            BarButtonItem objBotao12 = (BarButtonItem)objGridGroup1.CALTARIX_Criar_Botao_Detalhes( null);
            objBotao12.ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);
            BarButtonItem objBotao13 = (BarButtonItem)objGridGroup1.CALTARIX_Criar_Botao_Excluir(null);
            objBotao13.ItemClick += new ItemClickEventHandler(this.ObjBotao_Excluir_ItemClick);

            // Grupo de ribbon
            RibbonPageGroup objGridGroup2 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGridGroup2.Tag = "##";
            BarButtonItem objBotao2 = (BarButtonItem)objGridGroup2.CALTARIX_Criar_Botao_Fechar(null);
            objBotao2.ItemClick += (e, s) => { this.ParentForm.Close(); };
            // Sets the initial enabled state now that the ribbon is known.
            this.Gerenciar_Ribbon();
        }
        /// <summary>
        /// Deletes the focused record after a confirmation, then reloads; declining, or having no
        /// focused row, does nothing.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;
            var strID = (string)this.gridView_Sintetico.GetFocusedRowCellValue("osti_pkey").ToString ();
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsOrdem_Servico_Tipo objTipo = new BriveVan.Objetos.clsOrdem_Servico_Tipo(Sessao.Sessao_Atual, objConexao)
                {
                    ID = strID
                };
                objTipo.Excluir();
                // Reloads with no key, so the focus target is the deleted key, which is no longer
                // found.
                this.Atualizar_Grid();
            }
            catch (System.Exception exError)
            {
                Erros.Processar_Erro(exError, null);
            }
            finally
            {
                objConexao.Fechar();
            }
        }
        /// <summary>
        /// Opens the detail dialog for the focused row's key; the busy indicator covers only
        /// loading the form, not the dialog itself. On OK the grid reloads and refocuses that key.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;
            Trabalho.Iniciar(true);
            var strID = (string)this.gridView_Sintetico.GetFocusedRowCellValue("osti_pkey").ToString ();
            var objFormDetalhe = new BriveVan.Cadastros.Servicos.Manutencao_Tipo_OS.frmTipo_OS() { ID = strID };
            objFormDetalhe.Carregar();
            Trabalho.Descansar();
            if (objFormDetalhe.ShowDialog() == DialogResult.OK)
            {
                this.Atualizar_Grid(strID);
            }
        }
        /// <summary>
        /// Opens an empty detail dialog; on OK the grid reloads and keeps the previously focused
        /// row.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var objFormDetalhe = new BriveVan.Cadastros.Servicos.Manutencao_Tipo_OS.frmTipo_OS();
            if (objFormDetalhe.ShowDialog() == DialogResult.OK)
            {
                this.Atualizar_Grid();
            }
        }
    }
}
