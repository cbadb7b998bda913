// Written from its callers (uscGerador_ZALVEREN_Conjugada_01, frmGerador_ZALVEREN): the conjugated
// belt takes the timing belt's definition (Util_Gerador.Gerar_Produto_Conjugada), so it is that step
// with the other generation.
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Conjugada_02 : uscGerador_ZALVEREN_Alreraizada_02
    {
        public uscGerador_ZALVEREN_Conjugada_02(UserControl anterior) : base(anterior)
        {
        }

        protected override clsProduto Gerar_Produto(CALTARIX.ConexaoSqlClient objConexao, Util_Gerador.Util_MP_Item materia_Prima)
        {
            Util_Gerador.Gerar_Produto_Conjugada(objConexao, Definicao(materia_Prima), out clsProduto objProduto);
            return objProduto;
        }
    }
}
