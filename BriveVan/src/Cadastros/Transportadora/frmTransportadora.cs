/*
 * Loads one carrier record into a form, lets the user edit it, and writes it back. The constructor
 * builds the controls, sets the person-type labels, registers required fields with the validator
 * and hooks the radio group. Carregar(id) opens a connection, loads a clsTransportadora and copies
 * its properties into the editors and the embedded address control. Salvar, run from the save
 * button, reloads or creates that object, copies every editor back, saves and closes with OK. The
 * myTransportadora field carries the loaded record from Carregar to Salvar.
 */
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes;

namespace BriveVan.Cadastros.Transportadora
{
    public partial class frmTransportadora : DevExpress.XtraEditors.XtraForm
    {

        #region Atributos

        /// <summary>
        /// atributos
        /// </summary>
        private clsTransportadora myTransportadora;
        /// <summary>
        /// Address editor created with the form and hosted inside the designer placeholder; its
        /// fields are read and written directly by Carregar and Salvar.
        /// </summary>
        CALTARIXEndereco_Completo myEndereco_Comercial = new CALTARIXEndereco_Completo();

        #endregion

        #region Construtores

        /// <summary>
        /// Constructor
        /// </summary>
        public frmTransportadora()
        {
            // Must run first, because every later step uses the designer-created controls.
            InitializeComponent();
            // Inicialização dos componentes
            Inicializar_Componentes();

            // Focar Campos Iniciais
            this.Shown += (s, e) => textEdit_Nome.Focus();

            // Keeps the field labels and the CPF/CNPJ mask in line with the chosen person type
            // whenever the radio value changes.
            radioGroup_Pessoa.EditValueChanged += (s, e) => { Ajustar_Labels_Pessoa_Juridica_Fisica(); };
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Inicialização dos componenetes da tela
        /// </summary>
        private void Inicializar_Componentes()
        {

            // Registers Salvar as the save button's action; nothing else in this class calls
            // Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar,
                                                             Salvar, false);
            // The code is display-only, so Salvar writes back whatever Carregar put here, or an
            // empty string for a new record.
            this.textEdit_Codigo.ReadOnly = true;
            this.textEdit_Codigo.TabStop = false;

            // Two fixed decimals with grouping; for example, 1234.5 shows as 1,234.50 under an
            // en-US culture.
            this.textEdit_Frete_Perc.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            //myEndereco_Comercial
            myEndereco_Comercial.Dock = DockStyle.Fill;
            myEndereco_Comercial.CALTARIX_Esconder_Ponto_Referencia();
            myEndereco_Comercial.CALTARIX_Esconder_Latitude_Longitude();
            // Clearing first leaves the address control as the placeholder's only child, filling
            // it through Dock.Fill.
            xtraUserControl_Endereco_Comercial.Controls.Clear();
            xtraUserControl_Endereco_Comercial.Controls.Add(myEndereco_Comercial);

            // Called once here because the change handler does not fire for the designer default
            // "FISICA".
            Ajustar_Labels_Pessoa_Juridica_Fisica();
			caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "Nome / Razão Social");
			caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Fantasia, "Apelido / Fantasia");

