/*
 * A user control that shows and edits the two salespeople and the total of an own-issued invoice,
 * and displays the salesperson who issued it as read-only text. Carregar fills the lookup lists on
 * its first call only, then copies the invoice's values into the editors and keeps the loaded
 * total as a baseline. Atualizar_Objeto always writes both salespeople back, but writes the total
 * only when the editor differs from that baseline. Both lookups start read-only, and Bloquear and
 * Travar_Total switch editing on or off.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using static BriveVan.Util;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Geral_Vendedores : DevExpress.XtraEditors.XtraUserControl
    {
        // =============================================
        private bool myVendedores_Carregados = false;
        /// <summary>
        /// Total from the last Carregar call, and 0 until Carregar runs; Atualizar_Objeto compares
        /// the editor against it.
        /// </summary>
        private decimal myTotal_Carregado = 0m;

        // =============================================  
        public uscNota_Fiscal_Propria_Geral_Vendedores()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            textEdit_Total_Nota.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Both lookups start read-only and out of the tab order until Bloquear(false) unlocks
            // them.
            foreach (Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit oVendedor in new[] { caltarixFiltro_Vendedor_searchLookUpEdit_1, caltarixFiltro_Vendedor_searchLookUpEdit_2 })
            {
                oVendedor.CALTARIX_Permitir_Opcao_Todos = false;

                oVendedor.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                oVendedor.TabStop = false;
            }
        }

        private void Carregar_Vendedores()
        {
            // Lists are loaded once per control instance, and later Carregar calls reuse them.
            if (myVendedores_Carregados == true)
            {
                return;
            }

            ConexaoSqlClient oConexao = new ConexaoSqlClient(Logon.String_Conexao);

            try
            {
                caltarixFiltro_Vendedor_searchLookUpEdit_1.CALTARIX_Carregar(oConexao, Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Todos);
                caltarixFiltro_Vendedor_searchLookUpEdit_2.CALTARIX_Carregar(oConexao, Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Todos);

                // The flag is set only after both loads succeed, so if one throws, the next
                // Carregar call retries.
                myVendedores_Carregados = true;
            }
            finally
            {
                // The finally block closes the connection whether loading succeeded or threw, and
                // only when it is still open.
                if (oConexao.Estado_Conexao == ConnectionState.Open)
                {
                    oConexao.Fechar();
                }
            }
        }

        // =============================================  
        public void Bloquear(bool bBloquear)
        {
            foreach (Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit oVendedor in new[] { caltarixFiltro_Vendedor_searchLookUpEdit_1, caltarixFiltro_Vendedor_searchLookUpEdit_2 })
            {
                oVendedor.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = bBloquear;
                oVendedor.TabStop = !bBloquear;
            }

            UtilNota_Fiscal_Propria.Travar(bBloquear, textEdit_Total_Nota);
        }

        // =============================================  
        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            objNota_Fiscal_Propria.Vendedor = caltarixFiltro_Vendedor_searchLookUpEdit_1.CALTARIX_Vendedor;
            objNota_Fiscal_Propria.Vendedor_2 = caltarixFiltro_Vendedor_searchLookUpEdit_2.CALTARIX_Vendedor;

            // A null EditValue counts as 0, so an empty editor compares as zero.
            decimal dTotal_Editor = Convert.ToDecimal(textEdit_Total_Nota.EditValue ?? 0m);

            // For example, with 150.00 loaded, leaving 150.00 leaves Total_Nota untouched, while
            // typing 175.50 sets Total_Nota to 175.50.
            if (dTotal_Editor != myTotal_Carregado)
            {
                objNota_Fiscal_Propria.Total_Nota = dTotal_Editor;
            }
        }

        // =============================================  
        public void Travar_Total(bool bTravar)
        {
            UtilNota_Fiscal_Propria.Travar(bTravar, textEdit_Total_Nota);
        }

        // =============================================  
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            Carregar_Vendedores();

            caltarixFiltro_Vendedor_searchLookUpEdit_1.CALTARIX_Vendedor = objNota_Fiscal_Propria.Vendedor;
            caltarixFiltro_Vendedor_searchLookUpEdit_2.CALTARIX_Vendedor = objNota_Fiscal_Propria.Vendedor_2;

            textEdit_Vendedor_Efetivo.Text = Formatar_Vendedor(objNota_Fiscal_Propria.Vendedor_Efetivo);
            textEdit_Total_Nota.EditValue = objNota_Fiscal_Propria.Total_Nota;

            // The baseline is taken from the same value just shown in the editor, so an immediate
            // Atualizar_Objeto call changes no total.
            myTotal_Carregado = objNota_Fiscal_Propria.Total_Nota;
        }

        private string Formatar_Vendedor(clsVendedor objVendedor)
        {
            // A null salesperson, or one whose ID is blank, shows as empty text instead of a
            // dangling " - ".
            if (objVendedor == null || string.IsNullOrWhiteSpace(objVendedor.ID))
            {
                return string.Empty;
            }

            // For example, Codigo "12" and Fantasia "Loja" give "12 - Loja".
            return objVendedor.Codigo + " - " + objVendedor.Fantasia;
        }
    }
}
