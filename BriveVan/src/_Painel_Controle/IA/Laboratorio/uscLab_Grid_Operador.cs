// Written from its callers (frmLaboratorio_IA: the "Grid operador" tab, its Barra and Em_Sequencia) and the files beside it:
// the model is sent the grid's dictionary (Lab_Dados' columns and business context) and the question, and answers a plan
// (Lab_Plano: "o modelo de linguagem não escreve SQL ... devolve o PLANO"), which is read, checked against the loaded rows
// and run in memory; the result replaces the grid. The operator's example questions (Lab_Perguntas.Operador for the
// receivables, Lab_Perguntas.Notas for the invoices) can be run one after the other ("Rodar todas") until Parar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Negocios.IA;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    /// <summary>
    /// Tab that loads receivables or invoices into myOrigem. It sends the model the column list and
    /// a question, checks the JSON plan it returns, and runs that plan in memory over the loaded
    /// rows. Every question starts again from myOrigem, so one result is never the input to the
    /// next.
    /// </summary>
    public class uscLab_Grid_Operador : XtraUserControl
    {
        /// <summary>
        /// Origin label passed to Barra.Perguntar with every question.
        /// </summary>
        private const string cntOrigem = "Laboratório IA - Grid operador";

        private ComboBoxEdit comboBoxEdit_Grid;
        private DateEdit dateEdit_De;
        private DateEdit dateEdit_Ate;
        private SimpleButton simpleButton_Carregar;
        private ComboBoxEdit comboBoxEdit_Exemplos;
        private MemoEdit memoEdit_Pergunta;
        private SimpleButton simpleButton_Perguntar;
        private SimpleButton simpleButton_Rodar_Todas;
        private SimpleButton simpleButton_Parar;
        private DevExpress.XtraGrid.GridControl gridControl_Resultado;
        private MemoEdit memoEdit_Resposta;

        /// <summary>
        /// Rows as loaded, with captions set from Lab_Dados. It is null until Carregar and is
        /// cleared by Trocar_Grid. The grid shows results, but myOrigem keeps the full load.
        /// </summary>
        private DataTable myOrigem;
        /// <summary>
        /// Stop request set by Parar and checked by Rodar_Todas only between questions.
        /// </summary>
        private bool myParar;

        public uscLab_Grid_Operador()
        {
            comboBoxEdit_Grid = new ComboBoxEdit();
            comboBoxEdit_Grid.Properties.Items.AddRange(new object[] { "Títulos a receber", "Notas fiscais de saída" });
            // Index 0 is the receivables and 1 is the invoices, which is what Notas tests.
            comboBoxEdit_Grid.SelectedIndex = 0;
            // The default period runs from a fixed start date to six months after today.
            dateEdit_De = new DateEdit { DateTime = new DateTime(2025, 1, 1) };
            dateEdit_Ate = new DateEdit { DateTime = DateTime.Today.AddMonths(6) };
            simpleButton_Carregar = new SimpleButton { Text = "Carregar" };
            comboBoxEdit_Exemplos = new ComboBoxEdit { Width = 420 };
            simpleButton_Perguntar = new SimpleButton { Text = "Perguntar" };
            simpleButton_Rodar_Todas = new SimpleButton { Text = "Rodar todas" };
            // Enabled only while Rodar_Todas runs.
            simpleButton_Parar = new SimpleButton { Text = "Parar", Enabled = false };

            FlowLayoutPanel panelTopo = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64 };
            panelTopo.Controls.AddRange(new Control[] { comboBoxEdit_Grid, dateEdit_De, dateEdit_Ate, simpleButton_Carregar, comboBoxEdit_Exemplos,
                                                        simpleButton_Perguntar, simpleButton_Rodar_Todas, simpleButton_Parar });
            memoEdit_Pergunta = new MemoEdit { Dock = DockStyle.Top, Height = 48 };
            memoEdit_Resposta = new MemoEdit { Dock = DockStyle.Bottom, Height = 120 };
            memoEdit_Resposta.Properties.ReadOnly = true;
            gridControl_Resultado = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            // Docking runs from the last control added, so panelTopo takes the top edge first, the
            // question memo sits under it, the answer memo takes the bottom and the grid fills the
            // rest.
            Controls.Add(gridControl_Resultado);
            Controls.Add(memoEdit_Resposta);
            Controls.Add(memoEdit_Pergunta);
            Controls.Add(panelTopo);

            // Called before the handlers are hooked, to fill the example list for the receivables.
            Trocar_Grid();
            comboBoxEdit_Grid.SelectedIndexChanged += (s, e) => Trocar_Grid();
            // The example index is looked up in the same array Trocar_Grid used to fill the list,
            // so the copied question matches the item chosen.
            comboBoxEdit_Exemplos.SelectedIndexChanged += (s, e) =>
            {
                if (comboBoxEdit_Exemplos.SelectedIndex >= 0)
                    memoEdit_Pergunta.Text = Perguntas()[comboBoxEdit_Exemplos.SelectedIndex].Value;
            };
            simpleButton_Carregar.Click += (s, e) => Carregar();
            simpleButton_Perguntar.Click += async (s, e) => await Perguntar(memoEdit_Pergunta.Text.Trim());
            simpleButton_Rodar_Todas.Click += async (s, e) => await Rodar_Todas();
            // This only raises the flag. A question already sent still finishes.
            simpleButton_Parar.Click += (s, e) => { myParar = true; simpleButton_Parar.Enabled = false; };
        }

        /// <summary>
        /// Set by the host form. Without it, Perguntar asks nothing and returns false.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public uscLab_Barra Barra { get; set; }

        /// <summary>True while "Rodar todas" runs: the form keeps this tab usable (to reach Parar) and refuses to close.</summary>
        [Browsable(false)]
        public bool Em_Sequencia { get; private set; }

        private bool Notas { get { return comboBoxEdit_Grid.SelectedIndex == 1; } }

        private KeyValuePair<string, string>[] Perguntas() { return Notas ? Lab_Perguntas.Notas : Lab_Perguntas.Operador; }

        /// <summary>
        /// Changing grid swaps the example list and drops the loaded rows and the result, so a new
        /// load is needed before the next question.
        /// </summary>
        private void Trocar_Grid()
        {
            comboBoxEdit_Exemplos.Properties.Items.Clear();
            comboBoxEdit_Exemplos.Properties.Items.AddRange(Lab_Perguntas.Itens(Perguntas()));
            myOrigem = null;
            gridControl_Resultado.DataSource = null;
        }

        /// <summary>
        /// Rejects a reversed period. It then loads the chosen grid between Util.Trabalho.Iniciar
        /// and Descansar, shows the rows and reports how many were loaded.
        /// </summary>
        private void Carregar()
        {
            if (dateEdit_De.DateTime > dateEdit_Ate.DateTime)
            {
                Util.Mensagem.Exibir_Aviso("A data inicial é maior que a final. Para resolver, corrija o período.", this);
                return;
            }

            try
            {
                Util.Trabalho.Iniciar(true);
                myOrigem = Notas ? Lab_Dados.Carregar_Notas(dateEdit_De.DateTime, dateEdit_Ate.DateTime, 0)
                                 : Lab_Dados.Carregar_Titulos(dateEdit_De.DateTime, dateEdit_Ate.DateTime, 0, true);

                // The plan names the columns by field; the result names them by caption.
                foreach (Lab_Dados.Coluna objColuna in Notas ? Lab_Dados.Colunas_Notas : Lab_Dados.Colunas_Titulos)
                    if (myOrigem.Columns.Contains(objColuna.Campo))
                        myOrigem.Columns[objColuna.Campo].Caption = objColuna.Legenda;

                gridControl_Resultado.DataSource = myOrigem;
                // N0 writes the count with the current culture's thousands separator and no
                // decimals.
                memoEdit_Resposta.Text = string.Format("{0:N0} linhas carregadas.", myOrigem.Rows.Count);
            }
            catch (Exception Erro)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Builds the model's instructions: the JSON keys, the allowed words from Lab_Plano's
        /// lists, each loaded column as name, caption and type, today's date and the business
        /// context. It reads myOrigem, so it is only reached after Perguntar has checked that rows
        /// are loaded.
        /// </summary>
        private string Instrucao()
        {
            StringBuilder stbTexto = new StringBuilder();
            stbTexto.AppendLine("Você monta planos de consulta sobre um grid do ERP. Não escreva SQL. Responda somente com um objeto JSON com as chaves:");
            stbTexto.AppendLine("possivel (true/false), explicacao, nao_atendido, filtros [{campo, operador, valor, valor2}], agrupar [{campo, periodo}], " +
                                "colunas [{campo, periodo}] (no máximo uma), valores [{campo, funcao, titulo, transformacao}], " +
                                "calculos [{tipo, valor (o título de um valor), titulo, faixas, de, para}], filtros_resultado [{coluna, operador, valor, valor2}], " +
                                "ordenar [{por, direcao (asc/desc)}], limite.");
            stbTexto.AppendLine("Operadores: " + string.Join(", ", Lab_Plano.cntOperadores) + ".");
            // Empty entries are left out of the lists, so the model sees only named periods and
            // transformations.
            stbTexto.AppendLine("Períodos (só para datas): " + string.Join(", ", Lab_Plano.cntPeriodos.Where(p => p.Length > 0)) + ".");
            stbTexto.AppendLine("Funções: " + string.Join(", ", Lab_Plano.cntFuncoes) + ". Transformações: " + string.Join(", ", Lab_Plano.cntTransformacoes.Where(t => t.Length > 0)) + ".");
            stbTexto.AppendLine("Cálculos: " + string.Join(", ", Lab_Plano.cntCalculos) + ".");
            stbTexto.AppendLine("Campos do grid (campo: legenda, tipo):");
            foreach (DataColumn objColuna in myOrigem.Columns)
                stbTexto.AppendLine("- " + objColuna.ColumnName + ": " + objColuna.Caption + ", " + Lab_Plano.Tipo(objColuna));
            // Today's date in year-month-day form lets the model turn relative periods into real
            // dates.
            stbTexto.AppendLine("Hoje é " + DateTime.Today.ToString("yyyy-MM-dd") + ".");
            stbTexto.AppendLine(Notas ? Lab_Dados.Contexto_Notas : Lab_Dados.Contexto_Titulos);
            return stbTexto.ToString();
        }

        /// <summary>
        /// True means the question went out and an answer, even a failure or a rejected plan, is on
        /// screen. False means nothing was asked, the call gave no response, or an exception was
        /// handled. Rodar_Todas stops on false and continues on true.
        /// </summary>
        private async Task<bool> Perguntar(string sPergunta)
        {
            if (Barra == null)
                return false;

            if (myOrigem == null || myOrigem.Rows.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("O grid está vazio. Para resolver, carregue os dados.", this);
                return false;
            }

            if (sPergunta.Length == 0)
            {
                Util.Mensagem.Exibir_Aviso("Escreva a pergunta.", this);
                return false;
            }

            try
            {
                memoEdit_Resposta.Text = "Aguardando o provedor...";
                // These extras go to Barra.Perguntar with the question, the grid name and the
                // number of loaded rows.
                Dictionary<string, object> dicExtras = new Dictionary<string, object>();
                dicExtras["pergunta"] = sPergunta;
                dicExtras["grid"] = comboBoxEdit_Grid.Text;
                dicExtras["linhas_origem"] = myOrigem.Rows.Count;

                Resposta_IA objResposta = await Barra.Perguntar(Instrucao(), "Pergunta: " + sPergunta, cntOrigem, dicExtras);
                if (objResposta == null)
                {
                    memoEdit_Resposta.Text = string.Empty;
                    return false;
                }

                // A failed call still returns true, so a run of all questions moves on to the next
                // one.
                if (!objResposta.Sucesso)
                {
                    memoEdit_Resposta.Text = "A chamada falhou. Motivo:" + Environment.NewLine + objResposta.Erro;
                    return true;
                }

                Lab_Plano objPlano = Lab_Plano.Ler(objResposta.Texto, out string sErro);
                // A plan that cannot be read gives Ler's error, and a plan that is read gives
                // Conferir's problems against the loaded columns. An empty text means the plan may
                // run.
                string sProblemas = objPlano == null ? sErro : objPlano.Conferir(myOrigem);

                if (sProblemas.Length > 0)
                    memoEdit_Resposta.Text = "O plano não foi executado:" + Environment.NewLine + sProblemas;
                else if (!objPlano.Possivel)
                    memoEdit_Resposta.Text = "Não atendido: " + objPlano.Nao_Atendido + Environment.NewLine + objPlano.Explicacao;
                else
                {
                    // The plan receives the loaded table and a list of all its rows, and
                    // iLinhas_Usadas reports how many of them went into the result.
                    DataTable dtResultado = objPlano.Executar(myOrigem, myOrigem.Rows.Cast<DataRow>().ToList(), out int iLinhas_Usadas);
                    gridControl_Resultado.DataSource = dtResultado;
                    memoEdit_Resposta.Text = objPlano.Explicacao + Environment.NewLine
                                           + string.Format("{0:N0} linhas usadas, {1:N0} no resultado.", iLinhas_Usadas, dtResultado.Rows.Count)
                                           + (objPlano.Erro_Execucao.Length > 0 ? Environment.NewLine + objPlano.Erro_Execucao : string.Empty);
                }
                return true;
            }
            catch (Exception Erro)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
                return false;
            }
        }

        /// <summary>
        /// Runs every example question in order, marking Em_Sequencia and swapping the button
        /// states. It ends at the last question, at Parar, or when Perguntar returns false. The
        /// finally block restores the buttons whatever happens.
        /// </summary>
        private async Task Rodar_Todas()
        {
            myParar = false;
            Em_Sequencia = true;
            simpleButton_Rodar_Todas.Enabled = false;
            simpleButton_Parar.Enabled = true;
            try
            {
                // The current question always finishes; Parar stops before the next one.
                for (int iPergunta = 0; iPergunta < Perguntas().Length && !myParar; iPergunta++)
                {
                    // Setting the index raises SelectedIndexChanged, which copies that question
                    // into the memo read on the next line.
                    comboBoxEdit_Exemplos.SelectedIndex = iPergunta;
                    if (!await Perguntar(memoEdit_Pergunta.Text.Trim()))
                        break;
                }
            }
            finally
            {
                Em_Sequencia = false;
                simpleButton_Rodar_Todas.Enabled = true;
                simpleButton_Parar.Enabled = false;
            }
        }
    }
}
