/*
 * Provides a modal picker for a payment type with a choice between the selected installment and
 * all installments. The caller runs Carregar with a customer key and a day count, then shows the
 * form. Clicking a data row copies its acpa_pkey, acpa_nome and acpa_tipo_uso into the public
 * properties and closes the form with OK. Pressing Escape, or clicking a non-data row, closes it
 * with Cancel. The caller reads CALTARIX_Aplicar_a_Todos afterwards to decide how widely to apply
 * the choice.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Utilitario;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class frmDuplicatas_Tipo_Pagamento : DevExpress.XtraEditors.XtraForm
    {
        public bool CALTARIX_Aplicar_a_Todos => radioGroup_Tipo.EditValue.ToString() == "TODOS";
        /// <summary>
        /// Stays empty until a row is clicked, and is also empty when the placeholder row is
        /// chosen, since that row's key is ''.
        /// </summary>
        public string CALTARIX_acpa_pkey { get; set; } = string.Empty;
        public string CALTARIX_acpa_nome { get; set; } = string.Empty;
        public string CALTARIX_acpa_tipo_uso { get; set; } = string.Empty;

        public frmDuplicatas_Tipo_Pagamento()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures the controls the designer
            // creates.
            Inicializar_Componentes();

            //**************************
            // Eventos
            //**************************
            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            };

            gridView_Tipo.RowClick += (s, e) =>
            {
                // DevExpress gives negative handles to non-data rows, so clicking one is treated
                // as a cancel.
                if (e.RowHandle < 0)
                {
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }

                // The placeholder row yields "", "<SEM TIPO DEFINIDO>" and "0".
                CALTARIX_acpa_pkey = gridView_Tipo.GetRowCellValue(e.RowHandle, "acpa_pkey").ToString();
                CALTARIX_acpa_nome = gridView_Tipo.GetRowCellValue(e.RowHandle, "acpa_nome").ToString();
                CALTARIX_acpa_tipo_uso = gridView_Tipo.GetRowCellValue(e.RowHandle, "acpa_tipo_uso").ToString();

                DialogResult = DialogResult.OK;
                this.Close();
            };
        }
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Pegar_Botao_Desistencia().Text = "Cancelar";

            //Aceitar as teclas digitadas
            this.KeyPreview = true;

            var ga = new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false,
            };
            gridView_Tipo.CALTARIX_Ajustar_UI(ga);
        }
        public void Carregar(string sCust_Pkey, int iDias)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sb = new StringBuilder();

                // A placeholder row is always offered so the user can pick no type; UNION also
                // removes duplicate rows.
                sb.AppendLine("SELECT '' AS acpa_pkey, '<SEM TIPO DEFINIDO>' AS acpa_nome, 0 AS acpa_tipo_uso");
                sb.AppendLine("UNION");
                sb.AppendLine("SELECT acpa_pkey, acpa_nome, acpa_tipo_uso");
                sb.AppendLine("FROM Account_Payment_Type");
                sb.AppendLine("WHERE");
                sb.AppendLine("acpa_inativo = 0");

                // A positive day count allows use types 1 and 2 (30 days gives IN (1,2)); zero or
                // negative allows 1 and 3.
                if (iDias > 0)
                    sb.AppendLine("AND acpa_tipo_uso IN (1,2)");
                else
                    sb.AppendLine("AND acpa_tipo_uso IN (1,3)");

                // The customer filter applies only if the customer has at least one linked type; a
                // customer with no links sees every active type that passes the use filter.
                if (!sCust_Pkey.IsNullOrWhiteSpace())
                {
                    var sCust_Pkey_Sql = sCust_Pkey.Replace("'", "''");
                    if (Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(0) FROM Customer_Account_Payment_Type WHERE cupt_cust_fkey = '" + sCust_Pkey_Sql + "'", null)) > 0)
                    {
                        sb.AppendLine("AND acpa_pkey IN (");
                        sb.AppendLine("    SELECT cupt_acpa_fkey");
                        sb.AppendLine("    FROM Customer_Account_Payment_Type");
                        sb.AppendLine("   WHERE cupt_cust_fkey = '" + sCust_Pkey_Sql + "'");
                        sb.AppendLine(")");
                    }
                }
                // The sort applies to the whole union, including the placeholder row.
                sb.AppendLine("ORDER BY acpa_nome");

                var ds = objConexao.Carregar_DataSet(sb.ToString());

                // Only the first result table is bound.
                gridControl_Tipo.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                // On failure the error is reported with this form as owner, and the grid keeps its
                // previous data.
                var caltarixE = new caltarixErro();
                caltarixE.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
    }
}
