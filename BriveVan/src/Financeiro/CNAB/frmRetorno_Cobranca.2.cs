/*
 * Loads a bank collection return file into a single Retorno_Cobranca object and keeps four
 * sub-controls (file, movements, fee, titles), a warning label and a totals label in step with it.
 * OnLoad initializes the sub-controls and wires their events, then opens the file dialog once the
 * form is up. Each user change writes into myRetorno and then calls Exibir, which redraws
 * everything from that object. Processar checks the return, asks for confirmation with its
 * summary, processes it and leaves the screen read-only. Every operation that needs the database
 * goes through _Executar, which gives the object a fresh connection for that call only.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.CNAB.Retorno;

namespace BriveVan.Financeiro.CNAB
{
    /// <summary>Tela principal do retorno de cobrança: arquivo, movimentos, tarifas, títulos e totais.</summary>
    public partial class frmRetorno_Cobranca : XtraForm
    {
        /// <summary>
        /// Null until a file loads successfully. Every handler checks it first, and once Processado
        /// is true the handlers return early.
        /// </summary>
        private Negocios.Financeiro.CNAB.Retorno.Retorno_Cobranca myRetorno = null;
        /// <summary>
        /// Path of the last file that loaded successfully. It seeds the dialog's starting folder
        /// and is shown by uscArquivo.
        /// </summary>
        private string myCaminho_Arquivo = string.Empty;

        public frmRetorno_Cobranca()
        {
            InitializeComponent();

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Asalrerao, Processar, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (Program.IsInDesignMode(this))
                return;

            // Errors are already reported inside Inicializar_Componentes, so a false result just
            // closes the form.
            if (!Inicializar_Componentes())
            {
                this.Close();
                return;
            }

            // With myRetorno still null this draws the empty state: no warning, no totals, fee
            // panel hidden and confirmation button disabled.
            Exibir();

            // Sem arquivo aberto a tela não tem o que mostrar: cancelado o primeiro, fecha.
            BeginInvoke(new Action(() =>
            {
                // Abrir_Arquivo also returns false when the file can't be read or Carregar fails,
                // so a failed first load closes the form just as a cancel does.
                if (!Abrir_Arquivo() && myRetorno == null)
                    this.Close();
            }));
        }

        /// <summary>Inicializa as consultas e liga os eventos das sub-telas.</summary>
        private bool Inicializar_Componentes()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                // This connection serves only the first two sub-controls and is closed in finally.
                // Fee and titles initialize afterwards without one.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                uscArquivo.Inicializar_Componentes(objConexao);
                uscMovimentos.Inicializar_Componentes(objConexao);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null &&
                    objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }

            uscTarifa.Inicializar_Componentes();
            uscTitulos.Inicializar_Componentes();

            uscArquivo.CALTARIX_Abrir_Arquivo += (s, e) => { Abrir_Arquivo(); };
            uscArquivo.CALTARIX_Conta_Credito_Alterada += (s, e) => { Trocar_Conta_Credito(); };

            uscMovimentos.CALTARIX_Movimento_Alterado += (s, e) =>
            {
                // Parametro picks which of the five movement IDs is set; see Trocar_Movimento.
                Trocar_Movimento(e.Parametro, e.Movimento_ID);
            };

            uscTarifa.CALTARIX_Opcao_Alterada += (s, e) =>
            {
                // Changing the fee option does nothing until a file has loaded.
                if (myRetorno == null)
                    return;

                myRetorno.Tarifa.Lancar_Titulo = uscTarifa.Lancar_Titulo;
                Exibir();
            };
            uscTarifa.CALTARIX_Abrir_Parametros += (s, e) => { Abrir_Parametros_Tarifa(); };

            radioGroup_Exibir.SelectedIndexChanged += (s, e) =>
            {
                // Switching the filter redraws only the titles grid, not the whole screen.
                uscTitulos.Exibir(myRetorno, _Ocultar_Rotina());
            };

            return true;
        }

        private bool _Ocultar_Rotina()
        {
            // Only index 1 ("show all") shows routine returns. Index 0, or -1 when nothing is
            // selected, hides them.
            return radioGroup_Exibir.SelectedIndex != 1;
        }

        /// <summary>Pede o arquivo .RET e carrega. Cancelado/erro mantém o que já estava na tela.</summary>
        private bool Abrir_Arquivo()
        {
            using (OpenFileDialog objCaminho = new OpenFileDialog())
            {
                objCaminho.Title = "Arquivo de retorno do banco";
                objCaminho.Filter = "Arquivo de retorno (*.ret;*.txt;*.crt)|*.ret;*.txt;*.crt|" +
                                    "Todos os arquivos (*.*)|*.*";
                // The last file's folder is used only if it still exists, so a removed folder
                // leaves the dialog's default.
                if (!string.IsNullOrWhiteSpace(myCaminho_Arquivo) &&
                    Directory.Exists(Path.GetDirectoryName(myCaminho_Arquivo)))
                    objCaminho.InitialDirectory = Path.GetDirectoryName(myCaminho_Arquivo);

                // Cancel returns false and leaves the current return and path untouched.
                if (objCaminho.ShowDialog(this) != DialogResult.OK)
                    return false;

                byte[] bConteudo;
                string sCaminho = objCaminho.FileName;
                try
                {
                    // byte a byte, como veio do banco: nada de recodificar na leitura
                    bConteudo = File.ReadAllBytes(sCaminho);
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                    return false;
                }

                // The new object becomes myRetorno only after Carregar succeeds, so a file that
                // fails to load leaves the previous return on screen.
                Negocios.Financeiro.CNAB.Retorno.Retorno_Cobranca objRetorno = new Negocios.Financeiro.CNAB.Retorno.Retorno_Cobranca(Util.Sessao.Sessao_Atual);
                // Carregar gets the raw bytes and only the file name, not the full path.
                if (!_Executar(objRetorno, () => objRetorno.Carregar(bConteudo, Path.GetFileName(sCaminho))))
                    return false;

                myRetorno = objRetorno;
                myCaminho_Arquivo = sCaminho;

                // arquivo novo começa sempre pelo filtro enxuto
                radioGroup_Exibir.SelectedIndex = 0;

                Exibir();
                return true;
            }
        }

        /// <summary>Atualiza cabeçalho, sub-telas, totais e o que está ou não liberado.</summary>
        private void Exibir()
        {
            uscArquivo.Exibir(myRetorno, myCaminho_Arquivo);
            uscMovimentos.Exibir(myRetorno);
            uscTarifa.Exibir(myRetorno);

            // The fee panel is hidden when no return is loaded or the return has no fee.
            layoutControlItem_Tarifa.Visibility =
                myRetorno != null && myRetorno.Tarifa.Tem_Tarifa ?
                DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            string sAviso = string.Empty;
            // The processed notice takes precedence, so the list of blocks shows only for an
            // unprocessed return. Two blocks "A" and "B" give the text "...processado: A B".
            if (myRetorno != null && myRetorno.Processado)
                sAviso = string.Format("Retorno processado (arquivo nº {0}). " +
                                       "A tela fica só para consulta. " +
                                       "\"Abrir Outro Arquivo...\" começa um novo retorno.",
                                       myRetorno.Sequencial_Arquivo);
            else if (myRetorno != null && myRetorno.Bloqueios.Count > 0)
                sAviso = "Este arquivo não pode ser processado: " +
                         string.Join(" ", myRetorno.Bloqueios.ToArray());

            labelControl_Aviso.Text = sAviso;
            layoutControlItem_Aviso.Visibility =
                string.IsNullOrEmpty(sAviso) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never :
                                               DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            uscTitulos.Exibir(myRetorno, _Ocultar_Rotina());
            labelControl_Totais.Text = myRetorno == null ? string.Empty :
                                                           myRetorno.Totais_Situacoes();

            // arquivo já processado: a tela fica só para consulta
            bool bTravar = myRetorno != null && myRetorno.Processado;
            uscArquivo.Bloquear(bTravar);
            uscMovimentos.Bloquear(bTravar);
            uscTarifa.Bloquear(bTravar);

            // The button is enabled only when a return is loaded, not yet processed and free of
            // blocks.
            SimpleButton objBotao_Confirmacao = this.CALTARIX_Pegar_Botao_Confirmacao();
            if (objBotao_Confirmacao != null)
                objBotao_Confirmacao.Enabled = myRetorno != null && !bTravar &&
                                               myRetorno.Bloqueios.Count == 0;
        }

        /// <summary>Conta de crédito trocada pelo usuário: grava no retorno e atualiza a tela.</summary>
        private void Trocar_Conta_Credito()
        {
            // Once processed the return is read-only, so the change is ignored.
            if (myRetorno == null || myRetorno.Processado)
                return;

            int? iConta_ID = uscArquivo.Conta_Credito_ID;
            // A null account writes nothing. Exibir still runs so the screen shows what the return
            // holds, and a failed write is already reported by _Executar.
            if (iConta_ID.HasValue)
                _Executar(myRetorno, () => myRetorno.Definir_Conta_Credito(iConta_ID.Value));

            Exibir();
        }

        /// <summary>Movimento confirmado pelo usuário: grava no parâmetro certo e refaz coerência.</summary>
        private void Trocar_Movimento(string sParametro, string sMovimento_ID)
        {
            if (myRetorno == null || myRetorno.Processado)
                return;

            // An unknown parameter name changes no ID but still reclassifies and redraws.
            if (sParametro == "CNAB_MOFI_BAIXA")
                myRetorno.Movimento_Baixa_ID = sMovimento_ID;
            else if (sParametro == "CNAB_MOFI_JUROS")
                myRetorno.Movimento_Juros_ID = sMovimento_ID;
            else if (sParametro == "CNAB_MOFI_MULTA")
                myRetorno.Movimento_Multa_ID = sMovimento_ID;
            else if (sParametro == "CNAB_MOFI_DESCONTO")
                myRetorno.Movimento_Desconto_ID = sMovimento_ID;
            else if (sParametro == "CNAB_MOFI_ABATIMENTO")
                myRetorno.Movimento_Abatimento_ID = sMovimento_ID;

            // Classificar runs outside _Executar, so it has no connection attached.
            myRetorno.Classificar();
            Exibir();
        }

        /// <summary>Botão "Parâmetros" da tarifa.</summary>
        private void Abrir_Parametros_Tarifa()
        {
            if (myRetorno == null || myRetorno.Processado)
                return;

            // The dialog receives myRetorno.Tarifa itself. Exibir redraws afterwards however the
            // dialog was closed.
            using (frmRetorno_Cobranca_Tarifa frmTarifa = new frmRetorno_Cobranca_Tarifa(myRetorno.Tarifa))
            {
                frmTarifa.ShowDialog(this);
            }

            Exibir();
        }

        /// <summary>
        /// Confere tudo sozinho, pede a confirmação com o resumo e só então processa.
        /// </summary>
        private void Processar()
        {
            if (myRetorno == null)
            {
                Util.Mensagem.Exibir_Informacao("Abra um arquivo de retorno.");
                return;
            }

            // A processed return is ignored silently because the button is already disabled.
            if (myRetorno.Processado)
                return;

            // If Conferir_Alteracoes returns null, ?? falls through to Validar. The first non-null
            // exception stops the process before confirmation, and both checks share one
            // connection.
            if (!_Executar(myRetorno, () => myRetorno.Conferir_Alteracoes() ?? myRetorno.Validar()))
                return;

            Componentes.CALTARIXFormularios.CALTARIXFormularios objFormulario = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // Declining the confirmation leaves the return unprocessed.
            if (!objFormulario.CALTARIX_Exibir_Confirmacao_Critica("Processar retorno de cobrança", myRetorno.Resumo()))
                return;

            // Processing opens its own connection, separate from the one used by the checks.
            if (!_Executar(myRetorno, () => myRetorno.Processar()))
                return;

            // The redraw comes before the message so the screen is already locked while the
            // message is shown.
            Exibir();

            // Settled titles are those with Baixa set; fee payables are the fee days with
            // Titulo_Pagar_Pkey filled. With 5 settled, no fees and no attention rows, only the
            // first sentence is shown.
            int iLiquidados = myRetorno.Titulos.Count(t => t.Baixa);
            int iTarifas = myRetorno.Tarifa.Dias.Count(
                d => !string.IsNullOrWhiteSpace(d.Titulo_Pagar_Pkey));
            Util.Mensagem.Exibir_Informacao(
                string.Format("Retorno processado (arquivo nº {0}). " +
                              "{1} título(s) receberam baixa.",
                              myRetorno.Sequencial_Arquivo, iLiquidados) +
                (iTarifas > 0 ? string.Format(" {0} título(s) a pagar de tarifa criado(s).", iTarifas) : string.Empty) +
                (myRetorno.Titulos.Any(t => t.Atencao) ? " Confira na grade as linhas que pedem atenção." : string.Empty));
        }

        /// <summary>Roda uma operação do retorno com conexão exclusiva.</summary>
        private bool _Executar(Negocios.Financeiro.CNAB.Retorno.Retorno_Cobranca objRetorno, Func<Exception> fOperacao)
        {
            // Operations report failure by returning an exception rather than throwing; a thrown
            // exception takes the same path.
            Exception ex = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is attached only for this call and cleared in finally, so between
                // calls the object holds no connection.
                objRetorno.Conexao = objConexao;

                ex = fOperacao();
            }
            catch (Exception exAux)
            {
                ex = exAux;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null &&
                    objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
                objRetorno.Conexao = null;
            }

            if (ex != null)
            {
                // Errors appear as a flyout on this form, and the caller gets false to stop its
                // sequence.
                Util.Erros.Processar_Erro_Flyout(ex, this);
                return false;
            }

            return true;
        }
    }
}
