/*
 * Serves as the general section of a supplier record. It hosts a business-address component inside
 * a placeholder panel, fills three combo boxes from the database during construction, and copies
 * values between its editors and a clsFornecedor. The host must set Fornecedor before calling
 * Carregar or Salvar, because both dereference it. Tipo_Fornecedor decides which address editors
 * the validation component treats as required. Limpar resets the editors, Validar hands the
 * validation component to a restrictions object, and address state changes are re-raised through
 * CALTARIX_Estado_Mudou.
 */
using System;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Winforms.Componentes;
using BriveVan._Util.Seguranca;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public partial class uscCad_Fornecedor_Geral : UserControl, I_uscCad_Fornecedor
    {
        /// <summary>
        /// Only assigned through Fornecedor and never created here, so Carregar and Salvar read and
        /// write the instance the host supplies.
        /// </summary>
        clsFornecedor myFornecedor;
        /// <summary>
        /// While null, Ajustar_Obrigatoriedades removes every address rule.
        /// </summary>
        clsTipo_Fornecedor myTipo_Fornecedor;

        #region " Propriedades "
        /// <summary>
        /// Write-only, with no getter.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            set { myFornecedor = value; }
        }

        /// <summary>
        /// Setting it re-registers the required address editors at once, so a type change on a
        /// filled form updates validation immediately.
        /// </summary>
        public clsTipo_Fornecedor Tipo_Fornecedor
        {
            set
            {
                myTipo_Fornecedor = value;
                Ajustar_Obrigatoriedades();
            }
        }

        public Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor { get; set; }

        /// <summary>
        /// Created as a field initializer, so it exists before the constructor subscribes to it;
        /// Inicializar_Componentes later moves it into the placeholder panel.
        /// </summary>
        private Componentes.CALTARIXEndereco_Completo myEndereco_Comercial = new Componentes.CALTARIXEndereco_Completo();
        public Componentes.CALTARIXEndereco_Completo Endereco_Comercial
        {
            // Read-only, and returns the same instance for the lifetime of the control.
            get { return myEndereco_Comercial; }
        }
        #endregion
        #region " Eventos "
        /// <summary>
        /// Raised with the address component as sender, not this control.
        /// </summary>
        public event EventHandler<Componentes.CALTARIXEndereco_Completo.CALTARIX_Estado_Mudou_EventArgs> CALTARIX_Estado_Mudou;
        #endregion

        /// <summary>
        /// Order matters: InitializeComponent creates caltarixValidacao, which
        /// Inicializar_Componentes and Ajustar_Obrigatoriedades use.
        /// </summary>
        public uscCad_Fornecedor_Geral()
        {
            InitializeComponent();

            // Forwards sender and args unchanged; the null-conditional invoke avoids a throw when
            // nobody has subscribed.
            myEndereco_Comercial.CALTARIX_Estado_Mudou += (s, e) =>
            {
                CALTARIX_Estado_Mudou?.Invoke(s, e);
            };

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Fills whatever container hosts it.
            Dock = DockStyle.Fill;
            // Endereço Comercial
            xtraUserControl_Endereco_Comercial.Controls.Clear();
            // The placeholder is emptied first, so the address component is its only child.
            xtraUserControl_Endereco_Comercial.Controls.Add(myEndereco_Comercial);

            // ComboBox
            // Ramo de Atividade & Criticidade 
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // One connection serves all three loads and is closed after them. Criticidade and Ramo
            // pass true with the "<NÃO DEFINIDO>" text while Tipo de Frete passes false; Limpar
            // and Salvar treat index 0 of Criticidade and Ramo as the empty choice.
            BriveVan._Componentes._Util._ComboBoxEdit.Carregar_Fornecedor_Criticidade(conexao, comboBoxEdit_Criticidade, true, "<NÃO DEFINIDO>");
            BriveVan._Componentes._Util._ComboBoxEdit.Carregar_Ramo_Atividade(conexao, comboBoxEdit_Ramo, true, "<NÃO DEFINIDO>");
            BriveVan._Componentes._Util._ComboBoxEdit.Carregar_Fornecedor_Tipo_Frete(conexao, comboBoxEdit_Tipo_Frete, false, "<NÃO DEFINIDO>");
            // The Standard style lets the user type a freight type that is not in the list;
            // Carregar and Salvar exchange this combo's Text, not an index.
            comboBoxEdit_Tipo_Frete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            conexao.Fechar();
            // At construction myTipo_Fornecedor is still null, so every address rule starts out
            // removed.
            Ajustar_Obrigatoriedades();
        }

        /// <summary>
        /// Handles three groups in turn (street, number, district and CEP; city; UF). Each group is
        /// added to validation with its caption when the matching flag of the supplier type is set,
        /// and removed otherwise. A null type removes all of them.
        /// </summary>
        private void Ajustar_Obrigatoriedades()
        {
            // Endereco
            if (myTipo_Fornecedor != null && myTipo_Fornecedor.Obrigatorio_Endereco)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_Logradouro, "Logradouro Comercial");
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_Numero, "Número do Logradouro Comercial");
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_Bairro, "Bairro Comercial");
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_CEP, "CEP Comercial");
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_Logradouro);
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_Numero);
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_Bairro);
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_CEP);
            }

            // Cidade
            if (myTipo_Fornecedor != null && myTipo_Fornecedor.Obrigatorio_Cidade)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_Cidade, "Cidade Comercial");
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_Cidade);
            }

            // UF
            if (myTipo_Fornecedor != null && myTipo_Fornecedor.Obrigatorio_Estado)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.ComboBoxEdit_UF, "UF Comercial");
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.ComboBoxEdit_UF);
            }

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        #region " Métodos "
        /// <summary>
        /// The extension helpers clear the generic editors first, and the lines after them set
        /// specific values on top. Criticidade and Ramo go back to the first entry, the lookups to
        /// null, the freight type to empty text, and the IPI checkbox to true, which matches its
        /// designer default rather than a cleared state.
        /// </summary>
        public void Limpar()
        {
            Componentes.Extensoes.ExtControl.CALTARIX_Limpar_Controles_TextEdit(this);
            Componentes.Extensoes.ExtControl.CALTARIX_Limpar_Controles_CheckEdit(this);
            Componentes.Extensoes.ExtControl.CALTARIX_Limpar_Controles_ToggleSwitch(this);
            Util.Diversos.Limpar_Controles_CALTARIXTextEditNumero(this);

            myEndereco_Comercial.Limpar();
            comboBoxEdit_Criticidade.SelectedIndex = 0;
            comboBoxEdit_Ramo.SelectedIndex = 0;
            uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora = null;
            uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento = null;
            comboBoxEdit_Tipo_Frete.Text = string.Empty;
            checkEdit_Frete_Base_IPI.Checked = true;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Requires Fornecedor, its Endereco_Comercial, and that address's Cidade, UF and Pais to
        /// be non-null, since these chains are dereferenced without the null checks
        /// Preencher_Do_Cliente uses.
        /// </summary>
        public void Carregar()
        {
            myEndereco_Comercial.Logradouro = myFornecedor.Endereco_Comercial.Logradouro;
            myEndereco_Comercial.Numero = myFornecedor.Endereco_Comercial.Numero;
            myEndereco_Comercial.Bairro = myFornecedor.Endereco_Comercial.Bairro;
            myEndereco_Comercial.Complemento = myFornecedor.Endereco_Comercial.Complemento;
            myEndereco_Comercial.CEP = myFornecedor.Endereco_Comercial.CEP;
            myEndereco_Comercial.Cidade = myFornecedor.Endereco_Comercial.Cidade.Nome;
            myEndereco_Comercial.UF = myFornecedor.Endereco_Comercial.Cidade.UF.Sigla;
            myEndereco_Comercial.Pais = myFornecedor.Endereco_Comercial.Cidade.Pais.Nome;
            myEndereco_Comercial.Ponto_de_Referencia = myFornecedor.Endereco_Comercial.Ponto_de_Referencia;
            myEndereco_Comercial.Latitude = myFornecedor.Endereco_Comercial.Latitude;
            myEndereco_Comercial.Longitude = myFornecedor.Endereco_Comercial.Longitude;

            textEdit_Telefone_1.Text = myFornecedor.Telefone_01;
            textEdit_FAX.Text = myFornecedor.FAX;
            textEdit_Celular.Text = myFornecedor.Celular;
            textEdit_Email_Comercial.Text = myFornecedor.Email_Comercial;
            textEdit_Email_NFe.Text = myFornecedor.Email_NFe;
            textEdit_Site.Text = myFornecedor.Site;
            // A null Ramo falls back to index 0; otherwise the item is found by ID, with 0 as the
            // second argument.
            if (myFornecedor.Ramo_Atividade != null)
                comboBoxEdit_Ramo.CALTARIX_Posicionar_Item(myFornecedor.Ramo_Atividade.ID, 0);
            else
                comboBoxEdit_Ramo.SelectedIndex = 0;
            // Criticidade is matched by the enum's integer value as text, for example a value of 2
            // looks for "2", with -1 as the third argument.
            Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Criticidade, ((int)myFornecedor.Criticidade).ToString(), -1);
            uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora = myFornecedor.Transportadora;
            uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento = myFornecedor.Condicao_Pagamento;
            caltarixTextEditNumero_IPI.Valor = myFornecedor.IPI_Padrao;
            caltarixTextEditNumero_ICMS.Valor = myFornecedor.ICMS_Padrao;
            caltarixTextEditNumero_Lead_Time.Valor = myFornecedor.Leat_Time;
            caltarixTextEditNumero_Desconto.Valor = myFornecedor.Desconto_Padrao;
            comboBoxEdit_Tipo_Frete.Text = myFornecedor.Tipo_Frete;
            caltarixTextEditNumero_Percentual_Frete.Valor = myFornecedor.Percentual_Frete_Sobre_Produtos;
            checkEdit_Frete_Base_IPI.Checked = myFornecedor.Frete_na_Base_IPI;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// A new supplier made from a customer (frmCad_Fornecedor): the business address and contacts come from the
        /// customer (as uscCad_Cliente_Geral.Preencher_Do_Fornecedor does the other way round).
        /// </summary>
        public void Preencher_Do_Cliente(clsCliente cliente)
        {
            clsEndereco endereco = cliente.Endereco_Comercial;
            if (endereco != null)
            {
                myEndereco_Comercial.Logradouro = endereco.Logradouro;
                myEndereco_Comercial.Numero = endereco.Numero;
                myEndereco_Comercial.Bairro = endereco.Bairro;
                myEndereco_Comercial.Complemento = endereco.Complemento;
                myEndereco_Comercial.CEP = endereco.CEP;
                // A missing city, UF or country becomes an empty string instead of throwing. When
                // the whole address is null, the address editors keep whatever they held.
                myEndereco_Comercial.Cidade = endereco.Cidade?.Nome ?? string.Empty;
                myEndereco_Comercial.UF = endereco.Cidade?.UF?.Sigla ?? string.Empty;
                myEndereco_Comercial.Pais = endereco.Cidade?.Pais?.Nome ?? string.Empty;
                myEndereco_Comercial.Ponto_de_Referencia = endereco.Ponto_de_Referencia;
                myEndereco_Comercial.Latitude = endereco.Latitude;
                myEndereco_Comercial.Longitude = endereco.Longitude;
            }

            // Only phone, fax, mobile, commercial e-mail and site come across; the NF-e e-mail,
            // lookups and purchase defaults stay as they are.
            textEdit_Telefone_1.Text = cliente.Telefone_01;
            textEdit_FAX.Text = cliente.FAX;
            textEdit_Celular.Text = cliente.Celular;
            textEdit_Email_Comercial.Text = cliente.Email_Comercial;
            textEdit_Site.Text = cliente.Site;
        }

        /// <summary>
        /// Writes every editor back into myFornecedor, which must be set and have a non-null
        /// Endereco_Comercial.
        /// </summary>
        public void Salvar()
        {
            myFornecedor.Endereco_Comercial.Logradouro = myEndereco_Comercial.Logradouro;
            myFornecedor.Endereco_Comercial.Numero = myEndereco_Comercial.Numero;
            myFornecedor.Endereco_Comercial.Bairro = myEndereco_Comercial.Bairro;
            myFornecedor.Endereco_Comercial.Complemento = myEndereco_Comercial.Complemento;
            myFornecedor.Endereco_Comercial.CEP = myEndereco_Comercial.CEP;
            // The city is rebuilt from names alone, each object built with a null constructor
            // argument, so no identifier from the loaded city is carried over.
            myFornecedor.Endereco_Comercial.Cidade = new clsCidade(null) { Nome = myEndereco_Comercial.Cidade, UF = new clsUF(null) { Sigla = myEndereco_Comercial.UF }, Pais = new clsPais(null) { Nome = myEndereco_Comercial.Pais } };
            myFornecedor.Endereco_Comercial.Ponto_de_Referencia = myEndereco_Comercial.Ponto_de_Referencia;
            myFornecedor.Endereco_Comercial.Latitude = myEndereco_Comercial.Latitude;
            myFornecedor.Endereco_Comercial.Longitude = myEndereco_Comercial.Longitude;

            myFornecedor.Telefone_01 = textEdit_Telefone_1.Text;
            myFornecedor.FAX = textEdit_FAX.Text;
            myFornecedor.Celular = textEdit_Celular.Text;
            myFornecedor.Email_Comercial = textEdit_Email_Comercial.Text;
            myFornecedor.Site = textEdit_Site.Text;
            // Maps by index: 0 or -1 (nothing selected) gives Nenhum, 1 gives Produdo_Servico_1,
            // and anything higher gives Produdo_Servico_2. Carregar positions this combo by the
            // enum's integer value, so the list order has to line up with these values.
            if (comboBoxEdit_Criticidade.SelectedIndex <= 0)
                myFornecedor.Criticidade = clsFornecedor.eCriticidade.Nenhum;
            else if (comboBoxEdit_Criticidade.SelectedIndex == 1)
                myFornecedor.Criticidade = clsFornecedor.eCriticidade.Produdo_Servico_1;
            else
                myFornecedor.Criticidade = clsFornecedor.eCriticidade.Produdo_Servico_2;
            // Only the key of the selected item is kept, in a new clsRamo_Atividade; index 0
            // stores null.
            if (comboBoxEdit_Ramo.SelectedIndex > 0)
                myFornecedor.Ramo_Atividade = new BriveVan.Objetos.clsRamo_Atividade(null) { ID = comboBoxEdit_Ramo.CALTARIX_Pegar_Item().Chave };
            else
                myFornecedor.Ramo_Atividade = null;
            myFornecedor.Transportadora = uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora;
            myFornecedor.Condicao_Pagamento = uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento;
            myFornecedor.Email_NFe = textEdit_Email_NFe.Text;
            myFornecedor.IPI_Padrao = caltarixTextEditNumero_IPI.Valor;
            myFornecedor.ICMS_Padrao = caltarixTextEditNumero_ICMS.Valor;
            myFornecedor.Leat_Time = caltarixTextEditNumero_Lead_Time.Valor;
            myFornecedor.Desconto_Padrao = caltarixTextEditNumero_Desconto.Valor;
            // Saves the combo's free text as typed, so values outside the list are saved
            // unchanged.
            myFornecedor.Tipo_Frete = comboBoxEdit_Tipo_Frete.Text;
            myFornecedor.Percentual_Frete_Sobre_Produtos = caltarixTextEditNumero_Percentual_Frete.Valor;
            myFornecedor.Frete_na_Base_IPI = checkEdit_Frete_Base_IPI.Checked;
        }

        /// <summary>
        /// Validation runs first so the restrictions object receives the component in its current
        /// state; the component itself is passed, not a result.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            objRestricoes.Adicionar(caltarixValidacao);
        }

        /// <summary>
        /// Delegates entirely to the address component.
        /// </summary>
        public void Ajustar_Estado_Pais()
        {
            myEndereco_Comercial.Ajustar_Estado_Pais();
        }
        #endregion
    }
}
