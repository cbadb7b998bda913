/*
 * Binds one customer record (clsCliente) to a fixed set of editors: identity, person type, tax
 * registrations, classifications, withheld taxes, birth or foundation date and the ABC ratings.
 * The host passes in the customer, the CRUD controller and the commercial state through write-only
 * properties, then calls Limpar, Carregar, Validar and Salvar. Carregar copies the record into the
 * editors and Salvar copies it back. The CRUD controller's state changes decide which of the code
 * field, the coding radio group and the two buttons can be used. The selected customer type, the
 * person type and the state sigla together decide which fields caltarixValidacao treats as
 * required, and Ajustar_Obrigatoriedades reapplies that rule whenever one of them changes.
 */
using CALTARIX.Extensions;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static BriveVan.Componentes.CALTARIXEndereco_Completo;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscCad_Cliente_Fixo : UserControl, I_uscCad_Cliente
    {
        /// <summary>
        /// Customer being edited. Carregar, Salvar and Validar dereference it, so the Cliente
        /// setter must run before any of them.
        /// </summary>
        private clsCliente myCliente;
        public clsCliente Cliente { set => myCliente = value; }

        private CALTARIXCadastroCRUD myCALTARIXCadastroCRUD_Cliente;
        /// <summary>
        /// Write-only. Besides storing the controller, it subscribes to its state changes, so
        /// assigning it again adds a second subscription to the new instance.
        /// </summary>
        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente
        {
            set
            {
                myCALTARIXCadastroCRUD_Cliente = value;
                // From here on, every state change updates read-only flags and button availability
                // through MyCALTARIXCadastroCRUD_Cliente_CALTARIX_Estado_Mudou_Depois.
                myCALTARIXCadastroCRUD_Cliente.CALTARIX_Estado_Mudou_Depois += MyCALTARIXCadastroCRUD_Cliente_CALTARIX_Estado_Mudou_Depois;
            }
        }

        /// <summary>
        /// Starts as an empty clsEstado, so until UF_Comercial is set, the "EX" checks compare
        /// against whatever Sigla a new clsEstado has.
        /// </summary>
        private clsEstado myUF_Comercial = new clsEstado();
        public clsEstado UF_Comercial
        {
            set 
            {
                // Both calls below branch on Sigla == "EX", so required fields and captions are
                // recomputed as soon as the state changes.
                myUF_Comercial = value;
                Ajustar_Obrigatoriedades();
                Ajustar_Labels_Pessoa_Juridica_Fisica();
            }
        }

        /// <summary>
        /// Trims surrounding blanks before display; no zero padding is applied here, unlike the
        /// Enter search.
        /// </summary>
        public string Codigo { set => textEdit_Codigo.Text = value.Trim(); }

        public event EventHandler<CALTARIXCad_Busca_EventArgs> CALTARIX_Procurar;
        public event EventHandler<CALTARIX_Alterou_Tipo_Cliente_EventArg> CALTARIX_Alterou_Tipo_Cliente;
        public event EventHandler<CALTARIX_Consultou_CNPJ_EventArg> CALTARIX_Consultou_CNPJ;

        /// <summary>
        /// Customer type loaded from the database for the current combo selection. It is null when
        /// nothing is selected or loading failed, and Ajustar_Obrigatoriedades then treats
        /// CPF/CNPJ, IE/RG and date as optional.
        /// </summary>
        private clsTipo_Cliente myTipo_Cliente = null;

        public uscCad_Cliente_Fixo()
        {
            InitializeComponent();

            // Both the button and F3 in the code field end up here, so each request is reported to
            // listeners as Tecla_F3.
            simpleButton_F3.Click += delegate
            {
                CALTARIXCad_Busca_EventArgs myArgs = new CALTARIXCad_Busca_EventArgs();
                myArgs.Origem_Solicitacao = Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_F3;
                if (CALTARIX_Procurar != null)
                    CALTARIX_Procurar(this, myArgs);
            };

            textEdit_Codigo.KeyDown += delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A locked code field means the record is loaded or being edited with
                    // sequential coding, so Enter must not start a lookup.
                    if (textEdit_Codigo.Properties.ReadOnly)
                        return;

                    // With a controller attached, a search is allowed only in Novo or
                    // Descarregado. With no controller attached yet, the check is skipped and the
                    // search goes ahead.
                    if (myCALTARIXCadastroCRUD_Cliente != null && myCALTARIXCadastroCRUD_Cliente.CALTARIX_Estado_Atual != CALTARIXCadastroCRUD.eStatus_Cadastro.Novo
                                                            && myCALTARIXCadastroCRUD_Cliente.CALTARIX_Estado_Atual != CALTARIXCadastroCRUD.eStatus_Cadastro.Descarregado)
                        return;

                    if (!string.IsNullOrWhiteSpace(textEdit_Codigo.Text))
                    {
                        CALTARIXCad_Busca_EventArgs myArgs = new CALTARIXCad_Busca_EventArgs();
                        myArgs.Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_ENTER;
                        // Left-pads with zeros to the field's MaxLength, which the designer sets
                        // to 6: typing " 42" searches for "000042". PadLeft never truncates, and
                        // MaxLength keeps input at 6 characters or fewer.
                        myArgs.Codigo_1 = textEdit_Codigo.Text.Trim().PadLeft(textEdit_Codigo.Properties.MaxLength, '0');
                        if (CALTARIX_Procurar != null)
                            CALTARIX_Procurar(this, myArgs);
                    }
                }
                else if (e.KeyCode == Keys.F3)
                {
                    if (textEdit_Codigo.Properties.ReadOnly)
                        return;

                    // Reuses the button's handler so the F3 key and the button raise the same
                    // event.
                    simpleButton_F3.PerformClick();
                }
            };

            // Runs on every change to the name while the box is ticked. Code that writes Nome and
            // then Fantasia (Carregar, the CNPJ lookup, Preencher_Do_Fornecedor) therefore ends
            // with the explicit Fantasia value, because the second write overwrites the copy.
            textEdit_Nome.TextChanged += delegate
            {
                if (checkEdit_Copiar_Fantasia.Checked)
                    textEdit_Fantasia.Text = textEdit_Nome.Text;
            };

            radioGroup_Codificacao.EditValueChanged += delegate
            {
                // Switching between manual and sequential coding adds or removes the code field
                // from validation and toggles its read-only state while editing.
                Ajustar_Obrigatoriedades();
            };
            radioGroup_Pessoa.EditValueChanged += delegate
            {
                // Captions and the CPF/CNPJ mask go first; the required-field rules then use the
                // new person type.
                Ajustar_Labels_Pessoa_Juridica_Fisica();
                Ajustar_Obrigatoriedades();

                // Only in Carregado or Editando does the person type also drive the
                // non-contributor flag: FISICA ticks it, any other value clears it. Carregar sets
                // the person type before it assigns Nao_Contribuinte_ICMS, so the stored flag
                // still wins when a record is loaded.
                if (myCALTARIXCadastroCRUD_Cliente.CALTARIX_Estado_Atual == Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Carregado ||
                    myCALTARIXCadastroCRUD_Cliente.CALTARIX_Estado_Atual == Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Editando)
                {
                    if (radioGroup_Pessoa.EditValue.ToString() == "FISICA")
                        checkEdit_Class_Nao_Contribuinte.Checked = true;
                    else
                        checkEdit_Class_Nao_Contribuinte.Checked = false;
                }
            };

            dateEdit_Nascimento.ButtonClick += delegate(object s, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
            {
                // Only the Glyph-kind button clears the date, and only when the editor is
                // writable; other buttons keep their default behaviour.
                if (!dateEdit_Nascimento.ReadOnly)
                    if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
                        dateEdit_Nascimento.EditValue = null;
            };

            simpleButton_CNPJ.Click += delegate (object s, EventArgs e)
            {
                // A new lookup component is created for each click and disposed after the try
                // block.
                CALTARIX.Winforms.Componentes.ReceitaWs.CALTARIXReceitaWs myReceitaWs = new CALTARIX.Winforms.Componentes.ReceitaWs.CALTARIXReceitaWs();

                try
                {
                    // The CNPJ is passed without its formatting. When Consulta comes back null,
                    // the fields stay unchanged and no event is raised.
                    myReceitaWs.Consultar(textEdit_CNPJ.Text.CALTARIX_Pegar_CNPJ_Sem_Formatacao());
                    if (myReceitaWs.Consulta != null)
                    {
                        textEdit_Nome.Text = myReceitaWs.Consulta.Retorno.nome;
                        textEdit_Fantasia.Text = myReceitaWs.Consulta.Retorno.fantasia;

                        // Listeners get the whole lookup result, so they can fill fields this
                        // control does not own.
                        CALTARIX_Consultou_CNPJ_EventArg myArgs = new CALTARIX_Consultou_CNPJ_EventArg(myReceitaWs.Consulta.Retorno);
                        // The button, not this control, is passed as sender.
                        if (CALTARIX_Consultou_CNPJ != null)
                            CALTARIX_Consultou_CNPJ(s, myArgs);
                    }
                }
                catch { }

                myReceitaWs.Dispose();
            };

            comboBoxEdit_Tipo_Cliente.SelectedIndexChanged += ComboBoxEdit_Tipo_Cliente_SelectedIndexChanged;

            caltarixValidacao.CALTARIX_ValidandoCampo += CaltarixValidacao_CALTARIX_ValidandoCampo;

            Inicializar_Componentes();
        }

        private void ComboBoxEdit_Tipo_Cliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            CALTARIX_Alterou_Tipo_Cliente_EventArg myArgs;

            // A cleared selection drops the loaded type, so every type-dependent requirement is
            // removed below.
            if (comboBoxEdit_Tipo_Cliente.SelectedItem == null)
            {
                myTipo_Cliente = null;
            }
            else
            {
                // The type is read from the database on each selection change, keyed by the combo
                // item's Chave. If Carregar returns false, the result counts as no type.
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myTipo_Cliente = new clsTipo_Cliente(Util.Sessao.Sessao_Atual, myConexao);
                myTipo_Cliente.ID = comboBoxEdit_Tipo_Cliente.CALTARIX_Pegar_Item().Chave;
                if (!myTipo_Cliente.Carregar())
                {
                    myTipo_Cliente = null;
                }
            }

            // Listeners get the loaded type, or null, before the requirements are recomputed.
            myArgs = new CALTARIX_Alterou_Tipo_Cliente_EventArg(myTipo_Cliente);
            if (CALTARIX_Alterou_Tipo_Cliente != null)
                CALTARIX_Alterou_Tipo_Cliente(sender, myArgs);

            // Must follow the assignment of myTipo_Cliente, because the requirement checks read
            // it.
            Ajustar_Obrigatoriedades();
        }

        /// <summary>
        /// Recomputes which fields caltarixValidacao requires. Example: a type that requires
        /// CPF/CNPJ, state sigla "SP" and person type FISICA registers textEdit_CNPJ with the
        /// message "CPF". With sigla "EX", the field is removed instead.
        /// </summary>
        private void Ajustar_Obrigatoriedades()
        {
            //Codificação
            bool bEmEdicao = myCALTARIXCadastroCRUD_Cliente != null && myCALTARIXCadastroCRUD_Cliente.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Editando;
            // The code is required only with manual coding. Its read-only flag is changed here
            // only while editing; for other states the CRUD state handler sets it.
            if (radioGroup_Codificacao.EditValue.ToString() == "MANUAL")
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo, Mensagens_Telas.uscCad_Cliente_Fixo__Val_Codigo);
                if (bEmEdicao)
                    textEdit_Codigo.ReadOnly = false;
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Codigo);
                if (bEmEdicao)
                    textEdit_Codigo.ReadOnly = true;
            }

            //CNPJ/CPF preenchimento
            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_CNPJ_CPF)
            {
                // For state sigla "EX", the CPF/CNPJ field is never required, whatever the
                // customer type says.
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

            //IE/RG preenchimento
            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_IE_RG)
            {
                // IE/RG is required only for JURIDICA outside "EX". For FISICA the RG is always
                // optional.
                if (radioGroup_Pessoa.EditValue.ToString() == "JURIDICA")
                {
                    if (myUF_Comercial.Sigla != "EX")
                    {
                        caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_IE_RG, "IE");
                    }
                    else
                    {
                        caltarixValidacao.CALTARIX_Remover_Controle(textEdit_IE_RG);
                    }
                }
                else
                {
                    caltarixValidacao.CALTARIX_Remover_Controle(textEdit_IE_RG);
                }
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_IE_RG);
            }

            //Data de Nascimento/Fundação preenchimento
            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_Data_Nascimento)
            {
                // The date is required for both person types when the type asks for it; only the
                // message differs between foundation and birth date.
                if (radioGroup_Pessoa.EditValue.ToString() == "JURIDICA")
                    caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Nascimento, Mensagens_Telas.uscCad_Cliente_Fixo__Val_Data_Fundacao);
                else
                    caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Nascimento, Mensagens_Telas.uscCad_Cliente_Fixo__Val_Data_Nascimento);
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(dateEdit_Nascimento);
            }

            // Reruns validation without showing messages, so the required markers match the new
            // rules at once.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void CaltarixValidacao_CALTARIX_ValidandoCampo(object sender, Componentes.CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs e)
        {
            // Checks the tax number's check digits only when something is typed; an empty field
            // falls through to the plain required check.
            if (e.Controle_Validado == textEdit_CNPJ)
            {
                if (!textEdit_CNPJ.Text.IsNullOrWhiteSpace())
                {
                    // The format checked follows the selected person type: CPF for FISICA, CNPJ
                    // otherwise. A valid number leaves the event arguments unchanged.
                    if (radioGroup_Pessoa.EditValue.ToString() == "FISICA")
                    {
                        if (!textEdit_CNPJ.Text.CALTARIX_Eh_CPF_Valido())
                        {
                            e.Tipo_Validacao = Componentes.CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;
                            e.Mensagem_de_Erro = Compartilhado.RES_LBL_00042;
                        }
                    }
                    else
                    {
                        if (!textEdit_CNPJ.Text.CALTARIX_Eh_CNPJ_Valido())
                        {
                            e.Tipo_Validacao = Componentes.CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;
                            e.Mensagem_de_Erro = Compartilhado.RES_LBL_00041;
                        }
                    }
                }
                else
                {
                    // Puts back the message the field was registered with ("CPF" or "CNPJ"), which
                    // may have been replaced by an invalid-number message on an earlier pass.
                    e.Mensagem_de_Erro = e.Mensagem_de_Erro_Original;
                }
            }
        }

        /// <summary>
        /// Hides the base Focus so callers land in the code field. The returned value is the base
        /// call's result for the user control itself.
        /// </summary>
        public new bool Focus()
        {
            textEdit_Codigo.Focus();
            return base.Focus();
        }

        private void MyCALTARIXCadastroCRUD_Cliente_CALTARIX_Estado_Mudou_Depois(object sender, CALTARIXCad_Estado_Depois_EventArgs e)
        {
            // Novo and Descarregado behave the same: code and coding mode are open, search is on
            // and the CNPJ lookup is off.
            if (e.Status_Cadastro == Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
            {
                textEdit_Codigo.Properties.ReadOnly = false;
                radioGroup_Codificacao.Properties.ReadOnly = false;
                textEdit_Codigo.Focus();
                simpleButton_F3.Enabled = true;
                simpleButton_CNPJ.Enabled = false;
            }
            else if (e.Status_Cadastro == Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Editando)
            {
                // While editing, the coding mode can change. The code stays writable only for
                // MANUAL, and search is off because the record is already chosen.
                radioGroup_Codificacao.Properties.ReadOnly = false;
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
            else if (e.Status_Cadastro == Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Carregado)
            {
                // A loaded record locks the code and the coding mode but still allows a CNPJ
                // lookup.
                textEdit_Codigo.Properties.ReadOnly = true;
                radioGroup_Codificacao.Properties.ReadOnly = true;
                simpleButton_F3.Enabled = false;
                simpleButton_CNPJ.Enabled = true;
            }
            else if (e.Status_Cadastro == Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Descarregado)
            {
                textEdit_Codigo.Properties.ReadOnly = false;
                radioGroup_Codificacao.Properties.ReadOnly = false;
                textEdit_Codigo.Focus();
                simpleButton_F3.Enabled = true;
                simpleButton_CNPJ.Enabled = false;
            }

        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            //STYLES
            simpleButton_CNPJ.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Buscar, DevExpress.XtraEditors.ImageLocation.MiddleCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            // One connection serves all four combo loads and is closed after the Retencoes list is
            // built.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            comboBoxEdit_Tipo_Cliente.CALTARIX_Carregar_Tipo_Cliente(myConexao, false, "<NÃO DEFINIDO>");
            BriveVan._Componentes._Util._ComboBoxEdit.Carregar_Canal(myConexao, comboBoxEdit_Canal, true);
            BriveVan._Componentes._Util._ComboBoxEdit.Carregar_Cliente_Grupos_Empresariais(myConexao, comboBoxEdit_Grupo_Empresarial, false, "<NÃO DEFINIDO>");
            BriveVan._Componentes._Util._ComboBoxEdit.Carregar_Cliente_Situacoes(myConexao, comboBoxEdit_Situacao, false, "<NÃO DEFINIDO>");

            //COMBO ABC
            comboBoxEdit_Grupo_Empresarial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            comboBoxEdit_ABC.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            comboBoxEdit_ABC.Properties.BeginUpdate();
            // The leading empty entry at index 0 is the "not rated" choice. Carregar and Salvar
            // move the rating as plain Text, so an empty rating maps back to this entry.
            comboBoxEdit_ABC.Properties.Items.Add(string.Empty);
            comboBoxEdit_ABC.Properties.Items.Add("A");
            comboBoxEdit_ABC.Properties.Items.Add("B");
            comboBoxEdit_ABC.Properties.Items.Add("C");
            comboBoxEdit_ABC.Properties.Items.Add("D");
            comboBoxEdit_ABC.Properties.Items.Add("E");
            comboBoxEdit_ABC.Properties.EndUpdate();
            // Sets the initial selection to the empty entry.
            comboBoxEdit_ABC.SelectedIndex = 0;
            
            //COMBO ABC POTENCIAL
            comboBoxEdit_ABC_Potencial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            comboBoxEdit_ABC_Potencial.Properties.BeginUpdate();
            comboBoxEdit_ABC_Potencial.Properties.Items.Add(string.Empty);
            comboBoxEdit_ABC_Potencial.Properties.Items.Add("A");
            comboBoxEdit_ABC_Potencial.Properties.Items.Add("B");
            comboBoxEdit_ABC_Potencial.Properties.Items.Add("C");
            comboBoxEdit_ABC_Potencial.Properties.Items.Add("D");
            comboBoxEdit_ABC_Potencial.Properties.Items.Add("E");
            comboBoxEdit_ABC_Potencial.Properties.EndUpdate();
            // Sets the initial selection to the empty entry, as for the ABC combo.
            comboBoxEdit_ABC_Potencial.SelectedIndex = 0;

            //RETENÇÕES
            checkedComboBoxEdit_Retencoes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            checkedComboBoxEdit_Retencoes.Properties.SelectAllItemVisible = false;
            checkedComboBoxEdit_Retencoes.Properties.BeginUpdate();
            // Each item's value equals its caption. Retencao_Marcada and Exibir_Retencoes match on
            // these strings, as do the sigla lists built in Carregar and Salvar.
            checkedComboBoxEdit_Retencoes.Properties.Items.Add("ISSQN", "ISSQN");
            checkedComboBoxEdit_Retencoes.Properties.Items.Add("INSS", "INSS");
            checkedComboBoxEdit_Retencoes.Properties.Items.Add("IRRF", "IRRF");
            checkedComboBoxEdit_Retencoes.Properties.Items.Add("PIS", "PIS");
            checkedComboBoxEdit_Retencoes.Properties.Items.Add("COFINS", "COFINS");
            checkedComboBoxEdit_Retencoes.Properties.Items.Add("CSLL", "CSLL");
            checkedComboBoxEdit_Retencoes.Properties.EndUpdate();
            myConexao.Fechar();

            //ADICIONAR COMPONENTES A VALIDAR
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_Cliente, Mensagens_Telas.uscCad_Cliente_Fixo__Val_Tipo_Cliente);
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Situacao, Mensagens_Telas.uscCad_Cliente_Fixo__Val_Situacao);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, Mensagens_Telas.uscCad_Cliente_Fixo__Val_Nome);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Fantasia, Mensagens_Telas.uscCad_Cliente_Fixo__Val_Apelido);
            // The code requirement is registered only for manual coding; later switches are
            // handled by Ajustar_Obrigatoriedades.
            if (radioGroup_Codificacao.EditValue.ToString() == "MANUAL")
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo, Mensagens_Telas.uscCad_Cliente_Fixo__Val_Codigo);

            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Applies captions and the CPF/CNPJ mask for the radio group's initial value.
            Ajustar_Labels_Pessoa_Juridica_Fisica();
        }

        private void Ajustar_Labels_Pessoa_Juridica_Fisica()
        {
            if (radioGroup_Pessoa.EditValue.ToString() == "FISICA")
            {
                layoutControlItem_Razao_Social.Text = Mensagens_Telas.uscCad_Cliente_Fixo__PF_Nome + ":";
                layoutControlItem_Fantasia.Text = Mensagens_Telas.uscCad_Cliente_Fixo__PF_Apelido + ":";
                // For state sigla "EX", the tax field is captioned "Doc:" for either person type,
                // although the CPF mask is still applied below.
                if (myUF_Comercial.Sigla == "EX")
                    layoutControlItem_CNPJ.Text = "Doc:";
                else
                    layoutControlItem_CNPJ.Text = "CPF:";
                layoutControlItem_IE.Text = "RG:";
                layoutControlItem_Nascimento.Text = Mensagens_Telas.uscCad_Cliente_Fixo__PF_Nascimento + ":";
                textEdit_CNPJ.CALTARIX_Mascarar_CPF();
                // The CNPJ lookup button is hidden for FISICA and shown for any other person type.
                layoutControlItem_Buscar_CNPJ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlItem_Razao_Social.Text = Mensagens_Telas.uscCad_Cliente_Fixo__PJ_Nome + ":";
                layoutControlItem_Fantasia.Text = Mensagens_Telas.uscCad_Cliente_Fixo__PJ_Apelido + ":";
                if (myUF_Comercial.Sigla == "EX")
                    layoutControlItem_CNPJ.Text = "Doc:";
                else
                    layoutControlItem_CNPJ.Text = "CNPJ:";
                layoutControlItem_IE.Text = "IE:";
                layoutControlItem_Nascimento.Text = Mensagens_Telas.uscCad_Cliente_Fixo__PJ_Nascimento + ":";
                textEdit_CNPJ.CALTARIX_Mascarar_CNPJ();
                layoutControlItem_Buscar_CNPJ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        public void Limpar()
        {
            // Clears the editors generically first; the lines after it then reset the fields that
            // need a value other than empty.
            this.CALTARIX_Limpar_Controles_TextEdit();
            this.CALTARIX_Limpar_Controles_CheckEdit();
            this.CALTARIX_Limpar_Controles_ToggleSwitch();
            Util.Diversos.Limpar_Controles_CALTARIXTextEditNumero(this);
            Util.Diversos.Limpar_Controles_DateEdit(this);
            // Each of these assignments can fire the EditValueChanged handlers, which recompute
            // captions and required fields for the reset values.
            radioGroup_Codificacao.EditValue = "SEQUENCIAL";
            radioGroup_Pessoa.EditValue = "FISICA";
            // Matches the default that the person-type handler applies to FISICA.
            checkEdit_Class_Nao_Contribuinte.Checked = true;
            comboBoxEdit_Tipo_Cliente.SelectedIndex = -1;
            comboBoxEdit_Situacao.SelectedIndex = -1;
            comboBoxEdit_Grupo_Empresarial.Text = string.Empty;
            // An empty list joins to an empty string, which unchecks every retention.
            Exibir_Retencoes(new List<string>());

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Exibir_Retencoes(List<string> lstSiglas)
        {
            // Joins the siglas with the separator character followed by a space. With ',' as the
            // separator, ["ISSQN", "PIS"] becomes "ISSQN, PIS", and that text sets the checked
            // items.
            checkedComboBoxEdit_Retencoes.SetEditValue(string.Join($"{checkedComboBoxEdit_Retencoes.Properties.SeparatorChar} ", lstSiglas));
        }

        private bool Retencao_Marcada(string sSigla)
        {
            // Returns the state of the first item whose value matches the sigla. An unknown sigla
            // returns false.
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem myItem in checkedComboBoxEdit_Retencoes.Properties.Items)
            {
                if (myItem.Value.ToString() == sSigla)
                    return myItem.CheckState == CheckState.Checked;
            }
            return false;
        }

        public void Carregar()
        {
            // Person type is set before the number so the mask for that type is in place when the
            // number is written.
            textEdit_Codigo.Text = myCliente.Codigo;
            if (myCliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica)
            {
                radioGroup_Pessoa.EditValue = "FISICA";
                textEdit_CNPJ.Text = myCliente.CPF;
            }
            else
            {
                radioGroup_Pessoa.EditValue = "JURIDICA";
                textEdit_CNPJ.Text = myCliente.CNPJ;
            }

            // An unknown key falls back to the given index: -1 (no selection) for type and
            // situation, and 0 (the first item) for channel. Salvar reads index 0 as "no channel".
            comboBoxEdit_Tipo_Cliente.CALTARIX_Posicionar_Item(myCliente.Cust_cuty_fkey, -1);
            // The situation combo is keyed by the enum's integer value as text, so the reverse
            // conversion in Salvar must stay consistent with it.
            Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Situacao, ((int)myCliente.Situacao).ToString(), -1);
            Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Canal, myCliente.Cust_cana_fkey, 0);

            checkEdit_Class_Nao_Contribuinte.Checked = myCliente.Nao_Contribuinte_ICMS;
            checkEdit_Class_SN.Checked = myCliente.Simples_Nacional;
            checkEdit_Class_MEI.Checked = myCliente.MEI;

            List<string> lstRetencoes = new List<string>();
            if (myCliente.ISSQN_Retido_Fonte)
                lstRetencoes.Add("ISSQN");
            if (myCliente.INSS_Retido_Fonte)
                lstRetencoes.Add("INSS");
            if (myCliente.IRRF_Retido_Fonte)
                lstRetencoes.Add("IRRF");
            if (myCliente.PIS_Retido_Fonte)
                lstRetencoes.Add("PIS");
            if (myCliente.COFINS_Retido_Fonte)
                lstRetencoes.Add("COFINS");
            if (myCliente.CSLL_Retido_Fonte)
                lstRetencoes.Add("CSLL");
            Exibir_Retencoes(lstRetencoes);

            textEdit_IE_RG.Text = myCliente.IE_RG;
            textEdit_IM.Text = myCliente.IM;
            textEdit_IP.Text = myCliente.IP;
            textEdit_SUFRAMA.Text = myCliente.SUFRAMA;

            // DateTime.MinValue means no date and shows as an empty editor; Salvar writes MinValue
            // back when the editor is empty.
            if (myCliente.Data_Nascimento_Fundacao != DateTime.MinValue)
                dateEdit_Nascimento.DateTime = myCliente.Data_Nascimento_Fundacao;
            else
                dateEdit_Nascimento.EditValue = null;

            // Nome is written before Fantasia, so the stored Fantasia wins over the copy from the
            // Copiar_Fantasia box.
            textEdit_Nome.Text = myCliente.Razao_Social;
            textEdit_Fantasia.Text = myCliente.Fantasia;
            comboBoxEdit_Grupo_Empresarial.Text = myCliente.Grupo_Empresarial;
            comboBoxEdit_ABC.Text = myCliente.ABC;
            comboBoxEdit_ABC_Potencial.Text = myCliente.ABC_Potencial;

            // Refreshes the validation markers for the loaded values without showing messages.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Only the CPF or the CNPJ is written, depending on person type. The other field on
        /// myCliente keeps its previous value.
        /// </summary>
        /// <summary>
        /// A new customer made from a supplier (frmCad_Cliente): person type, tax ID, names, IE, IM and SUFRAMA come
        /// from the supplier.
        /// </summary>
        public void Preencher_Do_Fornecedor(clsFornecedor fornecedor)
        {
            // Only the listed fields are copied. IP, date, classifications, retentions and combos
            // are left as they were.
            bool bFisica = fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
            // Set first so that, when the value changes, the person-type handler applies the
            // matching mask and rules before the number is written.
            radioGroup_Pessoa.EditValue = bFisica ? "FISICA" : "JURIDICA";
            textEdit_CNPJ.Text = bFisica ? fornecedor.CPF : fornecedor.CNPJ;
            textEdit_Nome.Text = fornecedor.Razao_Social;
            textEdit_Fantasia.Text = fornecedor.Fantasia;
            textEdit_IE_RG.Text = fornecedor.IE_RG;
            textEdit_IM.Text = fornecedor.IM;
            textEdit_SUFRAMA.Text = fornecedor.SUFRAMA;
        }

        public void Salvar()
        {
            // Only the CPF or the CNPJ is written, depending on person type; the other field keeps
            // its previous value on myCliente.
            if (radioGroup_Pessoa.EditValue.ToString() == "FISICA")
            {
                myCliente.Tipo_Pessoa = clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                myCliente.CPF = textEdit_CNPJ.Text;
            }
            else
            {
                myCliente.Tipo_Pessoa = clsCliente.eTipo_Pessoa.Pessoa_Juridica;
                myCliente.CNPJ = textEdit_CNPJ.Text;
            }

            // Only the ID is set on the new type object, taken from the selected item's Chave.
            myCliente.Tipo_Cliente = new clsTipo_Cliente(null) { ID = comboBoxEdit_Tipo_Cliente.CALTARIX_Pegar_Item().Chave };
            // The situation key is parsed as a 16-bit integer and cast to the enum, mirroring how
            // Carregar positions the combo.
            myCliente.Situacao = (clsCliente.eSituacao)Convert.ToInt16(CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Situacao.SelectedItem));

            // Index 0 is the channel list's leading entry and is stored as no channel (null).
            if (comboBoxEdit_Canal.SelectedIndex == 0)
                myCliente.CRM_Canal = null;
            else
                myCliente.CRM_Canal = new clsCRM_Canal(null) { ID = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Canal.SelectedItem) };

            myCliente.Nao_Contribuinte_ICMS = checkEdit_Class_Nao_Contribuinte.Checked;
            myCliente.Simples_Nacional = checkEdit_Class_SN.Checked;
            myCliente.MEI = checkEdit_Class_MEI.Checked;

            // Each flag is true only when the matching item is checked; see Retencao_Marcada.
            myCliente.ISSQN_Retido_Fonte = Retencao_Marcada("ISSQN");
            myCliente.INSS_Retido_Fonte = Retencao_Marcada("INSS");
            myCliente.IRRF_Retido_Fonte = Retencao_Marcada("IRRF");
            myCliente.PIS_Retido_Fonte = Retencao_Marcada("PIS");
            myCliente.COFINS_Retido_Fonte = Retencao_Marcada("COFINS");
            myCliente.CSLL_Retido_Fonte = Retencao_Marcada("CSLL");

            myCliente.IE_RG = textEdit_IE_RG.Text;
            myCliente.IM = textEdit_IM.Text;
            myCliente.IP = textEdit_IP.Text;
            myCliente.SUFRAMA = textEdit_SUFRAMA.Text;

            // An empty date editor is stored as DateTime.MinValue, the same value Carregar reads
            // as no date.
            if (dateEdit_Nascimento.EditValue != null)
                myCliente.Data_Nascimento_Fundacao = dateEdit_Nascimento.DateTime;
            else
                myCliente.Data_Nascimento_Fundacao = DateTime.MinValue;

            // Name, fantasy name and group are trimmed; the tax registration fields are stored as
            // typed.
            myCliente.Razao_Social = textEdit_Nome.Text.Trim();
            myCliente.Fantasia = textEdit_Fantasia.Text.Trim();
            myCliente.Grupo_Empresarial = comboBoxEdit_Grupo_Empresarial.Text.Trim();

            myCliente.ABC = comboBoxEdit_ABC.Text;
            myCliente.ABC_Potencial = comboBoxEdit_ABC_Potencial.Text;
        }

        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
            // Refreshes validation and hands the validator to the restrictions, which collect its
            // pending errors.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            objRestricoes.Adicionar(caltarixValidacao);

            // For an existing customer (non-empty ID), a change of customer type adds a
            // restriction tied to the permission key below.
            if (!myCliente.ID.IsNullOrWhiteSpace()) // Já está instanciado
            {
                string Tipo_Cliente = string.Empty;
                string Cliente_Tela = string.Empty;

                // Both sides are compared as key strings, with empty meaning none. Example: stored
                // type "3" and no selection on screen gives "3" against "", which adds the
                // restriction.
                if (myCliente.Tipo_Cliente == null)
                    Tipo_Cliente = string.Empty;
                else
                    Tipo_Cliente = myCliente.Tipo_Cliente.ID;

                if (comboBoxEdit_Tipo_Cliente.SelectedIndex == -1)
                    Cliente_Tela = string.Empty;
                else
                    Cliente_Tela = comboBoxEdit_Tipo_Cliente.CALTARIX_Pegar_Item().Chave;

                // The stored side is myCliente.Tipo_Cliente. Salvar overwrites it with the screen
                // value, so a change is detected only when Validar runs before Salvar.
                if (Tipo_Cliente != Cliente_Tela)
                    objRestricoes.Adicionar(Mensagens_Telas.uscCad_Cliente_Fixo__Aut_Tipo_Cliente, "DRTV_CADCLI_EDITAR_TIPO_CLIENTE");
            }
        }
    }
}
