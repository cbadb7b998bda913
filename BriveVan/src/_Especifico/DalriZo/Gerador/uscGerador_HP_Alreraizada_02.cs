// Written from its callers (frmGerador_HP): the Alreraizada type's last step stands in no part.
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    public class uscGerador_HP_Alreraizada_02 : uscGerador_HP_Medidas
    {
        public uscGerador_HP_Alreraizada_02(UserControl anterior, clsProduto objMP, string sPadrao_Codigo, string sPadrao_Descricao)
            : base(anterior, objMP, sPadrao_Codigo, sPadrao_Descricao, false, true, false) { }

        protected override clsProduto Gerar(ConexaoSqlClient objConexao)
        {
            Util_Gerador.Gerar_Produto_Alreraizada(objConexao, Definicao_Largura(objConexao), out clsProduto objProduto);
            return objProduto;
        }
    }
}
