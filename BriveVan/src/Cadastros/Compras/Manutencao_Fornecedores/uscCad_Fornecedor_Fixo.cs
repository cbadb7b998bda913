/*
 * Edits the fixed identification data of a supplier: code, person type, CPF/CNPJ, IE, IM, SUFRAMA,
 * names, supplier type, situation, business group and CRT. The host sets Fornecedor,
 * caltarixCadastroCRUD_Fornecedor and UF_Comercial; Carregar copies the supplier object into the
 * controls, Salvar copies the controls back, and Validar runs the shared caltarixValidacao and
 * passes it to the caller's restrictions. Which fields are required is recomputed by
 * Ajustar_Obrigatoriedades whenever the coding mode, person type, supplier type or commercial
 * state changes. Searches, supplier type changes and CNPJ lookups are raised to the host as events
 * rather than handled here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using static BriveVan.Componentes.CALTARIXEndereco_Completo;
using BriveVan._Util.Seguranca;
using static BriveVan._Componentes._Util;
using CALTARIX;
using CALTARIX.Extensions;
using WinformsComponents = CALTARIX.Winforms.Componentes;
using idiomasCompartilhado = CALTARIX.Resources.Idiomas.Compartilhado;
using CALTARIX.Resources;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    [ToolboxItem(false)]
    public partial class uscCad_Fornecedor_Fixo : UserControl, I_uscCad_Fornecedor
    {
        /// <summary>
        /// Supplier being edited; Carregar, Salvar and Validar all read it, so Fornecedor must be
        /// set before any of them is called.
        /// </summary>
        private clsFornecedor myFornecedor;
        private CALTARIXCadastroCRUD myCALTARIXCadastroCRUD_Fornecedor;

        public uscCad_Fornecedor_Fixo()
        {
            InitializeComponent();

            // F3 search carries no code; the host decides how to search.
            simpleButton_F3.Click += delegate
            {
                CALTARIXCad_Busca_EventArgs myEventArgs = new CALTARIXCad_Busca_EventArgs();

                myEventArgs.Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_F3;
                CALTARIX_Procurar?.Invoke(this, myEventArgs);
            };
            textEdit_Codigo.KeyDown += new KeyEventHandler(delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (!string.IsNullOrWhiteSpace(textEdit_Codigo.Text))
                    {
                        CALTARIXCad_Busca_EventArgs myEventArgs = new CALTARIXCad_Busca_EventArgs();

                        myEventArgs.Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_ENTER;
                        // Pads the typed code with leading zeros to the editor's MaxLength, so
                        // with MaxLength 6 an entry of " 42" becomes "000042" before the search is
                        // raised.
                        myEventArgs.Codigo_1 = textEdit_Codigo.Text.Trim().PadLeft(textEdit_Codigo.Properties.MaxLength, '0');

                        CALTARIX_Procurar?.Invoke(this, myEventArgs);
                    }
                }
                else if (e.KeyCode == Keys.F3)
                {
                    // F3 is ignored while the code box is read-only, which happens in automatic
                    // coding mode and after a record is loaded.
                    if (textEdit_Codigo.Properties.ReadOnly) return;
                    simpleButton_F3.PerformClick();
                }
            });
            textEdit_Nome.TextChanged += delegate
            {
                // While the copy box is checked, every change to the name overwrites the fantasy
                // name; code that sets both fields must set Fantasia after Nome, as Carregar and
                // the CNPJ lookup do, or the copied value wins.
                if (checkEdit_Copiar_Fantasia.Checked) textEdit_Fantasia.Text = textEdit_Nome.Text;
            };
            radioGroup_Codificacao.EditValueChanged += new EventHandler(delegate (object s, EventArgs e) { Ajustar_Obrigatoriedades(); });
            // Person type changes both the labels and mask and which document fields are required,
            // so both adjustments run.
            radioGroup_Pessoa.EditValueChanged += new EventHandler(delegate (object s, EventArgs e) { Ajustar_Labels_Pessoa_Juridica_Fisica(); Ajustar_Obrigatoriedades(); });
            simpleButton_CNPJ.Click += (s, e) =>
            {
                var Consultador = new WinformsComponents.ReceitaWs.CALTARIXReceitaWs();

                try
                {
                    // The CNPJ is passed without formatting; any failure of the lookup is
                    // swallowed by the empty catch, leaving the fields unchanged.
                    Consultador.Consultar(textEdit_CNPJ.Text.CALTARIX_Pegar_CNPJ_Sem_Formatacao());

                    if (Consultador.Consulta != null)
                    {
                        // Setting the name first may copy it into Fantasia; the next line then
                        // replaces that with the fantasy name returned by the lookup.
                        textEdit_Nome.Text = Consultador.Consulta.Retorno.nome;
                        textEdit_Fantasia.Text = Consultador.Consulta.Retorno.fantasia;

                        var myEvent = new CALTARIX_Consultou_CNPJ_EventArg(Consultador.Consulta.Retorno);

                        CALTARIX_Consultou_CNPJ?.Invoke(s, myEvent);
                    }
                }
                catch { }

                // Sits after the try/catch so the lookup component is disposed whether the query
                // succeeded or threw.
                Consultador.Dispose();
            };
            comboBoxEdit_Tipo_Fornecedor.SelectedIndexChanged += new EventHandler(ComboBoxEdit_Tipo_Fornecedor_SelectedIndexChanged);
            // All CNPJ/CPF format checks are done in this handler when the validator visits each
            // field.
            caltarixValidacao.CALTARIX_ValidandoCampo += new EventHandler<CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs>(CaltarixValidacao_CALTARIX_ValidandoCampo);

            // Runs after every handler is attached, so changes made while loading the combos reach
            // those handlers.
            Inicializar_Componentes();
        }

        public clsFornecedor Fornecedor { set { myFornecedor = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor
        {
            set
            {
                myCALTARIXCadastroCRUD_Fornecedor = value;
                // Lets the control switch read-only and button states each time the CRUD changes
                // state.
                myCALTARIXCadastroCRUD_Fornecedor.CALTARIX_Estado_Mudou_Depois += new EventHandler<CALTARIXCad_Estado_Depois_EventArgs>(myCALTARIXCadastroCRUD_Fornecedor_CALTARIX_Estado_Mudou_Depois);
            }
        }

        public clsEstado UF_Comercial
        {
            set
            {
                // A changed state can alter both the CNPJ/IE requirements and the document label,
                // so both adjustments rerun.
                myUF_Comercial = value;
                Ajustar_Obrigatoriedades();
                Ajustar_Labels_Pessoa_Juridica_Fisica();
            }
        }

        /// <summary>
        /// Leading and trailing blanks are dropped; a null value would throw here.
        /// </summary>
        public string Codigo { set { textEdit_Codigo.Text = value.Trim(); } }

        public event EventHandler<CALTARIXCad_Busca_EventArgs> CALTARIX_Procurar;
        public event EventHandler<CALTARIX_Alterou_Tipo_Fornecedor_EventArg> CALTARIX_Alterou_Tipo_Fornecedor;
        public event EventHandler<CALTARIX_Consultou_CNPJ_EventArg> CALTARIX_Consultou_CNPJ;

        /// <summary>
        /// Starts as an empty state object so the constructor's first label adjustment can read
        /// Sigla before the host sets UF_Comercial.
        /// </summary>
        private clsEstado myUF_Comercial = new clsEstado();
        /// <summary>
        /// Loaded supplier type, or null when none is selected or loading fails;
        /// Ajustar_Obrigatoriedades reads its CNPJ/CPF and IE/RG flags.
        /// </summary>
        private clsTipo_Fornecedor myTipo_Fornecedor = null;

        /// <summary>
        /// Loads the selected supplier type from the database by the combo item's key, tells the
        /// host, then recomputes required fields from the new type.
        /// </summary>
        private void ComboBoxEdit_Tipo_Fornecedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            CALTARIX_Alterou_Tipo_Fornecedor_EventArg myEvent;

            if (comboBoxEdit_Tipo_Fornecedor.SelectedItem == null)
            {
                myTipo_Fornecedor = null;
            }
            else
            {
                ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myTipo_Fornecedor = new clsTipo_Fornecedor(Util.Sessao.Sessao_Atual, myConexao);
                myTipo_Fornecedor.ID = comboBoxEdit_Tipo_Fornecedor.CALTARIX_Pegar_Item().Chave;
                // A type that fails to load is treated like no type, which turns off its document
                // requirements.
                if (!myTipo_Fornecedor.Carregar()) { myTipo_Fornecedor = null; }
            }

            myEvent = new CALTARIX_Alterou_Tipo_Fornecedor_EventArg(myTipo_Fornecedor);
            CALTARIX_Alterou_Tipo_Fornecedor?.Invoke(sender, myEvent);

            Ajustar_Obrigatoriedades();
        }

        /// <summary>
        /// Registers or removes controls with the validator from the current coding mode, supplier
        /// type, commercial state and person type.
        /// </summary>
        private void Ajustar_Obrigatoriedades()
        {
            // Manual coding makes the code required and editable; automatic coding makes it
            // read-only and not required.
            if (radioGroup_Codificacao.EditValue.ToString() == "MANUAL")
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo, "Código");
                textEdit_Codigo.Properties.ReadOnly = false;
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Codigo);
                textEdit_Codigo.Properties.ReadOnly = true;
            }

            // Example: a type with Obrigatorio_Cnpj_Cpf, state "SP" and person FISICA registers
            // the tax field under "CPF"; with Sigla "EX" the field is removed whatever the person
            // type.
            if (myTipo_Fornecedor != null && myTipo_Fornecedor.Obrigatorio_Cnpj_Cpf)
            {
                if (myUF_Comercial.Sigla != "EX")
                {
                    if (radioGroup_Pessoa.EditValue.ToString() == "FISICA")
                        caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_CNPJ, "CPF");
                    else
                        caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_CNPJ, "CNPJ");
                }
                else
                {
                    caltarixValidacao.CALTARIX_Remover_Controle(textEdit_CNPJ);
                }
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_CNPJ);
            }

            // IE is required only when the type asks for it, the person is JURIDICA and Sigla is
            // not "EX"; every other combination removes it.
            if (myTipo_Fornecedor != null && myTipo_Fornecedor.Obrigatorio_Ie_Rg)
            {
                if (radioGroup_Pessoa.EditValue.ToString() == "JURIDICA")
                {
                    if (myUF_Comercial.Sigla != "EX")
                    {
                        caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_IE, "IE");
                    }
                    else
                    {
                        caltarixValidacao.CALTARIX_Remover_Controle(textEdit_IE);
                    }
                }
                else
                {
                    caltarixValidacao.CALTARIX_Remover_Controle(textEdit_IE);
                }
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_IE);
            }

            // Re-runs validation so the on-screen markers follow the new set of required controls.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Adds a format check to the tax ID field on top of the validator's required check; other
        /// controls keep the validator's default handling.
        /// </summary>
        private void CaltarixValidacao_CALTARIX_ValidandoCampo(object sender, CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs e)
        {
            if (e.Controle_Validado == textEdit_CNPJ)
            {
                if (!textEdit_CNPJ.Text.IsNullOrWhiteSpace())
                {
                    // The check follows the person type, so the same text can pass as a CNPJ and
                    // fail as a CPF.
                    if (radioGroup_Pessoa.EditValue.ToString() == "FISICA")
                    {
                        if (!textEdit_CNPJ.Text.CALTARIX_Eh_CPF_Valido())
                        {
                            e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;
                            e.Mensagem_de_Erro = idiomasCompartilhado.RES_LBL_00042;
                        }
                    }
                    else
                    {
                        if (!textEdit_CNPJ.Text.CALTARIX_Eh_CNPJ_Valido())
                        {
                            e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;
                            e.Mensagem_de_Erro = idiomasCompartilhado.RES_LBL_00041;
                        }
                    }
                }
                else
                {
                    // An empty field falls back to the validator's original message, so a required
                    // field shows its normal message instead of a format error set on an earlier
                    // pass.
                    e.Mensagem_de_Erro = e.Mensagem_de_Erro_Original;
                }
            }
        }

        /// <summary>
        /// Puts the caret in the code box, then returns the result of focusing the user control
        /// itself.
        /// </summary>
        public bool Focus()
        {
            textEdit_Codigo.Focus();
            return base.Focus();
        }

        /// <summary>
        /// Sets editability of the code and availability of the F3 search and CNPJ lookup to match
        /// the CRUD state.
        /// </summary>
        private void myCALTARIXCadastroCRUD_Fornecedor_CALTARIX_Estado_Mudou_Depois(object sender, CALTARIXCad_Estado_Depois_EventArgs e)
        {
            // While editing or creating, the code is open for typing or F3 search, and the CNPJ
            // lookup is disabled.
            if (e.Status_Cadastro == CALTARIXCadastroCRUD.eStatus_Cadastro.Editando)
            {
                textEdit_Codigo.Properties.ReadOnly = false;
                textEdit_Codigo.Focus();
                simpleButton_F3.Enabled = true;
                simpleButton_CNPJ.Enabled = false;
            }
            else if (e.Status_Cadastro == CALTARIXCadastroCRUD.eStatus_Cadastro.Editando)
            {
                if (radioGroup_Codificacao.EditValue.ToString() == "MANUAL")
                {
                    textEdit_Codigo.Properties.ReadOnly = false;
                }
                else
                {
                    textEdit_Codigo.Properties.ReadOnly = true;
                }

                simpleButton_F3.Enabled = false;
                simpleButton_CNPJ.Enabled = true;
            }
            else if (e.Status_Cadastro == CALTARIXCadastroCRUD.eStatus_Cadastro.Carregado)
            {
                // A loaded record keeps its code and coding mode fixed; only the CNPJ lookup stays
                // available.
                textEdit_Codigo.Properties.ReadOnly = true;
                radioGroup_Codificacao.Properties.ReadOnly = true;
                simpleButton_F3.Enabled = false;
                simpleButton_CNPJ.Enabled = true;
            }
            else if (e.Status_Cadastro == CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
            {
                textEdit_Codigo.Properties.ReadOnly = false;
                textEdit_Codigo.Focus();
                simpleButton_F3.Enabled = true;
                simpleButton_CNPJ.Enabled = false;
            }
        }

        private void Inicializar_Componentes()
        {
            // Fills whatever container the host places this control in.
            this.Dock = DockStyle.Fill;

            simpleButton_CNPJ.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Buscar, DevExpress.XtraEditors.ImageLocation.MiddleCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            // One connection serves all combo loads and the parameter read, and is closed once
            // they finish.
            var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            _ComboBoxEdit.Carregar_Tipo_Fornecedor(myConexao, comboBoxEdit_Tipo_Fornecedor, false, "<NÃO DEFINIDO>");
            _ComboBoxEdit.Carregar_Fornecedor_Grupos_Empresariais(myConexao, comboBoxEdit_Grupo_Empresarial, false, "<NÃO DEFINIDO>");
            _ComboBoxEdit.Carregar_Fornecedor_Situacoes(myConexao, comboBoxEdit_Situacao, false, "<NÃO DEFINIDO>");
            _ComboBoxEdit.Carregar_Situacao_Fornecimento(myConexao, comboBoxEdit_Situacao_Fornecimento, true, "<NÃO DEFINIDO>");
            // Standard text style lets the user type a business group that is not in the list;
            // Salvar stores the typed text, not an item key.
            comboBoxEdit_Grupo_Empresarial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

            comboBoxEdit_CRT.CALTARIX_Carregar_SPED_NFe_CRT(true, "<NÃO DEFINIDO>");

            // Supplier type becomes required only when the TIPO_FORN_OBRIGATORIO parameter equals
            // "1".
            if (BriveVan.Objetos.clsParametro.Pegar(myConexao, "TIPO_FORN_OBRIGATORIO", "").Valor == "1")
                caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_Fornecedor, "Tipo de Fornecedor");

            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Situacao, "Situação");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "Nome / Razão Social");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Fantasia, "Apelido / Fantasia");

            // The designer starts in automatic coding, so the code is normally not required at
            // startup.
            if (radioGroup_Codificacao.EditValue.ToString() == "MANUAL") caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo, "Código");

            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            myConexao.Fechar();

            // Applies the CPF/CNPJ labels and mask for the designer's default person type.
            Ajustar_Labels_Pessoa_Juridica_Fisica();
        }

        /// <summary>
        /// Physical persons get CPF labels and mask and no lookup button; legal persons get CNPJ
        /// labels, mask and the lookup button; state "EX" shows "Doc:" for either.
        /// </summary>
        private void Ajustar_Labels_Pessoa_Juridica_Fisica()
        {
            if (radioGroup_Pessoa.EditValue.ToString() == "FISICA")
            {
                layoutControlItem_Razao_Social.Text = "Nome:";
                layoutControlItem_Fantasia.Text = "Apelido:";
                if (myUF_Comercial.Sigla == "EX") layoutControlItem_CNPJ.Text = "Doc:"; else layoutControlItem_CNPJ.Text = "CPF:";
                layoutControlItem_IE.Text = "RG:";
                textEdit_CNPJ.CALTARIX_Mascarar_CPF();
                layoutControlItem_Buscar_CNPJ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlItem_Razao_Social.Text = "Razão Social:";
                layoutControlItem_Fantasia.Text = "Fantasia:";
                if (myUF_Comercial.Sigla == "EX") layoutControlItem_CNPJ.Text = "Doc:"; else layoutControlItem_CNPJ.Text = "CNPJ:";
                layoutControlItem_IE.Text = "IE:";
                textEdit_CNPJ.CALTARIX_Mascarar_CNPJ();
                layoutControlItem_Buscar_CNPJ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        public void Limpar()
        {
            this.CALTARIX_Limpar_Controles_TextEdit();
            this.CALTARIX_Limpar_Controles_CheckEdit();
            this.CALTARIX_Limpar_Controles_ToggleSwitch();
            Util.Diversos.Limpar_Controles_CALTARIXTextEditNumero(this);
            Util.Diversos.Limpar_Controles_DateEdit(this);
            // Resetting the radios fires their change handlers when the value differs, which
            // rebuilds labels, mask and required fields.
            radioGroup_Codificacao.EditValue = "SEQUENCIAL";
            radioGroup_Pessoa.EditValue = "FISICA";
            // Index -1 fires the type handler, which clears myTipo_Fornecedor and notifies the
            // host.
            comboBoxEdit_Tipo_Fornecedor.SelectedIndex = -1;
            comboBoxEdit_Situacao.SelectedIndex = -1;
            comboBoxEdit_Grupo_Empresarial.Text = string.Empty;
            // Index 0 is the undefined choice for these two combos, matching how Salvar reads
            // them.
            comboBoxEdit_Situacao_Fornecimento.SelectedIndex = 0;
            comboBoxEdit_CRT.SelectedIndex = 0;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        public void Carregar()
        {
            textEdit_Codigo.Text = myFornecedor.Codigo;

            // Person type is set before the tax ID so the CPF or CNPJ mask is already applied when
            // the text is assigned.
            if (myFornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica)
            {
                radioGroup_Pessoa.EditValue = "FISICA";
                textEdit_CNPJ.Text = myFornecedor.CPF;
            }
            else
            {
                radioGroup_Pessoa.EditValue = "JURIDICA";
                textEdit_CNPJ.Text = myFornecedor.CNPJ;
            }

            comboBoxEdit_Tipo_Fornecedor.CALTARIX_Posicionar_Item(myFornecedor.myDist_Dity_Fkey);
            Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Situacao, ((int)myFornecedor.Situacao).ToString());

            // A CRT of -1 is shown as index 0; any other value is located by its number as text,
            // e.g. 3 becomes "3".
            if ((short)myFornecedor.SPED_CRT == -1)
                comboBoxEdit_CRT.SelectedIndex = 0;
            else
                comboBoxEdit_CRT.CALTARIX_Posicionar_Item(System.Convert.ToInt16(myFornecedor.SPED_CRT).ToString());

            textEdit_IE.Text = myFornecedor.IE_RG;
            textEdit_IM.Text = myFornecedor.IM;
            textEdit_SUFRAMA.Text = myFornecedor.SUFRAMA;
            textEdit_Nome.Text = myFornecedor.Razao_Social;
            // Assigned after Nome so the loaded fantasy name replaces any copy made by the name
            // handler.
            textEdit_Fantasia.Text = myFornecedor.Fantasia;
            comboBoxEdit_Grupo_Empresarial.Text = myFornecedor.Grupo_Empresarial;
            // A supplier without a supply situation passes a null ID, and the combo falls back to
            // index 0.
            comboBoxEdit_Situacao_Fornecimento.CALTARIX_Posicionar_Item(myFornecedor.Situacao_Fornecimento?.ID, 0);

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// A new supplier made from a customer (frmCad_Fornecedor): person type, tax ID, names, IE, IM and SUFRAMA
        /// come from the customer.
        /// </summary>
        public void Preencher_Do_Cliente(clsCliente cliente)
        {
            bool bFisica = cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
            // Same order as Carregar: person type first so the tax ID gets the right mask.
            radioGroup_Pessoa.EditValue = bFisica ? "FISICA" : "JURIDICA";
            textEdit_CNPJ.Text = bFisica ? cliente.CPF : cliente.CNPJ;
            textEdit_Nome.Text = cliente.Razao_Social;
            textEdit_Fantasia.Text = cliente.Fantasia;
            textEdit_IE.Text = cliente.IE_RG;
            textEdit_IM.Text = cliente.IM;
            textEdit_SUFRAMA.Text = cliente.SUFRAMA;
        }

        public void Salvar()
        {
            // Only the field matching the person type is written; the other tax ID on the object
            // keeps its previous value.
            if (radioGroup_Pessoa.EditValue.ToString() == "FISICA")
            {
                myFornecedor.Tipo_Pessoa = clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                myFornecedor.CPF = textEdit_CNPJ.Text;
            }
            else
            {
                myFornecedor.Tipo_Pessoa = clsFornecedor.eTipo_Pessoa.Pessoa_Juridica;
                myFornecedor.CNPJ = textEdit_CNPJ.Text;
            }

            // Only the key is stored; the type object is not loaded from the database here.
            if (comboBoxEdit_Tipo_Fornecedor.SelectedIndex != -1)
                myFornecedor.Tipo_Fornecedor = new clsTipo_Fornecedor(null) { ID = comboBoxEdit_Tipo_Fornecedor.CALTARIX_Pegar_Item().Chave };
            else
                myFornecedor.Tipo_Fornecedor = null;

            myFornecedor.Situacao = (clsFornecedor.eSituacao)System.Convert.ToInt16(CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Situacao.SelectedItem));

            // Index 0 maps to Desconhecido; other items map through their key converted to short
            // and cast to the enum.
            if (comboBoxEdit_CRT.SelectedIndex == 0)
                myFornecedor.SPED_CRT = clsFornecedor.eSPED_CRT.Desconhecido;
            else
                myFornecedor.SPED_CRT = (clsFornecedor.eSPED_CRT)System.Convert.ToInt16(comboBoxEdit_CRT.CALTARIX_Pegar_Item().Chave);

            // Re-positions the CRT combo from the value just stored, using the same mapping as
            // Carregar.
            if ((short)myFornecedor.SPED_CRT == -1)
                comboBoxEdit_CRT.SelectedIndex = 0;
            else
                comboBoxEdit_CRT.CALTARIX_Posicionar_Item(System.Convert.ToInt16(myFornecedor.SPED_CRT).ToString());

            myFornecedor.IE_RG = textEdit_IE.Text;
            myFornecedor.IM = textEdit_IM.Text;
            myFornecedor.SUFRAMA = textEdit_SUFRAMA.Text;
            // The three name fields are trimmed; IE, IM and SUFRAMA are stored as typed.
            myFornecedor.Razao_Social = textEdit_Nome.Text.Trim();
            myFornecedor.Fantasia = textEdit_Fantasia.Text.Trim();
            myFornecedor.Grupo_Empresarial = comboBoxEdit_Grupo_Empresarial.Text.Trim();

            // Index 0 and -1 both store no supply situation.
            if (comboBoxEdit_Situacao_Fornecimento.SelectedIndex > 0)
                myFornecedor.Situacao_Fornecimento = new clsSituacao_Fornecimento(null) { ID = comboBoxEdit_Situacao_Fornecimento.CALTARIX_Pegar_Item().Chave };
            else
                myFornecedor.Situacao_Fornecimento = null;
        }

        public void Validar(clsRestricoes objRestricoes)
        {
            // Re-runs validation before the validator is handed to objRestricoes, so the
            // restrictions reflect the current field values.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            objRestricoes.Adicionar(caltarixValidacao);

            if (!myFornecedor.ID.IsNullOrWhiteSpace())
            {
                string Fornecedor = string.Empty;
                string Item = string.Empty;

                if (myFornecedor.Tipo_Fornecedor == null) Fornecedor = string.Empty; else Fornecedor = myFornecedor.Tipo_Fornecedor.ID;
                if (comboBoxEdit_Tipo_Fornecedor.SelectedIndex == -1) Item = string.Empty; else Item = comboBoxEdit_Tipo_Fornecedor.CALTARIX_Pegar_Item().Chave;

                if (comboBoxEdit_Situacao_Fornecimento.SelectedIndex == -1) Item = string.Empty; else Item = comboBoxEdit_Situacao_Fornecimento.CALTARIX_Pegar_Item().Chave;
            }
        }
    }
}
