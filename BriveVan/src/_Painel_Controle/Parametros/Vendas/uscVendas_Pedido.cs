/*
 * A settings panel for sales order parameters. Each editor carries a parameter key in its Tag,
 * gets its stored value from the database when the control is built, and sends later user edits to
 * UtilParametros helpers that receive the editor itself. The constructor wires every handler first
 * and then calls Inicializar_Componentes. That method sets the tags, fills the combo items and
 * calls Carregar, all over one connection that it closes afterwards. The myCarregando flag stays
 * true for the whole load, so the handlers skip the Checked and SelectedIndex changes made by
 * code.
 */
using System;
using System.Windows.Forms;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

using DevExpress.XtraEditors;

using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Parametros.Vendas
{
    public partial class uscVendas_Pedido : DevExpress.XtraEditors.XtraUserControl
    {
        #region Atributos

        /// <summary>
        /// True only while Inicializar_Componentes is running; every CheckedChanged and
        /// SelectedIndexChanged handler tests it so that values assigned during loading are not
        /// passed on as edits.
        /// </summary>
        private bool myCarregando;

        #endregion

        #region Construtores

        public uscVendas_Pedido()
        {
            InitializeComponent();

            // Double-click comes only from user input, so these two handlers have no myCarregando
            // guard; both text editors are made read-only in Inicializar_Componentes, and this
            // handler is the only route shown for changing them.
            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit(s, false);
            textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit(s, false);

            this.checkEdit_SELLER_NO_CUSTOM_TALL.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };
            this.checkEdit_ERP_PV_AUTO_LIB_FAT.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };
            this.checkEdit_SELLER_AUTO_LIB_FAT.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };

            // The combo handlers pass the field rather than the sender; each is attached to that
            // same editor, so the argument is the same object either way.
            this.comboBoxEdit_Tipo_Frete.SelectedIndexChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_Tipo_Frete); };
            comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.SelectedIndexChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL); };
            checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };

            // Runs after all handlers are attached, so the handlers already exist while values
            // load; myCarregando is what stops them from acting.
            Inicializar_Componentes();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// The order of steps matters: the flag is raised before any editor value changes, Tags are
        /// set before Carregar calls Tag.ToString() on them (a null Tag would throw), and the combo
        /// items exist before Carregar picks a stored value.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            myCarregando = true;

            // A single connection serves the freight-type lookup and every parameter read in
            // Carregar, and it is closed once both are done.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.Tag = "ERP_VENDAS_PV_MOTIVO_PRORROG";
            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.ReadOnly = true;
            this.checkEdit_SELLER_NO_CUSTOM_TALL.Tag = "SELLER_NO_CUSTOM_TALL";
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.Tag = "ERP_VENDAS_PV_CANAL_OBRG";
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.Tag = "ERP_VENDAS_PV_PRORROG_ALT_ENTREGA";
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.Tag = "ERP_VENDAS_PV_PRORROG_EVT_OBRG";
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.Tag = "ERP_VENDAS_PV_REFCLI_OBRG";
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.Tag = "ERP_VENDAS_PV_CONTATO_OBRG";
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE.Tag = "SELO_PRORROGACAO_LEMBRETE";
            this.checkEdit_ERP_PV_AUTO_LIB_FAT.Tag = "ERP_PV_AUTO_LIB_FAT";
            this.checkEdit_SELLER_AUTO_LIB_FAT.Tag = "SELLER_AUTO_LIB_FAT";
            this.comboBoxEdit_Tipo_Frete.Tag = "ERP_VENDAS_PV_TIPO_FRETE";
            comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Tag = "ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL";
            checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Tag = "ERP_VENDAS_PV_TRAVA_DATA_ENTREGA";
            textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Tag = "ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE";
            this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.ReadOnly = true;
            this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.ToolTip = "Códigos de produto separados por ponto e vírgula. No Analítico do Pedido do Fluxo de Vendas, posição Todos, esses itens saem com Quantidade e SubTotal zero. Ex.: 000018;000023. Vazio: nenhum";

            // Fills the freight types with a leading "<NÃO DEFINIDO>" entry; index 0 selects that
            // entry as the default shown until Carregar applies the stored value.
            this.comboBoxEdit_Tipo_Frete.CALTARIX_Carregar_SPED_Tipo_Frete(objConexao, true, "<NÃO DEFINIDO>");
            this.comboBoxEdit_Tipo_Frete.SelectedIndex = 0;

            // Three fixed options keyed "M", "P" and "A"; index 0 makes "M" the default before the
            // stored value is loaded.
            comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.CALTARIX_Adicionar_Item("M", "Manter a data");
            comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.CALTARIX_Adicionar_Item("P", "Levar para o próximo dia útil");
            comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.CALTARIX_Adicionar_Item("A", "Trazer para o dia útil anterior");
            comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.SelectedIndex = 0;

            Carregar(objConexao);

            objConexao.Fechar();

            // Cleared only after loading has finished, so from here on each user change reaches
            // the UtilParametros helpers.
            myCarregando = false;
        }

        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Each Pegar call takes its key from the editor's Tag, with the third argument as the
            // fallback value, such as "" here and "0" for the flags.
            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.Text = clsParametro.Pegar(objConexao, textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.Tag.ToString(), "").Valor;
            // Flags stored as numbers go through Convert.ToInt32 and then ToBoolean: "1" gives
            // true, "0" gives false, any other nonzero number such as "2" also gives true, and
            // non-numeric text throws FormatException.
            this.checkEdit_SELLER_NO_CUSTOM_TALL.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_SELLER_NO_CUSTOM_TALL.Tag.ToString(), "0").Valor));
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_VENDAS_PV_CANAL_OBRG.Tag.ToString(), "0").Valor));
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.Tag.ToString(), "0").Valor));
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.Tag.ToString(), "0").Valor));
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_SELO_PRORROGACAO_LEMBRETE.Tag.ToString(), "0").Valor));
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.Tag.ToString(), "0").Valor));
            // This flag, like the date-lock flag below, compares strings instead: only "1" after
            // trimming checks the box, so "2" or "abc" gives false without throwing.
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.Checked = clsParametro.Pegar(objConexao, checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.Tag.ToString(), "0").Valor.ToString().Trim() == "1";
            this.checkEdit_ERP_PV_AUTO_LIB_FAT.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_PV_AUTO_LIB_FAT.Tag.ToString(), "0").Valor));
            this.checkEdit_SELLER_AUTO_LIB_FAT.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_SELLER_AUTO_LIB_FAT.Tag.ToString(), "0").Valor));
            checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Checked = clsParametro.Pegar(objConexao, checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Tag.ToString(), "0").Valor.ToString().Trim() == "1";
            // The stored code list is trimmed before display; for example " 000018;000023 " is
            // shown as "000018;000023".
            textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Text = clsParametro.Pegar(objConexao, textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Tag.ToString(), string.Empty).Valor.ToString().Trim();

            // Runs last, after both combos have their items, so the stored values can be matched
            // against the loaded entries.
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_Tipo_Frete, 0);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL, 0);
        }

        #endregion
    }
}
