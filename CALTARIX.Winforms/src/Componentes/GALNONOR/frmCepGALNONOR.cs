using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.GALNONOR.ServiceReference_CEP;

namespace CALTARIX.Winforms.Componentes.GALNONOR
{
    /// <summary>
    /// Tela exclusiva para consulta de CEP no SOA do Webservice - CEP
    /// </summary>
    public partial class frmCepGALNONOR : XtraForm
    {
        #region Propriedades

        private const string cntUser = "usuario@servico.example";
        private const string cntPass = "SENHA_DO_SERVICO";

        private uscCepGALNONOR_Conteudo myPainel_Conteudo = new uscCepGALNONOR_Conteudo();
        private uscCepGALNONOR_Aguarde myPainel_Aguarde = new uscCepGALNONOR_Aguarde();
        private uscCepGALNONOR_Erro myPainel_Erro = new uscCepGALNONOR_Erro();

        /// <summary>
        /// The CEP has to be set before the form is shown, because the timer starts the lookup on
        /// its own after Shown.
        /// </summary>
        private string myCEP = string.Empty;
        private string myConteudo_PIPE = string.Empty;

        /// <summary>
        /// Painel contendo o conteudo do CEP
        /// </summary>
        public uscCepGALNONOR_Conteudo Conteudo
        { get { return this.myPainel_Conteudo; } }
        /// <summary>
        /// Informa o CEP para consulta
        /// </summary>
        public string CEP
        { set { this.myCEP = value; } }
        /// <summary>
        /// Retorna o conteudo tipado da consulta
        /// </summary>
        public CEPEstendida Conteudo_Tipado
        { get; private set; } = null;
        /// <summary>
        /// Retorna o conteudo PIPED da consulta
        /// </summary>
        public string Conteudo_PIPE
        { get { return this.myConteudo_PIPE; } }

        #endregion
        #region Construtor

        public frmCepGALNONOR()
        {
            InitializeComponent();
        }

        #endregion
        #region Formulario de Eventos

        private void frmCepGALNONOR_Load(object sender, EventArgs e)
        {
            // Shown is wired here so the timer starts only after the form is visible, letting the
            // waiting panel paint before the blocking call.
            Shown += FrmCepGALNONOR_Shown;
            this.timer_Consulta.Tick += Timer_Consulta_Tick;
            this.simpleButton_Fechar.Click += (s, ee) => { this.DialogResult = System.Windows.Forms.DialogResult.Cancel; };
            // Closing with OK tells the caller to read Conteudo_PIPE or Conteudo_Tipado. Fechar
            // closes with Cancel.
            this.simpleButton_Copiar.Click += (s, ee) => { this.DialogResult = System.Windows.Forms.DialogResult.OK; };
            this.Inicializar_Componentes();
        }

        #endregion
        #region Metodos

        /// <summary>
        /// Metodo que faz a consulta do CEP no webservice
        /// </summary>
        public CEPEstendida Consultar()
        {
            //1º Instanciando as Credenciais
            var myCredenciais = new Credenciais()
            {
                Email = cntUser,
                Senha = cntPass
            };

            //2º Instanciando o WebService
            CEPSoapClient service = new CEPSoapClient("CEPSoap12");
            // This is a synchronous call on the UI thread. The form freezes until the service
            // replies, and any fault is passed up to the caller.
            this.Conteudo_Tipado = service.ConsultaCEPEstendida(myCredenciais, this.myCEP);
            // The record is built from the same object that Conteudo_Tipado holds, so both
            // describe the latest reply.
            this.Montar_Pipe(this.Conteudo_Tipado);
            return this.Conteudo_Tipado;
        }

        /// <summary>
        /// Monta o PIPE a partir do objeto CEPEstendida
        /// </summary>
        private void Montar_Pipe(CALTARIX.GALNONOR.ServiceReference_CEP.CEPEstendida objCEP)
        {
            // A reply with no street counts as "not found", and the record is left empty rather
            // than partly filled.
            if (objCEP == null || string.IsNullOrWhiteSpace(objCEP.Logradouro))
            {
                this.myConteudo_PIPE = string.Empty;
            }
            else
            {
                //Montando o PIPE e jogando os campos nele
                this.myConteudo_PIPE += objCEP.CEP + "|";
                // Record layout is CEP|Longitude|Latitude|IBGE|Tipo|Logradouro|Cidade|Bairro|UF|
                // with a trailing pipe. The numbers use ToString() in the current culture, so
                // pt-BR writes decimal commas.
                if (objCEP.GeoLocalizacaoLogradouro != null)
                {
                    this.myConteudo_PIPE += objCEP.GeoLocalizacaoLogradouro.Longitude.ToString() + "|";
                    this.myConteudo_PIPE += objCEP.GeoLocalizacaoLogradouro.Latitude.ToString() + "|";
                }
                else
                {
                    // Empty placeholders keep every later field in the same position when there
                    // are no coordinates.
                    this.myConteudo_PIPE += "|";
                    this.myConteudo_PIPE += "|";
                }

                this.myConteudo_PIPE += objCEP.CodigoIBGE + "|";
                this.myConteudo_PIPE += objCEP.TipoLogradouro + "|";
                this.myConteudo_PIPE += objCEP.Logradouro + "|";
                this.myConteudo_PIPE += objCEP.Cidade + "|";
                this.myConteudo_PIPE += objCEP.Bairro + "|";
                this.myConteudo_PIPE += objCEP.UF + "|";
            }
        }

