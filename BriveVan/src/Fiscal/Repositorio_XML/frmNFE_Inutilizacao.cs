/*
 * Builds a request to void a range of fiscal document numbers and exchanges it with an external
 * service through folders. Picking a fiscal series in the combo loads that series' branch, CNPJ,
 * state codes and model into fields. Inutilizar reads those fields and writes the request XML into
 * the branch's send folder. A one-second timer then polls the return folder for the reply file.
 * Processar_Retorno reads the reply and, on status 102, records the voiding through clsNFe and
 * locks the inputs. A series must therefore be loaded before Inutilizar runs, and myEnvio and the
 * return path must stay unchanged until the reply has been processed.
 */
using CALTARIX.NFe.Schemas.Std.Inutilizacao;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BriveVan.Fiscal.Repositorio_XML
{
    public partial class frmNFE_Inutilizacao : XtraForm
    {
        #region Definições para processar o retorno do arquivo
        /// <summary>
        /// Number of timer ticks to wait for the reply file; with the designer's 1000 ms interval
        /// this is about one minute.
        /// </summary>
        private const int cntTimeout = 60;

        /// <summary>
        /// Countdown of remaining ticks. Inutilizar resets it to cntTimeout and each
        /// Timer_Retorno_Tick lowers it by one.
        /// </summary>
        private int myTimeout_Atual = 0;

        /// <summary>
        /// Reply file name returned by Gerar_XML. It is joined to myPasta_Retorno to form the path
        /// the timer polls.
        /// </summary>
        private string myArquivo_Retorno = string.Empty;

        private string myPasta_Retorno = string.Empty;

        /// <summary>
        /// The request that was sent, kept so Processar_Retorno can pass it to
        /// Processar_Inutilizacao together with the reply.
        /// </summary>
        private clsEnvio_SP_NFE_PL009_V4 myEnvio;

        /// <summary>
        /// State code and upper-cased state sigla of the selected series' branch, both filled by
        /// Carregar_Serie.
        /// </summary>
        private string myUF_IBGE = string.Empty;
        private string myUF_Sigla = string.Empty;

        private string myModelo = string.Empty;
        #endregion

        private string myAno = string.Empty;
        public string Ano
        {
            get { return myAno; }
            set { myAno = value; }
        }

        private string mySerie = string.Empty;
        public string Serie
        {
            get { return mySerie; }
            set { mySerie = value; }
        }

        private string myCNPJ = string.Empty;
        public string CNPJ
        {
            get { return myCNPJ; }
            set { myCNPJ = value; }
        }

        /// <summary>
        /// Write-only: selects the combo item whose ID matches the given series. A null series
        /// passes a null ID.
        /// </summary>
        public clsSerie_Fiscal Serie_Fiscal
        {
            set
            {
                this.comboBoxEdit_Serie.CALTARIX_Posicionar_Item(value?.ID, -1);
            }
        }

        private int myID = 0;

        private clsFilial myFilial;

        public frmNFE_Inutilizacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here, before Inicializar_Componentes fills the combos, so any
        /// selection change made while filling already reaches Carregar_Serie.
        /// </summary>
        private void frmNFE_Inutilizacao_Load(object sender, EventArgs e)
        {
            this.Shown += FrmNFE_Inutilizacao_Shown;

            this.simpleButton_Fechar.Click += SimpleButton_Fechar_Click;
            this.simpleButton_Inutilizar.Click += SimpleButton_Inutilizar_Click;
            this.comboBoxEdit_Serie.SelectedIndexChanged += Controle_ComboBoxEdit_SelectedIndexChanged;
            this.timer_Retorno.Tick += Timer_Retorno_Tick;

            //No Final carregar os dados
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// The countdown is shown before it is decremented. From 60, the file is checked on the
        /// ticks that leave 59 down to 1. The tick that leaves 0 stops the timer and re-enables
        /// both buttons without checking.
        /// </summary>
        private void Timer_Retorno_Tick(object sender, EventArgs e)
        {
            this.memoEdit_Retorno.Text = "Em processo de transmitiso e retorno, aguarde (" + this.myTimeout_Atual.ToString() + ")...";
            // Lets the memo repaint while the tick handler is still running.
            Application.DoEvents();

            myTimeout_Atual -= 1;
            if (myTimeout_Atual > 0)
            {
                if (System.IO.File.Exists(this.myPasta_Retorno + this.myArquivo_Retorno) == true)
                {
                    // The timer is stopped before processing, so a slow Processar_Retorno cannot
                    // re-enter on the next tick.
                    this.timer_Retorno.Enabled = false;
                    this.Processar_Retorno(this.myPasta_Retorno + this.myArquivo_Retorno);
                }
            }
            else
            {
                this.memoEdit_Retorno.Text = "Tempo Excedido. Não houve retorno após o tempo máximo de espera.";
                this.timer_Retorno.Enabled = false;
                this.simpleButton_Inutilizar.Enabled = true;
                this.simpleButton_Fechar.Enabled = true;
            }
        }

        private void Controle_ComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Carregar_Serie();
        }

        private void SimpleButton_Inutilizar_Click(object sender, EventArgs e)
        {
            // Runs only when every control registered in Inicializar_Componentes passes
            // validation.
            if (this.evranoCadastro_Validar.Executar_Validar_Cadastro(true, "Preencha os campos obrigatórios indicados.") == true)
            {
                // Compares against the sigla that Carregar_Serie has already trimmed and
                // upper-cased, so stored values such as " sp" still match.
                if (this.myUF_Sigla == "AC" || this.myUF_Sigla == "BA" || this.myUF_Sigla == "SP")
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                            "A filial desta série é de " + this.myUF_Sigla + ". Desde 01/11/2026 "
                            + "o pedido de inutilização não se aplica a AC, BA e SP: o número saltado "
                            + "fica como salto na sequência e a escrituração mantém a quebra. "
                            + "A SEFAZ pode recusar o pedido ou o serviço pode já estar desligado."
                            + "\n\nDeseja transmitir mesmo assim?") == DialogResult.No)
                    {
                        return;
                    }
                }

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma transmissão de pedido de inutilização?") == DialogResult.No)
                {
                    return;
                }

                this.Inutilizar();
            }
        }

        private void FrmNFE_Inutilizacao_Shown(object sender, EventArgs e)
        {
            if (this.myID > 0)
            {
                this.Carregar();
            }
            else
            {
                this.textEdit_Motivo.Text = "Erro operacional que ocasionou salto na numeração.";
            }
        }

        /// <summary>
        /// Reloads the selected series from the database and copies its branch data into the text
        /// boxes and fields that Inutilizar reads. A new connection is opened on each selection
        /// change and closed at the end.
        /// </summary>
        private void Carregar_Serie()
        {
            var xConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            var xSerieFiscal = new clsSerie_Fiscal(Util.Sessao.Sessao_Atual, xConn);

            xSerieFiscal.ID = this.comboBoxEdit_Serie.CALTARIX_Pegar_Serie_Fiscal().ID;

            xSerieFiscal.Carregar();

            this.textEdit_CNPJ.Text = xSerieFiscal.Filial.CNPJ;
            this.textEdit_Serie.Text = xSerieFiscal.Serie;
            this.myUF_IBGE = xSerieFiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            this.myUF_Sigla = (xSerieFiscal.Filial.Endereco.Cidade.UF.Sigla ?? string.Empty).Trim().ToUpperInvariant();
            this.myModelo = xSerieFiscal.Modelo.ID;
            this.myFilial = xSerieFiscal.Filial;

            xConn.Fechar();
            xConn = null;
        }

        private void SimpleButton_Fechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Inicializar_Componentes()
        {
            this.simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Fechar, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);
            this.simpleButton_Inutilizar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Processar, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);

            this.evranoCadastro_Validar.Setar_Form_Controlado(this);
            this.evranoCadastro_Validar.Adicionar_Controle_Validado(this.evranoTextEditNumero_Inicio);
            this.evranoCadastro_Validar.Adicionar_Controle_Validado(this.evranoTextEditNumero_Fim);
            this.evranoCadastro_Validar.Adicionar_Controle_Validado(this.textEdit_Motivo);
            this.evranoCadastro_Validar.Adicionar_Controle_Validado(this.comboBoxEdit_Serie);

            var xConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Restricts the list to series of models 55 and 65 and adds a "<NÃO DEFINIDO>" entry.
            this.comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(xConn, new string[] { "55", "65" }, false, "<NÃO DEFINIDO>");
            xConn.Fechar();
            xConn = null;

            this.comboBoxEdit_Ano.Properties.BeginUpdate();
            // Adds the years 2009 through 2029, 21 entries in all. The current year is set as text
            // whether or not it is in that list.
            for (int i = 2009; i < 2030; i++)
            {
                this.comboBoxEdit_Ano.Properties.Items.Add(i.ToString());
            }
            this.comboBoxEdit_Ano.Properties.EndUpdate();
            this.comboBoxEdit_Ano.Text = DateTime.Now.Year.ToString();
        }

        private void Carregar()
        {
            var xConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var xSP = new CALTARIX.Stored_Procedure("sp_frmNFE_Inutilizacao_Carregar");
            xConn.Fechar();
        }

        /// <summary>
        /// Both buttons are disabled while a request is outstanding. They are re-enabled on each
        /// failure path here, on timeout in the timer, or by Processar_Retorno. On success this
        /// method returns at once with the timer still running.
        /// </summary>
        private void Inutilizar()
        {
            this.simpleButton_Inutilizar.Enabled = false;
            this.simpleButton_Fechar.Enabled = false;

            CALTARIX.ConexaoSqlClient xConn = null;
            try
            {
                xConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The folder paths are joined directly to file names, so each must already end
                // with a path separator.
                string xPasta_Envio = Util.Uninfe.Pegar_Pasta_Envio(xConn, myFilial);
                string xPasta_Temporaria = Util.Uninfe.Pegar_Pasta_Temporaria(xConn, myFilial);

                this.myEnvio = new clsEnvio_SP_NFE_PL009_V4();
                this.myEnvio.ano = this.comboBoxEdit_Ano.Text;
                this.myEnvio.CNPJ = this.textEdit_CNPJ.Text;
                this.myEnvio.cUF = this.myUF_IBGE;
                this.myEnvio.mod = this.myModelo;
                // Throws if the series text is empty or not a 16-bit number. The outer catch then
                // reports the error and re-enables the buttons.
                this.myEnvio.serie = Convert.ToInt16(this.textEdit_Serie.Text);
                this.myEnvio.nNFIni = this.evranoTextEditNumero_Inicio.Valor;
                this.myEnvio.nNFFin = this.evranoTextEditNumero_Fim.Valor;
                this.myEnvio.xJust = this.textEdit_Motivo.Text.Trim();

                try
                {
                    string xNomeArquivo;
                    // Writes the XML into the temporary folder and returns both the request file
                    // name and the reply file name the timer will wait for.
                    myEnvio.Gerar_XML(xPasta_Temporaria, out xNomeArquivo, out this.myArquivo_Retorno);

                    //Mover o arquivo para a pasta do UNINFE
                    try { File.Delete(xPasta_Envio + xNomeArquivo); }
                    catch { }

                    // The file is written to the temporary folder and only then moved. Any stale
                    // file with the same name is deleted first because File.Move fails when the
                    // destination exists.
                    File.Move(xPasta_Temporaria + xNomeArquivo
                            , xPasta_Envio + xNomeArquivo);

                    // Must be set before the timer is enabled, since every tick builds the polled
                    // path from it.
                    myPasta_Retorno = Util.Uninfe.Pegar_Pasta_Retorno(xConn, myFilial);

                    //Preparar para o timeout
                    this.myTimeout_Atual = cntTimeout;
                    this.timer_Retorno.Enabled = true;
                }
                catch (Exception ex)
                {
                    this.memoEdit_Retorno.Text = "ERRO: " + ex.Message;
                    this.simpleButton_Inutilizar.Enabled = true;
                    this.simpleButton_Fechar.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                this.memoEdit_Retorno.Text = "ERRO: " + ex.Message;
                this.simpleButton_Inutilizar.Enabled = true;
                this.simpleButton_Fechar.Enabled = true;
            }
            finally
            {
                if ((xConn != null) && (xConn.Estado_Conexao == ConnectionState.Open))
                {
                    xConn.Fechar();
                }
            }
        }

        /// <summary>
        /// Status 102 is the standard status for an accepted number-voiding request. Only on that
        /// status is the result stored and the form locked. On success only Fechar is re-enabled,
        /// so the same range cannot be sent again from this form.
        /// </summary>
        private void Processar_Retorno(string sArquivo)
        {
            clsRetorno_SP_NFE_PL009_V4 xRetorno = new clsRetorno_SP_NFE_PL009_V4();

            try
            {
                xRetorno.Carregar_XML(sArquivo);

                if (xRetorno.cStat == "102")
                {
                    CALTARIX.ConexaoSqlClient xConn = null;
                    try
                    {
                        xConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                        var xBO = new BriveVan.Objetos.NFe.clsNFe(Util.Sessao.Sessao_Atual, xConn);
                        // Reads the current combo selection; the combo is disabled only after this
                        // call.
                        xBO.Processar_Inutilizacao(myEnvio, xRetorno, this.comboBoxEdit_Serie.CALTARIX_Pegar_Serie_Fiscal());

                        this.memoEdit_Retorno.Text = xRetorno.cStat + "-" + xRetorno.xMotivo;
                        this.simpleButton_Fechar.Enabled = true;

                        this.comboBoxEdit_Serie.Enabled = false;
                        this.evranoTextEditNumero_Inicio.Enabled = false;
                        this.evranoTextEditNumero_Fim.Enabled = false;
                        this.textEdit_Motivo.Properties.ReadOnly = true;
                        this.comboBoxEdit_Ano.Enabled = false;
                    }
                    finally
                    {
                        if ((xConn != null) && (xConn.Estado_Conexao == ConnectionState.Open))
                        {
                            xConn.Fechar_e_Rollback();
                        }
                    }
                }
                else
                {
                    this.memoEdit_Retorno.Text = xRetorno.cStat + "-" + xRetorno.xMotivo;
                    this.simpleButton_Inutilizar.Enabled = true;
                    this.simpleButton_Fechar.Enabled = true;
                }

                // Deleted only when reading and processing succeed. If anything above throws, the
                // file stays and the catch shows the message with both buttons re-enabled.
                File.Delete(sArquivo);
            }
            catch (Exception ex)
            {
                this.memoEdit_Retorno.Text = "ERRO AO ABRIR XML DE RETORNO: " + ex.Message;
                this.simpleButton_Inutilizar.Enabled = true;
                this.simpleButton_Fechar.Enabled = true;
            }
        }

        private void Processar_Erro(string sArquivo)
        {

        }
    }
}
