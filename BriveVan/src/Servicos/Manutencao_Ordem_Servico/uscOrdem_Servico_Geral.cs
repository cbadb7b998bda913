/*
 * A user control that edits the general header of a service order. At construction it fills its
 * lookups and combo boxes from the database, then reacts to user choices. Choosing a type reloads
 * the status list for that type, and choosing a status paints a panel with that status's color.
 * Loading or unloading a client raises PropertyChanged with a "Cliente" argument and fills or
 * clears the client fields. Callers pass an Ordem_Servico to Novo for a new order or to Carregar
 * for an existing one, and each database step opens its own ConexaoSqlClient from the logon
 * connection string and closes it afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Servicos.Ordem_Servico;
using BriveVan.Objetos;
using BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Drawing;
using CALTARIX;
using DevExpress.XtraReports.Parameters;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using DevExpress.XtraEditors.Controls;
using DevExpress.DataAccess.Sql.DataApi;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    /// <summary>
    /// Uma classe que se refere a gestão de um registro Ordem_Servico
    /// </summary>
    public partial class uscOrdem_Servico_Geral : XtraUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Set to true only while Carregar runs _Carregar on the order header, so code can tell
        /// field changes made by loading from changes made by the user.
        /// </summary>
        bool myCarregando = false;
        /// <summary>
        /// The order handed in by Novo or Carregar; Carregar reads its Cabecalho, so this must be
        /// set before any loading.
        /// </summary>
        Ordem_Servico myOrdem_Servico;

        /// <summary>
        /// Designer-created controls; InitializeComponent builds them, so the constructor calls it
        /// before anything else touches these fields.
        /// </summary>
        private IContainer components = null;
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlGroup layoutControlGroup5;
        private TextEdit textEdit_Codigo;
        private LayoutControlItem layoutControlItem1;
        private DateEdit dateEdit_Abertura;
        private CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private DateEdit dateEdit_Previsao_Atendimento;
        private DateEdit dateEdit_Encerramento;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem4;
        private PanelControl panelControl_Status;
        private LabelControl labelControl2;
        private ComboBoxEdit comboBoxEdit_Status;
        private PanelControl panelControl2;
        private LabelControl labelControl1;
        private ComboBoxEdit comboBoxEdit_Tipo;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlGroup layoutControlGroup6;
        private TextEdit textEdit_Celular;
        private TextEdit textEdit_Telefone;
        private TextEdit textEdit_Email;
        private TextEdit textEdit_Endereco_Pais;
        private TextEdit textEdit_Endereco_Cidade;
        private TextEdit textEdit_Endereco_CEP;
        private TextEdit textEdit_Endereco_Bairro;
        private TextEdit textEdit_Endereco_Numero;
        private TextEdit textEdit_Endereco_Complemento;
        private TextEdit textEdit_Endereco_Logradouro;
        private TextEdit textEdit_Docu_01;
        private TextEdit textEdit_Fantasia;
        private TextEdit textEdit_Razao_Social;
        private CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem_Docu_01;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem5;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem21;
        private ComboBoxEdit comboBoxEdit_UF;
        private LayoutControlItem layoutControlItem9;
        private ComboBoxEdit comboBoxEdit_Contato;
        private TextEdit textEdit_Ref_Forn;
        private TextEdit textEdit_Lote;
        private TextEdit textEdit_Numero_Serie;
        private TextEdit textEdit_Ponto_Referencia;
        private TextEdit textEdit_Pedido_Cliente;
        private TextEdit textEdit_Solicitante;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem28;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem27;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton1;
        private ComboBoxEdit comboBoxEdit_Veiculo;
        private LayoutControlItem layoutControlItem29;
        private LayoutControlItem layoutControlItem30;
        private LayoutControlItem layoutControlItem31;
        private PanelControl panelControl1;
        private SimpleButton simpleButton_Detalhar_Cliente;
        private LayoutControlItem layoutControlItem32;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton_Copiar_Endereco;
        private RadioGroup radioGroup_Produto;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlItem layoutControlItem33;
        private TextEdit textEdit_Quantidade;
        private TextEdit textEdit_Produto_Descricao;
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private LayoutControlItem layoutControlItem_Produto_Proprio;
        private LayoutControlItem layoutControlItem_Produto_Terceiros;
        private LayoutControlItem layoutControlItem36;
        private CALTARIXValidacao caltarixValidacao;
        private DateEdit dateEdit_Data_Retirada;
        private SimpleButton simpleButton_Garantia;
        private CheckEdit checkEdit_Garantia;
        private LayoutControlItem layoutControlItem38;
        private LayoutControlItem layoutControlItem39;
        private LayoutControlItem layoutControlItem40;
        private SimpleLabelItem simpleLabelItem1;
        private CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit_Responsavel;
        private CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit_Emitido;
        private LayoutControlItem layoutControlItem41;
        private LayoutControlItem layoutControlItem42;
        private CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao_Pagto_searchLookUpEdit;
        private LayoutControlItem layoutControlItem43;
        private LayoutControlGroup layoutControlGroup8;
        private EmptySpaceItem emptySpaceItem6;
        private ComboBoxEdit comboBoxEdit_Tipo_Frete;
        private TextEdit textEdit_Total;
        private TextEdit textEdit_Desconto;
        private TextEdit textEdit_Total_Servico;
        private TextEdit textEdit_Total_Produto;
        private LayoutControlItem layoutControlItem34;
        private LayoutControlItem layoutControlItem35;
        private LayoutControlItem layoutControlItem37;
        private LayoutControlItem layoutControlItem44;
        private LayoutControlItem layoutControlItem45;
        private CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit;
        private LayoutControlItem layoutControlItem47;

        /// <summary>
        /// Raised for Garantia and for "Cliente" with CALTARIX_PropertyChangedEventArgs, so the
        /// owning form can react to warranty and client changes without reading the controls
        /// directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Read-only view of the warranty check box; its changes are announced through
        /// PropertyChanged by the handler attached in the constructor.
        /// </summary>
        public bool Garantia { get { return checkEdit_Garantia.Checked; } }

        /// <summary>
        /// Construtor
        /// </summary>
        public uscOrdem_Servico_Geral()
        {
            InitializeComponent();
            // Handlers are attached only after Inicializar_Componentes, so the items it loads into
            // the type combo and the other lookups do not trigger the reload and coloring logic
            // below.
            Inicializar_Componentes();

            checkEdit_Garantia.EditValueChanged += delegate (object s, EventArgs e)
            {
                // Both the old and new editor values are unboxed as bool, so the event carries the
                // transition, for example false to true when the box is ticked.
                var args = new CALTARIX_PropertyChangedEventArgs<bool>(nameof(Garantia), (bool)checkEdit_Garantia.OldEditValue, (bool)checkEdit_Garantia.EditValue);
                PropertyChanged?.Invoke(this, args);
            };

            comboBoxEdit_Tipo.EditValueChanged += delegate (object s, EventArgs e)
            {
                // The status list is emptied first, so clearing the type (index -1) leaves no
                // statuses instead of those of the previous type.
                comboBoxEdit_Status.Properties.Items.Clear();

                if (comboBoxEdit_Tipo.SelectedIndex == -1) return;

                // The status combo's work state is started here and ended at the close of the
                // handler, bracketing the database load.
                comboBoxEdit_Status.CALTARIX_Trabalho_Iniciar();
                ConexaoSqlClient myConx = new ConexaoSqlClient(Util.Logon.String_Conexao);

                if (comboBoxEdit_Tipo.SelectedIndex != -1)
                {
                    // A bare type object holding only the ID taken from the selected item's key is
                    // enough to load the statuses of that type, with "<NÃO DEFINIDO>" passed as
                    // the placeholder text.
                    clsOrdem_Servico_Tipo myTipo = new clsOrdem_Servico_Tipo(null) { ID = comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave };
                    comboBoxEdit_Status.CALTARIX_Carregar_Status_OS(myConx, myTipo, false, "<NÃO DEFINIDO>");
                }
                else comboBoxEdit_Status.CALTARIX_Carregar_Status_OS(myConx, false, "<NÃO DEFINIDO>");

                // If the OS_Status_Destino table holds any row, the combo is disabled after
                // loading, so the status cannot be picked here by hand; with zero rows it stays
                // enabled.
                if (System.Convert.ToInt32(myConx.Pegar_Campo("SELECT COUNT(0) AS TOTAL FROM OS_Status_Destino")) > 0)
                {
                    comboBoxEdit_Status.Enabled = false;
                }

                // The connection is closed before the work state ends; it is opened anew on each
                // type change.
                myConx.Fechar();
                comboBoxEdit_Status.CALTARIX_Trabalho_Descansar();
            };

            comboBoxEdit_Status.EditValueChanged += delegate (object s, EventArgs e)
            {
                // With no status selected nothing is loaded and the panel keeps whatever color it
                // had.
                if (comboBoxEdit_Status.SelectedIndex == -1) return;
                ConexaoSqlClient myConx = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The full status record is loaded by its key because only that record carries the
                // color to show.
                clsOrdem_Servico_Status myStatus = new clsOrdem_Servico_Status(Util.Sessao.Sessao_Atual, myConx);
                myStatus.ID = comboBoxEdit_Status.CALTARIX_Pegar_Item().Chave;

                if (myStatus.Carregar())
                {
                    // The panel's default look-and-feel is turned off and set to Flat so its
                    // BackColor is painted; the combo itself is kept on the skin.
                    panelControl_Status.LookAndFeel.UseDefaultLookAndFeel = false;
                    panelControl_Status.LookAndFeel.Style = LookAndFeelStyle.Flat;
                    panelControl_Status.BackColor = myStatus.Cor_RGB;
                    comboBoxEdit_Status.LookAndFeel.UseDefaultLookAndFeel = true;
                    comboBoxEdit_Status.LookAndFeel.Style = LookAndFeelStyle.Skin;
                }
                else
                {
                    // When the status cannot be loaded the panel returns to the skin with a
                    // neutral light gray of 240, 240, 240.
                    panelControl_Status.LookAndFeel.UseDefaultLookAndFeel = true;
                    panelControl_Status.LookAndFeel.Style = LookAndFeelStyle.Skin;
                    panelControl_Status.BackColor = Color.FromArgb(240, 240, 240);
                }

                myConx.Fechar();
            };

            // On a client load the event carries only the new client (no old value is set), the
            // client fields are filled from that same object, and the two client buttons are
            // enabled.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += delegate (object s, EventArgs e)
            {
                var args = new CALTARIX_PropertyChangedEventArgs<clsCliente>("Cliente");
                args.NovoValor = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente;
                PropertyChanged?.Invoke(this, args);

                _Carregar_Dados_Cliente(args.NovoValor);
                simpleButton_Detalhar_Cliente.Enabled = true;
                simpleButton_Copiar_Endereco.Enabled = true;
            };
            // Unloading the client sends "Cliente" with a null new value and clears the client
            // fields. It also disables the buttons that need a loaded client, since the detail
            // button reads CALTARIX_Cliente.ID.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += delegate (object s, CALTARIXPesistencia_Single_DescarregarEventArgs e)
            {
                var args = new CALTARIX_PropertyChangedEventArgs<clsCliente>("Cliente");
                args.NovoValor = null;
                PropertyChanged?.Invoke(this, args);

                _Carregar_Dados_Cliente(null);
                simpleButton_Detalhar_Cliente.Enabled = false;
                simpleButton_Copiar_Endereco.Enabled = false;
            };

            // Opens the client registration form for the loaded client's ID; the button is enabled
            // only after a client has loaded, so CALTARIX_Cliente is set when this runs.
            simpleButton_Detalhar_Cliente.Click += delegate (object s, EventArgs e)
            {
                simpleButton_Detalhar_Cliente.CALTARIX_Trabalho_Iniciar();

                frmCad_Cliente myCliente = new frmCad_Cliente();
                myCliente.Carregar(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID);

                // The work state ends before ShowDialog because the dialog blocks until the user
                // closes it.
                simpleButton_Detalhar_Cliente.CALTARIX_Trabalho_Descansar();
                myCliente.ShowDialog();
            };

            simpleButton_Copiar_Endereco.Click += delegate (object s, EventArgs e)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("") == DialogResult.No)
                {

                }
            };

            // Each change of the product radio group re-runs _Ajustar_Produto.
            radioGroup_Produto.EditValueChanged += delegate (object s, EventArgs e)
            {
                _Ajustar_Produto();
            };
        }

        /// <summary>
        /// Sets editor defaults and numeric formats, fills every lookup through one shared
        /// connection, builds the fixed freight options and registers the required fields with the
        /// validator.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The opening date defaults to the current moment and cannot be emptied, since null
            // input and the clear button are both turned off.
            dateEdit_Abertura.DateTime = DateTime.Now;
            dateEdit_Abertura.Properties.AllowNullInput = DefaultBoolean.False; dateEdit_Abertura.Properties.ShowClear = false;
            // Both client buttons start disabled and are enabled only by the client-loaded
            // handler.
            simpleButton_Detalhar_Cliente.Enabled = false;
            simpleButton_Copiar_Endereco.Enabled = false;

            // The mask "#,###,###,##0.00" shows group separators and two decimals, so 1234.5
            // displays as 1,234.50 in a culture using comma grouping.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_Total_Produto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // The three total fields are read-only, leaving quantity and discount as the only
            // numeric fields typed by the user.
            textEdit_Total_Produto.Properties.ReadOnly = true;

            textEdit_Total_Servico.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Servico.Properties.ReadOnly = true;

            textEdit_Total.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total.Properties.ReadOnly = true;

            // One connection serves every lookup load below and is closed once the type and UF
            // combos are filled.
            ConexaoSqlClient myConx = new ConexaoSqlClient(Util.Logon.String_Conexao);

            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(myConx);
            // Each lookup has its "all" option turned off, so it only accepts a single concrete
            // choice.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = false;

            caltarixFiltro_Funcionario_searchLookUpEdit_Emitido.CALTARIX_Carregar_Ativos(myConx);
            caltarixFiltro_Funcionario_searchLookUpEdit_Emitido.CALTARIX_Permitir_Opcao_Todos = false;

            caltarixFiltro_Funcionario_searchLookUpEdit_Responsavel.CALTARIX_Carregar_Ativos(myConx);
            caltarixFiltro_Funcionario_searchLookUpEdit_Responsavel.CALTARIX_Permitir_Opcao_Todos = false;

            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Carregar(myConx);
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            // Payment conditions are loaded in Apenas_Vendas mode.
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Carregar(myConx, CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Vendas, false);
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            comboBoxEdit_Tipo.CALTARIX_Carregar_Tipo_OS(myConx, false, "<NÃO DEFINIDO>");
            comboBoxEdit_UF.CALTARIX_Carregar_UF(myConx, false, "");
            myConx.Fechar();

            // The freight combo cannot be typed into; its three items are added between
            // BeginUpdate and EndUpdate, and because "9-Sem Frete" is added first, SelectedIndex 0
            // makes it the default.
            comboBoxEdit_Tipo_Frete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Tipo_Frete.Properties.BeginUpdate();
            comboBoxEdit_Tipo_Frete.CALTARIX_Adicionar_Item("9", "9-Sem Frete");
            comboBoxEdit_Tipo_Frete.CALTARIX_Adicionar_Item("0", "0-Por Conta do Emitente");
            comboBoxEdit_Tipo_Frete.CALTARIX_Adicionar_Item("1", "1-Por Conta do Destinatário");
            comboBoxEdit_Tipo_Frete.Properties.EndUpdate();
            comboBoxEdit_Tipo_Frete.SelectedIndex = 0;

            // Type, status, issuer and client are registered with the names shown to the user when
            // validation reports them.
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo, "Tipo de OS");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Status, "Status da OS");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Funcionario_searchLookUpEdit_Emitido.CALTARIX_Controle_SearchLookUpEdit, "Emitido Por");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, "Cliente");

            // The product is added as a required field only when the company's customization ID
            // equals this exact string.
            if(Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, "Produto");
            }

            // Validation runs once, after every control has been registered.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Prepares the control for a new order: it stores the order, clears the code and the
        /// forecast and closing dates, and presets the issuer to the logged-in user's employee;
        /// other fields keep their current values.
        /// </summary>
        public void Novo(Ordem_Servico ordem_servico)
        {
            myOrdem_Servico = ordem_servico;

            textEdit_Codigo.Text = string.Empty;
            dateEdit_Encerramento.EditValue = null;
            dateEdit_Previsao_Atendimento.EditValue = null;

            caltarixFiltro_Funcionario_searchLookUpEdit_Emitido.Funcionario = Util.Logon.Usuario_Logado.Funcionario;
        }

        /// <summary>
        /// Loads an existing order's header into the editors and reports failure by returning the
        /// exception instead of throwing it, so a null result means success.
        /// </summary>
        public Exception Carregar(Ordem_Servico ordem_servico)
        {
            try
            {
                myOrdem_Servico = ordem_servico;

                myCarregando = true;
                _Carregar(myOrdem_Servico.Cabecalho);
                // The flag is reset only after _Carregar returns normally.
                myCarregando = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }

}
