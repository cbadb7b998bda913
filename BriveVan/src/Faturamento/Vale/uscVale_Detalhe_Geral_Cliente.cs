using static BriveVan.Util;
using BriveVan.Negocios.Faturamento.Vale;
using DevExpress.XtraBars;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Faturamento.Vale
{
    /// <summary>
    /// Classe utilizada para exibir as informações basicas do cliente
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscVale_Detalhe_Geral_Cliente : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Empty until Carregar runs; both buttons check it before navigating.
        /// </summary>
        string myCliente_ID = string.Empty;

        /// <summary>
        /// Construtor da classe, utilizado para carregar o componente
        /// </summary>
        public uscVale_Detalhe_Geral_Cliente()
        {
            InitializeComponent();

            // Subscribe only after InitializeComponent, which creates the buttons; before it these
            // fields are null and this line would throw.
            barButtonItem_Cadastro_Cliente.ItemClick += (s, e) =>
            {
                if (!myCliente_ID.IsNullOrWhiteSpace())
                    Navegacao_Rapida.Abrir_Cadastro_Cliente(myCliente_ID);
            };

            barButtonItem_Central_Cliente.ItemClick += (s, e) =>
            {
                if (!myCliente_ID.IsNullOrWhiteSpace())
                    Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(myCliente_ID, true, false);
            };
        }

        /// <summary>
        /// Método utilizado para carregar os dados do cliente na tela
        /// </summary>
        /// <param name="objVale">Objeto de negócio que armazena os dados referente ao processo detalhe</param>
        public void Carregar(Vale_Detalhe objVale)
        {
            // The click handlers read this field at click time, so each call to Carregar sends
            // both buttons to the newly loaded customer.
            myCliente_ID = objVale.Cliente_ID;

            textEdit_Codigo.Text = objVale.Cliente_Codigo;
            textEdit_Fantasia.Text = objVale.Cliente_Fantasia;
            textEdit_Razao_Social.Text = objVale.Cliente_Razao_Social;
            textEdit_Documento.Text = objVale.Cliente_Documento;
            textEdit_IE.Text = objVale.Cliente_IE;
            textEdit_Telefone.Text = objVale.Cliente_Telefone;
            // objVale and Cliente_Endereco must both be non-null, or this method throws and leaves
            // some fields updated and the rest unchanged.
            textEdit_Logradouro.Text = objVale.Cliente_Endereco.Logradouro;
            textEdit_Numero.Text = objVale.Cliente_Endereco.Numero;
            textEdit_Complemento.Text = objVale.Cliente_Endereco.Complemento;
            textEdit_Bairro.Text = objVale.Cliente_Endereco.Bairro;
            textEdit_CEP.Text = objVale.Cliente_Endereco.CEP;
            textEdit_Cidade.Text = objVale.Cliente_Endereco.Cidade;
            textEdit_UF.Text = objVale.Cliente_Endereco.UF;
        }
    }
}
