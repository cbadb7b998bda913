/*
 * Builds a billing settings panel that reads stored parameter values into its editors and sends
 * user changes onward. The constructor runs the designer setup, then Inicializar_Componentes, and
 * only then attaches the change handlers. Inicializar_Componentes fills three combo boxes with
 * fixed choices, puts a parameter key in each editor's Tag, and opens one database connection.
 * Carregar uses that connection to read each key. Check boxes and combos pass the changed editor
 * to UtilParametros when their value changes; the two text boxes are read-only and react only to a
 * double-click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using static BriveVan.Util;
using CALTARIX.Vendas;
using CALTARIX.SisFin;
using CALTARIX.Faturamento;
using CALTARIX.Cadastros;
using CALTARIX.Winforms;
using CALTARIX.OrdensServico;
using CALTARIX.Expedicao;
using CALTARIX.Login;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Objetos;
using BriveVan.Funcoes;
using BriveVan.Telas;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraFilterEditor;
using DevExpress.XtraBars;

namespace BriveVan._Painel_Controle.Parametros.Faturamento
{
    public partial class uscFaturamento_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set to true while Inicializar_Componentes sets up and loads the editors;
        /// CheckEdit_CheckedChanged does nothing while it is true.
        /// </summary>
        private bool myCarregando = false;

        #region MyMetodos
        public uscFaturamento_Geral()
        {
            // Must run first, because the editors it creates are tagged and filled in the next
            // step.
            InitializeComponent();

            // Loading runs before any handler below is attached, so setting Checked, Text and
            // SelectedIndex during the load does not call UtilParametros.
            Inicializar_Componentes();

            // CheckEdit
            checkEdit_ERP_FAT_BLOCK_LIB_STD.CheckedChanged += CheckEdit_CheckedChanged;
            // All six check boxes share one handler, which works from the sender, not from a named
            // field.
            checkEdit_RELEASE_SELO_VALIDATE.CheckedChanged += CheckEdit_CheckedChanged;
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.CheckedChanged += CheckEdit_CheckedChanged;
            checkEdit_FAT_MEMO_REDESPACHO.CheckedChanged += CheckEdit_CheckedChanged;
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.CheckedChanged += CheckEdit_CheckedChanged;
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.CheckedChanged += CheckEdit_CheckedChanged;

            // ComboBoxEdit
            comboBoxEdit_Fluxo_Por_Geracao_Nota.SelectedIndexChanged += (s, e) => UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_Fluxo_Por_Geracao_Nota);
            // Each lambda captures its own combo box, so the combo passed on is always the one
            // whose selection changed.
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.SelectedIndexChanged += (s, e) => UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_Fluxo_Situacao_Lib_Fat);
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.SelectedIndexChanged += (s, e) => UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS);

            // TextEdit
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit(s, false);
            // Both text boxes are read-only, so a double-click is the only way they react; the
            // sender and false go to Alterar_TextEdit.
            textEdit_ERP_FAT_UNINFE_SEND_TIME.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit(s, false);
        }

        private void CheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            // Skips the write-back while values are being loaded.
            if (myCarregando) return;

            UtilParametros.Alterar_CheckEdit(sender);
        }

        private void Inicializar_Componentes()
        {
            myCarregando = true;

            this.Dock = DockStyle.Fill;

            // DisableTextEditor blocks typing, so only listed items can be chosen. Each combo gets
            // an item with an empty value shown as "<DESABILITADO>" first, then one procedure name
            // whose display text lists its parameters. SelectedIndex 0 selects the disabled entry
            // before the stored value is read.
            comboBoxEdit_Fluxo_Por_Geracao_Nota.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The Tag string is the parameter key that Carregar_ComboBoxEdit receives with this
            // combo.
            comboBoxEdit_Fluxo_Por_Geracao_Nota.Tag = "ERP_FAT_FIOU_CREATE_SP_FLUXO_APOS";
            comboBoxEdit_Fluxo_Por_Geracao_Nota.CALTARIX_Adicionar_Item(string.Empty, "<DESABILITADO>");
            comboBoxEdit_Fluxo_Por_Geracao_Nota.CALTARIX_Adicionar_Item("SP_FLUXO_NOTA_FISCAL_V01", "SP_FLUXO_NOTA_FISCAL_V01 @sessa_id, @fiou_pkey");
            comboBoxEdit_Fluxo_Por_Geracao_Nota.SelectedIndex = 0;

            comboBoxEdit_Fluxo_Situacao_Lib_Fat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.Tag = "ERP_FAT_SOLBP_STATUS_SP_FLUXO_ANTES";
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.CALTARIX_Adicionar_Item(string.Empty, "<DESABILITADO>");
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.CALTARIX_Adicionar_Item("SP_FLUXO_LIBERACAO_FATURAMENTO_STATUS_ANTES_V01", "SP_FLUXO_LIBERACAO_FATURAMENTO_STATUS_ANTES_V01 @solbp_id, @sessa_id, @DESTINO_solst_id");
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.SelectedIndex = 0;

            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Tag = "ERP_FAT_SOLBP_FLUXO_DEPOIS";
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.CALTARIX_Adicionar_Item(string.Empty, "<DESABILITADO>");
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.CALTARIX_Adicionar_Item("SP_FLUXO_LIBERACAO_FATURAMENTO_DEPOIS_V01", "SP_FLUXO_LIBERACAO_FATURAMENTO_DEPOIS_V01 @solbp_id, @sessa_id");
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.SelectedIndex = 0;

            // One connection serves every read in Carregar and is closed right after it. If
            // Carregar throws, the exception leaves the constructor before Fechar runs and before
            // myCarregando is reset.
            ConexaoSqlClient myDataBase = new ConexaoSqlClient(Logon.String_Conexao);

            // Tags must be set before Carregar, which reads each key through Tag.ToString(); a
            // null Tag would throw there.
            checkEdit_ERP_FAT_BLOCK_LIB_STD.Tag = "ERP_FAT_BLOCK_LIB_STD";
            checkEdit_RELEASE_SELO_VALIDATE.Tag = "RELEASE_SELO_VALIDATE";
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Tag = "ERP_FAT_NFE_ENTREGA_AUTO";
            checkEdit_FAT_MEMO_REDESPACHO.Tag = "FAT_MEMO_REDESPACHO";
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Tag = "ERP_FAT_FRETE_PARCIAL_VALOR";
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Tag = "ERP_FAT_CAIXA_IDENTIF_CARTAO";

            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Tag = "ERP_FAT_MEMO_REDESPACHO_MASK";
            // Read-only, so the double-click handler is the only edit path.
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.ReadOnly = true;
            textEdit_ERP_FAT_UNINFE_SEND_TIME.Tag = "ERP_FAT_UNINFE_SEND_TIME";
            textEdit_ERP_FAT_UNINFE_SEND_TIME.ReadOnly = true;

            Carregar(myDataBase);

            myDataBase.Fechar();

            myCarregando = false;
        }

        private void Carregar(ConexaoSqlClient objConexao)
        {
            // Each flag is stored as text and read with "0" as the third argument. The text is
            // converted with ToInt32, then ToBoolean: "1" gives true and "0" gives false. Any
            // other nonzero number, such as "2", also gives true. Text that is not a number throws
            // a FormatException.
            checkEdit_ERP_FAT_BLOCK_LIB_STD.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_BLOCK_LIB_STD.Tag.ToString(), "0").Valor));
            checkEdit_RELEASE_SELO_VALIDATE.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_RELEASE_SELO_VALIDATE.Tag.ToString(), "0").Valor));
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Tag.ToString(), "0").Valor));
            checkEdit_FAT_MEMO_REDESPACHO.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_FAT_MEMO_REDESPACHO.Tag.ToString(), "0").Valor));
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Tag.ToString(), "0").Valor));
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Tag.ToString(), "0").Valor));

            // Text values are read with "" as the third argument and shown as stored; the send
            // time in seconds is not parsed or checked here.
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Text = clsParametro.Pegar(objConexao, textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Tag.ToString(), "").Valor;
            textEdit_ERP_FAT_UNINFE_SEND_TIME.Text = clsParametro.Pegar(objConexao, textEdit_ERP_FAT_UNINFE_SEND_TIME.Tag.ToString(), "").Valor;

            // Each combo is loaded through its Tag key, with 0 passed as the last argument.
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_Fluxo_Por_Geracao_Nota, 0);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_Fluxo_Situacao_Lib_Fat, 0);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS, 0);
        }
        #endregion
    }
}
