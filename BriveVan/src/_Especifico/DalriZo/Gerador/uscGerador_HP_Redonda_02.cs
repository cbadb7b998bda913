// Written from its callers (frmGerador_HP): the Redonda type's last step stands in no part.
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Builds the final Redonda product. Gerar fills a Definicao_Redonda with the typed code and
    /// description patterns, the raw material's unit ID, Fechamento_ID and the resolved raw
    /// material. Its base call passes false as the sixth argument, where the Alreraizada_OE and
    /// Transmissao steps pass true.
    /// </summary>
    public class uscGerador_HP_Redonda_02 : uscGerador_HP_Medidas
    {
        public uscGerador_HP_Redonda_02(UserControl anterior, clsProduto objMP)
            : base(anterior, objMP, string.Empty, string.Empty, true, false, true) { }

        protected override clsProduto Gerar(ConexaoSqlClient objConexao)
        {
            Util_Gerador.Definicao_Redonda def = new Util_Gerador.Definicao_Redonda
            {
                Codigo = textEdit_PA_Codigo.Text,
                Descricao = textEdit_PA_Descricao.Text,
                UN = myMP_Produto.Unidade_Medida?.ID,
                Tipo_Fechamento_ID = Fechamento_ID,
                Materia_Prima = Materia_Prima(objConexao)
            };
            // Gerar hands back whatever the out parameter holds once Gerar_Produto_Redonda
            // returns.
            Util_Gerador.Gerar_Produto_Redonda(objConexao, def, out clsProduto objProduto);
            return objProduto;
        }
    }
}