        /// <summary>
        /// Inicializar os Componentes da tela
        /// </summary>
        private void Inicializar_Componentes()
        {
            //1º Propriedades da tela
            this.Icon = Icon.FromHandle(CALTARIX.Resources.Icones_16.Log.GetHicon());

            //2º Controles do Rodapé
            //>Botão Copiar
            this.simpleButton_Copiar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Copiar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Copiar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButton_Copiar.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            // This stays off until a lookup finds a street. The Tick handler turns it on.
            this.simpleButton_Copiar.Enabled = false;
            //>Botão Fechar
            this.simpleButton_Fechar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Fechar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Fechar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButton_Fechar.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;

            //3º - Carregar o painel de Aguarde
            this.panelControl_Conteudo.Controls.Clear();
            // The waiting panel shows first, and the Tick handler swaps it for the result or the
            // error panel.
            this.panelControl_Conteudo.Controls.Add(this.myPainel_Aguarde);
            //5º - Timer de Consulta
            //>Intervalo para dar a opnão de que está fazendo alguma consulta
            this.timer_Consulta.Interval = 1000;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// No Shown da tela instancia o timer, pois, assim ele só acontece quando for apresentada o form
        /// </summary>
        private void FrmCepGALNONOR_Shown(object sender, EventArgs e)
        {
            // With the 1000 ms interval, the lookup starts about one second after the form
            // appears.
            this.timer_Consulta.Enabled = true;
        }

        /// <summary>
        /// The timer switches itself off first, so each showing runs only one lookup.
        /// </summary>
        private void Timer_Consulta_Tick(object sender, EventArgs e)
        {
            //1º - Desativar o Timer
            this.timer_Consulta.Enabled = false;
            // Transport and service faults go to the error panel instead of escaping the event
            // handler.
            try
            {
                //2º - Consultar o CEP
                CEPEstendida objCEP = this.Consultar();
                // This uses the same not-found rule as Montar_Pipe, and the service's message
                // becomes the error text.
                if (objCEP == null || string.IsNullOrWhiteSpace(objCEP.Logradouro))
                {
                    this.myPainel_Erro.Erro = objCEP.Mensagem;
                    this.panelControl_Conteudo.Controls.Clear();
                    this.panelControl_Conteudo.Controls.Add(this.myPainel_Erro);
                }
                else
                {
                    this.myPainel_Conteudo.CEP = objCEP.CEP;
                    // Without coordinates, the panel's coordinate fields keep whatever they held
                    // before.
                    if (objCEP.GeoLocalizacaoLogradouro != null)
                    {
                        this.myPainel_Conteudo.Latitude = objCEP.GeoLocalizacaoLogradouro.Latitude.ToString();
                        this.myPainel_Conteudo.Longitude = objCEP.GeoLocalizacaoLogradouro.Longitude.ToString();
                    }
                    this.myPainel_Conteudo.IBGE = objCEP.CodigoIBGE;
                    this.myPainel_Conteudo.Endereco_Tipo_Logradouro = objCEP.TipoLogradouro;
                    this.myPainel_Conteudo.Endereco_Logradouro = objCEP.Logradouro;
                    this.myPainel_Conteudo.Endereco_Municipio = objCEP.Cidade;
                    this.myPainel_Conteudo.Endereco_Bairro = objCEP.Bairro;
                    this.myPainel_Conteudo.Endereco_UF = objCEP.UF;
                    //3º - Jogar o conteudo no tela
                    this.panelControl_Conteudo.Controls.Clear();
                    this.panelControl_Conteudo.Controls.Add(this.myPainel_Conteudo);

                    this.simpleButton_Copiar.Enabled = true;
                }
                objCEP = null;
            }
            catch (Exception ex)
            {
                this.myPainel_Erro.Erro = ex.Message;
                this.panelControl_Conteudo.Controls.Clear();
                this.panelControl_Conteudo.Controls.Add(this.myPainel_Erro);
            }
        }

        #endregion
    }
}
