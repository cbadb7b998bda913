/*
 * Implements a wizard step that turns one raw-material product into a finished transmission
 * product. The caller sets the code, description and product properties, which fill the read-only
 * fields and load the closure choices. Proximo validates the cut inputs and asks for confirmation
 * before calling Criar_Produto. Criar_Produto opens a connection, reloads the raw material, builds
 * a Definicao_Transmissao from the fields and hands it to Util_Gerador. On success the wizard ends
 * with the new product; on any failure it stays here. Anterior only navigates back and writes
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraLayout.Utils;

using CALTARIX;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraLayout;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    /// <summary>
    /// Last wizard step: shows the raw material, collects cut length and width in MM plus closure
    /// type, and generates the finished product.
    /// </summary>
    public class uscGerador_ZALVEREN_Transmissao_02 : UserControl
    {
        #region Variáveis e Objetos

        /// <summary>
        /// Holds the control given to the constructor, which Anterior returns unchanged as the step
        /// to show next.
        /// </summary>
        private UserControl myUserControl_Anterior;

        private string myPadrao_Codigo = string.Empty;
        /// <summary>
        /// Write-only; the value is shown read-only and read back from the text box when the
        /// product is created.
        /// </summary>
        public string CALTARIX_Padrao_Codigo
        {
            set
            {
                myPadrao_Codigo = value;
                textEdit_PA_Codigo.Text = myPadrao_Codigo;
            }
        }

        /// <summary>
        /// Like the code property: Criar_Produto reads textEdit_PA_Descricao, not this field, into
        /// definicao.Descricao.
        /// </summary>
        private string myPadrao_Descricao = string.Empty;
        public string CALTARIX_Padrao_Descricao
        {
            set
            {
                myPadrao_Descricao = value;
                textEdit_PA_Descricao.Text = myPadrao_Descricao;
            }
        }

        /// <summary>
        /// Shared by the setter, Carregar_Fechamentos and Criar_Produto. If it is never set, the
        /// first use in Criar_Produto throws inside its try, so the error is reported instead of a
        /// product being made.
        /// </summary>
        private clsProduto myMP_Produto;
        public clsProduto CALTARIX_Produto
        {
            set
            {
                // Setting this property refreshes the read-only raw-material fields and reloads
                // the closure options for this product's Pkey. Assigning null throws here.
                myMP_Produto = value;

                textEdit_MP_Codigo.Text = myMP_Produto.Codigo;
                textEdit_MP_Descricao.Text = myMP_Produto.Descricao;
                textEdit_MP_UN.Text = myMP_Produto.Unidade_Medida.ID;

                Carregar_Fechamentos();
            }
        }

        #endregion

        /// <summary>
        /// InitializeComponent must run before Inicializar_Componentes, because that method
        /// registers controls that InitializeComponent creates.
        /// </summary>
        public uscGerador_ZALVEREN_Transmissao_02(UserControl anterior)
        {
            myUserControl_Anterior = anterior;

            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Length, width and closure must pass caltarixValidacao before Proximo continues.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixTextEditNumero_Comprimento, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixTextEditNumero_Largura, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Fechamento, "");
        }
        /// <summary>
        /// Util_Gerador fills the combo for the given Pkey; the Chave of the chosen item later
        /// becomes definicao.Tipo_Fechamento_ID.
        /// </summary>
        private void Carregar_Fechamentos()
        {
            // The closure list depends on the raw material, so it is reloaded each time
            // CALTARIX_Produto is set.
            Util_Gerador.Carregar_Fechamentos(comboBoxEdit_Fechamento, myMP_Produto.Pkey);
        }

        /// <summary>
        /// Builds a new navigation result on each call and leaves this step's inputs and the
        /// database untouched.
        /// </summary>
        public Util_Gerador.Util_Retorno Anterior()
        {
            Util_Gerador.Util_Retorno retorno = new Util_Gerador.Util_Retorno();

            retorno.Acao = Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder;
            retorno.UserControl = myUserControl_Anterior;
            // The previous step is treated as the first one, so its Back button is hidden and Next
            // is restored.
            retorno.Botao_Anterior_Visivel = false;

            retorno.Botao_Proximo_Visivel = true;
            retorno.Botao_Proximo_Text = "Próximo";

            return retorno;
        }

        /// <summary>
        /// Returns null in three cases: validation fails, the user answers No, or Criar_Produto
        /// returns an exception. Each case keeps the wizard on this step.
        /// </summary>
        public Util_Gerador.Util_Retorno Proximo()
        {
            // Order matters: validate the inputs, then ask for confirmation, and only then touch
            // the database. A null return leaves the wizard on this step.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return null;

            // Only an explicit No cancels; any other DialogResult goes on to generation.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do produto?") == DialogResult.No)
                return null;

            clsProduto objProduto;
            // Failure comes back through the return value, and objProduto is then left null.
            var ex = Criar_Produto(out objProduto);

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex, null);
                return null;
            }

            Util_Gerador.Util_Retorno retorno = new Util_Gerador.Util_Retorno();
            retorno.Produto = objProduto;
            // Encerrar ends the wizard and hands the created product back through retorno.Produto.
            retorno.Acao = Util_Gerador.Util_Retorno.eAcao.Encerrar;

            return retorno;
        }

        /// <summary>
        /// Returns null on success, with objProduto set by Gerar_Produto_Transmissao. On failure it
        /// returns the caught exception.
        /// </summary>
        public Exception Criar_Produto(out clsProduto objProduto)
        {
            Exception ret = null;
            objProduto = null;

            // The connection is created inside the try so a failed open is returned like any other
            // error; the null check below covers that case.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The raw material is reloaded on this connection before the definition is built,
                // so the generator works with current database state rather than what the previous
                // step passed in.
                myMP_Produto.Conexao = objConexao;
                myMP_Produto.Carregar();

                Util_Gerador.Definicao_Transmissao definicao = new Util_Gerador.Definicao_Transmissao();
                // Code and description come from the read-only text boxes filled by the property
                // setters. UN comes from textEdit_PA_UN, whose designer value is "PC".
                definicao.Codigo = textEdit_PA_Codigo.Text;
                definicao.Descricao = textEdit_PA_Descricao.Text;
                definicao.UN = textEdit_PA_UN.Text;

                // CALTARIX_Pegar_Item is called after validation in Proximo, which registers this combo
                // as required.
                definicao.Tipo_Fechamento_ID = comboBoxEdit_Fechamento.CALTARIX_Pegar_Item().Chave;

                definicao.Materia_Prima = new Util_Gerador.Util_MP_Item();
                definicao.Materia_Prima.Produto = myMP_Produto;
                // Both editors use the mask "#,###,###,##0", which has no decimal places. A length
                // of 1250 mm is shown with grouping and passed on as Valor 1250.
                definicao.Materia_Prima.Largura = caltarixTextEditNumero_Largura.Valor;
                definicao.Materia_Prima.Comprimento = caltarixTextEditNumero_Comprimento.Valor;

                // Generation uses the same connection that reloaded the raw material, so both run
                // in one unit that is either closed normally or rolled back.
                Util_Gerador.Gerar_Produto_Transmissao(objConexao, definicao, out objProduto);
                // Fechar is reached only when generation did not throw; any exception skips it and
                // takes the rollback path instead.
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                // Errors are returned, not thrown, so Proximo can report them and keep the wizard
                // on this step.
                ret = ex;
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
            }

            return ret;
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns caltarixValidacao, which is constructed with this container, so Dispose releases it
        /// along with the container.
        /// </summary>
        private IContainer components = null;

        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Largura;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private SimpleLabelItem simpleLabelItem1;
        private TextEdit textEdit_MP_Descricao;
        private LayoutControlItem layoutControlItem2;
        private CALTARIXValidacao caltarixValidacao;
        private TextEdit textEdit_PA_Descricao;
        private TextEdit textEdit_PA_Codigo;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem3;
        private TextEdit textEdit_MP_UN;
        private TextEdit textEdit_MP_Codigo;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlGroup layoutControlGroup3;
        private TextEdit textEdit_PA_UN;
        private LayoutControlItem layoutControlItem7;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Comprimento;
        private LayoutControlItem layoutControlItem8;
        private ComboBoxEdit comboBoxEdit_Fechamento;
        private LayoutControlItem layoutControlItem9;

        /// <summary>
        /// Disposes the container only when called from Dispose(), not from a finalizer, then
        /// defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three stacked groups: Matéria-Prima at y 0 shows the raw material; Parâmetros do
        /// Corte at y 69 holds length, width with its MM label, and closure; Produto Acabado at y
        /// 138 shows the code, description and unit. The BeginInit/EndInit pairs bracket the
        /// property assignments so the layout is computed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl_Principal = new LayoutControl();
            this.comboBoxEdit_Fechamento = new ComboBoxEdit();
            this.caltarixTextEditNumero_Comprimento = new CALTARIXTextEditNumero();
            this.textEdit_PA_UN = new TextEdit();
            this.textEdit_MP_UN = new TextEdit();
            this.textEdit_MP_Codigo = new TextEdit();
            this.textEdit_PA_Descricao = new TextEdit();
            this.textEdit_PA_Codigo = new TextEdit();
            this.textEdit_MP_Descricao = new TextEdit();
            this.caltarixTextEditNumero_Largura = new CALTARIXTextEditNumero();
            this.Root = new LayoutControlGroup();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.simpleLabelItem1 = new SimpleLabelItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.caltarixValidacao = new CALTARIXValidacao(this.components);
            ((ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxEdit_Fechamento.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_PA_UN.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_MP_UN.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_MP_Codigo.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_PA_Descricao.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_PA_Codigo.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_MP_Descricao.Properties)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Fechamento);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Comprimento);
            this.layoutControl_Principal.Controls.Add(this.textEdit_PA_UN);
            this.layoutControl_Principal.Controls.Add(this.textEdit_MP_UN);
            this.layoutControl_Principal.Controls.Add(this.textEdit_MP_Codigo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_PA_Descricao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_PA_Codigo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_MP_Descricao);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Largura);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(716, 413, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new Size(553, 366);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // comboBoxEdit_Fechamento
            // 
            this.comboBoxEdit_Fechamento.Location = new Point(410, 114);
            this.comboBoxEdit_Fechamento.Name = "comboBoxEdit_Fechamento";
            this.comboBoxEdit_Fechamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Fechamento.Size = new Size(119, 20);
            this.comboBoxEdit_Fechamento.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Fechamento.TabIndex = 55;
            // 
            // caltarixTextEditNumero_Comprimento
            // 
            this.caltarixTextEditNumero_Comprimento.Location = new Point(103, 114);
            this.caltarixTextEditNumero_Comprimento.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Comprimento.Mascara = "#,###,###,##0";
            this.caltarixTextEditNumero_Comprimento.Name = "caltarixTextEditNumero_Comprimento";
            this.caltarixTextEditNumero_Comprimento.Size = new Size(67, 20);
            this.caltarixTextEditNumero_Comprimento.TabIndex = 54;
            this.caltarixTextEditNumero_Comprimento.Valor = decimal.Zero;
            // 
            // textEdit_PA_UN
            // 
            this.textEdit_PA_UN.EditValue = "PC";
            this.textEdit_PA_UN.Location = new Point(479, 207);
            this.textEdit_PA_UN.Name = "textEdit_PA_UN";
            this.textEdit_PA_UN.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_PA_UN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_PA_UN.Properties.ReadOnly = true;
            this.textEdit_PA_UN.Size = new Size(50, 20);
            this.textEdit_PA_UN.StyleController = this.layoutControl_Principal;
            this.textEdit_PA_UN.TabIndex = 53;
            // 
            // textEdit_MP_UN
            // 
            this.textEdit_MP_UN.Location = new Point(479, 45);
            this.textEdit_MP_UN.Name = "textEdit_MP_UN";
            this.textEdit_MP_UN.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_MP_UN.Properties.Appearance.Options.UseFont = true;
            this.textEdit_MP_UN.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_MP_UN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_MP_UN.Properties.ReadOnly = true;
            this.textEdit_MP_UN.Size = new Size(50, 20);
            this.textEdit_MP_UN.StyleController = this.layoutControl_Principal;
            this.textEdit_MP_UN.TabIndex = 52;
            // 
            // textEdit_MP_Codigo
            // 
            this.textEdit_MP_Codigo.Location = new Point(24, 45);
            this.textEdit_MP_Codigo.Name = "textEdit_MP_Codigo";
            this.textEdit_MP_Codigo.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_MP_Codigo.Properties.Appearance.Options.UseFont = true;
            this.textEdit_MP_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_MP_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_MP_Codigo.Properties.ReadOnly = true;
            this.textEdit_MP_Codigo.Size = new Size(125, 20);
            this.textEdit_MP_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_MP_Codigo.TabIndex = 51;
            // 
            // textEdit_PA_Descricao
            // 
            this.textEdit_PA_Descricao.Location = new Point(103, 207);
            this.textEdit_PA_Descricao.Name = "textEdit_PA_Descricao";
            this.textEdit_PA_Descricao.Properties.ReadOnly = true;
            this.textEdit_PA_Descricao.Size = new Size(372, 20);
            this.textEdit_PA_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_PA_Descricao.TabIndex = 50;
            // 
            // textEdit_PA_Codigo
            // 
            this.textEdit_PA_Codigo.Location = new Point(103, 183);
            this.textEdit_PA_Codigo.Name = "textEdit_PA_Codigo";
            this.textEdit_PA_Codigo.Properties.ReadOnly = true;
            this.textEdit_PA_Codigo.Size = new Size(256, 20);
            this.textEdit_PA_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_PA_Codigo.TabIndex = 49;
            // 
            // textEdit_MP_Descricao
            // 
            this.textEdit_MP_Descricao.Location = new Point(153, 45);
            this.textEdit_MP_Descricao.Name = "textEdit_MP_Descricao";
            this.textEdit_MP_Descricao.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_MP_Descricao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_MP_Descricao.Properties.ReadOnly = true;
            this.textEdit_MP_Descricao.Size = new Size(322, 20);
            this.textEdit_MP_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_MP_Descricao.TabIndex = 48;
            // 
            // caltarixTextEditNumero_Largura
            // 
            this.caltarixTextEditNumero_Largura.Location = new Point(220, 114);
            this.caltarixTextEditNumero_Largura.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Largura.Mascara = "#,###,###,##0";
            this.caltarixTextEditNumero_Largura.Name = "caltarixTextEditNumero_Largura";
            this.caltarixTextEditNumero_Largura.Size = new Size(70, 20);
            this.caltarixTextEditNumero_Largura.TabIndex = 47;
            this.caltarixTextEditNumero_Largura.Valor = decimal.Zero;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.Root.Name = "Root";
            this.Root.Size = new Size(553, 366);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.simpleLabelItem1,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new Point(0, 69);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(533, 69);
            this.layoutControlGroup1.Text = "Parâmetros do Corte";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixTextEditNumero_Largura;
            this.layoutControlItem1.Location = new Point(150, 0);
            this.layoutControlItem1.MaxSize = new Size(120, 0);
            this.layoutControlItem1.MinSize = new Size(120, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(120, 24);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Largura:";
            this.layoutControlItem1.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new Size(41, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.Location = new Point(270, 0);
            this.simpleLabelItem1.MaxSize = new Size(48, 17);
            this.simpleLabelItem1.MinSize = new Size(48, 17);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new Size(48, 24);
            this.simpleLabelItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.simpleLabelItem1.Text = "MM";
            this.simpleLabelItem1.TextSize = new Size(67, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.caltarixTextEditNumero_Comprimento;
            this.layoutControlItem8.Location = new Point(0, 0);
            this.layoutControlItem8.MaxSize = new Size(150, 0);
            this.layoutControlItem8.MinSize = new Size(150, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(150, 24);
            this.layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Comprimento:";
            this.layoutControlItem8.TextSize = new Size(67, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_Fechamento;
            this.layoutControlItem9.Location = new Point(318, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(191, 24);
            this.layoutControlItem9.Text = "Fechamento:";
            this.layoutControlItem9.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new Size(63, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem3,
            this.layoutControlItem7});
            this.layoutControlGroup2.Location = new Point(0, 138);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new Size(533, 208);
            this.layoutControlGroup2.Text = "Produto Acabado";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_PA_Codigo;
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.MaxSize = new Size(339, 24);
            this.layoutControlItem3.MinSize = new Size(339, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(339, 24);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Código:";
            this.layoutControlItem3.TextSize = new Size(67, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_PA_Descricao;
            this.layoutControlItem4.Location = new Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(455, 139);
            this.layoutControlItem4.Text = "Descrição:";
            this.layoutControlItem4.TextSize = new Size(67, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new Point(339, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(170, 24);
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_PA_UN;
            this.layoutControlItem7.Location = new Point(455, 24);
            this.layoutControlItem7.MaxSize = new Size(54, 24);
            this.layoutControlItem7.MinSize = new Size(54, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(54, 139);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.layoutControlItem6});
            this.layoutControlGroup3.Location = new Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new Size(533, 69);
            this.layoutControlGroup3.Text = "Matéria-Prima";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_MP_Codigo;
            this.layoutControlItem5.Location = new Point(0, 0);
            this.layoutControlItem5.MaxSize = new Size(129, 24);
            this.layoutControlItem5.MinSize = new Size(129, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(129, 24);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_MP_Descricao;
            this.layoutControlItem2.Location = new Point(129, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(326, 24);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_MP_UN;
            this.layoutControlItem6.Location = new Point(455, 0);
            this.layoutControlItem6.MaxSize = new Size(54, 24);
            this.layoutControlItem6.MinSize = new Size(54, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(54, 24);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscGerador_ZALVEREN_Transmissao_02
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscGerador_HP_Transmissao_02";
            this.Size = new Size(553, 366);
            ((ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)(this.comboBoxEdit_Fechamento.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_PA_UN.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_MP_UN.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_MP_Codigo.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_PA_Descricao.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_PA_Codigo.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_MP_Descricao.Properties)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
