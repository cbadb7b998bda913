/*
 * Shows a dialog in which the user picks a convergent operation to pair with a divergent one on
 * the same process flow. The caller constructs the form, calls Carregar with the divergent row key
 * and the owning keys, shows it, and reads Flcr_Pkey_Convergente after the dialog closes with OK.
 * Carregar fills a read-only label with the divergent operation and fills the combo with later
 * unsequenced operations. Salvar closes with OK only once an item is chosen.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Util;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
    public partial class frmFicha_Circulante_Nova_Sequencia : DevExpress.XtraEditors.XtraForm
    {

        #region Propriedades

        /// <summary>
        /// Key of the chosen convergent row, or an empty string when the combo has no selection, so
        /// callers can test for empty instead of handling a missing item.
        /// </summary>
        public string Flcr_Pkey_Convergente
        {
            get
            {
                if (comboBoxEdit_Operacao_Convergente.SelectedIndex == -1) return string.Empty;
                return comboBoxEdit_Operacao_Convergente.CALTARIX_Pegar_Item().Chave;
            }
        }

        #endregion

        #region Públicos

        public frmFicha_Circulante_Nova_Sequencia()
        {
            // The designer controls must exist before Inicializar_Componentes configures them.
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion

        #region Privados

        private void Inicializar_Componentes()
        {
            // Salvar is handed to the form extension together with the Salvar configuration, tying
            // the dialog's confirm action to the selection check below.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            textEdit_Operacao_Divergente.Properties.ReadOnly = true;
            textEdit_Operacao_Divergente.TabStop = false;

            // Disabling the text editor restricts the combo to the loaded items, so the selection
            // always carries a key.
            comboBoxEdit_Operacao_Convergente.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            comboBoxEdit_Operacao_Convergente.Focus();
        }

        /// <summary>
        /// Either sProm_Pkey or sPror_Pkey selects the owning flow: a non-blank sProm_Pkey wins,
        /// otherwise rows without a prom key are matched by sPror_Pkey.
        /// </summary>
        public void Carregar(string sFlcr_Pkey, string sProm_Pkey, string sPror_Pkey)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // Lower bound for flcr_order: only operations after the divergent one are offered.
                int iOrdem = 0;

                if (sFlcr_Pkey.IsNullOrWhiteSpace())
                {
                    textEdit_Operacao_Divergente.Text = "N/A - SEM OPERAÇÃO DIVERGENTE";
                    // With no divergent operation the bound is 1, so only rows with flcr_order of
                    // 2 or more qualify.
                    iOrdem = 1;
                }
                else
                {
                    textEdit_Operacao_Divergente.Text = objConexao.Pegar_Campo("SELECT CAST(flcr_oper_code AS VARCHAR(MAX)) + ' | ' + oper_desc FROM Process_Flow_Report INNER JOIN Operations_and_Activities ON flcr_oper_fkey = oper_pkey WHERE flcr_pkey = '" + Escapar_Aspas(sFlcr_Pkey) + "'", null).ToString();
                    // Example: a divergent row with flcr_order 3 makes the list show rows with
                    // order 4, 5 and so on.
                    iOrdem = Convert.ToInt32(objConexao.Pegar_Campo("SELECT flcr_order FROM Process_Flow_Report WHERE flcr_pkey = '" + Escapar_Aspas(sFlcr_Pkey) + "'", null));
                }

                StringBuilder sbSQL = new StringBuilder();

                sbSQL.AppendLine("SELECT flcr_pkey, flcr_oper_code, oper_desc");
                sbSQL.AppendLine("FROM Process_Flow_Report");
                sbSQL.AppendLine("INNER JOIN Operations_and_Activities ON flcr_oper_fkey = oper_pkey");

                if (!sProm_Pkey.IsNullOrWhiteSpace()) sbSQL.AppendLine("WHERE flcr_prom_fkey = '" + Escapar_Aspas(sProm_Pkey) + "'");
                else sbSQL.AppendLine("WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Escapar_Aspas(sPror_Pkey) + "'");

                // Only rows whose flcr_sequencia is still 0 are offered as candidates.
                sbSQL.AppendLine("    AND flcr_sequencia = 0");
                sbSQL.AppendLine($"    AND flcr_order > {iOrdem}");
                sbSQL.AppendLine("ORDER BY flcr_oper_code");

                DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());

                // BeginUpdate/EndUpdate batch the item additions; each item stores flcr_pkey as
                // its key and shows "code | description".
                comboBoxEdit_Operacao_Convergente.Properties.BeginUpdate();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comboBoxEdit_Operacao_Convergente.CALTARIX_Adicionar_Item(dr["flcr_pkey"].ToString(), string.Format("{0} | {1}", dr["flcr_oper_code"], dr["oper_desc"]));
                }
                comboBoxEdit_Operacao_Convergente.Properties.EndUpdate();
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                caltarixErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Runs after both success and error, closing the connection only if it was
                // actually opened.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Doubles single quotes so values fit inside SQL string literals; a null input returns
        /// null.
        /// </summary>
        private static string Escapar_Aspas(string sValor)
        {
            return sValor?.Replace("'", "''");
        }

        private void Salvar()
        {
            if (comboBoxEdit_Operacao_Convergente.SelectedIndex == -1)
            {
                Mensagem.Exibir_Aviso("Selecione a operação convergente primeiro.");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

    }
}
