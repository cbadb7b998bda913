/*
 * A user control that loads receivable titles into a read-only grid for a due-date range, a row
 * limit and a settled flag, then sends the grid's visible columns and filtered rows as
 * tab-separated text, with an editable system instruction and a question, through the
 * host-assigned Barra. Montar_Tabulado is the shared step: it rebuilds the text and resets the
 * sent row count and per-column decimal sums. Escrever_Tamanho calls it after loads, filter
 * changes and column moves to show the payload size. Perguntar snapshots its results before
 * awaiting the provider, so the real totals can be printed above the reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Negocios.IA;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    public partial class uscLab_Grid_Analista : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Passed as the origin argument of every Barra.Perguntar call from this control.
        /// </summary>
        private const string cntOrigem = "Laboratório IA - Grid analista";

        /// <summary>
        /// The instruction describes the exact text Formatar produces (yyyy-MM-dd dates, point
        /// decimals, no thousands separator), so a change to either side must be mirrored in the
        /// other.
        /// </summary>
        private const string cntInstrucao_Padrao =
            "Você é um analista financeiro. A mensagem do usuário traz, entre as marcas <dados> e </dados>, as linhas de um grid de títulos a receber do ERP, em texto tabulado (TSV). Saldo é o que falta receber, e Situação diz se o título está vencido, a vencer ou liquidado. A primeira linha é o cabeçalho, as datas estão no formato aaaa-mm-dd e os números usam ponto decimal, sem separador de milhar. Depois vem a pergunta. Responda em português e somente com base nesses dados. Se a pergunta não puder ser respondida com eles, diga isso. Quando montar tabelas, use Markdown. No fim, informe a quantidade de linhas e as somas que você usou, para conferência."
            ;

        public uscLab_Grid_Analista()
        {
            InitializeComponent();

            dateEdit_De.DateTime = new DateTime(2025, 1, 1);
            // The end of the range is six months ahead of today, so titles falling due in the near
            // future are included by default.
            dateEdit_Ate.DateTime = DateTime.Today.AddMonths(6);

            // "Todas" is turned into 0 when loading; the other items must stay parseable by
            // Convert.ToInt32.
            comboBoxEdit_Linhas.Properties.Items.AddRange(new object[] { "100", "500", "2000", "Todas" });
            comboBoxEdit_Linhas.SelectedIndex = 0;

            memoEdit_Instrucao.Text = cntInstrucao_Padrao;

            comboBoxEdit_Exemplos.Properties.Items.AddRange(Lab_Perguntas.Itens(Lab_Perguntas.Analista));

            // The selected index is used directly on Lab_Perguntas.Analista, which relies on the
            // items having been added from that same list in the same order.
            comboBoxEdit_Exemplos.SelectedIndexChanged += (s, e) =>
                                                            {
                                                                if ( comboBoxEdit_Exemplos.SelectedIndex >= 0 )
                                                                    memoEdit_Pergunta.Text = Lab_Perguntas.Analista[comboBoxEdit_Exemplos.SelectedIndex].Value ;
                                                            };

            simpleButton_Carregar.Click += (s, e) => Carregar_Titulos();
            // The handler is async void in effect, so Perguntar catches its own exceptions instead
            // of letting them escape to the UI thread.
            simpleButton_Perguntar.Click += async (s, e) => await Perguntar();
            simpleButton_Instrucao_Padrao.Click += (s, e) => memoEdit_Instrucao.Text = cntInstrucao_Padrao;

            // Filtering or reordering columns changes what would be sent, so the whole text is
            // rebuilt to refresh the size label; cost grows with rows times visible columns.
            gridView_Titulos.ColumnFilterChanged += (s, e) => Escrever_Tamanho();
            gridView_Titulos.ColumnPositionChanged += (s, e) => Escrever_Tamanho();
        }

        /// <summary>
        /// Hidden from the designer so it is never serialized; the host must assign it, or
        /// Perguntar returns without doing anything.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public uscLab_Barra Barra { get; set; }

        /// <summary>
        /// Both are overwritten by each Montar_Tabulado call and describe only the most recent
        /// serialization.
        /// </summary>
        private int myLinhas_Enviadas = 0;
        private Dictionary<string, decimal> mySomas_Enviadas = new Dictionary<string, decimal>();

        private void Carregar_Titulos()
        {
            // An inverted range is rejected before any query, and focus goes back to the start
            // date.
            if ( dateEdit_De.DateTime > dateEdit_Ate.DateTime )
            {
                Util.Mensagem.Exibir_Aviso("A data inicial do vencimento é maior que a final. Para resolver, corrija o período.",
                                             this);
                dateEdit_De.Focus();
                return ;
            }

            try
            {
                Util.Trabalho.Iniciar(true);

                // A row limit of 0 stands for "Todas"; the grid takes whatever list is returned.
                gridControl_Titulos.DataSource = Lab_Dados.Carregar_Titulos(dateEdit_De.DateTime,
                                                                               dateEdit_Ate.DateTime,
                                                                               comboBoxEdit_Linhas.Text == "Todas" ? 0 : Convert.ToInt32(comboBoxEdit_Linhas.Text),
                                                                               checkEdit_Liquidados.Checked) ;
                gridView_Titulos.BestFitColumns();

                // The previous answer is cleared because it no longer matches the loaded rows.
                memoEdit_Resposta.Text = string.Empty;

                Util.Trabalho.Descansar();
                // The size label is refreshed only after a successful load, so after a failure it
                // keeps describing the previous grid contents.
                Escrever_Tamanho();
            }
            catch (Exception Erro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(Erro, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Emits a header of column captions and then one line per data row in the view's current
        /// filter and sort order. Example: two rows with Valor 10.50 and 4.25 leave the Valor sum
        /// at 14.75 and the row count at 2.
        /// </summary>
        private string Montar_Tabulado()
        {
            myLinhas_Enviadas = 0;
            mySomas_Enviadas.Clear();

            List<DevExpress.XtraGrid.Columns.GridColumn> lstColunas = new List<DevExpress.XtraGrid.Columns.GridColumn>();

            foreach (DevExpress.XtraGrid.Columns.GridColumn objColuna in gridView_Titulos.VisibleColumns)
                lstColunas.Add(objColuna);

            // The counters are already reset here, so an empty result also leaves zero rows and no
            // sums.
            if ( lstColunas.Count == 0 || gridView_Titulos.DataRowCount == 0 )
                return string.Empty;

            StringBuilder stbTexto = new StringBuilder();
            List<string> lstCelulas = new List<string>();

            foreach (DevExpress.XtraGrid.Columns.GridColumn objColuna in lstColunas)
                lstCelulas.Add(Limpar(objColuna.GetCaption()));

            stbTexto.AppendLine(string.Join("\t", lstCelulas.ToArray()));

            for (int iLinha = 0; iLinha < gridView_Titulos.DataRowCount; iLinha++)
            {
                lstCelulas.Clear();

                foreach (DevExpress.XtraGrid.Columns.GridColumn objColuna in lstColunas)
                {
                    // Data row handles run from 0 to DataRowCount - 1 in displayed order, so rows
                    // hidden by the auto-filter row are never read.
                    object objValor = gridView_Titulos.GetRowCellValue(iLinha, objColuna);

                    lstCelulas.Add(Formatar(objValor));

                    // Only decimal cells are summed, keyed by column caption; null, DBNull and
                    // double values add nothing.
                    if ( objValor is decimal )
                    {
                        decimal decAtual;
                        // When the caption is new, TryGetValue leaves decAtual at 0, so the first
                        // value starts the sum.
                        mySomas_Enviadas.TryGetValue(objColuna.GetCaption(), out decAtual);
                        mySomas_Enviadas[objColuna.GetCaption()] = decAtual + (decimal) objValor;
                    }
                }

                stbTexto.AppendLine(string.Join("\t", lstCelulas.ToArray()));
                myLinhas_Enviadas++;
            }

            return stbTexto.ToString();
        }

        /// <summary>
        /// Invariant culture keeps the decimal point regardless of the machine's culture. Example:
        /// decimal 1234.5 becomes "1234.50", and double 2.5 becomes "2.5" (up to eight decimals,
        /// trailing zeros dropped).
        /// </summary>
        private static string Formatar(object objValor)
        {
            if ( objValor == null || objValor == DBNull.Value )
                return string.Empty;

            if ( objValor is DateTime )
                return ((DateTime) objValor).ToString("yyyy-MM-dd");

            if ( objValor is decimal )
                return ((decimal) objValor).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);

            if ( objValor is double || objValor is float )
                return Convert.ToDouble(objValor).ToString("0.########", System.Globalization.CultureInfo.InvariantCulture);

            return Limpar(objValor.ToString());
        }

        /// <summary>
        /// Tabs and line breaks become spaces so a cell can never split a column or a row; null
        /// gives an empty string.
        /// </summary>
        private static string Limpar(string sTexto)
        {
            return (sTexto ?? string.Empty).Replace("\t", " ").Replace("\r", " ").Replace("\n", " ").Trim();
        }

        private void Escrever_Tamanho()
        {
            string sTabulado = Montar_Tabulado();

            // An empty text covers both "no visible columns" and "no rows after filtering".
            labelControl_Tamanho.Text = sTabulado.Length == 0
                                          ? "Nada para enviar. Carregue os títulos."
                                          : string.Format("Iriam {0:N0} linhas e {1} colunas, {2:N0} caracteres em tabulado.",
                                                            myLinhas_Enviadas,
                                                            gridView_Titulos.VisibleColumns.Count,
                                                            sTabulado.Length);
        }

        private async Task Perguntar()
        {
            try
            {
                if ( Barra == null )
                    return ;

                if ( memoEdit_Pergunta.Text.Trim().Length == 0 )
                {
                    Util.Mensagem.Exibir_Aviso("Escreva a pergunta.", this);
                    memoEdit_Pergunta.Focus();
                    return ;
                }

                // The text is rebuilt at question time so it reflects the current filter and
                // column order, not the last label refresh.
                string sTabulado = Montar_Tabulado();

                if ( sTabulado.Length == 0 )
                {
                    Util.Mensagem.Exibir_Aviso("O grid está vazio. Para resolver, carregue os títulos ou tire o filtro.", this);
                    return ;
                }

                string sTexto = "<dados>" + Environment.NewLine + sTabulado + "</dados>" + Environment.NewLine + Environment.NewLine +
                                "Pergunta: " + memoEdit_Pergunta.Text.Trim();

                // Copied before the await, because grid events can fire while waiting and
                // Montar_Tabulado would overwrite the fields.
                int iLinhas = myLinhas_Enviadas;
                Dictionary<string, decimal> dicSomas = new Dictionary<string, decimal>(mySomas_Enviadas);

                Dictionary<string, object> dicExtras = new Dictionary<string, object>();
                dicExtras["pergunta"] = memoEdit_Pergunta.Text.Trim();
                dicExtras["vencimento_de"] = dateEdit_De.DateTime.ToString("yyyy-MM-dd");
                dicExtras["vencimento_ate"] = dateEdit_Ate.DateTime.ToString("yyyy-MM-dd");
                dicExtras["linhas_pedidas"] = comboBoxEdit_Linhas.Text;
                dicExtras["incluir_liquidados"] = checkEdit_Liquidados.Checked;
                dicExtras["filtro_grid"] = gridView_Titulos.ActiveFilterString;
                dicExtras["linhas_enviadas"] = iLinhas;
                dicExtras["caracteres_tabulado"] = sTabulado.Length;
                dicExtras["somas_reais"] = dicSomas;

                memoEdit_Resposta.Text = "Aguardando o provedor...";

                Resposta_IA objResposta = await Barra.Perguntar(memoEdit_Instrucao.Text, sTexto, cntOrigem, dicExtras);

                // A null response only removes the waiting message and leaves the answer area
                // empty.
                if ( objResposta == null )
                {
                    memoEdit_Resposta.Text = string.Empty;
                    return ;
                }

                List<string> lstLinhas = new List<string>();
                // These totals come from the data actually sent, not from the provider, so they
                // can be checked against the counts and sums the model reports at the end of its
                // answer.
                lstLinhas.Add(string.Format("Totais reais dos dados enviados: {0:N0} linhas, {1:N0} caracteres.",
                                              iLinhas,
                                              sTabulado.Length));

                foreach (KeyValuePair<string, decimal> objSoma in dicSomas)
                    lstLinhas.Add(string.Format("  Soma de {0}: {1:N2}", objSoma.Key, objSoma.Value));

                lstLinhas.Add(string.Empty);

                if ( objResposta.Sucesso )
                {
                    lstLinhas.Add(objResposta.Texto);

                    if ( objResposta.Aviso.Length > 0 )
                    {
                        lstLinhas.Add(string.Empty);
                        lstLinhas.Add(objResposta.Aviso);
                    }
                }
                else
                {
                    // On failure the provider's reason replaces the answer, but the real totals
                    // are still shown above it.
                    lstLinhas.Add("A chamada falhou. Motivo:");
                    lstLinhas.Add(objResposta.Erro);
                }

                memoEdit_Resposta.Text = string.Join(Environment.NewLine, lstLinhas.ToArray());
            }
            catch (Exception Erro)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
            }
        }
    }
}
