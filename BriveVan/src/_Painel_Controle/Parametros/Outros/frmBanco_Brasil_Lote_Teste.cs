/*
 * Lets a user edit a stored test data set and drive a sequence of batch calls through Lote_Teste,
 * while a read-only memo collects each call's technical log. When the form is shown,
 * Carregar_Massa fills the fields from the stored set. Proximos_Numeros puts a request number in
 * textEdit_Numero. Montar_Json builds the payload from whatever is on screen, as Boleto or Pix
 * depending on the combo. Send, release, query and cancel all go through Executar. Executar
 * requires a positive number, runs the call on a worker thread with the action panel disabled, and
 * appends the returned log. Every call receives myFilial_ID.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Integracao.Bancos;
using BriveVan.Negocios.Integracao.BancoBrasil;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.Parametros.Outros
{
    public partial class frmBanco_Brasil_Lote_Teste : XtraForm
    {
        /// <summary>
        /// Branch identifier passed to every Lote_Teste call. The constructor turns null into an
        /// empty string.
        /// </summary>
        private readonly string myFilial_ID;
        /// <summary>
        /// Keys stored in comboBoxEdit_Forma. Pix_Escolhido compares the selected key with
        /// cntForma_Pix, so any other key means Boleto.
        /// </summary>
        private const string cntForma_Boleto = "BO";
        private const string cntForma_Pix = "PX";

        public frmBanco_Brasil_Lote_Teste(string sFilial_ID, string sFilial_Descricao)
        {
            myFilial_ID = sFilial_ID ?? string.Empty;

            InitializeComponent();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);

            this.Text = "Lote de Teste - Homologação - Filial " + sFilial_Descricao;

            labelControl_Instrucao.CALTARIX_Estilo_Informativo();
            memoEdit_Registro.TabStop = false;

            comboBoxEdit_Forma.CALTARIX_Adicionar_Item(cntForma_Boleto, "Boleto");
            comboBoxEdit_Forma.CALTARIX_Adicionar_Item(cntForma_Pix, "Pix");
            comboBoxEdit_Forma.SelectedIndex = 0;
            // Clearing the JSON on a form change keeps a payload built for one form from being
            // sent as the other. The send handler reads this memo at click time.
            comboBoxEdit_Forma.SelectedIndexChanged += (s, e) => { memoEdit_Json.Text = string.Empty; };

            simpleButton_Gravar_Massa.Click += (s, e) => Gravar_Massa();
            simpleButton_Proximos_Numeros.Click += (s, e) => Proximos_Numeros();
            simpleButton_Montar_Json.Click += (s, e) => Montar_Json();
            simpleButton_Enviar.Click += (s, e) =>
            {
                // Text and form are read here on the UI thread because the operation lambda later
                // runs inside Task.Run, where touching controls would be a cross-thread call.
                string sJson = memoEdit_Json.Text;
                bool bPix = Pix_Escolhido();
                Executar(bPix ? "Enviar Lote Pix" : "Enviar Lote", (long lNumero, out string sRegistro) => Lote_Teste.Enviar(myFilial_ID, lNumero, sJson, bPix, out sRegistro));
            };
            simpleButton_Liberar.Click += (s, e) => Executar("Liberar", Liberar);
            simpleButton_Consultar.Click += (s, e) => Executar("Consultar", Consultar);
            simpleButton_Cancelar.Click += (s, e) =>
            {
                // The screen data is captured before Executar for the same reason: the cancel call
                // runs off the UI thread.
                var objMassa = Massa_Da_Tela();
                Executar("Cancelar", (long lNumero, out string sRegistro) => Lote_Teste.Cancelar(myFilial_ID, lNumero, objMassa, out sRegistro));
            };
            simpleButton_Copiar_Registro.Click += (s, e) =>
            {
                // Clipboard.SetText rejects an empty string, so the length check keeps an empty
                // log from throwing.
                if (memoEdit_Registro.Text.Length > 0) Clipboard.SetText(memoEdit_Registro.Text);
            };
            simpleButton_Limpar_Registro.Click += (s, e) => memoEdit_Registro.Text = string.Empty;

            // Loading waits for Shown, so a load failure is reported over a visible form rather
            // than during construction.
            this.Shown += (s, e) => Carregar_Massa();
        }

        // Carrega a massa gravada nos campos da tela.
        private void Carregar_Massa()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // Reads with the same key that Gravar_Massa writes with, so this shows what was
                // last saved.
                var objMassa = Configuracao_API.Ler_Homologacao("001", objConexao);
                textEdit_Agencia.Text = objMassa.Agencia;
                textEdit_Conta.Text = objMassa.Conta;
                textEdit_Contrato.Text = objMassa.Contrato;
                memoEdit_Boletos.Text = objMassa.Boletos;
                memoEdit_Pix.Text = objMassa.Pix;
                textEdit_Extrato.Text = objMassa.Extrato;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closes only a connection that reached the open state. If the constructor threw,
                // objConexao stays null and nothing is closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        // Monta o objeto da massa com o que está na tela.
        private Configuracao_API.Homologacao Massa_Da_Tela()
        {
            // All values are trimmed. Montar_Json and Cancelar use these on-screen values, not the
            // saved ones, so unsaved edits still take effect.
            return new Configuracao_API.Homologacao
            {
                Agencia = textEdit_Agencia.Text.Trim(),
                Conta = textEdit_Conta.Text.Trim(),
                Contrato = textEdit_Contrato.Text.Trim(),
                Boletos = memoEdit_Boletos.Text.Trim(),
                Pix = memoEdit_Pix.Text.Trim(),
                Extrato = textEdit_Extrato.Text.Trim()
            };
        }

        private bool Pix_Escolhido()
        {
            // With no selected item the result is false, which falls back to Boleto.
            Dicionario objItem = comboBoxEdit_Forma.CALTARIX_Pegar_Item();
            return objItem != null && objItem.Chave == cntForma_Pix;
        }

        // Valida e grava a massa de teste que está na tela, após confirmação.
        private void Gravar_Massa()
        {
            Configuracao_API.Homologacao objMassa = Massa_Da_Tela();

            // Counts non-blank lines; for example "a\r\n\r\nb" gives 2. The count only feeds the
            // confirmation text.
            int iBoletos = objMassa.Boletos.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            List<Configuracao_API.Pix_Teste> listPix;
            // Interpretation errors come back as a returned exception instead of being thrown. On
            // failure the Pix memo gets focus and nothing is saved.
            Exception objErroPix = objMassa.Interpretar_Pix(out listPix);
            if (objErroPix != null)
            {
                Erros.Processar_Erro(objErroPix);
                memoEdit_Pix.Focus();
                return;
            }

            string _, __, ___;
            // The extrato is optional: an empty value skips validation, while a non-empty one must
            // parse into its three parts.
            if (objMassa.Extrato.Length > 0 && !objMassa.Interpretar_Extrato(out _, out __, out ___))
            {
                Mensagem.Exibir_Aviso("O extrato de teste segue o formato MCI;agência;conta, como 178961031;1505;1348.");
                textEdit_Extrato.Focus();
                return;
            }

            string sPergunta = "A massa de teste precisa seguir estritamente a documentação do Banco do Brasil (Especificações e testes das APIs). " +
                               "Agência, conta, convênio, boletos, Pix e extrato diferentes dos publicados pelo banco fazem a homologação falhar." + Environment.NewLine + Environment.NewLine +
                               "A gravação vale para todas as filiais e também para o envio pelo borderô com a credencial em homologação. Só grave quando o banco tiver mudado a massa publicada." + Environment.NewLine + Environment.NewLine +
                               string.Format("Agência {0}, conta {1}, convênio {2}, {3} boleto(s), {4} Pix e extrato {5} de teste.", objMassa.Agencia, objMassa.Conta, objMassa.Contrato, iBoletos, listPix.Count, objMassa.Extrato) + Environment.NewLine + Environment.NewLine +
                               "Para só testar com outro dado, não grave: o 2 - Montar JSON usa o que está na tela.";

            CALTARIXFormularios objConfirmacao = new CALTARIXFormularios();
            // Declining the confirmation returns before any connection is opened, so nothing is
            // written.
            if (!objConfirmacao.CALTARIX_Exibir_Confirmacao_Critica("Gravar Massa de Teste", sPergunta)) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                Configuracao_API.Gravar_Homologacao("001", objMassa, objConexao);
                // Logs only after the write returns without throwing. A failure goes to Erros and
                // leaves the log unchanged.
                Acrescentar_Registro(string.Format("######## Massa de teste gravada | {0:dd/MM/yyyy HH:mm:ss}{1}", DateTime.Now, Environment.NewLine));
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private async void Proximos_Numeros()
        {
            List<long> listNumeros = null;
            string sRegistro = string.Empty;
            Exception objErro = null;
            // Disabling the whole action panel stops a second operation from starting while this
            // one runs. The finally block re-enables it even when the call throws.
            panelControl_Acoes.Enabled = false;
            try
            {
                Trabalho.Iniciar(true);
                // The worker copies its out results into the outer locals, which are read after
                // the await back on the UI thread.
                objErro = await Task.Run(() =>
                {
                    List<long> listNumerosTeste;
                    string sRegistroTeste;
                    Exception objErroTeste = Lote_Teste.Proximos_Numeros(myFilial_ID, out listNumerosTeste, out sRegistroTeste);
                    listNumeros = listNumerosTeste;
                    sRegistro = sRegistroTeste;
                    return objErroTeste;
                });
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Trabalho.Descansar();
                panelControl_Acoes.Enabled = true;
            }
            // The log is appended before the error check, so the output of a failed call is still
            // shown.
            Acrescentar_Registro(sRegistro);
            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return;
            }
            // Only the first returned number is used. A null or empty list leaves the field
            // unchanged.
            if (listNumeros != null && listNumeros.Count > 0) textEdit_Numero.Text = listNumeros[0].ToString();
        }

        private void Montar_Json()
        {
            // An unparsable field yields 0, and Montar_Json passes it on without checking, unlike
            // Executar.
            long lNumero = Numero();
            string sJson;
            Exception objErro;
            try
            {
                // Both builders receive today's date and the trimmed screen data. The Pix builder
                // also takes the payment type from Lote_Teste.
                objErro = Pix_Escolhido()
                    ? Lote_Teste.Montar_Json_Pix(Massa_Da_Tela(), lNumero, DateTime.Today, Lote_Teste.Tipo_Pagamento_Pix(), out sJson)
                    : Lote_Teste.Montar_Json(Massa_Da_Tela(), lNumero, DateTime.Today, out sJson);
            }
            catch (Exception ex)
            {
                sJson = string.Empty;
                objErro = ex;
            }
            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return;
            }
            memoEdit_Json.Text = sJson;
        }

        /// <summary>
        /// Shared runner for the numbered actions. fOperacao receives the parsed number and returns
        /// its log through the out parameter.
        /// </summary>
        private async void Executar(string sOperacao, Operacao fOperacao)
        {
            long lNumero = Numero();
            // Zero covers both an empty field and text that Numero could not parse.
            if (lNumero <= 0)
            {
                Mensagem.Exibir_Aviso("Informe o número da requisição. Use Próximos Números para pegar um livre no banco.");
                textEdit_Numero.Focus();
                return;
            }

            string sRegistro = string.Empty;
            Exception objErro = null;
            panelControl_Acoes.Enabled = false;
            try
            {
                Trabalho.Iniciar(true);
                objErro = await Task.Run(() =>
                {
                    string sRegistroOperacao;
                    Exception objErroOperacao = fOperacao(lNumero, out sRegistroOperacao);
                    sRegistro = sRegistroOperacao;
                    return objErroOperacao;
                });
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Trabalho.Descansar();
                panelControl_Acoes.Enabled = true;
            }
            Acrescentar_Registro(sRegistro);
            if (objErro != null) Erros.Processar_Erro(objErro);
        }

        private long Numero()
        {
            long lNumero;
            // For example, " 1234 " gives 1234, while "abc" or a value too large for long gives 0.
            return long.TryParse(textEdit_Numero.Text.Trim(), out lNumero) ? lNumero : 0;
        }

        private void Acrescentar_Registro(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return;
            // Replacing "\r\n" first turns every line break into a bare "\n" before the second
            // pass, so existing "\r\n" pairs don't become "\r\r\n".
            memoEdit_Registro.Text += sTexto.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            // Moving the caret to the end and scrolling to it keeps the newest entry in view.
            memoEdit_Registro.SelectionStart = memoEdit_Registro.Text.Length;
            memoEdit_Registro.ScrollToCaret();
        }

        private Exception Liberar(long lNumero, out string sRegistro)
        {
            // The third argument is fixed at false for this screen.
            return Lote_Teste.Liberar(myFilial_ID, lNumero, false, out sRegistro);
        }

        private Exception Consultar(long lNumero, out string sRegistro)
        {
            return Lote_Teste.Consultar(myFilial_ID, lNumero, out sRegistro);
        }

        /// <summary>
        /// A custom delegate is needed because Func cannot declare an out parameter. Liberar,
        /// Consultar and the send and cancel lambdas all match this shape.
        /// </summary>
        private delegate Exception Operacao(long lNumero, out string sRegistro);
    }
}
