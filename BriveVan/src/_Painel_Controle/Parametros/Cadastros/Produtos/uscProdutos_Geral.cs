/*
 * Builds the general settings panel for the product screen. It offers flow-interception procedure
 * choices for duplicate and after-save, a product search row limit, two sale-price rounding
 * choices and a checkbox about the Fantasia and Descrição fields. Inicializar_Componentes fills
 * each combo, sets its default index and puts a parameter key in its Tag, then Carregar reads
 * stored values over one shared connection. The constructor attaches change handlers only
 * afterwards, and each handler passes its editor to UtilParametros so that the Tag key identifies
 * the parameter.
 */
using System;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Painel_Controle.Parametros.Cadastros.Produtos
{
    /// <summary>
    /// Parâmetros gerais da tela de Produtos:
    /// interceptação de fluxo (procedures Duplicar/Salvar) e demais
    /// parâmetros que afetam o comportamento da tela de cadastro.
    /// </summary>
    public partial class uscProdutos_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        #region Construtores
        public uscProdutos_Geral()
        {
            // The designer call must come first, because every editor field used below stays null
            // until it runs.
            InitializeComponent();

            // Loading happens before any handler is attached, so setting SelectedIndex and Checked
            // during startup does not reach the UtilParametros.Alterar_* calls.
            Inicializar_Componentes();

            comboBoxEdit_Fluxo_Duplicar.SelectedIndexChanged += delegate (object s, EventArgs e)
            {
                UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_Fluxo_Duplicar);
            };

            comboBoxEdit_Fluxo_Salvar_Apos.SelectedIndexChanged += delegate (object s, EventArgs e)
            {
                UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_Fluxo_Salvar_Apos);
            };

            checkEdit_PROD_NO_SYNC_DESC_ALIA.CheckedChanged += delegate (object s, EventArgs e)
            {
                // Unlike the combo handlers, this one passes the sender instead of the field,
                // which here is the same checkbox.
                UtilParametros.Alterar_CheckEdit(s);
            };

            comboBoxEdit_SEARCH_PRODUCT_TOP.SelectedIndexChanged += delegate (object s, EventArgs e)
            {
                UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_SEARCH_PRODUCT_TOP);
            };

            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.SelectedIndexChanged += delegate (object s, EventArgs e)
            {
                UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA);
            };

            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.SelectedIndexChanged += delegate (object s, EventArgs e)
            {
                UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO);
            };
        }
        #endregion


        #region Métodos privados
        private void Inicializar_Componentes()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // Duplicar
            comboBoxEdit_Fluxo_Duplicar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The Tag string is the parameter key that UtilParametros receives with the editor, so
            // renaming it changes which stored parameter the combo reads and writes.
            comboBoxEdit_Fluxo_Duplicar.Tag = "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_DUPLICAR";
            comboBoxEdit_Fluxo_Duplicar.CALTARIX_Adicionar_Item(string.Empty, "<DESABILITADO>");
            // The display text shows the procedure name followed by the arguments it is called
            // with.
            comboBoxEdit_Fluxo_Duplicar.CALTARIX_Adicionar_Item("SP_FLUXO_CADASTRO_PRODUTO_DUPLICAR_V01", "SP_FLUXO_CADASTRO_PRODUTO_DUPLICAR_V01 @sessa_id, @prod_pkey");
            comboBoxEdit_Fluxo_Duplicar.SelectedIndex = 0;

            // Salvar
            comboBoxEdit_Fluxo_Salvar_Apos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Fluxo_Salvar_Apos.Tag = "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_SALVAR_SP_FLUXO_APOS";
            comboBoxEdit_Fluxo_Salvar_Apos.CALTARIX_Adicionar_Item(string.Empty, "<DESABILITADO>");
            comboBoxEdit_Fluxo_Salvar_Apos.CALTARIX_Adicionar_Item("SP_FLUXO_CADASTRO_PRODUTO_SALVAR_APOS_V01", "SP_FLUXO_CADASTRO_PRODUTO_SALVAR_APOS_V01 @sessa_id, @prod_pkey, @insert");
            comboBoxEdit_Fluxo_Salvar_Apos.SelectedIndex = 0;

            // Limite da busca de produtos
            comboBoxEdit_SEARCH_PRODUCT_TOP.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_SEARCH_PRODUCT_TOP.Tag = "SEARCH_PRODUCT_TOP";
            // Codes "0" to "4" go with the listed texts, so the code is not the row count: "2" is
            // shown as 500 registros.
            comboBoxEdit_SEARCH_PRODUCT_TOP.CALTARIX_Adicionar_Item("0", "Trazer todos (sem limite)");
            comboBoxEdit_SEARCH_PRODUCT_TOP.CALTARIX_Adicionar_Item("1", "100 registros");
            comboBoxEdit_SEARCH_PRODUCT_TOP.CALTARIX_Adicionar_Item("2", "500 registros");
            comboBoxEdit_SEARCH_PRODUCT_TOP.CALTARIX_Adicionar_Item("3", "1000 registros");
            comboBoxEdit_SEARCH_PRODUCT_TOP.CALTARIX_Adicionar_Item("4", "2000 registros");
            // Index 1 (100 registros) is the default here, and Carregar passes the same 1 as its
            // third argument.
            comboBoxEdit_SEARCH_PRODUCT_TOP.SelectedIndex = 1;

            // Arredondamento do preço recalculado pela entrada de notas
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Tag = "ERP_PRECO_ARREDONDAMENTO_ENTRADA";
            // Both rounding combos use the same two codes, where "1" rounds up to the next
            // integer, for example 12,01 becomes 13.
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.CALTARIX_Adicionar_Item("0", "Sem arredondamento (4 casas)");
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.CALTARIX_Adicionar_Item("1", "Para cima até o inteiro (12,01 vira 13)");
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.SelectedIndex = 0;

            // Arredondamento do preço calculado pelo markup no cadastro
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Tag = "ERP_PRECO_ARREDONDAMENTO_CADASTRO";
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.CALTARIX_Adicionar_Item("0", "Sem arredondamento (4 casas)");
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.CALTARIX_Adicionar_Item("1", "Para cima até o inteiro (12,01 vira 13)");
            comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.SelectedIndex = 0;

            // One connection, built from the logon connection string, serves every load in
            // Carregar and is closed only after all of them finish.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Alreraização entre fantasia e descrição
            checkEdit_PROD_NO_SYNC_DESC_ALIA.Tag = "PROD_NO_SYNC_DESC_ALIA";
            Carregar(objConexao);

            objConexao.Fechar();
        }

        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // The third argument matches the SelectedIndex default set earlier for each combo: 0
            // for both flow combos and both rounding combos, 1 for the search limit.
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_Fluxo_Duplicar, 0);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_Fluxo_Salvar_Apos, 0);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_SEARCH_PRODUCT_TOP, 1);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA, 0);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO, 0);

            // The stored value is read with "0" as its fallback and converted to an integer, then
            // to a boolean, so 0 unchecks the box and any other integer checks it.
            checkEdit_PROD_NO_SYNC_DESC_ALIA.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_PROD_NO_SYNC_DESC_ALIA.Tag.ToString(), "0").Valor));
        }
        #endregion
    }
}
