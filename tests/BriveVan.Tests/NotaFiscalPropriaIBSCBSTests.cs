using System.Linq;
using System.Windows.Forms;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The invoice item's IBS/CBS panel (uscNF_Propria_Item_IBSCBS_gIBSCBS) and the group panels it docks:
    /// an optional group's fields are editable only while its box is ticked, and unticking it clears them.
    /// </summary>
    public class NotaFiscalPropriaIBSCBSTests
    {
        [Fact]
        public void Grupo_opcional_do_IBS_da_UF_libera_com_a_marca_e_zera_ao_desmarcar()
        {
            using (var objPainel = new uscNF_Propria_Item_IBSCBS_gIBSCBS())
            {
                Control objUF = objPainel.Controls.Find("panelControl_gIBSUF", true).Single().Controls.Cast<Control>().Single();
                var objDif = (CheckEdit)objUF.Controls.Find("checkEdit_gDif", true).Single();
                var objPercentual = (TextEdit)objUF.Controls.Find("textEdit_pDif", true).Single();
                var objAliquota = (TextEdit)objUF.Controls.Find("textEdit_pIBSUF", true).Single();

                Assert.True(objPercentual.ReadOnly);
                Assert.False(objAliquota.ReadOnly);

                objDif.Checked = true;
                Assert.False(objPercentual.ReadOnly);
                objPercentual.EditValue = 12.5m;

                objDif.Checked = false;
                Assert.True(objPercentual.ReadOnly);
                Assert.Equal(0m, objPercentual.EditValue);
            }
        }
    }
}
