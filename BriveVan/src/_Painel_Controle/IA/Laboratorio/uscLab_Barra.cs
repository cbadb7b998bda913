/*
 * Provides a bar where the user picks a credential, model, reasoning effort, token limit and
 * per-million prices, then sends questions to a model through Perguntar. Each question reads the
 * bar's settings on the UI thread, runs the provider call on a worker thread, and between the two
 * marks the bar busy through Ocupar. Medir then adds the call to the running session totals shown
 * in the measurement label. Any call that reached the provider is appended as one JSON line to a
 * daily file, through the same writing path that Registrar_Evento uses for other events. Prices
 * typed for each model are kept in memory and swapped when the model changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using CALTARIX;

using BriveVan.Negocios.IA;

using DevExpress.XtraEditors.Controls;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    public partial class uscLab_Barra : DevExpress.XtraEditors.XtraUserControl
    {
        // Os registros do laboratório são gravados nesta pasta, um arquivo por dia, no formato AAAA-MM-DD.jsonl, com uma linha por chamada ou evento.
        private const string cntPasta_Registros = @"D:\OneDrive\_Temp\CLAUDE\Lab_IA\Registros";

        /// <summary>
        /// Parallel to cntEsforcos_Texto: the combo's SelectedIndex picks both the value sent to
        /// the provider and the label shown, so the two arrays must keep the same order and length;
        /// the empty first entry means the model's own default.
        /// </summary>
        private static readonly string[] cntEsforcos = { string.Empty, "low", "medium", "high" };
        private static readonly string[] cntEsforcos_Texto = { "Padrão do modelo", "Baixo (low)", "Médio (medium)", "Alto (high)" };

        // *** criação
        public uscLab_Barra()
        {
            InitializeComponent();

            // Items are added in cntEsforcos_Texto order, which is what lets Perguntar use
            // SelectedIndex directly as an index into cntEsforcos.
            comboBoxEdit_Esforco.Properties.Items.AddRange(cntEsforcos_Texto);
            comboBoxEdit_Esforco.SelectedIndex = 0;

            // Listar_Modelos catches its own failures, so this async lambda does not let an
            // exception escape from the click handler.
            simpleButton_Modelos.Click += async (s, e) => await Listar_Modelos();
            simpleButton_Zerar.Click += (s, e) => Zerar_Sessao();

            lookUpEdit_Credencial.EditValueChanged += (s, e) => Credencial_Trocada();
            comboBoxEdit_Modelo.EditValueChanged += (s, e) => Modelo_Trocado();

            // With every counter still at zero, this shows "Nesta sessão: 0 chamadas..." before
            // any call is made.
            Escrever_Medicao(null);
        }

        /// <summary>Carrega as credenciais cadastradas e ativas na caixa de seleção.</summary>
        public void Carregar_Credenciais()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objStored = new Stored_Procedure("sp_frmCentral_IA_Listar_Credenciais");

                objConexao.Carregar_Stored_Procedure(objStored);
                objConexao.Fechar();

                DataTable dtbC = objStored.Retorno_DataSet.Tables[0];

                // Na bancada só entram as credenciais ativas e com chave definida.
                foreach (DataRow dtrC in dtbC.Select("iacrd_ativo = 0 OR chave_definida = 0")) dtrC.Delete();

                // AcceptChanges physically drops the rows marked deleted, so the lookup is bound
                // only to usable credentials.
                dtbC.AcceptChanges();

                lookUpEdit_Credencial.Properties.DataSource = dtbC;

                // Setting EditValue raises EditValueChanged, so Credencial_Trocada runs and fills
                // the model box with this credential's default model.
                if (dtbC.Rows.Count > 0) lookUpEdit_Credencial.EditValue = dtbC.Rows[0]["iacrd_id"];
                else labelControl_Medicao.Text = "Nenhuma credencial ativa com chave. Para resolver, cadastre uma na Central de IA, no Painel de Controle.";
            }
            catch (Exception objErro)
            {
                Util.Erros.Processar_Erro_Flyout(objErro, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        // *** mudanças
        /// <summary>O modelo-padrão da credencial entra na caixa de edição do modelo; a lista que estava nela deixa de valer.</summary>
        private void Credencial_Trocada()
        {
            DataRowView drvCredencial = lookUpEdit_Credencial.GetSelectedDataRow() as DataRowView;

            comboBoxEdit_Modelo.Properties.Items.Clear();
            comboBoxEdit_Modelo.Text = drvCredencial == null ? string.Empty : drvCredencial["iacrd_modelo"].ToString();
        }

        /// <summary>
        /// Returns null when nothing is selected or when Carregar reports no row; it opens its own
        /// connection and has no catch, so database errors reach the caller, which is why both
        /// callers wrap it in try/catch.
        /// </summary>
        private Objetos.IA.clsIA_Credencial Carregar_Credencial()
        {
            if (lookUpEdit_Credencial.EditValue == null || lookUpEdit_Credencial.EditValue == DBNull.Value) return null;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.IA.clsIA_Credencial objCredencial = new Objetos.IA.clsIA_Credencial(Util.Sessao.Sessao_Atual, objConexao);

                objCredencial.ID = Convert.ToInt32(lookUpEdit_Credencial.EditValue);

                bool bCarregar = objCredencial.Carregar();

                objConexao.Fechar();

                return bCarregar ? objCredencial : null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>Pega a lista de modelos do provedor e avisa se tem algum problema de parametrização, desses que vem da consulta ao provedor.</summary>
        private async Task Listar_Modelos()
        {
            Objetos.IA.clsIA_Credencial objCredencial;

            try { objCredencial = Carregar_Credencial(); }
            catch (Exception objErro) { Util.Erros.Processar_Erro_Flyout(objErro, this); return; }

            if (objCredencial == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a credencial.", this);
                return;
            }

            string sProvedor = objCredencial.Provedor;

            string sChave = objCredencial.Chave;

            List<string> lstModelos = null;

            Exception exProvedor = null;

            // Disables the field panel so the credential or model can't change while the provider
            // is being queried.
            Ocupar(true);

            try
            {
                // The provider query runs off the UI thread; it reports failure by returning an
                // exception rather than throwing, and fills lstModelos through the captured out
                // parameter.
                await Task.Run(() => { exProvedor = Central_IA.Testar_Credencial(sProvedor, sChave, out lstModelos); });
            }
            catch (Exception objErro) { Ocupar(false); Util.Erros.Processar_Erro_Flyout(objErro, this); return; }

            Ocupar(false);

            if (exProvedor != null) { Util.Erros.Processar_Erro_Flyout(exProvedor, this); return; }

            // Clearing and refilling Items could disturb the typed text, so the model name is
            // saved first and put back afterwards, keeping a name the user typed even if it is not
            // in the list.
            string sModelo = comboBoxEdit_Modelo.Text;

            comboBoxEdit_Modelo.Properties.Items.Clear();
            comboBoxEdit_Modelo.Properties.Items.AddRange(lstModelos.ToArray());
            comboBoxEdit_Modelo.Text = sModelo;

            comboBoxEdit_Modelo.ShowPopup();
        }

        /// <summary>Guarda na memória os preços que ficaram na tela para o modelo anterior e traz os do modelo recém-escolhido (ou zero, se ainda não há preços para ele).</summary>
        private void Modelo_Trocado()
        {
            // myModelo_Precos names the model whose prices are on screen; it starts empty, so the
            // first change saves nothing. The dictionary ignores case, so typing "Model-X" and
            // later "model-x" brings back the same pair of prices.
            if (myModelo_Precos.Length > 0) myPrecos[myModelo_Precos] = new decimal[] { Convert.ToDecimal(spinEdit_Preco_Entrada.Value), Convert.ToDecimal(spinEdit_Preco_Saida.Value) };

            myModelo_Precos = comboBoxEdit_Modelo.Text.Trim();

            decimal[] arrPreco;

            if (myPrecos.TryGetValue(myModelo_Precos, out arrPreco))
            {
                spinEdit_Preco_Entrada.Value = arrPreco[0];
                spinEdit_Preco_Saida.Value = arrPreco[1];
            }
            else
            {
                spinEdit_Preco_Entrada.Value = decimal.Zero;
                spinEdit_Preco_Saida.Value = decimal.Zero;
            }
        }

        // *** chamada ao modelo
        /// <summary>Faz uma pergunta ao modelo, grava a chamada nos registros do laboratório e devolve a resposta.</summary>
        /// <param name="sInstrucao">O que o modelo deve fazer com o texto, como uma pergunta separada.</param>
        /// <param name="sTexto">O texto ao qual a instrução se aplica.</param>
        public async Task<Resposta_IA> Perguntar(string sInstrucao, string sTexto, string sOrigem, IDictionary<string, object> dicExtras = null)
        {
            // Callers get null both when the bar is busy and when any later check fails, and must
            // treat null as "no answer".
            if (myOcupado)
            {
                Util.Mensagem.Exibir_Aviso("Aguarde a resposta da chamada em andamento.", this);
                return null;
            }

            if (string.IsNullOrWhiteSpace(sTexto))
            {
                Util.Mensagem.Exibir_Aviso("Não há texto para enviar.", this);
                return null;
            }

            string sModelo = comboBoxEdit_Modelo.Text.Trim();

            if (sModelo.Length == 0)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o modelo. Para ver a lista, clique em Listar modelos.", this);
                comboBoxEdit_Modelo.Focus();
                return null;
            }

            Objetos.IA.clsIA_Credencial objCredencial;

            try { objCredencial = Carregar_Credencial(); }
            catch (Exception objErro) { Util.Erros.Processar_Erro_Flyout(objErro, this); return null; }

            if (objCredencial == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a credencial.", this);
                lookUpEdit_Credencial.Focus();
                return null;
            }

            // All control values are read here, before Task.Run, because the worker thread must
            // not touch WinForms controls.
            int iMax_Tokens = Convert.ToInt32(spinEdit_Max_Tokens.Value);

            decimal dPreco_Entrada = Convert.ToDecimal(spinEdit_Preco_Entrada.Value);
            decimal dPreco_Saida = Convert.ToDecimal(spinEdit_Preco_Saida.Value);

            // SelectedIndex is -1 when nothing is selected; clamping to 0 falls back to the model
            // default instead of an out-of-range index.
            int iEsforco = Math.Max(comboBoxEdit_Esforco.SelectedIndex, 0);

            string sEsforco = cntEsforcos[iEsforco];

            string sCredencial = lookUpEdit_Credencial.Text;

            // The start time is also the record's date and picks the daily file, so a call that
            // crosses midnight is logged under the day it began.
            DateTime dtInicio = DateTime.Now;

            Ocupar(true);

            Resposta_IA objResposta;

            try
            {
                objResposta = await Task.Run(() => Nucleo_IA.Perguntar(objCredencial, sModelo, sInstrucao, sTexto, sOrigem, iMax_Tokens, sEsforco));
            }
            catch (Exception objErro)
            {
                Ocupar(false);
                Util.Erros.Processar_Erro_Flyout(objErro, this);
                return null;
            }

            Ocupar(false);

            // Medir must run before Registrar, because it rewrites myUltima, and a failure to
            // write the record is appended to that text just below.
            Medir(objResposta, dPreco_Entrada, dPreco_Saida, cntEsforcos_Texto[iEsforco]);

            // Toda chamada que chegou ao provedor vai para os registros, bem ou mal sucedida.
            if (objResposta.Enviada)
            {
                // Registrar returns an empty string on success and the exception message on
                // failure, so a logging failure only shows up in the label and never loses the
                // answer.
                string sFalha_Registro = Registrar(dtInicio, sOrigem, sCredencial, objCredencial.Provedor, sModelo, sEsforco, iMax_Tokens, dPreco_Entrada, dPreco_Saida, sInstrucao, sTexto, objResposta, dicExtras);

                if (sFalha_Registro.Length > 0)
                {
                    myUltima = myUltima + " Registro do laboratório não gravado: " + sFalha_Registro;

                    Escrever_Medicao(null);
                }
            }

            return objResposta;
        }

        /// <summary>Grava nos registros do laboratório um evento que, sem ser pergunta e resposta, também interessa ficar no histórico; devolve a mensagem de erro ou vazio.</summary>
        public string Registrar_Evento(string sOrigem, string sEvento, IDictionary<string, object> dicDados)
        {
            try
            {
                JObject objEvento = new JObject();

                // Timestamp is local time, written without a zone or milliseconds.
                objEvento["data"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

                objEvento["origem"] = sOrigem;
                objEvento["evento"] = sEvento;
                // A null dictionary still writes an empty object, so every line has the same
                // "dados" key.
                objEvento["dados"] = dicDados == null ? (JToken)new JObject() : JObject.FromObject(dicDados);

                Directory.CreateDirectory(cntPasta_Registros);

                string sArquivo_Registro = Path.Combine(cntPasta_Registros, DateTime.Now.ToString("yyyy-MM-dd") + ".jsonl");

                // UTF8Encoding(false) writes no byte-order mark, so a new file's first line parses
                // like the others; one compact JSON object per line keeps the file valid JSON
                // Lines.
                File.AppendAllText(sArquivo_Registro, objEvento.ToString(Formatting.None) + Environment.NewLine, new UTF8Encoding(false));

                return string.Empty;
            }
            catch (Exception objErro)
            {
                return objErro.Message;
            }
        }

        /// <summary>
        /// Static and free of control access, so it depends only on its arguments; it writes the
        /// same file layout as Registrar_Evento.
        /// </summary>
        private static string Registrar(DateTime dtInicio, string sOrigem, string sCredencial, string sProvedor, string sModelo_Pedido, string sEsforco, int iMax_Tokens, decimal dPreco_Entrada, decimal dPreco_Saida, string sInstrucao, string sTexto, Resposta_IA objResposta, IDictionary<string, object> dicExtras)
        {
            try
            {
                // int.MinValue is the marker for a token count the provider did not report; both
                // counts must be present to compute a cost.
                bool bTokens = objResposta.Tokens_Entrada != int.MinValue && objResposta.Tokens_Saida != int.MinValue;

                JObject objRegistro = new JObject();

                objRegistro["data"] = dtInicio.ToString("yyyy-MM-ddTHH:mm:ss");

                objRegistro["origem"] = sOrigem;
                objRegistro["credencial"] = sCredencial;
                objRegistro["provedor"] = sProvedor;
                objRegistro["modelo_pedido"] = sModelo_Pedido;
                objRegistro["modelo"] = objResposta.Modelo;
                // An empty effort (model default) is written as "padrao" so the field is never
                // blank.
                objRegistro["esforco"] = sEsforco.Length > 0 ? sEsforco : "padrao";
                objRegistro["max_tokens"] = iMax_Tokens;

                objRegistro["sucesso"] = objResposta.Sucesso;
                objRegistro["duracao_ms"] = objResposta.Duracao_Ms;

                // A missing count is stored as JSON null rather than the marker value.
                objRegistro["tokens_entrada"] = objResposta.Tokens_Entrada == int.MinValue ? null : (JToken)objResposta.Tokens_Entrada;
                objRegistro["tokens_saida"] = objResposta.Tokens_Saida == int.MinValue ? null : (JToken)objResposta.Tokens_Saida;

                objRegistro["preco_entrada_milhao"] = dPreco_Entrada;
                objRegistro["preco_saida_milhao"] = dPreco_Saida;
                // Prices are per million tokens: 1,200 input tokens at 3 plus 400 output tokens at
                // 15 gives (3,600 + 6,000) / 1,000,000 = 0.0096 US$. Cost is null when counts are
                // missing or both prices are zero; one zero price alone still yields a cost.
                objRegistro["custo_usd"] = (bTokens && (dPreco_Entrada > decimal.Zero || dPreco_Saida > decimal.Zero)) ? (JToken)(((decimal)objResposta.Tokens_Entrada * dPreco_Entrada + (decimal)objResposta.Tokens_Saida * dPreco_Saida) / 1000000m) : null;

                objRegistro["instrucao"] = sInstrucao ?? string.Empty;
                objRegistro["texto"] = sTexto ?? string.Empty;
                objRegistro["resposta"] = objResposta.Texto;

                objRegistro["erro"] = objResposta.Erro;
                objRegistro["aviso"] = objResposta.Aviso;

                objRegistro["extras"] = dicExtras == null ? (JToken)new JObject() : JObject.FromObject(dicExtras);

                Directory.CreateDirectory(cntPasta_Registros);

                string sArquivo_Registro = Path.Combine(cntPasta_Registros, dtInicio.ToString("yyyy-MM-dd") + ".jsonl");

                File.AppendAllText(sArquivo_Registro, objRegistro.ToString(Formatting.None) + Environment.NewLine, new UTF8Encoding(false));

                return string.Empty;
            }
            catch (Exception objErro)
            {
                return objErro.Message;
            }
        }

        // *** medição
        private void Ocupar(bool bOcupado)
        {
            // Perguntar's busy guard reads this flag, and the public Ocupado property exposes it.
            myOcupado = bOcupado;

            panelControl_Campos.Enabled = !bOcupado;
            UseWaitCursor = bOcupado;

            // Leaving the busy state redraws the label from the totals, replacing the waiting
            // text.
            if (bOcupado) labelControl_Medicao.Text = "Aguardando o provedor...";
            else Escrever_Medicao(null);

            // Lets the hosting form react to the change, for example by enabling its own buttons.
            Ocupado_Mudou?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Mirrors the cost rule of Registrar, but also accumulates the session totals and builds
        /// the "last call" line shown above them.
        /// </summary>
        private void Medir(Resposta_IA objResposta, decimal dPreco_Entrada, decimal dPreco_Saida, string sEsforco)
        {
            // A call that never reached the provider is not counted in any total.
            if (!objResposta.Enviada)
            {
                myUltima = "Última chamada: não enviada ao provedor.";

                Escrever_Medicao(null);

                return;
            }

            myChamadas++;

            bool bTokens = objResposta.Tokens_Entrada != int.MinValue && objResposta.Tokens_Saida != int.MinValue;

            string sCusto;
            string sTokens;

            // A call with no token counts is counted among those without a cost and adds no
            // tokens.
            if (!bTokens)
            {
                sCusto = "custo sem tokens informados";
                myChamadas_Sem_Preco++;
            }
            else
            {
                // Tokens are added even when no price is set, so the token totals can cover more
                // calls than the cost total.
                myTokens_Entrada += objResposta.Tokens_Entrada;
                myTokens_Saida += objResposta.Tokens_Saida;

                // Only both prices at zero means "no price"; the same count tracks both reasons a
                // cost is missing.
                if (dPreco_Entrada == decimal.Zero && dPreco_Saida == decimal.Zero)
                {
                    sCusto = "custo sem preço informado";
                    myChamadas_Sem_Preco++;
                }
                else
                {
                    decimal dCusto = ((decimal)objResposta.Tokens_Entrada * dPreco_Entrada + (decimal)objResposta.Tokens_Saida * dPreco_Saida) / 1000000m;

                    myCusto += dCusto;

                    sCusto = string.Format("US$ {0:0.000000}", dCusto);
                }
            }

            sTokens = bTokens ? string.Format("{0:N0} tokens de entrada, {1:N0} de saída", objResposta.Tokens_Entrada, objResposta.Tokens_Saida) : "tokens não informados";

            // Duracao_Ms of 2,350 is shown as 2.35 seconds rounded to one decimal; the effort
            // label is lowercased to fit mid-sentence.
            myUltima = "Última chamada: " + objResposta.Modelo + ", esforço " + sEsforco.ToLowerInvariant() + ", " + (objResposta.Sucesso ? "sucesso" : "falha") + ", " + string.Format("{0:0.0} s, {1}, {2}.", objResposta.Duracao_Ms / 1000d, sTokens, sCusto);

            Escrever_Medicao(null);
        }

        /// <summary>
        /// A non-null text is shown as is; null rebuilds the label from myUltima and the session
        /// totals.
        /// </summary>
        private void Escrever_Medicao(string sTexto)
        {
            if (sTexto != null)
            {
                labelControl_Medicao.Text = sTexto;

                return;
            }

            string sAcumulado = string.Format("Nesta sessão: {0} chamadas, {1:N0} tokens de entrada, {2:N0} de saída, US$ {3:0.000000}", myChamadas, myTokens_Entrada, myTokens_Saida, myCusto);

            // Tells the user the dollar total leaves out some calls, e.g. "(2 sem custo
            // calculado)".
            if (myChamadas_Sem_Preco > 0) sAcumulado += string.Format(" ({0} sem custo calculado)", myChamadas_Sem_Preco);

            sAcumulado += ".";

            // The last-call line goes above the totals only when there is one, so an empty
            // myUltima leaves no blank line.
            labelControl_Medicao.Text = (myUltima.Length > 0 ? myUltima + Environment.NewLine : string.Empty) + sAcumulado;
        }

        /// <summary>
        /// Resets only the counters and the last-call text; prices kept per model in myPrecos stay.
        /// </summary>
        private void Zerar_Sessao()
        {
            myChamadas = 0;
            myTokens_Entrada = 0;
            myTokens_Saida = 0;
            myCusto = 0;
            myChamadas_Sem_Preco = 0;

            myUltima = string.Empty;

            Escrever_Medicao(null);
        }
    }
}
