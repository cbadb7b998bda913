/*
 * Shows the stored bank API calls of one filial in a read-only grid, filtered by a date range and
 * an errors-only flag, and opens any single call in a modal detail form. The constructor styles
 * the controls, defaults the period to the last seven days and wires the buttons, the row
 * double-click and the form's Shown event. Buscar checks the period, loads at most cntLimite rows
 * through clsBanco_API_Chamada.Listar and binds them to the grid. Abrir_Detalhes reads the focused
 * row's id and passes it to frmBanco_API_Chamada_Detalhe.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.Parametros.Outros
{
    public partial class frmBanco_API_Chamadas : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Row cap sent to Listar; Buscar warns when the returned table reaches it, so 5000 rows
        /// shows the warning and 4999 does not.
        /// </summary>
        private const int cntLimite = 5000;
        private readonly string myFilial_ID;

        // ======================= Construtor e ciclo de vida =======================

        public frmBanco_API_Chamadas(string sFilial_ID)
        {
            // A null id becomes empty, so both the window title and the Listar filter always get a
            // string.
            myFilial_ID = sFilial_ID ?? string.Empty;

            InitializeComponent();
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, true);

            this.Text = "Registro de Chamadas ao Banco - Filial " + myFilial_ID;

            ExtLabelControl.CALTARIX_Estilo_Informativo(labelControl_Instrucao,
                                                   ExtLabelControl.eTipo_Informativo.Informacao,
                                                   ExtLabelControl.eEstilo_Informativo.Texto_Destacado);

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Chamadas, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            });

            // Both ends come from DateTime.Today, so each holds midnight of its day.
            dateEdit_Inicio.DateTime = DateTime.Today.AddDays(-7);
            dateEdit_Fim.DateTime    = DateTime.Today;

            simpleButton_Buscar.Click   += (s, e) => Buscar();
            simpleButton_Detalhes.Click += (s, e) => Abrir_Detalhes();
            gridView_Chamadas.DoubleClick += (s, e) =>
            {
                // The hit test keeps double-clicks on the header, the auto-filter row or empty
                // space from opening details, because those areas have no data-row handle of zero
                // or more.
                var pHit = gridView_Chamadas.CalcHitInfo(gridControl_Chamadas.PointToClient(Control.MousePosition));
                if (pHit.InRow && pHit.RowHandle >= 0)
                {
                    Abrir_Detalhes();
                }
            };

            // The first search runs on Shown rather than in the constructor, so the form is
            // already visible while the query runs.
            this.Shown += (s, e) => Buscar();
        }

        // ============================ Metodos =====================================

        private void Buscar()
        {
            if (dateEdit_Inicio.EditValue == null || dateEdit_Fim.EditValue == null)
            {
                Mensagem.Exibir_Aviso("Informe o início e o fim do período.");
                return;
            }

            // Only the dates are compared, so a period that starts and ends on the same day is
            // accepted.
            if (dateEdit_Fim.DateTime.Date < dateEdit_Inicio.DateTime.Date)
            {
                Mensagem.Exibir_Aviso("O fim do período não pode ser anterior ao início.");
                dateEdit_Fim.Focus();
                return;
            }

            DataTable pTabela = null;
            ConexaoSqlClient pCnn = null;

            try
            {
                Trabalho.Iniciar(true);

                pCnn = new ConexaoSqlClient(Logon.String_Conexao);
                pTabela = clsBanco_API_Chamada.Listar(pCnn,
                                                      myFilial_ID,
                                                      dateEdit_Inicio.DateTime,
                                                      dateEdit_Fim.DateTime,
                                                      checkEdit_So_Erros.Checked,
                                                      cntLimite);

                gridControl_Chamadas.DataSource = pTabela;
            }
            catch (Exception pEx)
            {
                // This return skips the limit check below, which therefore runs only after a
                // successful load, when pTabela is set.
                Trabalho.Descansar();
                Erros.Processar_Erro(pEx, null);
                return;
            }
            finally
            {
                // The finally block runs on success and on failure, ending the busy indicator and
                // closing the connection if it is still open.
                Trabalho.Descansar();
                if (pCnn != null && pCnn.Estado_Conexao == ConnectionState.Open)
                {
                    pCnn.Fechar();
                }
            }

            if (pTabela.Rows.Count >= cntLimite)
            {
                Mensagem.Exibir_Aviso("A lista parou nas " + cntLimite.ToString()
                    + " chamadas mais recentes do período. Reduza o período para ver as anteriores.");
            }
        }

        private void Abrir_Detalhes()
        {
            if (gridView_Chamadas.FocusedRowHandle < 0)
            {
                Mensagem.Exibir_Aviso("Posicione na chamada que deseja ver.");
                return;
            }

            // GridCol_ID is read from the bound table; the grid has no visible column for it.
            int pCodigo = Convert.ToInt32(gridView_Chamadas.GetFocusedRowCellValue("GridCol_ID"));

            // The using block disposes the detail form once its modal dialog closes.
            using (frmBanco_API_Chamada_Detalhe frm = new frmBanco_API_Chamada_Detalhe(pCodigo))
            {
                frm.ShowDialog(this);
            }
        }
    }
}
