// Written from its caller (frmRepositorio_XML: built with the form, added to its panel and given Criar_RibbonPage when
// "Inutilizações" is chosen): the voided NF-e number ranges, listed by sp_uscRepositorio_XML_Inutilizacoes_Carregar;
// "Novo" opens this folder's voiding dialog (frmNFE_Inutilizacao) and reloads the list when it closes.
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Fiscal.Repositorio_XML
{
    public class uscRepositorio_XML_Inutilizacoes : uscFiscal_Lista
    {
        public uscRepositorio_XML_Inutilizacoes()
        {
            Dock = DockStyle.Fill;
        }

        public void Criar_RibbonPage(RibbonPage objRibbonPage) => Criar_Ribbon(objRibbonPage);

        protected override void Criar_Botoes(RibbonPageGroup objGrupo)
        {
            objGrupo.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) =>
            {
                using (frmNFE_Inutilizacao objFrm = new frmNFE_Inutilizacao()) objFrm.ShowDialog();
                Carregar();
            };
        }
    }
}
