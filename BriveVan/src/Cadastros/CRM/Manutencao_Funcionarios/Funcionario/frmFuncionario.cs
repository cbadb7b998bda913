/*
 * Sets up the window used to view and edit one employee's record: identity, documents, contacts,
 * address, working hours, bank details, photo and several permission-gated tabs. The constructor
 * builds the designer controls, then Inicializar_Componentes configures them, then the constructor
 * wires the event handlers. Inicializar_Componentes opens one database connection and reuses it
 * for every permission check and every lookup load before closing it. It turns each tab on or off
 * from the user's access, and the constructor's tab-changing handler then stops the user from
 * opening a disabled tab. Cost-center and photo handlers keep extra state in the controls' Tag
 * properties beside the visible value.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public partial class frmFuncionario : XtraForm
    {
        #region Variáveis Locais
        private uscFuncionario_Dicionario myUscFuncionario_Dicionario;
        /// <summary>
        /// Address editor created when the form is constructed; Inicializar_Componentes docks it
        /// inside xtraUserControl_Endereco, so it appears on the address tab.
        /// </summary>
        private BriveVan.Componentes.CALTARIXEndereco_Completo myEndereco_Pessoal = new BriveVan.Componentes.CALTARIXEndereco_Completo();
        #endregion
        #region Componentes
        private IContainer components;
        private LayoutControl layoutControl_Principal;
        private DateEdit dateEdit_Desligamento;
        private DateEdit dateEdit_Admissao;
        private SimpleButton simpleButton_Novo;
        private SimpleButton simpleButton_Abrir;
        private PictureEdit pictureEdit_Foto;
        private TextEdit textEdit_Matricula;
        private TextEdit textEdit_Ramal_02;
        private TextEdit textEdit_Ramal_01;
        private TextEdit textEdit_Email_Comercial;
        private TextEdit textEdit_Tel_Comercial;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Departamento caltarixFiltro_Departamento;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cargo caltarixFiltro_Cargo;
        private TextEdit textEdit_Fantasia;
        private TextEdit textEdit_Nome;
        private RadioGroup radioGroup_Situacao;
        private TextEdit textEdit_Codigo;
        private LayoutControlGroup Root;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem_Fantasia;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem_Razao_Social;
        private EmptySpaceItem emptySpaceItem3;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private EmptySpaceItem emptySpaceItem6;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem4;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlGroup layoutControlGroup4;
        private XtraUserControl xtraUserControl_Endereco;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlGroup layoutControlGroup5;
        private TextEdit textEdit_Email;
        private TextEdit textEdit_Celular_Pessoal;
        private TextEdit textEdit_FAX;
        private TextEdit textEdit_Fone_Pessoal;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem14;
        private TextEdit textEdit_Site;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlGroup layoutControlGroup_Aba_Remuneracao;
        private ComboBoxEdit comboBoxEdit_Nacionalidade;
        private LayoutControlItem layoutControlItem21;
        private DateEdit dateEdit_Nascimento;
        private ComboBoxEdit comboBoxEdit_Genero;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem23;
        private ComboBoxEdit comboBoxEdit_Grau_Instrucao;
        private ComboBoxEdit comboBoxEdit_Estado_Civil;
        private TextEdit textEdit_Nome_Pai;
        private TextEdit textEdit_Nome_Mae;
        private TextEdit textEdit_Natural_De;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem27;
        private LayoutControlItem layoutControlItem28;
        private LayoutControlGroup layoutControlGroup9;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe;
        private LayoutControlItem layoutControlItem29;
        private LayoutControlGroup layoutControlGroup8;
        private ComboBoxEdit comboBoxEdit_Tipo_Contrato;
        private LayoutControlItem layoutControlItem30;
        private TimeEdit timeEdit_Jornada_Saida;
        private TimeEdit timeEdit_Jornada_Almoco_Entrada;
        private TimeEdit timeEdit_Jornada_Almoco_Saida;
        private TimeEdit timeEdit_Jornada_Entrada;
        private ComboBoxEdit comboBoxEdit_Empreitada;
        private LayoutControlItem layoutControlItem31;
        private LayoutControlItem layoutControlItem32;
        private LayoutControlItem layoutControlItem33;
        private LayoutControlItem layoutControlItem34;
        private LayoutControlItem layoutControlItem35;
        private EmptySpaceItem emptySpaceItem10;
        private MemoEdit memoEdit_Periculosidade;
        private LayoutControlItem layoutControlItem36;
        private TextEdit textEdit_Jornada;
        private LayoutControlItem layoutControlItem37;
        private LayoutControlGroup layoutControlGroup10;
        private TextEdit textEdit_CNH_Categorias;
        private TextEdit textEdit_CNH;
        private TextEdit textEdit_RG_Emissor;
        private TextEdit textEdit_CTPS;
        private TextEdit textEdit_CPF;
        private TextEdit textEdit_RG;
        private LayoutControlItem layoutControlItem38;
        private LayoutControlItem layoutControlItem39;
        private LayoutControlItem layoutControlItem40;
        private LayoutControlItem layoutControlItem41;
        private LayoutControlItem layoutControlItem42;
        private LayoutControlItem layoutControlItem43;
        private MemoEdit memoEdit_Memo_Saude;
        private ComboBoxEdit comboBoxEdit_Tipo_Sanguineo;
        private LayoutControlGroup layoutControlGroup11;
        private LayoutControlItem layoutControlItem44;
        private LayoutControlItem layoutControlItem45;
        private EmptySpaceItem emptySpaceItem1;
        private SvgImageBox svgImageBox1;
        private LayoutControlItem layoutControlItem46;
        private EmptySpaceItem emptySpaceItem8;
        private LayoutControlGroup layoutControlGroup_Aba_MaisInfo;
        private EmptySpaceItem emptySpaceItem11;
        private EmptySpaceItem emptySpaceItem2;
        private TextEdit textEdit_Reservista;
        private TextEdit textEdit_CBO;
        private EmptySpaceItem emptySpaceItem5;
        private EmptySpaceItem emptySpaceItem13;
        private LayoutControlGroup layoutControlGroup12;
        private LayoutControlItem layoutControlItem47;
        private LayoutControlItem layoutControlItem48;
        private TextEdit textEdit_Eleitor;
        private LayoutControlItem layoutControlItem49;
        private TextEdit textEdit_Eleitor_Secao;
        private TextEdit textEdit_Eleitor_Zona;
        private LayoutControlItem layoutControlItem50;
        private LayoutControlItem layoutControlItem51;
        private DateEdit dateEdit_FGTS_Retratacao;
        private DateEdit dateEdit_FGTS_Opcao;
        private LayoutControlItem layoutControlItem52;
        private LayoutControlItem layoutControlItem53;
        private TextEdit textEdit_PIS;
        private LayoutControlItem layoutControlItem54;
        private DateEdit dateEdit_PIS_Data;
        private LayoutControlItem layoutControlItem55;
        private EmptySpaceItem emptySpaceItem15;
        private LayoutControlGroup layoutControlGroup13;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco_searchLookUpEdit;
        private LayoutControlItem layoutControlItem56;
        private TextEdit textEdit_Banco_Conta_Corrente;
        private TextEdit textEdit_Banco_Agencia;
        private LayoutControlItem layoutControlItem57;
        private LayoutControlItem layoutControlItem58;
        private MemoEdit memoEdit_Observacoes;
        private LayoutControlGroup layoutControlGroup14;
        private LayoutControlItem layoutControlItem59;
        private XtraUserControl xtraUserControl_Remuneracao;
        private LayoutControlItem layoutControlItem60;
        private TextEdit textEdit_Centro_Custo;
        private LayoutControlItem layoutControlItem61;
        private SimpleButton simpleButton_CC_Buscar;
        private LayoutControlItem layoutControlItem62;
        private SimpleButton simpleButton_CC_Limpar;
        private LayoutControlItem layoutControlItem63;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private TextEdit textEdit_Salario_Inicial;
        private LayoutControlItem layoutControlItem64;
        private EmptySpaceItem emptySpaceItem7;
        private TextEdit textEdit_Dependentes;
        private XtraUserControl xtraUserControl_Beneficiario;
        private LayoutControlGroup layoutControlGroup_Aba_Beneficiarios;
        private LayoutControlItem layoutControlItem65;
        private EmptySpaceItem emptySpaceItem9;
        private LayoutControlItem layoutControlItem66;
        private XtraUserControl xtraUserControl_Afastamentos;
        private LayoutControlGroup layoutControlGroup_Aba_Afastamentos;
        private LayoutControlItem layoutControlItem67;
        private XtraUserControl xtraUserControl_Contribuicoes;
        private LayoutControlGroup layoutControlGroup_Aba_Contribuicoes;
        private LayoutControlItem layoutControlItem68;
        private XtraUserControl xtraUserControl_Ferias;
        private LayoutControlGroup layoutControlGroup_Aba_Ferias;
        private LayoutControlItem layoutControlItem69;
        private XtraOpenFileDialog xtraOpenFileDialog;
        private LayoutControlGroup layoutControlGroup_Aba_Dicionario;
        private XtraUserControl xtraUserControl_Dicionario;
        private LayoutControlItem layoutControlItem70;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit_Superior;
        private LayoutControlItem layoutControlItem71;
        private LayoutControlGroup layoutControlGroup20;
        private XtraUserControl xtraUserControl_EPI;
        private LayoutControlGroup layoutControlGroup_Aba_EPI;
        private LayoutControlItem layoutControlItem72;
        private EmptySpaceItem emptySpaceItem12;
        private XtraUserControl xtraUserControl_Anexos;
        private LayoutControlGroup layoutControlGroup_Aba_Anexos;
        private LayoutControlItem layoutControlItem73;
        #endregion
        #region Atributos
        /// <summary>
        /// Record identifier. It defaults to an empty string rather than null, so code that reads
        /// it never meets a null value.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Directive key with the same DRTV_CADFUN_ prefix as the tab access keys that
        /// Inicializar_Componentes passes to Util.Seguranca.Possui_Acesso.
        /// </summary>
        private string sDiretiva_Salvar = "DRTV_CADFUN_NOVO";
        #endregion
        #region Construtoras / Destrutoras
        /// <summary>
        /// Order matters: InitializeComponent must create the controls before
        /// Inicializar_Componentes configures them, and the handlers below attach only after the
        /// initial selections and values are set.
        /// </summary>
        public frmFuncionario()
        {
            InitializeComponent();
            Inicializar_Componentes();
            //
            tabbedControlGroup1.SelectedPageChanging += (s, e) =>
            {
                // Tabs are disabled in Inicializar_Componentes when the user lacks the matching
                // access. Cancelling the change here keeps such a tab from being selected even
                // though its header is still shown.
                if (!e.Page.Enabled)
                {
                    e.Cancel = true;
                }
            };
            // One shared handler serves all three date editors. Its Undo button clears the date,
            // so admission, termination and birth dates can be left blank.
            dateEdit_Admissao.ButtonClick += DateEdit_ButtonClick;
            dateEdit_Desligamento.ButtonClick += DateEdit_ButtonClick;
            dateEdit_Nascimento.ButtonClick += DateEdit_ButtonClick;
            simpleButton_CC_Buscar.Click += (s, e) =>
            {
                // A new helper instance is created on each click. The out parameter is only read
                // when the call returns true, so cancelling the search leaves the current cost
                // center untouched.
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixForm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                if (caltarixForm.CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out BriveVan.Objetos.clsCentro_Custo_Receita _c))
                {
                    // Display text joins classification and name with " - ". A center classified
                    // 1.02 and named Vendas, for example, shows as "1.02 - Vendas". Its ID goes
                    // into Tag, so code that reads the selection uses Tag, not the text.
                    textEdit_Centro_Custo.Text = _c.Classificacao + " - " + _c.Nome;
                    textEdit_Centro_Custo.Tag = _c.ID;
                }
            };
            simpleButton_CC_Limpar.Click += (s, e) =>
            {
                // Clearing resets Tag to an empty string rather than null. This matches the
                // starting value set in Inicializar_Componentes, so an empty selection looks the
                // same whether it was never set or was cleared.
                textEdit_Centro_Custo.Text = string.Empty;
                textEdit_Centro_Custo.Tag = string.Empty;
            };
            //
            simpleButton_Novo.Click += (s, e) =>
            {
                // Removing the photo and loading a new one both set Tag to "*". The marker shows
                // that the picture was changed, and whether it was cleared or replaced must be
                // judged from Image being null.
                pictureEdit_Foto.Image = null;
                pictureEdit_Foto.Tag = "*";
            };
            simpleButton_Abrir.Click += (s, e) =>
            {
                // A new dialog is built on every click. The filter limits the choice to jpg, jpeg,
                // png and bmp files.
                XtraOpenFileDialog _x = new XtraOpenFileDialog();
                _x.Filter = "Arquivos de Imagem|*.jpg;*.jpeg;*.png;*.bmp";
                _x.Title = "Select an Image File";
                if (_x.ShowDialog() == DialogResult.OK)
                {
                    // Image.FromFile loads the chosen file directly into the picture editor. Tag
                    // is set only when the dialog returns OK, so a cancelled dialog leaves both
                    // the image and the marker as they were.
                    pictureEdit_Foto.Image = Image.FromFile(_x.FileName);
                    pictureEdit_Foto.Tag = "*";
                }
            };
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Shared ButtonClick handler for the date editors. Other buttons, such as the drop-down,
        /// pass through unchanged.
        /// </summary>
        private void DateEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Undo button kind clears the value. Setting EditValue to null leaves the
            // date empty rather than at a default date. The cast assumes the handler is attached
            // only to DateEdit controls, as the constructor does.
            if (e.Button.Kind == ButtonPredefines.Undo)
            {
                (sender as DateEdit).EditValue = null;
            }
        }
        #endregion
        #region Métodos
        /// <summary>
        /// Sets the starting state of the screen before any record is shown: save action, address
        /// editor, tab permissions, lookup lists, fixed option lists, masks and required-field
        /// validation.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Connects the form's Salvar method to the Salvar button setup through the XtraForm
            // extension, so saving runs through that method.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            // The address control fills its host. The extra-mask option, the latitude/longitude
            // fields and the reference-point field are turned off before it is added.
            myEndereco_Pessoal.Dock = DockStyle.Fill;
            myEndereco_Pessoal.CALTARIX_Habilitar_Mascara_EX = false;
            myEndereco_Pessoal.CALTARIX_Esconder_Latitude_Longitude();
            myEndereco_Pessoal.CALTARIX_Esconder_Ponto_Referencia();
            // The host is emptied before the address editor is added, so it ends up as the host's
            // only child control.
            xtraUserControl_Endereco.Controls.Clear();
            xtraUserControl_Endereco.Controls.Add(myEndereco_Pessoal);
            //
            var conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Each tab group is enabled only when Possui_Acesso grants its DRTV_CADFUN_ABA_ key on
            // the shared connection. A disabled tab cannot be opened because of the
            // SelectedPageChanging handler set in the constructor.
            layoutControlGroup_Aba_MaisInfo.Enabled = Util.Seguranca.Possui_Acesso(conexao, "DRTV_CADFUN_ABA_MAISINFO");
            layoutControlGroup_Aba_Remuneracao.Enabled = Util.Seguranca.Possui_Acesso(conexao, "DRTV_CADFUN_ABA_REMUNERACAO");
            layoutControlGroup_Aba_Beneficiarios.Enabled = Util.Seguranca.Possui_Acesso(conexao, "DRTV_CADFUN_ABA_BENEFICIOS");
            layoutControlGroup_Aba_Afastamentos.Enabled = Util.Seguranca.Possui_Acesso(conexao, "DRTV_CADFUN_ABA_AFASTAMENTO");
            layoutControlGroup_Aba_Contribuicoes.Enabled = Util.Seguranca.Possui_Acesso(conexao, "DRTV_CADFUN_ABA_CONTRSIND");
            layoutControlGroup_Aba_Ferias.Enabled = Util.Seguranca.Possui_Acesso(conexao, "DRTV_CADFUN_ABA_FERIAS");
            layoutControlGroup_Aba_EPI.Enabled = Util.Seguranca.Possui_Acesso(conexao, "DRTV_CADFUN_ABA_EPI");
            layoutControlGroup_Aba_Dicionario.Enabled = Util.Seguranca.Possui_Acesso(conexao, "DRTV_CADFUN_ABA_DICIO");
            layoutControlGroup_Aba_Anexos.Enabled = Util.Seguranca.Possui_Acesso(conexao, "DRTV_CADFUN_ABA_ANEXOS");

            //
            caltarixFiltro_Departamento.CALTARIX_Permitir_Opcao_Todos = false;
            // The department, job-title and bank filters are each told not to offer the "all"
            // option before loading, since an employee record takes one concrete value for each.
            caltarixFiltro_Departamento.CALTARIX_Carregar(conexao);
            caltarixFiltro_Cargo.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Cargo.CALTARIX_Carregar(conexao);
            caltarixFiltro_Banco_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Banco_searchLookUpEdit.CALTARIX_Carregar(conexao);
            // These three combos get a "<NÃO DEFINIDO>" entry through the true argument, so a
            // record with no value still has something to show.
            comboBoxEdit_Nacionalidade.CALTARIX_Carregar_Nacionalidade(conexao, true, "<NÃO DEFINIDO>");
            comboBoxEdit_Estado_Civil.CALTARIX_Carregar_Estado_Civil(conexao, true, "<NÃO DEFINIDO>");
            comboBoxEdit_Grau_Instrucao.CALTARIX_Carregar_Grau_Instrucao(conexao, true, "<NÃO DEFINIDO>");
            // Unlike the other combos, the contract combo is filled by passing two names to a
            // general summary loader rather than through a dedicated loader.
            comboBoxEdit_Empreitada.CALTARIX_Carregar_Resumo(conexao, "Employee", "empl_projeto");
            caltarixFiltro_Funcionario_searchLookUpEdit_Superior.CALTARIX_Permitir_Opcao_Todos = false;
            // The superior lookup loads with CALTARIX_Carregar_Todos and with the "all" option
            // turned off, so it lists employees to pick from rather than offering an "all" choice.
            caltarixFiltro_Funcionario_searchLookUpEdit_Superior.CALTARIX_Carregar_Todos(conexao);
            // The shared connection is closed only after the last load. Any new permission check
            // or lookup that uses conexao must be placed above this line.
            conexao.Fechar();
            //
            comboBoxEdit_Genero.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Each item's stored value is the enum member converted to Int16 and then to a string,
            // so the stored value follows the clsFuncionario.eSexo numbers while the user sees the
            // label. Index 0 selects the first item added, Nao_Informado.
            comboBoxEdit_Genero.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eSexo.Nao_Informado).ToString(), "Não Informado");
            comboBoxEdit_Genero.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eSexo.Masculino).ToString(), "Masculino");
            comboBoxEdit_Genero.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eSexo.Feminino).ToString(), "Feminimo");
            comboBoxEdit_Genero.SelectedIndex = 0;
            //
            comboBoxEdit_Tipo_Contrato.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Contract types follow the same enum-to-Int16-string pattern with eTpRemuneracao. The
            // text editor is disabled, so only these six entries can be chosen.
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Horista).ToString(), "Horista");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Mensalista).ToString(), "Mensalista");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Empreitada).ToString(), "Empreitada / Projeto");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Diarista).ToString(), "Diarista");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Comissionado).ToString(), "Comissionado");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Outros).ToString(), "Outros");
            // Index 1 is the second item added, Mensalista, so new records start as monthly-paid.
            comboBoxEdit_Tipo_Contrato.SelectedIndex = 1;
            //
            comboBoxEdit_Tipo_Sanguineo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The first blood-type entry is empty in both value and text, and index 0 selects it,
            // so an unknown blood type stays blank.
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item(string.Empty, string.Empty);
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("A+", "A+");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("A-", "A-");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("B+", "B+");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("B-", "B-");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("AB+", "AB+");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("AB-", "AB-");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("O+", "O+");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("O-", "O-");
            comboBoxEdit_Tipo_Sanguineo.SelectedIndex = 0;
            //
            textEdit_Codigo.ReadOnly = true;
            textEdit_Centro_Custo.Tag = string.Empty;
            // Applies the CPF mask through the shared extension.
            textEdit_CPF.CALTARIX_Mascarar_CPF();
            // Both salary and dependents use the same numeric setup with a two-decimal pattern. A
            // value of 1234.5, for example, shows with grouping and two decimals, as 1,234.50 in a
            // culture that uses those separators.
            textEdit_Salario_Inicial.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Dependentes.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            //
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, string.Empty);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Departamento.CALTARIX_Controle_SearchLookUpEdit, string.Empty);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Cargo.CALTARIX_Controle_SearchLookUpEdit, string.Empty);
            // Validation is run once, right after the three controls are registered.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        #endregion
    }
}
