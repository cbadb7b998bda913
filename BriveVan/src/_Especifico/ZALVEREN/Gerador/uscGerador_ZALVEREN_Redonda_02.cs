// Written from its callers (uscGerador_ZALVEREN_Redonda_01, frmGerador_ZALVEREN); see uscGerador_ZALVEREN_MP_02.
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Redonda_02 : uscGerador_ZALVEREN_MP_02
    {
        private CALTARIXTextEditNumero caltarixTextEditNumero_Comprimento;

        /// <summary>
        /// Adds a length field with three decimals; the base page is built with its second argument
        /// true, where the Alreraizada page passes false.
        /// </summary>
        public uscGerador_ZALVEREN_Redonda_02(UserControl anterior) : base(anterior, true)
        {
            caltarixTextEditNumero_Comprimento = Adicionar_Numero("Comprimento:", true, "#,###,###,##0.###");
        }

        /// <summary>
        /// Stores the typed length in the raw-material item, then fills a round definition that,
        /// besides code, description and unit, carries the base page's Tipo_Fechamento_ID, and lets
        /// Util_Gerador.Gerar_Produto_Redonda create the product.
        /// </summary>
        protected override clsProduto Gerar_Produto(CALTARIX.ConexaoSqlClient objConexao, Util_Gerador.Util_MP_Item materia_Prima)
        {
            materia_Prima.Comprimento = caltarixTextEditNumero_Comprimento.Valor;

            Util_Gerador.Definicao_Redonda definicao = new Util_Gerador.Definicao_Redonda();
            definicao.Codigo = textEdit_PA_Codigo.Text;
            definicao.Descricao = textEdit_PA_Descricao.Text;
            definicao.UN = myMP_Produto.Unidade_Medida.ID;
            definicao.Tipo_Fechamento_ID = Tipo_Fechamento_ID;
            definicao.Materia_Prima = materia_Prima;

            Util_Gerador.Gerar_Produto_Redonda(objConexao, definicao, out clsProduto objProduto);
            return objProduto;
        }
    }
}
