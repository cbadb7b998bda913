// Written from its caller frmGerador_ZALVEREN (first page of the type); see uscGerador_ZALVEREN_MP_01.
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Transmissao_01 : uscGerador_ZALVEREN_MP_01
    {
        /// <summary>
        /// Hands the type name Transmissao to the shared first page.
        /// </summary>
        public uscGerador_ZALVEREN_Transmissao_01() : base("Transmissao") { }

        /// <summary>
        /// Builds the Transmissao second page with this page as its previous one and passes on both
        /// patterns and the raw-material product chosen here.
        /// </summary>
        protected override UserControl Criar_Proximo(clsProduto objMP_Produto, string sPadrao_Codigo, string sPadrao_Descricao)
        {
            uscGerador_ZALVEREN_Transmissao_02 myProximo = new uscGerador_ZALVEREN_Transmissao_02(this);
            myProximo.CALTARIX_Padrao_Codigo = sPadrao_Codigo;
            myProximo.CALTARIX_Padrao_Descricao = sPadrao_Descricao;
            myProximo.CALTARIX_Produto = objMP_Produto;
            return myProximo;
        }
    }
}
