/*
 * Loads, for one id, a header and two lists through a single stored procedure, showing the first
 * table's first row in the two read-only text boxes and the second and third tables in the notes
 * and duplicatas grids. Each grid opens a detail screen for its focused row, either by
 * double-click or by its ribbon button. Carregar reports failure by returning the exception rather
 * than throwing it, and uses bTem_Grupo to tell the caller whether any header row came back.
 */
using System;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Grupo_Faturamento : XtraUserControl
    {
        public uscNota_Fiscal_Propria_Grupo_Faturamento()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it styles the grid views and attaches
            // handlers to the ribbon buttons those calls create.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            foreach (GridView grid in new[] { gridView_Notas, gridView_Duplicatas })
            {
                grid.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True
                });
            }

            barButtonItem_Detalhar_Nota.ItemClick += (s, e) => { Detalhar_Nota(); };
            gridView_Notas.DoubleClick += (s, e) => { Detalhar_Nota(); };

            barButtonItem_Detalhar_Duplicata.ItemClick += (s, e) => { Detalhar_Duplicata(); };
            gridView_Duplicatas.DoubleClick += (s, e) => { Detalhar_Duplicata(); };
        }

        private void Detalhar_Nota()
        {
            // A negative handle means no data row is focused, for example in an empty grid, so
            // nothing is opened.
            if (gridView_Notas.FocusedRowHandle < 0) return;

            // The ID column is never made visible, but its value is still read from the bound row.
            object iID = gridView_Notas.GetRowCellValue(gridView_Notas.FocusedRowHandle, "GridCol_ID");
            if (iID == null || iID == DBNull.Value) return;

            Exception erro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(this.FindForm(), Convert.ToInt32(iID), false);
            if (erro != null) Util.Erros.Processar_Erro(erro);
        }

        private void Detalhar_Duplicata()
        {
            if (gridView_Duplicatas.FocusedRowHandle < 0) return;

            // Convert.ToString yields an empty string for null, so a missing key is stopped by the
            // blank check that follows.
            string strPKey = Convert.ToString(gridView_Duplicatas.GetRowCellValue(gridView_Duplicatas.FocusedRowHandle, "GridCol_Pkey"));
            if (string.IsNullOrWhiteSpace(strPKey)) return;

            // The busy state covers only building and loading the form; Descansar ends it before
            // the modal dialog is shown.
            Util.Trabalho.Iniciar(true);

            Financeiro.Manutencao_Titulos.Titulo_Receber.frmTitulo_Receber frmTitulo = new Financeiro.Manutencao_Titulos.Titulo_Receber.frmTitulo_Receber(false);
            frmTitulo.Permitir_Detalhar_Nota = false;

            frmTitulo.Carregar(new clsTitulo_Receber((clsSessao)null)
            {
                Pkey = strPKey.Trim()
            });

            Util.Trabalho.Descansar();

            frmTitulo.ShowDialog(this.FindForm());
        }

        /// <summary>
        /// Returns null both on success and when no header row exists; only a caught exception is
        /// returned.
        /// </summary>
        public Exception Carregar(int iFiou_ID, out bool bTem_Grupo)
        {
            bTem_Grupo = false;
            ConexaoSqlClient conexao = null;

            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure SP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Grupo_Faturamento_Carregar");
                SP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, iFiou_ID, false);
                conexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                DataTable dt = SP.Retorno_DataSet.Tables[0];
                // With no header row, bTem_Grupo stays false and the text boxes and grids keep
                // whatever they showed before.
                if (dt.Rows.Count == 0) return null;
                bTem_Grupo = true;

                textEdit_Grupo.Text = Convert.ToString(dt.Rows[0]["Grupo_Numero"]);
                // A null date gives empty text; any other value is shown with date, hours and
                // minutes.
                textEdit_Data.Text = (dt.Rows[0]["Grupo_Data"] == DBNull.Value ? string.Empty : Convert.ToDateTime(dt.Rows[0]["Grupo_Data"]).ToString("dd/MM/yyyy HH:mm"));

                gridControl_Notas.DataSource = SP.Retorno_DataSet.Tables[1];
                gridControl_Duplicatas.DataSource = SP.Retorno_DataSet.Tables[2];

                // The buttons start disabled in the designer and are enabled here only when their
                // table has rows.
                barButtonItem_Detalhar_Nota.Enabled = SP.Retorno_DataSet.Tables[1].Rows.Count > 0;
                barButtonItem_Detalhar_Duplicata.Enabled = SP.Retorno_DataSet.Tables[2].Rows.Count > 0;
                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
            finally
            {
                // Runs on every exit, including the early return and the error path, and closes
                // the connection only if it is open.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) conexao.Fechar();
            }
        }
    }
}
