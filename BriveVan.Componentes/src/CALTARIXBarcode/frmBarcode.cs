/*
 * Edits one barcode configuration (Barcode_Setup): the user picks symbology, orientation, pixel
 * size, text and border options, and a panel with options for the chosen symbology is placed
 * inside xtraUserControl_Symbology. Gerar_BarCode builds a setup from the controls and draws a
 * preview from the sample text, while Salvar builds the same setup, exposes it through
 * CALTARIX_Barcode and closes the form with OK. Carregar fills the controls from an existing
 * setup, and Copiar_De reads stored setups from the database, loads the chosen one through
 * Carregar and previews it. Symbology-specific values can only be written or read after
 * Ajustar_Indicadores_Visuais has created the matching panel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using CALTARIX;

namespace BriveVan.Componentes.CALTARIXBarcode {
    public partial class frmBarcode : XtraForm {
        #region "*** Atributos ***"
        #region "*** Globais da Tela ***"
        /// <summary>
        /// Each field holds the panel last created for its symbology; a panel replaced by a later
        /// symbology change is still referenced here but is no longer in the container, so only the
        /// field matching the selected symbology is meaningful.
        /// </summary>
        uscSymbology_Code128 myUscCode128;
        uscSymbology_QRCode myUscQRCode;
        uscSymbology_MicroQRCode myUscMicroQRCode;
        #endregion
        #endregion

        #region "*** Construtores e Destrutores ***"
        /// <summary>
        /// The handlers are attached after Inicializar_Componentes, so combo loading and default
        /// values set there do not trigger them.
        /// </summary>
        public frmBarcode() {
            InitializeComponent();
            Inicializar_Componentes();

            //DEFINIÇÕES DE EVENTOS
            //EVENTOS DOS BOTOES
            simpleButton_Preview.Click += (s, e) => { Gerar_BarCode(); };
            simpleButton_Copiar_De.Click += (s, e) => { Copiar_De(); };

            //EVENTOS DOS COMBOS
            comboBoxEdit_Symbology.EditValueChanged += (s, e) => { Ajustar_Indicadores_Visuais(); };
        }
        #endregion

        #region "*** Métodos ***"
        #region "*** Iniciais/Finais ***"
        private void Inicializar_Componentes() {
            //CONFIGURA A TELA PARA O PADRÃO DO MODO CHAMADO
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            WindowState = FormWindowState.Maximized;

            //copiar de... icone 16x16
            simpleButton_Copiar_De.ImageOptions.Image = CALTARIX.Resources.Icones_16.Copiar;

            UtilBarcode.Carregar_Combo(comboBoxEdit_Orientation, UtilBarcode.eTipoCombo.Orientation);
            UtilBarcode.Carregar_Combo(comboBoxEdit_Symbology, UtilBarcode.eTipoCombo.Symbology);

            //Ajusta os campos para aceitar apenas valores inteiros
            textEdit_Largura.CALTARIX_Ajustar_Campo_Numerico(true, "#######0");
            // Default size is 500 by 500 pixels; the validator below rejects zero or negative
            // values before any setup is built.
            textEdit_Largura.EditValue = 500;

            textEdit_Altura.CALTARIX_Ajustar_Campo_Numerico(true, "#######0");
            textEdit_Altura.EditValue = 500;

            //validações
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Largura, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Altura, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
            // Runs an initial validation pass with the argument false and ignores its result,
            // unlike Gerar_BarCode and Salvar, which abort when validation fails.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Called explicitly because the EditValueChanged handler is not attached yet; if
            // loading left no item selected, the method returns without showing a panel.
            Ajustar_Indicadores_Visuais();
        }
        #endregion

        #region "*** Menu Ferramentas ***"
        /// <summary>
        /// Hides the options area, empties the container and creates a new panel for the selected
        /// key, showing the area again only for Code128, QRCode or MicroQRCode; any other key
        /// leaves it hidden and empty. Each call builds a fresh panel, so switching from QRCode to
        /// Code128 and back discards values typed in the first QRCode panel.
        /// </summary>
        void Ajustar_Indicadores_Visuais() {
            if(comboBoxEdit_Symbology.SelectedIndex == -1)
                return;

            string mySymbology = comboBoxEdit_Symbology.CALTARIX_Pegar_Item().Chave;
            layoutControlItem_Symbology.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            xtraUserControl_Symbology.Controls.Clear();
            switch(mySymbology) {
                case "Code128":
                    myUscCode128 = new uscSymbology_Code128();
                    myUscCode128.Dock = DockStyle.Fill;
                    xtraUserControl_Symbology.Controls.Add(myUscCode128);
                    layoutControlItem_Symbology.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
                case "QRCode":
                    myUscQRCode = new uscSymbology_QRCode();
                    myUscQRCode.Dock = DockStyle.Fill;
                    xtraUserControl_Symbology.Controls.Add(myUscQRCode);
                    layoutControlItem_Symbology.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
                case "MicroQRCode":
                    myUscMicroQRCode = new uscSymbology_MicroQRCode();
                    myUscMicroQRCode.Dock = DockStyle.Fill;
                    xtraUserControl_Symbology.Controls.Add(myUscMicroQRCode);
                    layoutControlItem_Symbology.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
            }
        }

        #endregion
        #endregion

        #region "*** Ponte entre tela e operações ***"
        /// <summary>
        /// Stays null until Salvar succeeds; the caller should read it only after the form closes
        /// with DialogResult.OK.
        /// </summary>
        public Barcode_Setup CALTARIX_Barcode { get; private set; }

        /// <summary>
        /// A null setup leaves the form unchanged. Enum values are matched as strings, so combo
        /// keys and panel values must equal the enum names produced by ToString.
        /// </summary>
        public void Carregar(Barcode_Setup setup) {
            if(setup == null)
                return;

            comboBoxEdit_Symbology.CALTARIX_Posicionar_Item(setup.BarCodeSymbology);
            // Called directly so the panel for the new symbology exists before the fields below
            // are written, whether or not positioning the combo raised the change handler.
            Ajustar_Indicadores_Visuais();

            comboBoxEdit_Orientation.CALTARIX_Posicionar_Item(setup.Orientation.ToString());
            checkEdit_CortarBordas.Checked = setup.Cortar_Bordas_Brancas;
            checkEdit_ShowText.Checked = setup.ShowText;
            textEdit_Largura.EditValue = setup.Width;
            textEdit_Altura.EditValue = setup.Height;

            // If the stored symbology is none of these three keys, no panel exists and no
            // symbology-specific value is copied.
            if(setup.BarCodeSymbology == "Code128") {
                myUscCode128.Code128_CharacterSet = setup.Code128_CharacterSet.ToString();
            } else if(setup.BarCodeSymbology == "QRCode") {
                myUscQRCode.QRCode_CompactionMode = setup.QRCode_CompactionMode.ToString();
                myUscQRCode.QRCode_ErrorCorrectionLevel = setup.QRCode_ErrorCorrectionLevel.ToString();
                myUscQRCode.QRCode_Version = setup.QRCode_Version.ToString();
                myUscQRCode.QRCode_IncludeQuietZone = setup.IncludeQuietZone;
            } else if(setup.BarCodeSymbology == "MicroQRCode") {
                myUscMicroQRCode.MicroQRCode_CompactionMode = setup.MicroQRCode_CompactionMode.ToString();
                myUscMicroQRCode.MicroQRCode_ErrorCorrectionLevel = setup.MicroQRCode_ErrorCorrectionLevel.ToString();
                myUscMicroQRCode.MicroQRCode_Version = setup.MicroQRCode_Version.ToString();
                myUscMicroQRCode.MicroQRCode_IncludeQuietZone = setup.IncludeQuietZone;
            }

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Every Converter call passes a default of the target enum type along with the text read
        /// from the control. Convert.ToInt32 on width and height relies on both callers validating
        /// first. IncludeQuietZone is one field shared by QRCode and MicroQRCode; Code128 does not
        /// set it here.
        /// </summary>
        private Barcode_Setup Montar_Setup() {
            var ret = new Barcode_Setup();

            ret.BarCodeSymbology = comboBoxEdit_Symbology.CALTARIX_Pegar_Item().Chave;
            ret.Orientation = Barcode_Setup.Converter(comboBoxEdit_Orientation.CALTARIX_Pegar_Item().Chave, DevExpress.XtraPrinting.BarCode.BarCodeOrientation.Normal);
            ret.ShowText = checkEdit_ShowText.Checked;
            ret.Width = Convert.ToInt32(textEdit_Largura.EditValue);
            ret.Height = Convert.ToInt32(textEdit_Altura.EditValue);
            ret.Cortar_Bordas_Brancas = checkEdit_CortarBordas.Checked;

            if(ret.BarCodeSymbology == "Code128") {
                ret.Code128_CharacterSet = Barcode_Setup.Converter(myUscCode128.Code128_CharacterSet, DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto);
            } else if(ret.BarCodeSymbology == "QRCode") {
                ret.QRCode_CompactionMode = Barcode_Setup.Converter(myUscQRCode.QRCode_CompactionMode, DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.AlphaNumeric);
                ret.QRCode_ErrorCorrectionLevel = Barcode_Setup.Converter(myUscQRCode.QRCode_ErrorCorrectionLevel, DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.L);
                ret.QRCode_Version = Barcode_Setup.Converter(myUscQRCode.QRCode_Version, DevExpress.XtraPrinting.BarCode.QRCodeVersion.AutoVersion);
                ret.IncludeQuietZone = myUscQRCode.QRCode_IncludeQuietZone;
            } else if(ret.BarCodeSymbology == "MicroQRCode") {
                ret.MicroQRCode_CompactionMode = Barcode_Setup.Converter(myUscMicroQRCode.MicroQRCode_CompactionMode, DevExpress.XtraPrinting.BarCode.MicroQRCodeCompactionMode.AlphaNumeric);
                ret.MicroQRCode_ErrorCorrectionLevel = Barcode_Setup.Converter(myUscMicroQRCode.MicroQRCode_ErrorCorrectionLevel, DevExpress.XtraPrinting.BarCode.MicroQRCodeErrorCorrectionLevel.Detection);
                ret.MicroQRCode_Version = Barcode_Setup.Converter(myUscMicroQRCode.MicroQRCode_Version, DevExpress.XtraPrinting.BarCode.MicroQRCodeVersion.AutoVersion);
                ret.IncludeQuietZone = myUscMicroQRCode.MicroQRCode_IncludeQuietZone;
            }

            return ret;
        }

        /// <summary>
        /// Validation failure leaves the previous preview in place. The sample text is trimmed, so
        /// "  123 " is encoded as "123".
        /// </summary>
        private void Gerar_BarCode() {
            if(!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            var myCALTARIXBarcode = Montar_Setup();
            myCALTARIXBarcode.Text = textEdit_Exemplo.Text.Trim();
            panelControl_Barcode.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            panelControl_Barcode.ContentImage = UtilBarcode.Gerar_Imagem(myCALTARIXBarcode);
        }

        /// <summary>
        /// Uses two separate connections, one to list stored barcodes and one to load the chosen
        /// setup; each finally block closes its connection only if it is still open, and any
        /// exception is reported and stops the copy.
        /// </summary>
        private void Copiar_De() {
            System.Data.DataTable myTableItens;
            ConexaoSqlClient myCALTARIXConexao = null;
            try {
                myCALTARIXConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myTableItens = Barcode_Setup.Pegar_Barras_Cadastradas(myCALTARIXConexao);
            } catch(Exception ex) {
                BriveVan.Global.GlobalUtil.Erros.Processar_Erro(ex);
                return;
            } finally {
                if(myCALTARIXConexao != null && myCALTARIXConexao.Estado_Conexao == System.Data.ConnectionState.Open) myCALTARIXConexao.Fechar();
            }

            // The table is always assigned here, because the catch above returns.
            if(myTableItens.Rows.Count == 0) {
                GlobalUtil.Mensagem.Exibir_Aviso("Nenhuma etiqueta tem código de barras configurado ainda.");
                return;
            }

            var myCALTARIXForms = new CALTARIXFormularios.CALTARIXFormularios();
            Dicionario myCALTARIXSelecionado;
            // Shows Descricao for each row and returns the row's cetbc_id as the key; cancelling
            // the dialog ends the copy with nothing changed.
            if(!myCALTARIXForms.CALTARIX_Exibir_Janela_ComboBoxEdit("Copiar de", "Escolha o código de barras de outra etiqueta. Os valores vêm para esta tela e você ainda pode ajustar antes de salvar. As duas etiquetas continuam independentes.", true, myTableItens, "cetbc_id", "Descricao", out myCALTARIXSelecionado, false))
                return;

            try {
                myCALTARIXConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                var mySetup = Barcode_Setup.Carregar_Setup_Por_ID(myCALTARIXConexao, Convert.ToInt32(myCALTARIXSelecionado.Chave));

                // A row removed between listing and loading yields null, which is reported instead
                // of clearing the form.
                if(mySetup == null) {
                    GlobalUtil.Mensagem.Exibir_Aviso("Esse código de barras não existe mais. Ele pode ter sido removido da etiqueta depois que a lista foi aberta.");
                    return;
                }

                Carregar(mySetup);
            } catch(Exception ex) {
                BriveVan.Global.GlobalUtil.Erros.Processar_Erro(ex);
                return;
            } finally {
                if(myCALTARIXConexao != null && myCALTARIXConexao.Estado_Conexao == System.Data.ConnectionState.Open) myCALTARIXConexao.Fechar();
            }

            // Reached only when the load succeeded, so the preview reflects the copied values.
            Gerar_BarCode();
        }

        /// <summary>
        /// Nothing is exposed or closed when validation fails; on success the setup is rebuilt from
        /// the controls at this moment, not taken from the last preview.
        /// </summary>
        private void Salvar() {
            if(!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            CALTARIX_Barcode = Montar_Setup();

            DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