			// Runs the validator once after both required fields are registered, passing false.
			caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}
        /// <summary>
        /// Ajustar_Labels_Pessoa
        /// </summary>
        private void Ajustar_Labels_Pessoa_Juridica_Fisica()
        {
            // EditValue starts as "FISICA" from the designer. Any value other than "FISICA" takes
            // the company branch.
            if (radioGroup_Pessoa.EditValue.ToString() == "FISICA")
            {
                layoutControlItem_Razao_Social.Text = "Nome:";
                layoutControlItem_Fantasia.Text = "Apelido:";
                // A UF of "EX" gives the generic "Doc:" label for either person type. UF is read
                // at the moment of the call.
                if (myEndereco_Comercial.UF == "EX")
                    layoutControlItem_CNPJ.Text = "Doc:";
                else
                    layoutControlItem_CNPJ.Text = "CPF:";
                layoutControlItem_IE.Text = "RG:";

                this.textEdit_CNPJ.CALTARIX_Mascarar_CPF();
			}
			else
            {
                layoutControlItem_Razao_Social.Text = "Razão Social:";
                layoutControlItem_Fantasia.Text = "Fantasia:";
                if (myEndereco_Comercial.UF == "EX")
                    layoutControlItem_CNPJ.Text = "Doc:";
                else
                    layoutControlItem_CNPJ.Text = "CNPJ:";
                layoutControlItem_IE.Text = "IE:";

                this.textEdit_CNPJ.CALTARIX_Mascarar_CNPJ();
            }
		}
        /// <summary>
        /// Carregar
        /// </summary>
        public void Carregar(string sCarr_Pkey)
        {
            // Declared outside the try so that the finally block can close it.
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A fresh object bound to this connection. It stays in the field so that Salvar
                // can reuse its ID.
                myTransportadora = new clsTransportadora(Util.Sessao.Sessao_Atual, myConexao);
                myTransportadora.ID = sCarr_Pkey;
                myTransportadora.Carregar();

                this.textEdit_Codigo.Text = myTransportadora.Codigo;
                this.textEdit_Nome.Text = myTransportadora.Razao_Social;
                this.textEdit_Fantasia.Text = myTransportadora.Fantasia;
                if (!myTransportadora.Pessoa_Juridica)
                {
                    // When the value differs, this assignment fires the EditValueChanged handler.
                    // That handler reads myEndereco_Comercial.UF before the UF is assigned further
                    // down.
                    this.radioGroup_Pessoa.EditValue = "FISICA";
                    this.textEdit_CNPJ.Text = myTransportadora.CPF_CNPJ;
                }
                else
                {
                    this.radioGroup_Pessoa.EditValue = "JURIDICA";
                    this.textEdit_CNPJ.Text = myTransportadora.CPF_CNPJ;
                }
                this.textEdit_CNPJ.Text = myTransportadora.CPF_CNPJ;
                this.textEdit_IE.Text = myTransportadora.IE_RG;
                this.textEdit_IM.Text = myTransportadora.IM;

                #region Endereco
                myEndereco_Comercial.Logradouro = myTransportadora.Endereco;
                myEndereco_Comercial.Numero = myTransportadora.Numero;
                myEndereco_Comercial.Bairro = myTransportadora.Bairro;
                myEndereco_Comercial.Complemento = myTransportadora.Complemento;
                myEndereco_Comercial.CEP = myTransportadora.Cep;
                myEndereco_Comercial.Cidade = myTransportadora.Cidade;
                myEndereco_Comercial.UF = myTransportadora.Estado;
                myEndereco_Comercial.Pais = myTransportadora.Pais;
                #endregion
                #region Contato
                this.textEdit_Telefone_1.Text = myTransportadora.Telefone;
                this.textEdit_FAX.Text = myTransportadora.Fax;
                this.textEdit_Email_Comercial.Text = myTransportadora.Email;
                this.textEdit_Email_NFe.Text = myTransportadora.Email_Nfe;
                this.textEdit_Site.Text = myTransportadora.Site;
                #endregion

                this.memoEdit_Memo.Text = myTransportadora.Observacoes;

                #region Pedido de Compra
                // Assigned as a decimal so that the numeric editor applies its format.
                textEdit_Frete_Perc.EditValue = Convert.ToDecimal(myTransportadora.Frete_Perc);
				#endregion

				caltarixValidacao.CALTARIX_Executar_Validacao(false);
			}
            catch (Exception erro)
            {
                // Load failures are reported against this form and leave the form open, with the
                // fields filled up to the failing step.
                caltarixErro myErro = new caltarixErro();
                myErro.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                // Runs on success and on failure; the connection is closed only if it actually
                // reached the Open state.
                if ((myConexao != null) && (myConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                    myConexao.Fechar();
            }
        }
        /// <summary>
        /// Salvar
        /// </summary>
        private void Salvar()
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // An existing record is rebound to the new connection and reloaded, so properties
                // the form does not show keep their stored values. Without an ID, a new object is
                // created and no ID is set.
                if (myTransportadora != null && !myTransportadora.ID.IsNullOrWhiteSpace())
                {
                    myTransportadora.Conexao = myConexao;
                    myTransportadora.Carregar();
                }
                else
                    myTransportadora = new clsTransportadora(Util.Sessao.Sessao_Atual, myConexao);

                myTransportadora.Codigo = this.textEdit_Codigo.Text;
                myTransportadora.Razao_Social = this.textEdit_Nome.Text;
                myTransportadora.Fantasia = this.textEdit_Fantasia.Text;
                // Any value other than "JURIDICA" is saved as a natural person.
                myTransportadora.Pessoa_Juridica = this.radioGroup_Pessoa.EditValue.ToString() == "JURIDICA";

                myTransportadora.CPF_CNPJ = this.textEdit_CNPJ.Text;
                myTransportadora.IE_RG = this.textEdit_IE.Text;
                myTransportadora.IM = this.textEdit_IM.Text;

                #region Endereco
                myTransportadora.Endereco = myEndereco_Comercial.Logradouro;
                myTransportadora.Numero = myEndereco_Comercial.Numero;
                myTransportadora.Bairro = myEndereco_Comercial.Bairro;
                myTransportadora.Complemento = myEndereco_Comercial.Complemento;
                myTransportadora.Cep = myEndereco_Comercial.CEP;
                myTransportadora.Cidade = myEndereco_Comercial.Cidade;
                myTransportadora.Estado = myEndereco_Comercial.UF;
                myTransportadora.Pais = myEndereco_Comercial.Pais;
                #endregion

                #region Contato
                myTransportadora.Telefone = this.textEdit_Telefone_1.Text;
                myTransportadora.Fax = this.textEdit_FAX.Text;
                myTransportadora.Email = this.textEdit_Email_Comercial.Text;
                myTransportadora.Email_Nfe = textEdit_Email_NFe.Text;
                myTransportadora.Site = this.textEdit_Site.Text;
                #endregion

                myTransportadora.Observacoes = this.memoEdit_Memo.Text;

                #region Pedido de Compra
                // A null EditValue converts to 0, so an empty field saves a 0% freight.
                myTransportadora.Frete_Perc = Convert.ToDecimal(textEdit_Frete_Perc.EditValue);
                #endregion

                myTransportadora.Salvar();

                // OK is set and the form closed only after Salvar() returns without throwing. On
                // an exception the form stays open with the user's input.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception erro)
            {

                // Unlike Carregar, save errors go to Util.Erros with no owner form.
                Util.Erros.Processar_Erro(erro, null);
            }
            finally
            {
                if ((myConexao != null) && (myConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                    myConexao.Fechar();
            }
        }

        #endregion
    }
}
