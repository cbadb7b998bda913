/*
 * Loads and edits production parameters in one settings panel. Inicializar_Componentes first gives
 * each editor a Tag that holds its parameter key and fills the cost-type list. It then opens one
 * SQL connection, which Carregar uses to read every stored value before the connection is closed.
 * Change handlers send user edits to UtilParametros, but skip them while myCarregando is set. The
 * deviation field is read-only and changes only through its double-click handler.
 */
using System;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Parametros.Producao {
    public partial class uscProducao_Geral : XtraUserControl {
        /// <summary>
        /// True only while Inicializar_Componentes is loading values, so the changes made by
        /// Carregar are not written back as edits.
        /// </summary>
        private bool myCarregando;

        public uscProducao_Geral() {
            InitializeComponent();
            Inicializar_Componentes();
            checkEdit_ERP_PICKING_LOTE.CheckedChanged += CheckEdit_CheckedChanged;
            checkEdit_PRODUCAO_CUSTO_MANUAL.CheckedChanged += CheckEdit_CheckedChanged;
            checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.CheckedChanged += CheckEdit_CheckedChanged;
            checkEdit_PRODUCAO_DATA_RETR_BLOCK.CheckedChanged += CheckEdit_CheckedChanged;
            checkEdit_OP_DESVIO_POSITIVO.CheckedChanged += CheckEdit_CheckedChanged;
            // The combo's change is written through UtilParametros only after loading ends; the
            // double-click handler below has no such check.
            comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.SelectedIndexChanged += (s, e) => {
                if (myCarregando) return;
                UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO);
            };
            textEdit_OP_DESVIO_MP.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit_Numerico(s, true, 2);
        }

        private void CheckEdit_CheckedChanged(object sender, EventArgs e) {
            if (myCarregando) return;
            UtilParametros.Alterar_CheckEdit(sender);
        }

        private void Inicializar_Componentes() {
            Dock = System.Windows.Forms.DockStyle.Fill;
            // Set before the connection and Carregar, and cleared only after the connection is
            // closed.
            myCarregando = true;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Carregar reads these Tags to know which parameter to fetch, so they must be set
            // before it runs.
            checkEdit_ERP_PICKING_LOTE.Tag = "ERP_PICKING_LOTE";
            checkEdit_PRODUCAO_CUSTO_MANUAL.Tag = "PRODUCAO_CUSTO_MANUAL";
            checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.Tag = "PRODUCAO_CUSTO_IGNORAR_SERVICO";
            checkEdit_PRODUCAO_DATA_RETR_BLOCK.Tag = "PRODUCAO_DATA_RETR_BLOCK";
            checkEdit_OP_DESVIO_POSITIVO.Tag = "OP_DESVIO_POSITIVO";
            comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Tag = "PRODUCAO_BAIXA_TIPO_CUSTO";

            comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Properties.BeginUpdate();
            // The first argument is the stored code and the second the shown text; Carregar
            // positions the list by code.
            comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.CALTARIX_Adicionar_Item("L", "ESCOLHIDA NA BAIXA");
            comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.CALTARIX_Adicionar_Item("M", "CUSTO MÉDIO");
            comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.CALTARIX_Adicionar_Item("R", "CUSTO DE REPOSIÇÃO");
            comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.CALTARIX_Adicionar_Item("D", "INFORMADO NA BAIXA (MANUAL)");
            comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Properties.EndUpdate();
            textEdit_OP_DESVIO_MP.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_OP_DESVIO_MP.Tag = "OP_DESVIO_MP";
            // Read-only, so the value changes only through the double-click handler.
            textEdit_OP_DESVIO_MP.ReadOnly = true;

            Carregar(objConexao);
            objConexao.Fechar();
            myCarregando = false;
        }

        private void Carregar(ConexaoSqlClient objConexao) {
            // Unlike the flags below, this value goes through an integer conversion, so any
            // nonzero number checks the box, for example "2" gives true. The others check only for
            // the exact trimmed text "1".
            checkEdit_ERP_PICKING_LOTE.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, checkEdit_ERP_PICKING_LOTE.Tag.ToString(), "0").Valor));
            checkEdit_PRODUCAO_CUSTO_MANUAL.Checked = clsParametro.Pegar(objConexao, checkEdit_PRODUCAO_CUSTO_MANUAL.Tag.ToString(), "0").Valor.ToString().Trim() == "1";
            checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.Checked = clsParametro.Pegar(objConexao, checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.Tag.ToString(), "0").Valor.ToString().Trim() == "1";
            checkEdit_PRODUCAO_DATA_RETR_BLOCK.Checked = clsParametro.Pegar(objConexao, checkEdit_PRODUCAO_DATA_RETR_BLOCK.Tag.ToString(), "0").Valor.ToString().Trim() == "1";
            checkEdit_OP_DESVIO_POSITIVO.Checked = clsParametro.Pegar(objConexao, checkEdit_OP_DESVIO_POSITIVO.Tag.ToString(), "0").Valor.ToString().Trim() == "1";
            string tipo_custo = clsParametro.Pegar(objConexao, comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Tag.ToString(), "L").Valor.ToString().Trim();
            // Any other stored code, including an empty one, falls back to L; for example "X"
            // selects L.
            if (tipo_custo != "M" && tipo_custo != "R" && tipo_custo != "D") tipo_custo = "L";
            comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.CALTARIX_Posicionar_Item(tipo_custo, -1);
            decimal desvio;
            // Commas become dots before the invariant parse, so "12,5" gives 12.5; if parsing
            // fails, desvio stays 0.
            decimal.TryParse(clsParametro.Pegar(objConexao, textEdit_OP_DESVIO_MP.Tag.ToString(), "0").Valor.ToString().Trim().Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out desvio);
            textEdit_OP_DESVIO_MP.EditValue = desvio;
        }
    }
}
