using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Fiscal.Pre_DFe.Manutencao_NFe;
using CALTARIX;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// Fiscal's pre-registered NF-e stages list their notes through the procedure each stage's panel names, with the
    /// period filter (whole days, or NULL when the period is off) and the pending-only flag; and the pre-note item's unit
    /// conversion shows the quantity times the factor and the unit price divided by it.
    /// </summary>
    public class FiscalTests
    {
        static object Valor(Stored_Procedure objSP, string sNome) => objSP.Parametros.Single(p => p.Nome_Parametro == sNome).Valor;

        [Fact]
        public void Etapas_da_pre_nota_listam_pelo_procedimento_da_etapa_com_o_periodo_e_as_pendentes()
        {
            CultureInfo objCultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                foreach (uscManutencao_Pre_NFe objPainel in new uscManutencao_Pre_NFe[] { new uscManutencao_Pre_NFe(), new uscManutencao_Pre_NFe_Portaria(), new uscManutencao_Pre_NFe_Recebimento() })
                {
                    var objPeriodo = (CALTARIXPeriodo)objPainel.Controls.Find("caltarixPeriodo", true).Single();
                    var objPendentes = (CheckEdit)objPainel.Controls.Find("checkEdit_Pendentes", true).Single();
                    objPeriodo.CALTARIX_Data_Inicial = new DateTime(2024, 3, 5, 10, 30, 0);
                    objPeriodo.CALTARIX_Data_Final = new DateTime(2024, 3, 7, 8, 0, 0);

                    Stored_Procedure objSP = objPainel.Montar_Procedimento();
                    Assert.Equal("sp_" + objPainel.GetType().Name + "_Carregar", objSP.Nome);
                    Assert.Equal(new DateTime(2024, 3, 5, 0, 0, 0), Valor(objSP, "@Data_Inicial"));
                    Assert.Equal(new DateTime(2024, 3, 7, 23, 59, 59), Valor(objSP, "@Data_Final"));
                    Assert.Equal(true, Valor(objSP, "@Pendentes"));

                    objPeriodo.CALTARIX_Data_Preenchida = false;
                    objPendentes.Checked = false;
                    objSP = objPainel.Montar_Procedimento();
                    Assert.Equal(DBNull.Value, Valor(objSP, "@Data_Inicial"));
                    Assert.Equal(DBNull.Value, Valor(objSP, "@Data_Final"));
                    Assert.Equal(false, Valor(objSP, "@Pendentes"));
                    objPainel.Dispose();
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = objCultura;
            }
        }

        [Fact]
        public void Conversao_de_unidade_do_item_multiplica_a_quantidade_e_divide_o_unitario_pelo_fator()
        {
            using (frmPre_NFe_Itens_Mascara_Unidade objFrm = new frmPre_NFe_Itens_Mascara_Unidade { qCom = 10m, uCom = "CX", vUnCom = 60m, UN_Local = "UN" })
            {
                Assert.Equal(1m, objFrm.Fator_Conversao);
                objFrm.Fator_Conversao = 12m;
                Assert.Equal(120m, objFrm.Quantidade_Local);
                Assert.Equal(5m, objFrm.Valor_Unitario_Local);

                objFrm.Fator_Conversao = 0m;
                Assert.Equal(60m, objFrm.Valor_Unitario_Local);
            }
        }
    }
}
