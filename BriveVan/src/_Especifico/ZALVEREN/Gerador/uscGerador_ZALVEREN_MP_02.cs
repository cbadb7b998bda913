// Written from its callers: the last step of the one-raw-material types whose page stands nowhere
// (Alreraizada, Conjugada, Redonda), in the shape of the existing uscGerador_ZALVEREN_Transmissao_02
// and _Alreraizada_OE_02: the first page hands over the raw material and the code and description
// templates, the step reads the cut and generates the product.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public abstract class uscGerador_ZALVEREN_MP_02 : uscGerador_ZALVEREN_Passo
    {
        protected clsProduto myMP_Produto;
        protected TextEdit textEdit_MP;
        protected TextEdit textEdit_PA_Codigo;
        protected TextEdit textEdit_PA_Descricao;
        protected ComboBoxEdit comboBoxEdit_Fechamento;

        public string CALTARIX_Padrao_Codigo { set { textEdit_PA_Codigo.Text = value; } }

        public string CALTARIX_Padrao_Descricao { set { textEdit_PA_Descricao.Text = value; } }

        public clsProduto CALTARIX_Produto
        {
            set
            {
                myMP_Produto = value;
                Exibir_Produto(textEdit_MP, myMP_Produto);

                // The closures depend on the raw material, as in the existing last steps.
                if (comboBoxEdit_Fechamento != null)
                {
                    comboBoxEdit_Fechamento.Properties.Items.Clear();
                    Util_Gerador.Carregar_Fechamentos(comboBoxEdit_Fechamento, myMP_Produto.Pkey);
                }
            }
        }

        protected uscGerador_ZALVEREN_MP_02(UserControl anterior, bool bPossui_Fechamento) : base(anterior)
        {
            textEdit_MP = Adicionar_Texto("Matéria-Prima:");
            textEdit_PA_Codigo = Adicionar_Texto("Código:");
            textEdit_PA_Descricao = Adicionar_Texto("Descrição:");

            if (bPossui_Fechamento)
            {
                comboBoxEdit_Fechamento = Adicionar("Fechamento:", new ComboBoxEdit());
                caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Fechamento, "");
            }
        }

        protected string Tipo_Fechamento_ID { get { return comboBoxEdit_Fechamento.CALTARIX_Pegar_Item().Chave; } }

        public Util_Gerador.Util_Retorno Proximo()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return null;

            Util_Gerador.Util_MP_Item materia_Prima = new Util_Gerador.Util_MP_Item();
            materia_Prima.Produto = myMP_Produto;

            return Gerar(new[] { materia_Prima }, objConexao => Gerar_Produto(objConexao, materia_Prima));
        }

        /// <summary>
        /// Fills the type's definition from the step's fields and runs its Util_Gerador.Gerar_Produto_.
        /// </summary>
        protected abstract clsProduto Gerar_Produto(CALTARIX.ConexaoSqlClient objConexao, Util_Gerador.Util_MP_Item materia_Prima);
    }
}
