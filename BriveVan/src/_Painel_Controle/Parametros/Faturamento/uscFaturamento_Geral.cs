/*
 * Shows and edits the general billing parameters stored in the database, with each control keyed
 * by the parameter name held in its Tag. The constructor builds the layout, then
 * Inicializar_Componentes fills the combo options, assigns the Tag keys and calls Carregar to read
 * current values over one connection. Only after that does the constructor attach the change
 * handlers. Check boxes save through UtilParametros.Alterar_CheckEdit on each toggle and combos on
 * each index change, while the read-only text boxes are edited through
 * UtilParametros.Alterar_TextEdit on double-click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Parametros.Faturamento {
    public partial class uscFaturamento_Geral : DevExpress.XtraEditors.XtraUserControl {

        /// <summary>
        /// True while values are being set by code, either during the initial load or while undoing
        /// a refused ATMOS toggle. The check-box handlers return at once while it is set, so those
        /// assignments are not saved back as user changes. The combo and text handlers never read
        /// it.
        /// </summary>
        bool myCarregando;

        public uscFaturamento_Geral() {
            InitializeComponent();
            Inicializar_Componentes();
            // Handlers are subscribed only after Inicializar_Componentes returns, so the
            // SelectedIndex and Checked assignments made during loading raise no saves. This
            // matters most for the combo lambdas, which have no myCarregando guard of their own.
            checkEdit_ERP_FAT_BLOCK_LIB_STD.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_RELEASE_SELO_VALIDATE.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_FAT_MEMO_REDESPACHO.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_CASH_TROCO_OCULTO.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_CASH_LOCK_TROCO_INICIAL.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_ERP_FAT_LOTE_AUTOMATICO.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_SELLER_QUITAR_DUPLICATA_AV.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            // The ATMOS box alone gets its own handler, which asks for confirmation before saving.
            checkEdit_ERP_FAT_ATMOS.CheckedChanged += new EventHandler(this.CheckEdit_ERP_FAT_ATMOS_CheckedChanged);
            checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
            comboBoxEdit_Fluxo_Por_Geracao_Nota.SelectedIndexChanged += (s, e) => UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_Fluxo_Por_Geracao_Nota);
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.SelectedIndexChanged += (s, e) => UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_Fluxo_Situacao_Lib_Fat);
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.SelectedIndexChanged += (s, e) => UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS);
            comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.SelectedIndexChanged += (s, e) => UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE);
            // These text boxes are made read-only during initialization, so a double-click is the
            // only path in this control that changes their values.
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit(s, false);
            textEdit_ERP_FAT_UNINFE_SEND_TIME.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit(s, false);
            textEdit_SELLER_DESC_DEFAULT_TOPA.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit(s, false);
        }

        /// <summary>
        /// Shared by every check box except ATMOS. It ignores changes made by code while
        /// myCarregando is set and otherwise hands the toggled control to
        /// UtilParametros.Alterar_CheckEdit.
        /// </summary>
        private void CheckEdit_CheckedChanged(object sender, EventArgs e) {
            if (myCarregando) return;
            UtilParametros.Alterar_CheckEdit(sender);
        }

        private void CheckEdit_ERP_FAT_ATMOS_CheckedChanged(object sender, EventArgs e)
        {
            if (myCarregando) return;
            // Checked already holds the new state when this runs, so the message describes the
            // mode being switched to. A checked box announces notes through ATMOS with the listed
            // exceptions, and an unchecked box announces the return to the previous system for all
            // notes.
            string xMensagem = checkEdit_ERP_FAT_ATMOS.Checked
                ? "O Faturar das telas de pedidos e de solicitações passará a gerar as notas pelo ATMOS. " +
                  "O que o ATMOS ainda não faz nesta base (grupo de faturamento, vale, sinal, devolução com quantidade negativa e casos específicos) continua pelo sistema anterior, nota a nota."
                : "O Faturar das telas de pedidos e de solicitações voltará a gerar todas as notas pelo sistema anterior.";
            var xDialogo = new CALTARIXFormularios();
            if (!xDialogo.CALTARIX_Exibir_Confirmacao_Critica("Faturamento pelo ATMOS", xMensagem))
            {
                // On refusal the box is flipped back to its previous state. myCarregando is raised
                // around the flip because setting Checked raises CheckedChanged again, which would
                // otherwise show the dialog a second time. Returning here skips the save, so the
                // stored value stays as it was.
                myCarregando = true;
                checkEdit_ERP_FAT_ATMOS.Checked = !checkEdit_ERP_FAT_ATMOS.Checked;
                myCarregando = false;
                return;
            }
            // Reached only after the user confirms, so the stored ATMOS parameter changes only
            // with explicit agreement.
            UtilParametros.Alterar_CheckEdit(sender);
        }

        private void Inicializar_Componentes() {

            this.Dock = DockStyle.Fill;

            // Stays raised for the whole initialization and is cleared only after Carregar has set
            // every control, so no load-time assignment is treated as a user edit.
            myCarregando = true;

            // Text editing is disabled so only the listed items can be chosen. In each flow combo
            // the first item has an empty value and the label <DESABILITADO>, and index 0 is
            // selected before Carregar runs.
            comboBoxEdit_Fluxo_Por_Geracao_Nota.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The Tag holds the parameter key. Carregar looks up every control's value by its Tag,
            // so each Tag must be assigned before Carregar is called below.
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

            comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Tag = "ERP_FAT_TITULO_PEDIDO_EXISTENTE";
            // Unlike the flow combos, this one has no empty option. Its values are the codes 1, 2
            // and 0 in that order, so index 0 corresponds to code 1.
            comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.CALTARIX_Adicionar_Item("1", "Ligar à nota e não gerar as duplicatas do pedido");
            comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.CALTARIX_Adicionar_Item("2", "Ligar à nota e gerar as duplicatas do pedido com o restante (sinal)");
            comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.CALTARIX_Adicionar_Item("0", "Não ligar à nota e gerar as duplicatas do pedido");
            comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.SelectedIndex = 0;

            // One connection is opened for all the reads in Carregar and closed right after they
            // finish.
            var xConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            checkEdit_ERP_FAT_BLOCK_LIB_STD.Tag = "ERP_FAT_BLOCK_LIB_STD";
            checkEdit_RELEASE_SELO_VALIDATE.Tag = "RELEASE_SELO_VALIDATE";
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Tag = "ERP_FAT_NFE_ENTREGA_AUTO";
            checkEdit_FAT_MEMO_REDESPACHO.Tag = "FAT_MEMO_REDESPACHO";
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Tag = "ERP_FAT_FRETE_PARCIAL_VALOR";
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Tag = "ERP_FAT_CAIXA_IDENTIF_CARTAO";
            checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.Tag = "SELLER_CLASSIFICAR_RECEBIMENTO";
            checkEdit_CASH_TROCO_OCULTO.Tag = "CASH_TROCO_OCULTO";
            checkEdit_CASH_LOCK_TROCO_INICIAL.Tag = "CASH_LOCK_TROCO_INICIAL";
            checkEdit_ERP_FAT_LOTE_AUTOMATICO.Tag = "ERP_FAT_LOTE_AUTOMATICO";
            checkEdit_SELLER_QUITAR_DUPLICATA_AV.Tag = "SELLER_QUITAR_DUPLICATA_AV";
            checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.Tag = "SELLER_QUITAR_DUPLICATA_PRAZO";
            checkEdit_ERP_FAT_ATMOS.Tag = "ERP_FAT_ATMOS";
            checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.Tag = "ERP_FAT_FINANCEIRO_PARTICIPANTES";
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Tag = "ERP_FAT_MEMO_REDESPACHO_MASK";
            // Read-only so that typing cannot change the value; edits go through the double-click
            // handler wired in the constructor.
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.ReadOnly = true;
            textEdit_ERP_FAT_UNINFE_SEND_TIME.Tag = "ERP_FAT_UNINFE_SEND_TIME";
            textEdit_ERP_FAT_UNINFE_SEND_TIME.ReadOnly = true;
            textEdit_SELLER_DESC_DEFAULT_TOPA.Tag = "SELLER_DESC_DEFAULT_TOPA";
            textEdit_SELLER_DESC_DEFAULT_TOPA.ReadOnly = true;

            Carregar(xConexao);

            xConexao.Fechar();

            myCarregando = false;

        }

        private void Carregar(CALTARIX.ConexaoSqlClient objConexao) {

            // For these first six boxes the value text is converted to an integer, and any
            // non-zero number checks the box. For example, "2" gives true and "0" gives false, and
            // a null value converts to 0, which leaves the box unchecked. A value that is not an
            // integer makes Convert.ToInt32 throw a FormatException.
            checkEdit_ERP_FAT_BLOCK_LIB_STD.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_BLOCK_LIB_STD.Tag.ToString(), "0").Valor));
            checkEdit_RELEASE_SELO_VALIDATE.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_RELEASE_SELO_VALIDATE.Tag.ToString(), "0").Valor));
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Tag.ToString(), "0").Valor));
            checkEdit_FAT_MEMO_REDESPACHO.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_FAT_MEMO_REDESPACHO.Tag.ToString(), "0").Valor));
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Tag.ToString(), "0").Valor));
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Tag.ToString(), "0").Valor));
            // These boxes use a stricter test: the value, with null treated as empty, is trimmed
            // and must equal exactly "1". So " 1 " checks the box, while "2", "true" or null leave
            // it unchecked, and no stored value can throw here.
            checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.Checked = (clsParametro.Pegar(objConexao, checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.Tag.ToString(), "0").Valor ?? string.Empty).Trim() == "1";
            checkEdit_CASH_TROCO_OCULTO.Checked = (clsParametro.Pegar(objConexao, checkEdit_CASH_TROCO_OCULTO.Tag.ToString(), "0").Valor ?? string.Empty).Trim() == "1";
            checkEdit_CASH_LOCK_TROCO_INICIAL.Checked = (clsParametro.Pegar(objConexao, checkEdit_CASH_LOCK_TROCO_INICIAL.Tag.ToString(), "0").Valor ?? string.Empty).Trim() == "1";
            checkEdit_ERP_FAT_LOTE_AUTOMATICO.Checked = (clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_LOTE_AUTOMATICO.Tag.ToString(), "0").Valor ?? string.Empty).Trim() == "1";
            checkEdit_SELLER_QUITAR_DUPLICATA_AV.Checked = (clsParametro.Pegar(objConexao, checkEdit_SELLER_QUITAR_DUPLICATA_AV.Tag.ToString(), "0").Valor ?? string.Empty).Trim() == "1";
            checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.Checked = (clsParametro.Pegar(objConexao, checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.Tag.ToString(), "0").Valor ?? string.Empty).Trim() == "1";
            checkEdit_ERP_FAT_ATMOS.Checked = (clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_ATMOS.Tag.ToString(), "0").Valor ?? string.Empty).Trim() == "1";
            checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.Checked = (clsParametro.Pegar(objConexao, checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.Tag.ToString(), "0").Valor ?? string.Empty).Trim() == "1";
            // Text parameters are copied into the boxes as read, with an empty string passed in
            // place of "0".
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Text = clsParametro.Pegar(objConexao, textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Tag.ToString(), "").Valor;
            textEdit_ERP_FAT_UNINFE_SEND_TIME.Text = clsParametro.Pegar(objConexao, textEdit_ERP_FAT_UNINFE_SEND_TIME.Tag.ToString(), "").Valor;
            textEdit_SELLER_DESC_DEFAULT_TOPA.Text = clsParametro.Pegar(objConexao, textEdit_SELLER_DESC_DEFAULT_TOPA.Tag.ToString(), "").Valor;

            // The combos already hold their items and Tag from Inicializar_Componentes, and each
            // one is set from the database through UtilParametros.Carregar_ComboBoxEdit.
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_Fluxo_Por_Geracao_Nota, 0);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_Fluxo_Situacao_Lib_Fat, 0);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS, 0);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE, 0);

        }

    }

}
