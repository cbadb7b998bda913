/*
 * Loads rows returned by a stored procedure for one id into a grid and exposes the focused row's
 * key and the row count. Carregar binds the procedure's first table to the grid, and both
 * properties read from that binding, so before the first load the key is empty and the count is
 * zero. The grid styling runs after InitializeComponent because the view is created there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraLayout.Customization;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Cobranca_Arrecadacao_Atrelar : DevExpress.XtraEditors.XtraUserControl
    {
        #region DECLARAÇÃO DE VARIÁVEIS :::

        public uscNota_Fiscal_Propria_Cobranca_Arrecadacao_Atrelar()
        {
            InitializeComponent();
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Pendentes, new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True
            });
        }

        /// <summary>
        /// Topa (Pkey) selecionado.
        /// </summary>
        public string Topa_Pkey_Selecionado
        {
            get
            {
                // Negative handles also occur when a group row is focused, since the grouping
                // panel is enabled, so those yield an empty key too.
                if (gridView_Pendentes.FocusedRowHandle < 0)
                {
                    return string.Empty;
                }

                // Reads the hidden Chave column by field name; Convert.ToString turns null or
                // DBNull into an empty string, so Trim does not throw.
                return System.Convert.ToString(gridView_Pendentes.GetRowCellValue(gridView_Pendentes.FocusedRowHandle, "GridCol_Pkey")).Trim();
            }
        }

        /// <summary>
        /// Quantidade.
        /// </summary>
        public int Quantidade
        {
            get
            {
                // Counts every row in the bound table, including rows hidden by a grid filter.
                return (gridControl_Pendentes.DataSource as DataTable)?.Rows.Count ?? 0;
            }
        }

        #endregion
        #region MÉTODOS :::

        /// <summary>
        /// Carregar.
        /// </summary>
        public void Carregar(int iFiou_ID)
        {
            ConexaoSqlClient cSQL = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                Stored_Procedure cSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Cobranca_Arrecadacao_Pendentes");
                cSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);

                cSQL.Carregar_Stored_Procedure(cSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // If the procedure throws, this line is skipped and the grid keeps its previous
                // data.
                gridControl_Pendentes.DataSource = cSP.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // Runs on failure too, and the exception still reaches the caller.
                if (cSQL.Estado_Conexao == ConnectionState.Open)
                {
                    cSQL.Fechar();
                }
            }
        }

        #endregion
    }
}
