/*
 * Shows a loaded fiscal note's two salespeople, the salesperson who effectively issued it, and its
 * total, all in read-only fields. The constructor formats the total field and locks both
 * salesperson pickers. Carregar fills the pickers' lists once per control instance, through
 * Carregar_Vendedores, before it assigns the note's values to them.
 */
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria {
    public partial class uscNota_Fiscal_Propria_Geral_Vendedores : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only after both lookups load; if either load throws, it stays false and the next
        /// Carregar tries again.
        /// </summary>
        private bool myVendedores_Carregados = false;

        public uscNota_Fiscal_Propria_Geral_Vendedores()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes() {
            // Shows the total with digit grouping and two decimals, e.g. 1234.5 appears as
            // 1,234.50 under a culture that groups with commas.
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Total_Nota, true, "#,###,###,##0.00");

            // Both pickers are display-only: read-only, skipped by Tab, and offered without the
            // "all" option.
            foreach (CALTARIXFiltro_Vendedor_searchLookUpEdit c in new[] { caltarixFiltro_Vendedor_searchLookUpEdit_1, caltarixFiltro_Vendedor_searchLookUpEdit_2 }) {
                c.CALTARIX_Permitir_Opcao_Todos = false;
                c.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                c.TabStop = false;
            }
        }

        // Carrega os vendedores e guarda no cache para não depender de recarregar a cada documento.
        private void Carregar_Vendedores() {
            if (myVendedores_Carregados) return;

            // Both loads share one connection; the finally closes it if it is open, whether
            // loading succeeded or threw.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try {
                caltarixFiltro_Vendedor_searchLookUpEdit_1.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Lista_Sem_Comissao);
                caltarixFiltro_Vendedor_searchLookUpEdit_2.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Lista_Sem_Comissao);
                myVendedores_Carregados = true;
            } finally {
                if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        // Exibe os dados da nota fiscal carregada.
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria) {
            Carregar_Vendedores();
            caltarixFiltro_Vendedor_searchLookUpEdit_1.CALTARIX_Vendedor = objNota_Fiscal_Propria.Vendedor;
            caltarixFiltro_Vendedor_searchLookUpEdit_2.CALTARIX_Vendedor = objNota_Fiscal_Propria.Vendedor_2;
            textEdit_Vendedor_Efetivo.Text = Formatar_Vendedor(objNota_Fiscal_Propria.Vendedor_Efetivo);
            textEdit_Total_Nota.EditValue = objNota_Fiscal_Propria.Total_Nota;
        }

        /// <summary>
        /// Builds "Codigo - Fantasia", e.g. code 15 and name "Loja" give "15 - Loja"; a null vendor
        /// or a blank ID gives an empty string, which clears the field.
        /// </summary>
        private string Formatar_Vendedor(clsVendedor objVendedor) {
            if (objVendedor == null || string.IsNullOrWhiteSpace(objVendedor.ID)) return string.Empty;

            return objVendedor.Codigo + " - " + objVendedor.Fantasia;
        }
    }
}
