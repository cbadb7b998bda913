/*
 * Edits one barcode setup record and previews the barcode it describes. The constructor builds the
 * designer layout, fills the orientation and symbology combos, sets a default size of 500 by 500
 * pixels, registers validation for name, width and height, and wires the preview button and the
 * symbology combo. Choosing a symbology swaps in a matching options user control and keeps it in
 * one of three fields; Gerar_BarCode, Carregar and Salvar read the options from the field that
 * matches the current symbology. Salvar validates, inserts a new row when ID is int.MinValue or
 * updates the row with that ID, and closes the form with DialogResult.OK when the statement runs
 * without an exception.
 */
#region Using

using CALTARIX;
using BriveVan.Componentes.CALTARIXSessaoDetalhe;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BriveVan.Componentes.CALTARIXBarcode;

public partial class frmBarcode : XtraForm
{
    #region Variáveis

    /// <summary>
    /// Holds the Code128 options control made by Ajustar_Indicadores_Visuais the last time Code128
    /// was chosen. It stays null until then. Gerar_BarCode, Carregar and Salvar dereference it
    /// whenever the symbology key is "Code128", so that selection must have reached
    /// Ajustar_Indicadores_Visuais first.
    /// </summary>
    private uscSymbology_Code128 myUscCode128;
    /// <summary>
    /// Holds the QR Code options control made on the last "QRCode" selection. It is null before
    /// that selection and is dereferenced by the QRCode branches of Gerar_BarCode, Carregar and
    /// Salvar.
    /// </summary>
    private uscSymbology_QRCode myUscQRCode;
    /// <summary>
    /// Holds the Micro QR options control made on the last "MicroQRCode" selection. It is null
    /// before that selection and is read by the MicroQRCode branches of Gerar_BarCode, Carregar and
    /// Salvar.
    /// </summary>
    private uscSymbology_MicroQRCode myUscMicroQRCode;

    #endregion

    #region Construtores

    public frmBarcode()
    {
        // InitializeComponent must run first because Inicializar_Componentes configures the
        // controls it creates. Both calls come before the handlers below are attached, so filling
        // the combos during setup cannot trigger the symbology handler.
        InitializeComponent();
        Inicializar_Componentes();

        // Each click rebuilds the preview image from the current control values. Nothing from an
        // earlier preview is reused.
        simpleButton_Preview.Click += (s, e) =>
        {
            Gerar_BarCode();
        };

        // Every change of symbology discards the current options control and creates a new one.
        // Options picked before switching are therefore not carried over, even when the user
        // switches back to the same symbology.
        comboBoxEdit_Symbology.EditValueChanged += (s, e) => Ajustar_Indicadores_Visuais();
    }

    #endregion

    #region Métodos Privados

