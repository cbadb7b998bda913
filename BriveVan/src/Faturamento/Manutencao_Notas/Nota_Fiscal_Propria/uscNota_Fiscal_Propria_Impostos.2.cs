/*
 * Builds the tax tab of the note screen. Six sub-controls are docked into fixed panels, and
 * Carregar fills each of them and the read-only totals from the note header record. It then runs a
 * stored procedure for an export exchange rate. The rate field and its apply button are shown only
 * when that query returns a row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Impostos : XtraUserControl
    {
        public uscNota_Fiscal_Propria_Impostos()
        {
            // Must run first, because the panels that Inicializar_Componentes fills are only
            // created here; calling Adicionar_Bloco earlier would hit null panels.
            InitializeComponent();
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            // Sub-telas dentro dos paineis fixos
            Adicionar_Bloco(panelControl_ICMS, myUscICMS);
            Adicionar_Bloco(panelControl_Federais, myUscFederais);
            Adicionar_Bloco(panelControl_Operacao, myUscOperacao);
            Adicionar_Bloco(panelControl_Retencoes, myUscRetencoes);
            Adicionar_Bloco(panelControl_Despesas, myUscDespesas);
            Adicionar_Bloco(panelControl_IBSCBS, myUscIBSCBS);

            // Formatação dos totais
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Total_Produtos, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Total_Servicos, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Total_Nota, true, "#,###,###,##0.00");
            // The exchange rate shows four decimal places, while the money totals above show two.
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Cotacao_Exportacao, true, "#,###,##0.0000");
        }
        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Fill docking makes each block follow its panel's layout size, such as 400x124 for
            // the operation panel.
            objBloco.Dock = DockStyle.Fill;

            objPainel.Controls.Add(objBloco);
        }
        // ========================================================================
        // CARREGAR
        // ========================================================================
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            // All six blocks and the totals read from this one header record.
            clsNota_Fiscal_Propria objNota = objNota_Fiscal.Cabecalho.Nota_Fiscal;

            myUscICMS.Carregar(objNota);
            myUscFederais.Carregar(objNota);
            myUscOperacao.Carregar(objNota);
            myUscRetencoes.Carregar(objNota);
            myUscDespesas.Carregar(objNota);
            myUscIBSCBS.Carregar(objNota);

            textEdit_Total_Produtos.EditValue = objNota.Total_Produtos;
            textEdit_Total_Servicos.EditValue = objNota.Total_Servicos;
            textEdit_Total_Nota.EditValue = objNota.Total_Nota;
            // Runs after the totals are set, so if the query throws, the totals are already on
            // screen.
            Carregar_Cotacao_Exportacao(objNota);
        }

        private void Carregar_Cotacao_Exportacao(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            DataTable objRet;
            // The finally block closes this connection only if it is open, so a connection that
            // never opened is not closed.
            CALTARIX.ConexaoSqlClient objQuery = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Impostos_Cotacao_Exportacao");

                objSp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal_Propria.ID, false);

                objQuery.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Todas_Tabelas);

                // Only the first returned table is used, and below only its first row's Cotacao
                // column.
                objRet = objSp.Retorno_DataSet.Tables[0];
            }
            finally
            {
                if (objQuery.Estado_Conexao == ConnectionState.Open)
                    objQuery.Fechar();
            }

            // With no rows, the field keeps its previous value and both layout items are hidden.
            bool blnTem = objRet.Rows.Count > 0;

            // Preencher campo (apenas informativo)
            if (blnTem)
                textEdit_Cotacao_Exportacao.EditValue = Convert.ToDecimal(objRet.Rows[0]["Cotacao"]);

            DevExpress.XtraLayout.Utils.LayoutVisibility objVisibilidade =
            blnTem ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Both items get the same visibility, so the label and the button always appear or
            // disappear together.
            layoutControlItem_Cotacao_Exportacao.Visibility = objVisibilidade;
            layoutControlItem_Aplicar_Cotacao.Visibility = objVisibilidade;
        }
    }
}
