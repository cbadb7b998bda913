/*
 * Tests the tax rules for one product line: the user picks branch, output movement type, customer
 * and product, enters quantity, unit price and note-level freight, insurance, accessory expenses
 * and discount, and the calculated tax figures are shown in read-only fields. The constructor
 * builds the layout, loads and formats the inputs, then wires the events. Editing quantity or unit
 * price recomputes the rounded product total. The Processar button opens one connection, builds an
 * item calculation and a note calculation that share it, adds the item, runs the calculation and
 * copies the item and note results into the form.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Data;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    public partial class frmMapa_Fiscal_Testar : XtraForm
    {
        public frmMapa_Fiscal_Testar()
        {
            // Must run before Inicializar_Componentes, which configures the controls created here.
            InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Processar.Click += (s, e) => Processar();
            // Handlers are attached only after Inicializar_Componentes, so setting the initial
            // quantity and price there does not fire Calcular_SubTotal; the total is zeroed
            // explicitly instead.
            textEdit_Quantidade.EditValueChanged += (s, e) => Calcular_SubTotal();
            textEdit_Unitario.EditValueChanged += (s, e) => Calcular_SubTotal();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            // One connection serves both lookup loads below.
            ConexaoSqlClient objConexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexaoSqlClient);
            // Both filters must be set before CALTARIX_Carregar so the list is loaded already
            // restricted to output movement types that generate a note.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Gera_Nota = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexaoSqlClient);

            // Unit price keeps six decimals while quantity and total show two; Calcular_SubTotal
            // rounds the total to match.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Unitario.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.000000");
            textEdit_Total.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_Frete.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Seguro.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Desp_Acess.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Quantity starts as a double and the others as decimals; Convert.ToDecimal in
            // Calcular_SubTotal and Processar accepts both.
            textEdit_Quantidade.EditValue = 1.0;
            textEdit_Unitario.EditValue = 0m;
            textEdit_Total.EditValue = 0m;

            textEdit_Frete.EditValue = 0m;
            textEdit_Seguro.EditValue = 0m;
            textEdit_Desp_Acess.EditValue = 0m;
            textEdit_Desconto.EditValue = 0m;


            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            // The four selectors and the product total are registered with the validator, each
            // with an empty message string, and validation then runs once with false.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Total, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Calcular_SubTotal()
        {
            // Convert.ToDecimal turns a null EditValue into 0, so an emptied field gives a total
            // of 0.
            decimal subTotal = Convert.ToDecimal(textEdit_Quantidade.EditValue) * Convert.ToDecimal(textEdit_Unitario.EditValue);
            // Midpoints round away from zero: quantity 1 × unit 0.125 gives 0.13, where banker's
            // rounding would give 0.12.
            textEdit_Total.EditValue = Math.Round(subTotal, 2, MidpointRounding.AwayFromZero);
        }

        private void Processar()
        {
            // Declared outside the try so the finally block can reach it.
            ConexaoSqlClient objConexaoSqlClient = null;
            try
            {
                objConexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The item takes quantity and unit price directly from the edits; the displayed
                // total field is not passed to the calculation.
                Calculo_Tributario_Item objCalcTrib_Item = new Calculo_Tributario_Item(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto, Util.Sessao.Sessao_Atual, objConexaoSqlClient);

                objCalcTrib_Item.Quantidade = Convert.ToDecimal(textEdit_Quantidade.EditValue);
                objCalcTrib_Item.Unitario = Convert.ToDecimal(textEdit_Unitario.EditValue);

                // Shown before the calculation runs and written again from the same item after
                // Calcular.
                textEdit_NCM.Text = objCalcTrib_Item.NCM;

                Calculo_Tributario objCalcTrib = new Calculo_Tributario(Util.Sessao.Sessao_Atual, objConexaoSqlClient);
                // Freight, insurance, expenses and discount are set on the note calculation, not
                // on the item.
                objCalcTrib.Total_Frete = Convert.ToDecimal(textEdit_Frete.EditValue);
                objCalcTrib.Total_Seguro = Convert.ToDecimal(textEdit_Seguro.EditValue);
                objCalcTrib.Total_Despesas_Acessorias = Convert.ToDecimal(textEdit_Desp_Acess.EditValue);
                objCalcTrib.Total_Desconto = Convert.ToDecimal(textEdit_Desconto.EditValue);

                objCalcTrib.Adicionar_Item(objCalcTrib_Item);
                // Branch, movement type and customer come from the selectors; UF values are then
                // read from the note and every other result from the item.
                objCalcTrib.Calcular(true, true, caltarixFiltro_Filial_searchLookUpEdit.Filial, caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento, caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente);

                textEdit_UF_Origem.EditValue = objCalcTrib.UF_Origem;
                textEdit_UF_Destino.EditValue = objCalcTrib.UF_Destino;

                textEdit_NCM.EditValue = objCalcTrib_Item.NCM;
                textEdit_CFOP.EditValue = objCalcTrib_Item.CFOP;
                textEdit_CST_Origem.EditValue = objCalcTrib_Item.CST_Origem;
                textEdit_CST_ICMS.EditValue = objCalcTrib_Item.CST_ICMS;
                textEdit_CST_PIS.EditValue = objCalcTrib_Item.CST_PIS;
                textEdit_CST_COFINS.EditValue = objCalcTrib_Item.CST_COFINS;
                textEdit_CST_IPI.EditValue = objCalcTrib_Item.CST_IPI;

                textEdit_ICMS_Aliq.EditValue = objCalcTrib_Item.ICMS_Aliquota;
                textEdit_ICMS_BC_Aliq.EditValue = objCalcTrib_Item.ICMS_BaseCalculo_Aliquota;
                textEdit_ICMS_BC.EditValue = objCalcTrib_Item.Saida_ICMS_BC_Valor;
                textEdit_ICMS_Valor.EditValue = objCalcTrib_Item.Saida_ICMS_Valor;
                // The %IVA field displays the item's ICMS-ST base-calculation rate.
                textEdit_IVA.EditValue = objCalcTrib_Item.ICMS_ST_BaseCalculo_Aliquota;
                textEdit_ICMS_BC_ST.EditValue = objCalcTrib_Item.Saida_ICMS_BC_ST_Valor;
                textEdit_ICMS_ST.EditValue = objCalcTrib_Item.Saida_ICMS_ST_Valor;

                textEdit_IPI_Aliq.EditValue = objCalcTrib_Item.IPI_Aliquota;
                textEdit_IPI_BC.EditValue = objCalcTrib_Item.Saida_IPI_BC_Valor;
                textEdit_IPI_Valor.EditValue = objCalcTrib_Item.Saida_IPI_Valor;
            }
            catch (Exception ex)
            {
                // Fields assigned before an exception keep their new values; the rest keep those
                // from the previous run.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only when its state reports Open, so a connection that
                // never opened is left alone.
                if (objConexaoSqlClient != null && objConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
                    objConexaoSqlClient.Fechar();
            }
        }
    }
}
