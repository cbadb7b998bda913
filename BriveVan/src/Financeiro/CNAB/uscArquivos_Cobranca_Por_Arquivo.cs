/*
 * Lists CNAB collection files in an upper grid and, below it, the titles of whichever file has
 * focus. Atualizar_Grid asks the filter control for a stored procedure, runs it on a worker thread
 * through Carregar_Stored_Procedure, binds result table 0 to the file grid and keeps table 1 in
 * myTitulos. Mostrar_Titulos then filters that kept table by the focused file's key each time
 * focus moves, so changing files needs no new query. Carregar must run before the grids are used,
 * and CALTARIX_Componente_Filtro must be set before Carregar_Filtro or Atualizar_Grid, both of
 * which use myFiltro. A row double-click or the ribbon button opens a modal detail dialog for the
 * focused file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BriveVan.Financeiro.CNAB
{
    public partial class uscArquivos_Cobranca_Por_Arquivo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parsed into a Guid and passed with the logged-in user to CALTARIX_Carregar_Layouts, so
        /// it keys the saved grid layouts of this screen; changing it detaches previously saved
        /// layouts.
        /// </summary>
        private const string myGrid_Layout_ID = "170C25F4-34AA-41EF-B60C-0A5AD8651BD9";

        /// <summary>
        /// Set by Carregar after the first call so Inicializar_Componentes runs only once.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// Set when a refresh is asked for while one is running; checked after that run finishes to
        /// start one more.
        /// </summary>
        private bool myAtualizacao_Pendente;
        /// <summary>
        /// Titles of every listed file, filtered per file by Mostrar_Titulos; stays null until the
        /// first successful load.
        /// </summary>
        private DataTable myTitulos;

        /// <summary>
        /// Stays null until the setter below is assigned.
        /// </summary>
        private uscArquivos_Cobranca_Filtro myFiltro;

        /// <summary>
        /// Write-only: the control only stores the reference and never exposes it back.
        /// </summary>
        public uscArquivos_Cobranca_Filtro CALTARIX_Componente_Filtro
        {
            set => myFiltro = value;
        }

        /// <summary>
        /// The busy state has no field of its own; it is read from and written to the progress
        /// panel over the file grid, and Atualizar_Grid uses it as its reentrancy guard.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get => BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalhando_ProgressPanel(gridControl_Arquivos);
            set
            {
                if (value)
                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar_ProgressPanel(gridControl_Arquivos);
                else
                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar_ProgressPanel(gridControl_Arquivos);
            }
        }

        public uscArquivos_Cobranca_Por_Arquivo()
        {
            InitializeComponent();

            // Each focus change in the file grid re-filters the titles grid.
            gridView_Arquivos.FocusedRowChanged += (s, e) => Mostrar_Titulos();
            gridView_Arquivos.DoubleClick += (s, e) =>
            {
                // Hit-tests the current mouse position in grid coordinates; only data rows
                // (non-negative handles) open the dialog, so double-clicks on headers or group
                // rows do nothing.
                GridHitInfo objHitInfo = gridView_Arquivos.CalcHitInfo(
                    gridControl_Arquivos.PointToClient(Control.MousePosition));
                if (objHitInfo.InRow && objHitInfo.RowHandle >= 0)
                    Detalhar_Arquivo();
            };
        }

        /// <summary>
        /// Configures both grid views and the options bar; reached only through Carregar.
        /// </summary>
        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objGrid_Atributos =
                new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = true,
                    Permitir_Filtrar_Coluna = true
                };

            // The file grid gets the search panel but no auto-filter row; the titles grid below is
            // set the other way round.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Arquivos, objGrid_Atributos);

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objGrid_Atributos_Titulos =
                new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = false,
                    Permitir_Filtrar_Coluna = true
                };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Titulos, objGrid_Atributos_Titulos);

            // The options bar drives only the file grid, so its column, export and print buttons
            // act on files, not titles.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Arquivos;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);

            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(
                new Guid(myGrid_Layout_ID),
                Util.Logon.Usuario_Logado);
        }

        /// <summary>
        /// Safe to call repeatedly: setup happens on the first call only.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            myCarregado = true;
        }

        /// <summary>
        /// Hospeda o filtro de arquivo dentro do painel de filtros.
        /// </summary>
        public void Carregar_Filtro()
        {
            // Clearing first keeps repeated calls from stacking filter controls in the panel.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// Runs on the UI thread; the query runs on a worker and the result is bound after the
        /// await resumes.
        /// </summary>
        public async void Atualizar_Grid()
        {
            // A single flag, so several requests made during one run collapse into one rerun.
            if (this.CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            // Built before the worker starts, so the filter values are those current at the moment
            // of the request.
            CALTARIX.Stored_Procedure objSP = myFiltro.Montar_Stored_Procedure();
            {
                this.CALTARIX_Trabalhando = true;
                Exception objException = null;

                try
                {
                    // The worker reports failure by returning the exception rather than throwing
                    // it.
                    objException = await System.Threading.Tasks.Task.Run(() => { return Carregar_Stored_Procedure(objSP); });

                    if (objException == null)
                    {
                        // Table 1 is assigned before table 0 is bound, so any Mostrar_Titulos
                        // triggered by rebinding the file grid sees the new titles.
                        myTitulos = objSP.Retorno_DataSet.Tables[1];
                        gridControl_Arquivos.DataSource = objSP.Retorno_DataSet.Tables[0];
                    }
                }
                catch (Exception objError)
                {
                    objException = objError;
                }
                finally
                {
                    // Runs on success and failure alike, so the titles grid and its label always
                    // match what the file grid now shows.
                    Mostrar_Titulos();
                    this.CALTARIX_Trabalhando = false;
                }

                // When a rerun is pending it starts at once and any error from this run is not
                // reported; otherwise an error is shown in a flyout.
                if (myAtualizacao_Pendente)
                {
                    myAtualizacao_Pendente = false;
                    Atualizar_Grid();
                }
                else if (objException != null)
                    Util.Erros.Processar_Erro_Flyout(objException, this);
            }
        }

        /// <summary>
        /// Runs on the worker thread: fills objSP's Retorno_DataSet through a new connection and
        /// returns null on success or the caught exception, closing the connection only if it is
        /// still open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objCon = null;

            try
            {
                objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                objCon.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception objException)
            {
                return objException;
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }

        /// <summary>
        /// Gives an empty string when no data row has focus (for example an empty grid or a group
        /// row) or the key is null or DBNull; callers read empty as "no file chosen".
        /// </summary>
        private string Arquivo_Em_Foco()
        {
            if (gridView_Arquivos.FocusedRowHandle < 0)
                return string.Empty;

            object objValor = gridView_Arquivos.GetFocusedRowCellValue("GridCol_Pkey");
            return objValor == null || objValor == DBNull.Value ? string.Empty : objValor.ToString();
        }

        private void Mostrar_Titulos()
        {
            string strPkey = Arquivo_Em_Foco();

            if (myTitulos == null || string.IsNullOrWhiteSpace(strPkey))
            {
                gridControl_Titulos.DataSource = null;
                labelControl_Titulos.Text = "Títulos do arquivo";
                return;
            }

            // Single quotes in the key are doubled so it stays one string literal in the filter: a
            // key O'B becomes 'O''B'.
            DataView objView = new DataView(myTitulos)
            {
                RowFilter = "GridCol_Arquivo_Pkey = '" + strPkey.Replace("'", "''") + "'"
            };
            gridControl_Titulos.DataSource = objView;

            string strTipo = gridView_Arquivos.GetFocusedRowCellValue("GridCol_Tipo")?.ToString() ?? string.Empty;
            // Only a type of exactly "Retorno" shows the return-only columns; any other value
            // hides them.
            bool bolRetorno = strTipo == "Retorno";

            gridColumn_Titulo_Retorno_Banco.Visible = bolRetorno;
            gridColumn_Titulo_Ocorrencia.Visible = bolRetorno;
            gridColumn_Titulo_Data_Pagamento.Visible = bolRetorno;
            gridColumn_Titulo_Valor_Pago.Visible = bolRetorno;
            gridColumn_Titulo_Juros.Visible = bolRetorno;
            gridColumn_Titulo_Multa.Visible = bolRetorno;

            string strSeq = gridView_Arquivos.GetFocusedRowCellValue("GridCol_Sequencial")?.ToString() ?? string.Empty;
            // For type "Retorno", sequential 15 and 3 matching titles this reads "Títulos do
            // arquivo de retorno 15: 3"; any other type is labelled remessa.
            labelControl_Titulos.Text = string.Format("Títulos do arquivo de {0} {1}: {2}",
                strTipo == "Retorno" ? "retorno" : "remessa",
                strSeq,
                objView.Count);
        }

        private void Detalhar_Arquivo()
        {
            // Same focus rule as the grid, so the ribbon button with nothing focused shows a
            // message instead of an empty dialog.
            string strPkey = Arquivo_Em_Foco();
            if (string.IsNullOrWhiteSpace(strPkey))
            {
                Util.Mensagem.Exibir_Informacao("Escolha um arquivo na lista.");
                return;
            }

            // Modal and owned by the parent form; the dialog is disposed once it closes.
            using (frmArquivo_CNAB_Detalhe objDetalhe = new frmArquivo_CNAB_Detalhe(strPkey))
                objDetalhe.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// Adds a file group with a details button and a close group; both buttons act on the
        /// current focus or the hosting form when clicked.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var objGroup_Arquivo = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Arquivo", "ribbonPageGroup_Arquivo");
            objGroup_Arquivo.Tag = "##";

            var objButton_Detalhes = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(objGroup_Arquivo);
            objButton_Detalhes.Caption = "Detalhes do Arquivo";
            objButton_Detalhes.ItemClick += (s, e) => Detalhar_Arquivo();

            var objGroup_Fechar = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGroup_Fechar.Tag = "##";

            var objButton_Fechar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(objGroup_Fechar);
            objButton_Fechar.ItemClick += (s, e) => this.ParentForm.Close();
        }
    }
}
