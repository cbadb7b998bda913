/*
 * Shows bank collection file titles in a read-only grid, filled from a stored procedure that the
 * attached filter control builds. The host sets CALTARIX_Componente_Filtro, then calls Carregar
 * once for grid setup, Carregar_Filtro to place the filter, and Atualizar_Grid to load data.
 * Loading runs off the UI thread, binds the second result table, and folds refresh requests made
 * while busy into one rerun. Double-clicking a data row or pressing the ribbon button opens a
 * detail form keyed by the focused row's file key.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Financeiro.CNAB
{
    public partial class uscArquivos_Cobranca_Analitico : XtraUserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse when the grid is set up, so it must stay a valid GUID string;
        /// together with the logged-in user it selects the saved grid layouts.
        /// </summary>
        private const string myGrid_Layout_ID = "4D7AD8BF-9ED7-421E-B51D-06196D2D0BA4";

        /// <summary>
        /// Stays true after the first Carregar, so later calls skip Inicializar_Componentes and
        /// settings are not applied twice.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// Set when Atualizar_Grid is called during a running load; the running call reads it when
        /// it finishes and starts one more load.
        /// </summary>
        private bool myAtualizacao_Pendente;

        private uscArquivos_Cobranca_Filtro myFiltro;

        /// <summary>
        /// Write-only; Carregar_Filtro and Atualizar_Grid use myFiltro with no null check, so this
        /// must be set before either is called.
        /// </summary>
        public uscArquivos_Cobranca_Filtro CALTARIX_Componente_Filtro
        {
            set
            {
                myFiltro = value;
            }
        }

        /// <summary>
        /// Busy state lives in the grid's progress panel, not in a field, so this property and the
        /// panel always agree.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Titulos.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    gridControl_Titulos.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Titulos.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscArquivos_Cobranca_Analitico()
        {
            InitializeComponent();

            gridView_Titulos.DoubleClick += (s, e) =>
            {
                // Hit-tests the mouse position: header, empty area and group rows (negative
                // handles) are ignored; only data rows open details.
                var info = gridView_Titulos.CalcHitInfo(gridControl_Titulos.PointToClient(Control.MousePosition));
                if (info.InRow && info.RowHandle >= 0)
                    Detalhar_Arquivo();
            };
        }

        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos objAtt = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Titulos, objAtt);

            // Groups by file date, newest first; the Value interval groups by the exact date-time,
            // so each file timestamp is its own group, not each day.
            gridColumn_Data.GroupIndex = 0;
            gridColumn_Data.SortOrder = ColumnSortOrder.Descending;
            gridColumn_Data.GroupInterval = ColumnGroupInterval.Value;

            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Titulos;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(
                Guid.Parse(myGrid_Layout_ID),
                Logon.Usuario_Logado);
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            myCarregado = true;
        }

        public void Carregar_Filtro()
        {
            // Cleared first so repeated calls leave only the current filter in the panel.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// Async void, so callers cannot await it and errors are reported here. Example: load A
        /// runs, call B sets the pending flag and returns; when A ends it reruns once with the
        /// current filter, and A's error, if any, is not shown.
        /// </summary>
        public async void Atualizar_Grid()
        {
            if (CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            // Built on the UI thread before Task.Run, since it reads the filter's controls.
            Stored_Procedure objSP = myFiltro.Montar_Stored_Procedure();

            CALTARIX_Trabalhando = true;

            Exception errEx = null;

            try
            {
                // The worker returns its exception rather than throwing, so a failed query reaches
                // errEx without the catch.
                errEx = await Task.Run(() =>
                {
                    return Carregar_Stored_Procedure(objSP);
                });

                if (errEx == null)
                {
                    // Binds the second result set; the first is not used by this grid.
                    gridControl_Titulos.DataSource = objSP.Retorno_DataSet.Tables[1];
                }
            }
            catch(Exception ex)
            {
                errEx = ex;
            }
            finally
            {
                // Cleared in finally so a failure cannot leave the panel busy, which would turn
                // every later call into only a pending flag.
                CALTARIX_Trabalhando = false;
            }

            if (myAtualizacao_Pendente)
            {
                myAtualizacao_Pendente = false;
                Atualizar_Grid();
            }
            else if (errEx != null)
            {
                Erros.Processar_Erro_Flyout(errEx, this);
            }
        }

        /// <summary>
        /// Opens a fresh connection per call and fills objSP's result dataset; returns null on
        /// success or the caught exception, and closes the connection only if it is still open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objCon = null;

            try
            {
                objCon = new ConexaoSqlClient(Logon.String_Conexao);
                objCon.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }

        private void Detalhar_Arquivo()
        {
            // Read from the data source even though no grid column shows this field; with no
            // focused data row the key is null and a message is shown instead.
            object pkey = (gridView_Titulos.FocusedRowHandle >= 0)
                ? gridView_Titulos.GetFocusedRowCellValue("GridCol_Arquivo_Pkey")
                : null;

            if (pkey == null || pkey == DBNull.Value)
            {
                Util.Mensagem.Exibir_Informacao("Escolha um título na lista.");
                return;
            }

            // The form is shown modally and disposed when it closes.
            using (frmArquivo_CNAB_Detalhe frmDet = new frmArquivo_CNAB_Detalhe(pkey.ToString()))
            {
                frmDet.ShowDialog(ParentForm);
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo_Arquivo = objRibbonPage.CALTARIX_Criar_Grupo("Arquivo", "ribbonPageGroup_Arquivo");
            objGrupo_Arquivo.Tag = "##";

            BarButtonItem objBtn_Detalhar_Arquivo = objGrupo_Arquivo.CALTARIX_Criar_Botao_Detalhes();
            objBtn_Detalhar_Arquivo.Caption = "Detalhes do Arquivo";
            objBtn_Detalhar_Arquivo.ItemClick += (s, e) => Detalhar_Arquivo();

            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";

            BarButtonItem objBtn_Fechar = objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the whole hosting form, not just this control.
            objBtn_Fechar.ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
