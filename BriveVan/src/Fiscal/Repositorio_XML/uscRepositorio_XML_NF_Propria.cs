// Written from its caller (frmRepositorio_XML: built with the form, added to its panel and given Criar_RibbonPage when
// "NF Próprias" is chosen) and its sibling uscRepositorio_XML_NF_Terceiros: the company's own invoices of a period
// (the last 30 days at first), listed by sp_uscRepositorio_XML_NF_Propria_Carregar (@Data_Inicial, @Data_Final).
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.CALTARIXPeriodo;

namespace BriveVan.Fiscal.Repositorio_XML
{
    public class uscRepositorio_XML_NF_Propria : uscFiscal_Lista
    {
        private readonly CALTARIXPeriodo caltarixPeriodo = new CALTARIXPeriodo { Dock = DockStyle.Left, Width = 330, Name = "caltarixPeriodo" };

        public uscRepositorio_XML_NF_Propria()
        {
            Dock = DockStyle.Fill;
            caltarixPeriodo.CALTARIX_Data_Preenchida = true;
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
            panelControl_Filtros.Height = Math.Max(panelControl_Filtros.Height, caltarixPeriodo.Height + 4);
            panelControl_Filtros.Controls.Add(caltarixPeriodo);
        }

        public void Criar_RibbonPage(RibbonPage objRibbonPage) => Criar_Ribbon(objRibbonPage);

        protected override void Adicionar_Parametros(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, caltarixPeriodo.CALTARIX_Data_Inicial);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.Date, caltarixPeriodo.CALTARIX_Data_Final);
        }
    }
}
