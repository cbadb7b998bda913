// Written from its callers (uscGerador_ZALVEREN_Alreraizada_01, frmGerador_ZALVEREN); see uscGerador_ZALVEREN_MP_02.
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Alreraizada_02 : uscGerador_ZALVEREN_MP_02
    {
        protected CALTARIXTextEditNumero caltarixTextEditNumero_Largura;
        protected CALTARIXTextEditNumero caltarixTextEditNumero_Quantidade;

        /// <summary>
        /// Adds width, shown with one decimal, and raw-material quantity, shown with three, below
        /// the fields the base page already placed.
        /// </summary>
        public uscGerador_ZALVEREN_Alreraizada_02(UserControl anterior) : base(anterior, false)
        {
            caltarixTextEditNumero_Largura = Adicionar_Numero("Largura (MM):", true, "#,###,###,##0.#");
            caltarixTextEditNumero_Quantidade = Adicionar_Numero("Quantidade da matéria-prima:", true, "#,###,###,##0.###");
        }

        /// <summary>
        /// Writes width and quantity into the raw-material item it receives, so the caller's item
        /// is changed, then builds the definition from the finished-product code and description
        /// boxes and the raw material's unit of measure.
        /// </summary>
        protected Util_Gerador.Definicao_Alreraizada Definicao(Util_Gerador.Util_MP_Item materia_Prima)
        {
            materia_Prima.Largura = caltarixTextEditNumero_Largura.Valor;
            materia_Prima.Quantidade = caltarixTextEditNumero_Quantidade.Valor;

            Util_Gerador.Definicao_Alreraizada definicao = new Util_Gerador.Definicao_Alreraizada();
            definicao.Codigo = textEdit_PA_Codigo.Text;
            definicao.Descricao = textEdit_PA_Descricao.Text;
            definicao.UN = myMP_Produto.Unidade_Medida.ID;
            definicao.Materia_Prima = materia_Prima;
            return definicao;
        }

        /// <summary>
        /// Product creation is left to Util_Gerador.Gerar_Produto_Alreraizada; the product it hands
        /// back through the out parameter is returned as is.
        /// </summary>
        protected override clsProduto Gerar_Produto(CALTARIX.ConexaoSqlClient objConexao, Util_Gerador.Util_MP_Item materia_Prima)
        {
            Util_Gerador.Gerar_Produto_Alreraizada(objConexao, Definicao(materia_Prima), out clsProduto objProduto);
            return objProduto;
        }
    }
}