    /// <summary>
    /// Inicializar os componentes da tela.
    /// </summary>
    private void Inicializar_Componentes()
    {
        //Formulário
        this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
        // The form opens maximized regardless of the designer ClientSize of 1024 by 551.
        base.WindowState = FormWindowState.Maximized;

        //ComboEdits
        UtilBarcode.Carregar_Combo(comboBoxEdit_Orientation, UtilBarcode.eTipoCombo.Orientation);
        UtilBarcode.Carregar_Combo(comboBoxEdit_Symbology, UtilBarcode.eTipoCombo.Symbology);

        //TextEdits
        textEdit_Largura.CALTARIX_Ajustar_Campo_Numerico(true, "#######0");
        // Width is turned into a numeric field with the integer pattern "#######0" and starts at
        // 500. The Convert.ToInt32 calls in Gerar_BarCode and Salvar read this EditValue.
        textEdit_Largura.EditValue = 500;

        textEdit_Altura.CALTARIX_Ajustar_Campo_Numerico(true, "#######0");
        // Height gets the same numeric setup and the same default of 500 as width.
        textEdit_Altura.EditValue = 500;

        //Configurando CALTARIXValidacao
        caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
        // Width and height are registered to accept only values greater than zero. Salvar stops
        // when this validation fails.
        caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Largura, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
        caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Altura, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
        // Validation runs once at startup with false. Salvar later calls it without an argument
        // and treats a false result as a reason to abort.
        caltarixValidacao.CALTARIX_Executar_Validacao(false);

        // Called directly because the EditValueChanged handler is attached only after this method
        // returns. If the combo loading leaves nothing selected, the call returns early and the
        // options area keeps its designer state.
        Ajustar_Indicadores_Visuais();
    }
    /// <summary>
    /// Ajustar a tela dependendo oque o usuário fez ou selecionou.
    /// </summary>
    private void Ajustar_Indicadores_Visuais()
    {
        // With no selection the method returns before touching anything. The previous options
        // control and its visibility stay as they were.
        if (comboBoxEdit_Symbology.SelectedIndex == -1) return;

        // Chave is the key string of the selected item. It is compared against the literal names
        // "Code128", "QRCode" and "MicroQRCode".
        string SelecionadoSymbology = comboBoxEdit_Symbology.CALTARIX_Pegar_Item().Chave;

        // The options area is hidden and emptied before a branch runs. For any key other than the
        // three handled below, it stays hidden and empty and no option field is replaced.
        layoutControlItem_Symbology.Visibility = LayoutVisibility.Never;
        xtraUserControl_Symbology.Controls.Clear();

        if (SelecionadoSymbology == "Code128")
        {
            // A new instance is created on each selection and replaces the earlier reference in
            // the field.
            myUscCode128 = new uscSymbology_Code128();
            myUscCode128.Dock = DockStyle.Fill;

            xtraUserControl_Symbology.Controls.Add(myUscCode128);
            layoutControlItem_Symbology.Visibility = LayoutVisibility.Always;
        }
        else if (SelecionadoSymbology == "QRCode")
        {
            myUscQRCode = new uscSymbology_QRCode();
            myUscQRCode.Dock = DockStyle.Fill;

            xtraUserControl_Symbology.Controls.Add(myUscQRCode);
            layoutControlItem_Symbology.Visibility = LayoutVisibility.Always;
        }
        else if (SelecionadoSymbology == "MicroQRCode")
        {
            myUscMicroQRCode = new uscSymbology_MicroQRCode();
            myUscMicroQRCode.Dock = DockStyle.Fill;

            xtraUserControl_Symbology.Controls.Add(myUscMicroQRCode);
            layoutControlItem_Symbology.Visibility = LayoutVisibility.Always;
        }
    }
    /// <summary>
    /// Gerar o Código de Barra baseado no que o usuário informou
    /// </summary>
    private void Gerar_BarCode()
    {
        // Removes any child controls from the panel. The image itself is replaced through
        // ContentImage at the end of this method.
        panelControl_Barcode.Controls.Clear();

        // Orientation is read as a key string and mapped to the DevExpress enum below.
        string SelecionadoOrientation = comboBoxEdit_Orientation.CALTARIX_Pegar_Item().Chave;

        // Gerar_BarCode only populates this setup object; UtilBarcode.Gerar_Imagem does the actual
        // drawing.
        Barcode_Setup UtilDadosBarcode = new Barcode_Setup();
        UtilDadosBarcode.BarCodeSymbology = comboBoxEdit_Symbology.CALTARIX_Pegar_Item().Chave;
        // The sample text is trimmed before encoding, so "  123 " is encoded as "123".
        UtilDadosBarcode.Text = textEdit_Exemplo.Text.Trim();
        UtilDadosBarcode.ShowText = checkEdit_ShowText.Checked;
        // Convert.ToInt32 turns the EditValue into pixels, so 500 stays 500 and a null EditValue
        // becomes 0. The preview does not run the validator, so such values reach Gerar_Imagem
        // unchanged.
        UtilDadosBarcode.Width = Convert.ToInt32(textEdit_Largura.EditValue);
        UtilDadosBarcode.Height = Convert.ToInt32(textEdit_Altura.EditValue);
        UtilDadosBarcode.Cortar_Bordas_Brancas = checkEdit_CortarBordas.Checked;

        // Each orientation key sets the matching BarCodeOrientation value. A key that matches none
        // of the four comparisons leaves Orientation as the new Barcode_Setup holds it.
        if (SelecionadoOrientation == "Normal") UtilDadosBarcode.Orientation = DevExpress.XtraPrinting.BarCode.BarCodeOrientation.Normal;
        else if (SelecionadoOrientation == "UpsideDown") UtilDadosBarcode.Orientation = DevExpress.XtraPrinting.BarCode.BarCodeOrientation.UpsideDown;
        else if (SelecionadoOrientation == "RotateLeft") UtilDadosBarcode.Orientation = DevExpress.XtraPrinting.BarCode.BarCodeOrientation.RotateLeft;
        else if (SelecionadoOrientation == "RotateRigh") UtilDadosBarcode.Orientation = DevExpress.XtraPrinting.BarCode.BarCodeOrientation.RotateRight;

        // Only the options of the selected symbology are copied, and they come from that
        // symbology's options field. A symbology other than the three handled here gets no
        // symbology-specific settings.
        if (UtilDadosBarcode.BarCodeSymbology == "Code128")
        {
            string PassarInformacao = myUscCode128.Code128_CharacterSet;

            // Charset strings map to the same-named Code128Charset value. Any other string,
            // including an empty one, falls back to CharsetAuto.
            if (PassarInformacao == "CharsetAuto") UtilDadosBarcode.Code128_CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            else if (PassarInformacao == "CharsetA") UtilDadosBarcode.Code128_CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetA;
            else if (PassarInformacao == "CharsetB") UtilDadosBarcode.Code128_CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetB;
            else if (PassarInformacao == "CharsetC") UtilDadosBarcode.Code128_CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetC;
            else UtilDadosBarcode.Code128_CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
        }
        else if (UtilDadosBarcode.BarCodeSymbology == "QRCode")
        {
            // Compaction mode strings map by name. An unrecognised string falls back to
            // AlphaNumeric, not Byte.
            string PassarInformacao = myUscQRCode.QRCode_CompactionMode;

            if (PassarInformacao == "Numeric") UtilDadosBarcode.QRCode_CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Numeric;
            else if (PassarInformacao == "AlphaNumeric") UtilDadosBarcode.QRCode_CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.AlphaNumeric;
            else if (PassarInformacao == "Byte") UtilDadosBarcode.QRCode_CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            else UtilDadosBarcode.QRCode_CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.AlphaNumeric;

            // The same local variable is reused for the error correction level. An unrecognised
            // value falls back to L; for example, "H" maps to H while "X" maps to L.
            PassarInformacao = myUscQRCode.QRCode_ErrorCorrectionLevel;

            if (PassarInformacao == "M") UtilDadosBarcode.QRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.M;
            else if (PassarInformacao == "L") UtilDadosBarcode.QRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.L;
            else if (PassarInformacao == "H") UtilDadosBarcode.QRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.H;
            else if (PassarInformacao == "Q") UtilDadosBarcode.QRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.Q;
            else UtilDadosBarcode.QRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.L;

            // Version strings "Version1" through "Version40" map one to one. "AutoVersion" or any
            // other string gives AutoVersion; for example, "Version7" gives Version7 and "" gives
            // AutoVersion.
            PassarInformacao = myUscQRCode.QRCode_Version;

            if (PassarInformacao == "AutoVersion") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.AutoVersion;
            else if (PassarInformacao == "Version1") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version1;
            else if (PassarInformacao == "Version2") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version2;
            else if (PassarInformacao == "Version3") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version3;
            else if (PassarInformacao == "Version4") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version4;
            else if (PassarInformacao == "Version5") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version5;
            else if (PassarInformacao == "Version6") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version6;
            else if (PassarInformacao == "Version7") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version7;
            else if (PassarInformacao == "Version8") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version8;
            else if (PassarInformacao == "Version9") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version9;
            else if (PassarInformacao == "Version10") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version10;
            else if (PassarInformacao == "Version11") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version11;
            else if (PassarInformacao == "Version12") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version12;
            else if (PassarInformacao == "Version13") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version13;
            else if (PassarInformacao == "Version14") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version14;
            else if (PassarInformacao == "Version15") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version15;
            else if (PassarInformacao == "Version16") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version16;
            else if (PassarInformacao == "Version17") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version17;
            else if (PassarInformacao == "Version18") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version18;
            else if (PassarInformacao == "Version19") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version19;
            else if (PassarInformacao == "Version20") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version20;
            else if (PassarInformacao == "Version21") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version21;
            else if (PassarInformacao == "Version22") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version22;
            else if (PassarInformacao == "Version23") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version23;
            else if (PassarInformacao == "Version24") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version24;
            else if (PassarInformacao == "Version25") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version25;
            else if (PassarInformacao == "Version26") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version26;
            else if (PassarInformacao == "Version27") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version27;
            else if (PassarInformacao == "Version28") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version28;
            else if (PassarInformacao == "Version29") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version29;
            else if (PassarInformacao == "Version30") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version30;
            else if (PassarInformacao == "Version31") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version31;
            else if (PassarInformacao == "Version32") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version32;
            else if (PassarInformacao == "Version33") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version33;
            else if (PassarInformacao == "Version34") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version34;
            else if (PassarInformacao == "Version35") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version35;
            else if (PassarInformacao == "Version36") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version36;
            else if (PassarInformacao == "Version37") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version37;
            else if (PassarInformacao == "Version38") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version38;
            else if (PassarInformacao == "Version39") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version39;
            else if (PassarInformacao == "Version40") UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version40;
            else UtilDadosBarcode.QRCode_Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.AutoVersion;

            // The quiet zone is only set for QR Code and Micro QR. A Code128 setup keeps whatever
            // IncludeQuietZone value Barcode_Setup starts with.
            UtilDadosBarcode.IncludeQuietZone = myUscQRCode.QRCode_IncludeQuietZone;
        }
        else if (UtilDadosBarcode.BarCodeSymbology == "MicroQRCode")
        {
            // Micro QR compaction uses the same three names as QR Code and the same AlphaNumeric
            // fallback, but maps to the Micro QR enum.
            string PassarInformacao = myUscMicroQRCode.MicroQRCode_CompactionMode;

            if (PassarInformacao == "Numeric") UtilDadosBarcode.MicroQRCode_CompactionMode = DevExpress.XtraPrinting.BarCode.MicroQRCodeCompactionMode.Numeric;
            else if (PassarInformacao == "AlphaNumeric") UtilDadosBarcode.MicroQRCode_CompactionMode = DevExpress.XtraPrinting.BarCode.MicroQRCodeCompactionMode.AlphaNumeric;
            else if (PassarInformacao == "Byte") UtilDadosBarcode.MicroQRCode_CompactionMode = DevExpress.XtraPrinting.BarCode.MicroQRCodeCompactionMode.Byte;
            else UtilDadosBarcode.MicroQRCode_CompactionMode = DevExpress.XtraPrinting.BarCode.MicroQRCodeCompactionMode.AlphaNumeric;

            // Micro QR accepts Auto, M, L and Q here, with no H branch. Any other string,
            // including "H", falls back to Auto.
            PassarInformacao = myUscMicroQRCode.MicroQRCode_ErrorCorrectionLevel;

            if (PassarInformacao == "Auto") UtilDadosBarcode.MicroQRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.MicroQRCodeErrorCorrectionLevel.Auto;
            else if (PassarInformacao == "M") UtilDadosBarcode.MicroQRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.MicroQRCodeErrorCorrectionLevel.M;
            else if (PassarInformacao == "L") UtilDadosBarcode.MicroQRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.MicroQRCodeErrorCorrectionLevel.L;
            else if (PassarInformacao == "Q") UtilDadosBarcode.MicroQRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.MicroQRCodeErrorCorrectionLevel.Q;
            else UtilDadosBarcode.MicroQRCode_ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.MicroQRCodeErrorCorrectionLevel.Auto;

            // Only VersionM1 to VersionM4 are recognised. Everything else, including a QR-style
            // "Version5", becomes AutoVersion.
            PassarInformacao = myUscMicroQRCode.MicroQRCode_Version;

            if (PassarInformacao == "AutoVersion") UtilDadosBarcode.MicroQRCode_Version = DevExpress.XtraPrinting.BarCode.MicroQRCodeVersion.AutoVersion;
            else if (PassarInformacao == "VersionM1") UtilDadosBarcode.MicroQRCode_Version = DevExpress.XtraPrinting.BarCode.MicroQRCodeVersion.VersionM1;
            else if (PassarInformacao == "VersionM2") UtilDadosBarcode.MicroQRCode_Version = DevExpress.XtraPrinting.BarCode.MicroQRCodeVersion.VersionM2;
            else if (PassarInformacao == "VersionM3") UtilDadosBarcode.MicroQRCode_Version = DevExpress.XtraPrinting.BarCode.MicroQRCodeVersion.VersionM3;
            else if (PassarInformacao == "VersionM4") UtilDadosBarcode.MicroQRCode_Version = DevExpress.XtraPrinting.BarCode.MicroQRCodeVersion.VersionM4;
            else UtilDadosBarcode.MicroQRCode_Version = DevExpress.XtraPrinting.BarCode.MicroQRCodeVersion.AutoVersion;

            // The quiet zone flag comes from the Micro QR control, just as the QR branch takes it
            // from the QR control.
            UtilDadosBarcode.IncludeQuietZone = myUscMicroQRCode.MicroQRCode_IncludeQuietZone;
        }

        panelControl_Barcode.ContentImageAlignment = ContentAlignment.TopLeft;
        // The generated image is shown as the panel's content image, anchored top-left. A new
        // click replaces the previous image.
        panelControl_Barcode.ContentImage = UtilBarcode.Gerar_Imagem(UtilDadosBarcode);
    }
    /// <summary>
    /// Carregar informações.
    /// </summary>
    public void Carregar()
    {
        // The connection is declared outside the try so that the finally block can close it even
        // when opening or querying throws.
        ConexaoSqlClient conTemp = null;
        try
        {
            conTemp = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // The current ID is formatted straight into the query text. With the default
            // int.MinValue no row is expected, so Carregar is meant to run after ID is set to an
            // existing record.
            string SQL = string.Format(@"SELECT * FROM CALTARIX_Barcode_Setup WHERE cbrst_id = {0}", ID);

            DataSet DSL_Principal = conTemp.Carregar_DataSet(SQL);

            // Only the first row is read. An empty result makes Rows[0] throw, the catch below
            // reports it, and controls filled before the failure keep their values.
            DataRow DRW_Principal = DSL_Principal.Tables[0].Rows[0];

            // The creation and alteration detail controls load through the same open connection,
            // before the finally block closes it. A NULL in any column passed to Convert makes
            // that conversion throw and stops the load at that point.
            caltarixSessaoDetalhe_Criacao.CALTARIX_Carregar(conTemp, Convert.ToInt32(DRW_Principal["cbrst_criacao_sessa_id"]), Convert.ToDateTime(DRW_Principal["cbrst_data_criacao"]));
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Carregar(conTemp, Convert.ToInt32(DRW_Principal["cbrst_alteracao_sessa_id"]), Convert.ToDateTime(DRW_Principal["cbrst_data_alteracao"]));

            textEdit_Nome.Text = DRW_Principal["cbrst_Nome"].ToString();
            memoEdit_Observacoes.Text = DRW_Principal["cbrst_Observacoes"].ToString();
            checkEdit_CortarBordas.Checked = Convert.ToBoolean(DRW_Principal["cbrst_Cortar_Bordas_Brancas"]);

            // Orientation is positioned before symbology. The symbology combo's change handler is
            // what creates the options control that the branches below write into.
            comboBoxEdit_Orientation.CALTARIX_Posicionar_Item(DRW_Principal["cbrst_BarCodeOrientation"].ToString());
            comboBoxEdit_Symbology.CALTARIX_Posicionar_Item(DRW_Principal["cbrst_Symbology"].ToString());

            // The stored text, not the combo's current item, decides which options control
            // receives the saved values.
            string SelecionadoSymbology = DRW_Principal["cbrst_Symbology"].ToString();

            if (SelecionadoSymbology == "Code128")
            {
                // This writes into the control referenced by myUscCode128, which must already
                // exist for this symbology.
                myUscCode128.Code128_CharacterSet = DRW_Principal["cbrst_Symbology_Code128Charset"].ToString();
            }
            else if (SelecionadoSymbology == "QRCode")
            {
                // The QR options are written back as the same strings that Salvar stored, plus the
                // quiet zone flag converted to a boolean.
                myUscQRCode.QRCode_CompactionMode = DRW_Principal["cbrst_Symbology_QRCodeCompactionMode"].ToString();
                myUscQRCode.QRCode_ErrorCorrectionLevel = DRW_Principal["cbrst_Symbology_QRCodeErrorCorrectionLevel"].ToString();
                myUscQRCode.QRCode_Version = DRW_Principal["cbrst_Symbology_QRCodeVersion"].ToString();
                myUscQRCode.QRCode_IncludeQuietZone = Convert.ToBoolean(DRW_Principal["cbrst_Symbology_QRCodeIncludeQuietZone"]);
            }
            else if (SelecionadoSymbology == "MicroQRCode")
            {
                // The Micro QR options are restored the same way from their own columns.
                myUscMicroQRCode.MicroQRCode_CompactionMode = DRW_Principal["cbrst_Symbology_MicroQRCodeCompactionMode"].ToString();
                myUscMicroQRCode.MicroQRCode_ErrorCorrectionLevel = DRW_Principal["cbrst_Symbology_MicroQRCodeErrorCorrectionLevel"].ToString();
                myUscMicroQRCode.MicroQRCode_Version = DRW_Principal["cbrst_Symbology_MicroQRCodeVersion"].ToString();
                myUscMicroQRCode.MicroQRCode_IncludeQuietZone = Convert.ToBoolean(DRW_Principal["cbrst_Symbology_MicroQRCodeIncludeQuietZone"]);
            }

            // Show-text, width and height are set last. A failure in an earlier conversion leaves
            // them at their defaults: 500 for the size fields.
            checkEdit_ShowText.Checked = Convert.ToBoolean(DRW_Principal["cbrst_ShowText"]);
            textEdit_Largura.EditValue = Convert.ToInt32(DRW_Principal["cbrst_Width"]);
            textEdit_Altura.EditValue = Convert.ToInt32(DRW_Principal["cbrst_Height"]);
        }
        catch (Exception Erro)
        {
            // Load errors are reported through CALTARIXErro with this form passed in.
            CALTARIXErro.caltarixErro erro = new CALTARIXErro.caltarixErro();
            erro.CALTARIX_Processar_Erro(Erro, this);
        }
        finally
        {
            // The connection is closed only if it was created and is still open. A failed
            // constructor leaves conTemp null.
            if (conTemp != null && conTemp.Estado_Conexao == ConnectionState.Open) conTemp.Fechar();
        }
    }
    /// <summary>
    /// Salvar informações.
    /// </summary>
    private void Salvar()
    {
        // Nothing is written when validation fails, and the form stays open.
        if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            return;

        ConexaoSqlClient conTemp = null;
        try
        {
            conTemp = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            SQLEdit SQLEdit_Principal = new SQLEdit();

            // int.MinValue is the property's initial value and marks a record that has not been
            // saved yet. Any other ID is treated as an existing row to update.
            if (ID == int.MinValue)
            {
                SQLEdit_Principal.AddNew("CALTARIX_Barcode_Setup", SQLEdit.eType.Inserir);

                // Creation session and date are written only on insert, so updates keep the
                // original creator and time. GETDATE() is passed with the Function type, the same
                // type used for the literal NULL values below.
                SQLEdit_Principal.Fd("cbrst_criacao_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int, 0);
                SQLEdit_Principal.Fd("cbrst_data_criacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Function, 0);
            }
            else
            {
                SQLEdit_Principal.Edit("CALTARIX_Barcode_Setup", string.Format(@"WHERE cbrst_id = {0}", ID), SQLEdit.eType.Inserir);
            }

            // Alteration session and date are set on both insert and update.
            SQLEdit_Principal.Fd("cbrst_alteracao_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int, 0);
            SQLEdit_Principal.Fd("cbrst_data_alteracao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Function, 0);

            SQLEdit_Principal.Fd("cbrst_Nome", textEdit_Nome.Text.Trim(), SQLEdit.eSQLEdit_DataType.Varchar, 0);
            SQLEdit_Principal.Fd("cbrst_Observacoes", memoEdit_Observacoes.Text.Trim(), SQLEdit.eSQLEdit_DataType.Varchar, 0);
            SQLEdit_Principal.Fd("cbrst_Cortar_Bordas_Brancas", checkEdit_CortarBordas.Checked, SQLEdit.eSQLEdit_DataType.Bit, 0);

            // Orientation and symbology are stored as their combo keys. Carregar passes these same
            // strings to CALTARIX_Posicionar_Item.
            SQLEdit_Principal.Fd("cbrst_BarCodeOrientation", comboBoxEdit_Orientation.CALTARIX_Pegar_Item().Chave, SQLEdit.eSQLEdit_DataType.Varchar, 0);
            SQLEdit_Principal.Fd("cbrst_Symbology", comboBoxEdit_Symbology.CALTARIX_Pegar_Item().Chave, SQLEdit.eSQLEdit_DataType.Varchar, 0);

            // Columns belonging to the other symbologies are written as NULL, so a row only ever
            // holds options for its current symbology. For example, switching a saved QRCode setup
            // to Code128 clears the four QR columns and the four Micro QR columns.
            string SelecionadoSymbology = comboBoxEdit_Symbology.CALTARIX_Pegar_Item().Chave;

            if (SelecionadoSymbology == "Code128")
            {
                SQLEdit_Principal.Fd("cbrst_Symbology_Code128Charset", myUscCode128.Code128_CharacterSet, SQLEdit.eSQLEdit_DataType.Varchar, 0);

                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeCompactionMode", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeErrorCorrectionLevel", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeVersion", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeIncludeQuietZone", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);

                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeCompactionMode", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeErrorCorrectionLevel", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeVersion", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeIncludeQuietZone", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
            }
            else if (SelecionadoSymbology == "QRCode")
            {
                // For QR Code, the Code128 and Micro QR columns are nulled and the four QR columns
                // take the control's strings and its quiet zone bit.
                SQLEdit_Principal.Fd("cbrst_Symbology_Code128Charset", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);

                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeCompactionMode", myUscQRCode.QRCode_CompactionMode, SQLEdit.eSQLEdit_DataType.Varchar, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeErrorCorrectionLevel", myUscQRCode.QRCode_ErrorCorrectionLevel, SQLEdit.eSQLEdit_DataType.Varchar, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeVersion", myUscQRCode.QRCode_Version, SQLEdit.eSQLEdit_DataType.Varchar, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeIncludeQuietZone", myUscQRCode.QRCode_IncludeQuietZone, SQLEdit.eSQLEdit_DataType.Bit, 0);

                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeCompactionMode", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeErrorCorrectionLevel", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeVersion", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeIncludeQuietZone", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
            }
            else if (SelecionadoSymbology == "MicroQRCode")
            {
                // For Micro QR, the Code128 and QR columns are nulled and the four Micro QR
                // columns are filled.
                SQLEdit_Principal.Fd("cbrst_Symbology_Code128Charset", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);

                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeCompactionMode", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeErrorCorrectionLevel", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeVersion", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_QRCodeIncludeQuietZone", "NULL", SQLEdit.eSQLEdit_DataType.Function, 0);

                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeCompactionMode", myUscMicroQRCode.MicroQRCode_CompactionMode, SQLEdit.eSQLEdit_DataType.Varchar, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeErrorCorrectionLevel", myUscMicroQRCode.MicroQRCode_ErrorCorrectionLevel, SQLEdit.eSQLEdit_DataType.Varchar, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeVersion", myUscMicroQRCode.MicroQRCode_Version, SQLEdit.eSQLEdit_DataType.Varchar, 0);
                SQLEdit_Principal.Fd("cbrst_Symbology_MicroQRCodeIncludeQuietZone", myUscMicroQRCode.MicroQRCode_IncludeQuietZone, SQLEdit.eSQLEdit_DataType.Bit, 0);
            }

            SQLEdit_Principal.Fd("cbrst_ShowText", checkEdit_ShowText.Checked, SQLEdit.eSQLEdit_DataType.Bit, 0);
            // Width and height are stored as integers. Validation above has already required both
            // to be greater than zero.
            SQLEdit_Principal.Fd("cbrst_Width", Convert.ToInt32(textEdit_Largura.EditValue), SQLEdit.eSQLEdit_DataType.Int, 0);
            SQLEdit_Principal.Fd("cbrst_Height", Convert.ToInt32(textEdit_Altura.EditValue), SQLEdit.eSQLEdit_DataType.Int, 0);

            // CreateSQL assembles the statement from the fields added above into the SQL property,
            // which is then executed on the open connection.
            SQLEdit_Principal.CreateSQL();

            conTemp.Executar_Sql(SQLEdit_Principal.SQL);

            // Reached only if execution did not throw. The caller sees DialogResult.OK, and the
            // form closes.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }
        catch (Exception erro)
        {
            // Save errors go to the global handler, while Carregar uses CALTARIXErro with this form.
            // The two paths report differently.
            GlobalUtil.Erros.Processar_Erro(erro);
        }
        finally
        {
            // Same conditional close as in Carregar, so the connection is released whether saving
            // succeeded or failed.
            if (conTemp != null && conTemp.Estado_Conexao == ConnectionState.Open) conTemp.Fechar();
        }
    }

    #endregion

    #region Métodos Protegidos

    /// <summary>
    /// Limpar a memória alocada para esse formulário.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The components container holds the designer-created components, including
        // caltarixValidacao, which was built with it. It is disposed only on explicit disposal,
        // before the base form disposes its controls.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Propriedades

    //Propriedades
    public int ID { get; set; } = int.MinValue;

    //Variáveis
    private bool myCarregando = false;

    #endregion
}
