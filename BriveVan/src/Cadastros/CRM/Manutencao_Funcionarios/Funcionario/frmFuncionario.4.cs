/*
 * Sets up an XtraForm for editing a staff record: documents, dates, address, bank data, pay and
 * several permission-gated tabs. The constructor lets the designer code create the controls, then
 * Inicializar_Componentes configures and fills them, and only then attaches the event handlers.
 * Initialization opens one database connection and uses it to enable each tab from the user's
 * access directives and to load the department, cargo, bank, superior and list combos, then closes
 * it. Gender, contract type and blood type lists are built locally, with enum values as keys where
 * an enum exists. The handlers keep disabled tabs from being opened, clear dates through the
 * delete button, pick or clear a cost center whose ID lives in the text box Tag, and replace or
 * clear the photo while marking it with a "*" Tag.
 */
using CALTARIX;
using CALTARIX.Global.Resources;
using CALTARIX.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public partial class frmFuncionario : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Starts as string.Empty rather than null, so code reading it before it is set gets an
        /// empty string, not a null reference.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        private uscFuncionario_Dicionario myUscFuncionario_Dicionario;

        /// <summary>
        /// Holds a directive key of the same DRTV_CADFUN_ form as the keys passed to
        /// Util.Seguranca.Possui_Acesso in Inicializar_Componentes.
        /// </summary>
        private string sDiretiva_Salvar = "DRTV_CADFUN_NOVO";

        #region "Controles"
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.DateEdit dateEdit_Desligamento;
        private DevExpress.XtraEditors.DateEdit dateEdit_Admissao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Abrir;
        /// <summary>
        /// Both photo buttons set this control's Tag to "*" when they change the image, so the Tag
        /// tells a photo the user touched apart from one that was only loaded.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Foto;
        private DevExpress.XtraEditors.TextEdit textEdit_Matricula;
        private DevExpress.XtraEditors.TextEdit textEdit_Ramal_02;
        private DevExpress.XtraEditors.TextEdit textEdit_Ramal_01;
        private DevExpress.XtraEditors.TextEdit textEdit_Email_Comercial;
        private DevExpress.XtraEditors.TextEdit textEdit_Tel_Comercial;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Departamento caltarixFiltro_Departamento;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cargo caltarixFiltro_Cargo;
        private DevExpress.XtraEditors.TextEdit textEdit_Fantasia;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fantasia;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Razao_Social;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Its SelectedPageChanging handler in the constructor refuses any page whose Enabled flag
        /// is false, and those flags come from the access checks in Inicializar_Componentes.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        /// <summary>
        /// Placeholder whose designer content is cleared and replaced by myEndereco_Pessoal during
        /// initialization.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Endereco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.TextEdit textEdit_Email;
        private DevExpress.XtraEditors.TextEdit textEdit_Celular_Pessoal;
        private DevExpress.XtraEditors.TextEdit textEdit_FAX;
        private DevExpress.XtraEditors.TextEdit textEdit_Fone_Pessoal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit textEdit_Site;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        /// <summary>
        /// Like the other layoutControlGroup_Aba_ groups, its Enabled state is set from an access
        /// directive rather than by the designer.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aba_Remuneracao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Nacionalidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.DateEdit dateEdit_Nascimento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Genero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Grau_Instrucao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Estado_Civil;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome_Pai;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome_Mae;
        private DevExpress.XtraEditors.TextEdit textEdit_Natural_De;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Contrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Jornada_Saida;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Jornada_Almoco_Entrada;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Jornada_Almoco_Saida;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Jornada_Entrada;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Empreitada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Periculosidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraEditors.TextEdit textEdit_Jornada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraEditors.TextEdit textEdit_CNH_Categorias;
        private DevExpress.XtraEditors.TextEdit textEdit_CNH;
        private DevExpress.XtraEditors.TextEdit textEdit_RG_Emissor;
        private DevExpress.XtraEditors.TextEdit textEdit_CTPS;
        private DevExpress.XtraEditors.TextEdit textEdit_CPF;
        private DevExpress.XtraEditors.TextEdit textEdit_RG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Memo_Saude;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Sanguineo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aba_MaisInfo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Reservista;
        private DevExpress.XtraEditors.TextEdit textEdit_CBO;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraEditors.TextEdit textEdit_Eleitor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraEditors.TextEdit textEdit_Eleitor_Secao;
        private DevExpress.XtraEditors.TextEdit textEdit_Eleitor_Zona;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraEditors.DateEdit dateEdit_FGTS_Retratacao;
        private DevExpress.XtraEditors.DateEdit dateEdit_FGTS_Opcao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraEditors.TextEdit textEdit_PIS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraEditors.DateEdit dateEdit_PIS_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraEditors.TextEdit textEdit_Banco_Conta_Corrente;
        private DevExpress.XtraEditors.TextEdit textEdit_Banco_Agencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Remuneracao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        /// <summary>
        /// Text holds only the label shown to the user; the selected cost center ID is kept in Tag,
        /// set by the Buscar handler and reset to string.Empty by Limpar.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Centro_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CC_Buscar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CC_Limpar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        /// <summary>
        /// Checks the name, department and cargo controls registered at the end of
        /// Inicializar_Componentes.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Salario_Inicial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_Dependentes;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Beneficiario;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aba_Beneficiarios;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Afastamentos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aba_Afastamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem67;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Contribuicoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aba_Contribuicoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Ferias;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aba_Ferias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aba_Dicionario;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Dicionario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit_Superior;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup20;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_EPI;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aba_EPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem72;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aba_Anexos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region "User Controls"
        /// <summary>
        /// Created along with the form but shown only after Inicializar_Componentes docks it into
        /// xtraUserControl_Endereco.
        /// </summary>
        private BriveVan.Componentes.CALTARIXEndereco_Completo myEndereco_Pessoal = new Componentes.CALTARIXEndereco_Completo();
        #endregion

        #region "Construtores"
        /// <summary>
        /// The order matters: InitializeComponent must create the controls before
        /// Inicializar_Componentes touches them, and handlers are attached only after the lists are
        /// filled and SelectedIndex defaults are set.
        /// </summary>
        public frmFuncionario()
        {
            // Creates and lays out every control declared above; until it runs all those fields
            // are null.
            InitializeComponent();
            // Runs before any handler is attached, so setting default values and enabling tabs
            // here does not raise the form's own handlers.
            Inicializar_Componentes();

            // Works together with the access checks: a tab whose group was disabled by
            // Possui_Acesso is still drawn, but switching to it is cancelled, so the user stays on
            // the current page.
            tabbedControlGroup1.SelectedPageChanging += (s, e) =>
            {
                if (!e.Page.Enabled)
                {
                    e.Cancel = true;
                }
            };

            // The same handler serves all three date editors; it only reacts to the editor's
            // Delete button.
            dateEdit_Admissao.ButtonClick += DateEdit_ButtonClick;
            dateEdit_Desligamento.ButtonClick += DateEdit_ButtonClick;
            dateEdit_Nascimento.ButtonClick += DateEdit_ButtonClick;

            // Opens the cost center search; the text box changes only when the search reports
            // success, so cancelling keeps the previous value and Tag.
            simpleButton_CC_Buscar.Click += (s, e) =>
            {
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios myFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
                if (myFormularios.CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out clsCentro_Custo_Receita myRetorno))
                {
                    // Shows classification and name joined by " - "; for example, Classificacao
                    // "1.02" and Nome "Vendas" display as "1.02 - Vendas".
                    textEdit_Centro_Custo.Text = myRetorno.Classificacao + " - " + myRetorno.Nome;
                    // The ID goes into Tag, not Text, so the label can be reformatted without
                    // losing the key.
                    textEdit_Centro_Custo.Tag = myRetorno.ID;
                }
            };

            simpleButton_CC_Limpar.Click += (s, e) =>
            {
                textEdit_Centro_Custo.Text = string.Empty;
                // Resets Tag to string.Empty, the same value Inicializar_Componentes starts with,
                // so these handlers leave Tag as either an empty string or a returned ID, never
                // null.
                textEdit_Centro_Custo.Tag = string.Empty;
            };

            // Removes the photo and sets the "*" marker, the same marker a newly opened image
            // gets, so clearing counts as a photo change.
            simpleButton_Novo.Click += (s, e) =>
            {
                pictureEdit_Foto.Image = null;
                pictureEdit_Foto.Tag = "*";
            };

            // Builds a fresh dialog on each click with its own image filter and title.
            simpleButton_Abrir.Click += (s, e) =>
            {
                // Configuração inicial do XtraOpenFileDialog
                var openFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog();
                // The text before the bar is the label shown in the dialog; the
                // semicolon-separated patterns after it limit the listing to jpg, jpeg, png and
                // bmp files.
                openFileDialog.Filter = "Arquivos de Imagem|*.jpg;*.jpeg;*.png;*.bmp";
                openFileDialog.Title = "Select an Image File";

                // Exibe o diálogo e verifica se um arquivo foi selecionado
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Carrega a imagem selecionada no PictureEdit
                    pictureEdit_Foto.Image = Image.FromFile(openFileDialog.FileName);
                    // Set only after the image has loaded, so a cancelled dialog leaves both image
                    // and marker unchanged.
                    pictureEdit_Foto.Tag = "*";
                }
            };
        }
        /// <summary>
        /// Sets EditValue to null so the date becomes empty rather than a default date. In the
        /// constructor it is attached only to the admission, dismissal and birth date editors, so
        /// the as cast yields a DateEdit there.
        /// </summary>
        private void DateEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Other buttons on the editor, such as the drop-down, fall through untouched because
            // only ButtonPredefines.Delete is checked.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) (sender as DevExpress.XtraEditors.DateEdit).EditValue = null;
        }

        /// <summary>
        /// Configures the controls created by InitializeComponent: save wiring, address component,
        /// tab permissions, lookup lists, fixed combos, masks and validation. Everything that needs
        /// the database runs between the connection's creation and its Fechar call.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Wires the form extension's Salvar option to this.Salvar, so the save button runs
            // that method.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, () => this.Salvar(), false);

            // Endereco Pessoal
            myEndereco_Pessoal.Dock = System.Windows.Forms.DockStyle.Fill;
            // Hides parts of the shared address component and turns off its extra mask option for
            // this form; the component is otherwise used as-is.
            myEndereco_Pessoal.CALTARIX_Habilitar_Mascara_EX = false;
            myEndereco_Pessoal.CALTARIX_Esconder_Latitude_Longitude();
            myEndereco_Pessoal.CALTARIX_Esconder_Ponto_Referencia();
            // Clearing first drops whatever the designer placed in the placeholder, so the address
            // component is the only child filling it.
            xtraUserControl_Endereco.Controls.Clear();
            xtraUserControl_Endereco.Controls.Add(myEndereco_Pessoal);


            // One connection, built from the logon connection string, is shared by every
            // permission check and list load below and closed by Fechar; a lookup added after that
            // call would need its own connection.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Each of the nine tabs is enabled only if the user holds its directive; a tab left
            // disabled cannot be selected because of the SelectedPageChanging handler.
            layoutControlGroup_Aba_MaisInfo.Enabled = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_CADFUN_ABA_MAISINFO");
            layoutControlGroup_Aba_Remuneracao.Enabled = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_CADFUN_ABA_REMUNERACAO");
            layoutControlGroup_Aba_Beneficiarios.Enabled = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_CADFUN_ABA_BENEFICIOS");
            layoutControlGroup_Aba_Afastamentos.Enabled = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_CADFUN_ABA_AFASTAMENTO");
            layoutControlGroup_Aba_Contribuicoes.Enabled = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_CADFUN_ABA_CONTRSIND");
            layoutControlGroup_Aba_Ferias.Enabled = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_CADFUN_ABA_FERIAS");
            layoutControlGroup_Aba_EPI.Enabled = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_CADFUN_ABA_EPI");
            layoutControlGroup_Aba_Dicionario.Enabled = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_CADFUN_ABA_DICIO");
            layoutControlGroup_Aba_Anexos.Enabled = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_CADFUN_ABA_ANEXOS");

            // Turns off the filter's "all" option before loading, so this control offers only
            // concrete departments; department and cargo are also required fields in the
            // validation below.
            caltarixFiltro_Departamento.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Departamento.CALTARIX_Carregar(myConexao);

            caltarixFiltro_Cargo.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Cargo.CALTARIX_Carregar(myConexao);

            // Bank lookup is loaded the same way as department and cargo, with the "all" option
            // turned off.
            caltarixFiltro_Banco_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Banco_searchLookUpEdit.CALTARIX_Carregar(myConexao);
            
            // These three list loaders get the same true flag and the same "<NÃO DEFINIDO>" text.
            comboBoxEdit_Nacionalidade.CALTARIX_Carregar_Nacionalidade(myConexao, true, "<NÃO DEFINIDO>");
            comboBoxEdit_Estado_Civil.CALTARIX_Carregar_Estado_Civil(myConexao, true, "<NÃO DEFINIDO>");
            comboBoxEdit_Grau_Instrucao.CALTARIX_Carregar_Grau_Instrucao(myConexao, true, "<NÃO DEFINIDO>");
            // Filled by a different loader that takes two string arguments and no placeholder
            // text.
            comboBoxEdit_Empreitada.CALTARIX_Carregar_Resumo(myConexao, "Employee", "empl_projeto");

            // The superior lookup uses CALTARIX_Carregar_Todos, unlike the other filters, which
            // use CALTARIX_Carregar.
            caltarixFiltro_Funcionario_searchLookUpEdit_Superior.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Funcionario_searchLookUpEdit_Superior.CALTARIX_Carregar_Todos(myConexao);

            // Runs after the last database load; every call above that takes myConexao must come
            // before this line.
            myConexao.Fechar();

            // DisableTextEditor stops typing in the box, so the value can only be one of the items
            // added below.
            comboBoxEdit_Genero.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Each key is the enum's numeric value as a string; for example, a member whose value
            // is 2 becomes the key "2". The display text is kept apart from the key.
            comboBoxEdit_Genero.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eSexo.Outros).ToString(), "Não Informado");
            comboBoxEdit_Genero.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eSexo.Masculino).ToString(), "Masculino");
            comboBoxEdit_Genero.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eSexo.Feminino).ToString(), "Feminimo");
            // Index 0 is the first item added, "Não Informado", so a new record starts with that
            // choice; reordering the calls above changes the default.
            comboBoxEdit_Genero.SelectedIndex = 0;

            comboBoxEdit_Tipo_Contrato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Keys again come from the enum's numeric values, while the items appear in the order
            // of these calls.
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Horista).ToString(), "Horista");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Mensalista).ToString(), "Mensalista");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Empreitada).ToString(), "Empreitada / Projeto");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Diarista).ToString(), "Diarista");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Comissionado).ToString(), "Comissionado");
            comboBoxEdit_Tipo_Contrato.CALTARIX_Adicionar_Item(Convert.ToInt16(clsFuncionario.eTpRemuneracao.Outros).ToString(), "Outros");
            // Index 1 is the second item added, Mensalista, which becomes the default for a new
            // record.
            comboBoxEdit_Tipo_Contrato.SelectedIndex = 1;

            comboBoxEdit_Tipo_Sanguineo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The first item has an empty key and empty text, so SelectedIndex 0 below leaves the
            // blood type blank until the user picks one.
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item(string.Empty, string.Empty);
            // For blood types the key and the display text are the same string.
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("A+", "A+");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("A-", "A-");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("B+", "B+");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("B-", "B-");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("AB+", "AB+");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("AB-", "AB-");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("O+", "O+");
            comboBoxEdit_Tipo_Sanguineo.CALTARIX_Adicionar_Item("O-", "O-");
            comboBoxEdit_Tipo_Sanguineo.SelectedIndex = 0;

            // The code field cannot be typed into; its value comes from code, not from the user.
            textEdit_Codigo.ReadOnly = true;
            // Starts the cost center Tag as an empty string, the same value the Limpar handler
            // restores.
            textEdit_Centro_Custo.Tag = string.Empty;
            
            // Applies the CPF input mask from the shared extension to this text box.
            textEdit_CPF.CALTARIX_Mascarar_CPF();

            // Both fields use the same custom numeric format: a value of 1234.5 shows as 1,234.50
            // with invariant separators and as 1.234,50 under pt-BR, since custom format strings
            // use the current culture's group and decimal separators.
            textEdit_Salario_Inicial.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Dependentes.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Registers the controls to check, each with an empty string as its second argument;
            // department and cargo are checked through the lookup editor inside each filter
            // component, not the component itself.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Departamento.CALTARIX_Controle_SearchLookUpEdit, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Cargo.CALTARIX_Controle_SearchLookUpEdit, "");
            // Runs once after all three controls are registered, so all of them take part in this
            // first run.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        #endregion
    }
}
