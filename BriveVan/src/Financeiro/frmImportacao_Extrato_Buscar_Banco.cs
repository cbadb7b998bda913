/*
 * A dialog that asks for an account and a period, calls the Banco do Brasil extract integration,
 * and returns what it gets through three read-only properties. Preparar fills the account list
 * from the database. It returns false when there is no account to choose or loading fails, so the
 * caller can skip showing the form. The button runs Buscar, which checks the input and calls the
 * integration under a busy indicator. Only on a non-empty result does it set Conta_ID,
 * Descricao_Busca and Resultado and close the form with DialogResult.OK.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Financeiro
{
    /// <summary>
    /// Pergunta de que conta e de que período buscar o extrato na API do Banco do
    /// Brasil. O que vem do banco cai no mesmo lugar de um arquivo lido.
    /// </summary>
    public class frmImportacao_Extrato_Buscar_Banco : XtraForm
    {
        /// <summary>
        /// Default length of the period: the start date opens this many days before today.
        /// </summary>
        private const int cntDias_Padrao = 7;
        private IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Conta;
        private DevExpress.XtraEditors.DateEdit dateEdit_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Fim;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fim;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar;

        /// <summary>O que o banco devolveu</summary>
        public BriveVan.Negocios.Integracao.BancoBrasil.Extrato.Resultado Resultado { get; private set; }

        /// <summary>Conta que foi buscada</summary>
        public string Conta_ID { get; private set; } = string.Empty;

        /// <summary>Texto do histórico que identifica a origem</summary>
        public string Descricao_Busca { get; private set; } = string.Empty;

        public frmImportacao_Extrato_Buscar_Banco()
        {
            this.InitializeComponent();

            // In the designer the constructor stops here, so styling, default dates and the click
            // handler are applied only at run time.
            if(Program.IsInDesignMode(this))
                return;

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);

            this.labelControl_Instrucao.CALTARIX_Estilo_Informativo();

            // DateTime.Today has no time part, so both dates start at midnight. If today is the
            // 15th, the period opens as the 8th to the 15th.
            this.dateEdit_Inicio.DateTime = DateTime.Today.AddDays(-cntDias_Padrao);
            this.dateEdit_Fim.DateTime = DateTime.Today;

            this.simpleButton_Buscar.Click += (s, e) => {
                this.Buscar();
            };
        }

        /// <summary>Monta a tela com as contas que podem ser buscadas</summary>
        public bool Preparar()
        {
            // Declared outside the try so the finally block can close it even when Carregar_Contas
            // throws.
            ConexaoSqlClient cnn = null;
            try
            {
                cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var dt_Contas = Negocios.Integracao.BancoBrasil.Extrato.Carregar_Contas(cnn);
                if(dt_Contas.Rows.Count == 0)
                {
                    Util.Mensagem.Exibir_Aviso("Nenhuma conta está marcada para o extrato por API. Marque em Parâmetros > Integrações > Banco do Brasil (API), ou use o arquivo OFX.");
                    return false;
                }

                this.lookUpEdit_Conta.Properties.DataSource = dt_Contas;

                // With exactly one account, it is preselected through bacc_pkey, the lookup's
                // ValueMember, so the user can press Buscar straight away.
                if(dt_Contas.Rows.Count == 1)
                    this.lookUpEdit_Conta.EditValue = dt_Contas.Rows[0]["bacc_pkey"];

                return true;
            }
            catch(Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                if(cnn != null && cnn.Estado_Conexao == System.Data.ConnectionState.Open)
                    cnn.Fechar();
            }
        }

        private void Buscar()
        {
            // EditValue stays null until an account is chosen; meanwhile the lookup shows its
            // NullText.
            if(this.lookUpEdit_Conta.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a conta.");
                this.lookUpEdit_Conta.Focus();
                return;
            }

            if(this.dateEdit_Inicio.EditValue == null || this.dateEdit_Fim.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o início e o fim do período.");
                return;
            }

            var conta_ID = this.lookUpEdit_Conta.EditValue.ToString();
            BriveVan.Negocios.Integracao.BancoBrasil.Extrato.Resultado resultado = null;
            // The integration can both return an exception and throw one. Both paths end in
            // ex_Erro, so a single handler below reports either kind.
            Exception ex_Erro = null;

            try
            {
                Util.Trabalho.Iniciar();
                ex_Erro = BriveVan.Negocios.Integracao.BancoBrasil.Extrato.Buscar(conta_ID, this.dateEdit_Inicio.DateTime, this.dateEdit_Fim.DateTime, out resultado);
            }
            catch(Exception ex)
            {
                ex_Erro = ex;
            }
            finally
            {
                // Runs in finally so the busy indicator started by Iniciar is ended even when the
                // call throws.
                Util.Trabalho.Descansar();
            }

            if(ex_Erro != null)
            {
                Util.Erros.Processar_Erro(ex_Erro);
                return;
            }

            // Reached only without an error. An empty list leaves the form open, so the user can
            // change the period and search again.
            if(resultado.Lancamentos.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("O banco não devolveu lançamentos contabilizados neste período. Se esperava movimento, confira o período e a agência e a conta no cadastro.");
                return;
            }

            // The properties change only here, just before DialogResult.OK closes the modal form.
            // On every other path they keep null and empty-string defaults.
            this.Conta_ID = conta_ID;
            // Uses the lookup's displayed text, the Descricao column, not the key. It yields "API
            // DO BANCO: <account>, DE dd/MM/yyyy A dd/MM/yyyy".
            this.Descricao_Busca = string.Format("API DO BANCO: {0}, DE {1:dd/MM/yyyy} A {2:dd/MM/yyyy}", this.lookUpEdit_Conta.Text, this.dateEdit_Inicio.DateTime, this.dateEdit_Fim.DateTime);
            this.Resultado = resultado;
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The lookup shows the Descricao column and stores bacc_pkey as its value, matching the
        /// columns read in Preparar and Buscar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportacao_Extrato_Buscar_Banco));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit_Conta = new DevExpress.XtraEditors.LookUpEdit();
            this.dateEdit_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Fim = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fim = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Buscar = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Principal.Controls.Add(this.lookUpEdit_Conta);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Inicio);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Fim);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Buscar);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(560, 120);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // labelControl_Instrucao
            // 
            this.labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(6, 6);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(548, 26);
            this.labelControl_Instrucao.StyleController = this.layoutControl_Principal;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Traz o extrato direto do banco, sem baixar arquivo. Depois disso a conciliação é a mesma do OFX. Se a API estiver fora, use o arquivo.";
            // 
            // lookUpEdit_Conta
            // 
            this.lookUpEdit_Conta.Location = new System.Drawing.Point(51, 36);
            this.lookUpEdit_Conta.Name = "lookUpEdit_Conta";
            this.lookUpEdit_Conta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Conta.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Conta")});
            this.lookUpEdit_Conta.Properties.DisplayMember = "Descricao";
            this.lookUpEdit_Conta.Properties.NullText = "Escolha a conta...";
            this.lookUpEdit_Conta.Properties.ValueMember = "bacc_pkey";
            this.lookUpEdit_Conta.Size = new System.Drawing.Size(503, 20);
            this.lookUpEdit_Conta.StyleController = this.layoutControl_Principal;
            this.lookUpEdit_Conta.TabIndex = 1;
            // 
            // dateEdit_Inicio
            // 
            this.dateEdit_Inicio.EditValue = null;
            this.dateEdit_Inicio.Location = new System.Drawing.Point(51, 60);
            this.dateEdit_Inicio.Name = "dateEdit_Inicio";
            this.dateEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Size = new System.Drawing.Size(166, 20);
            this.dateEdit_Inicio.StyleController = this.layoutControl_Principal;
            this.dateEdit_Inicio.TabIndex = 2;
            // 
            // dateEdit_Fim
            // 
            this.dateEdit_Fim.EditValue = null;
            this.dateEdit_Fim.Location = new System.Drawing.Point(266, 60);
            this.dateEdit_Fim.Name = "dateEdit_Fim";
            this.dateEdit_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Fim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Fim.Size = new System.Drawing.Size(165, 20);
            this.dateEdit_Fim.StyleController = this.layoutControl_Principal;
            this.dateEdit_Fim.TabIndex = 3;
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar.ImageOptions.SvgImage")));
            this.simpleButton_Buscar.Location = new System.Drawing.Point(435, 60);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(119, 36);
            this.simpleButton_Buscar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Buscar.TabIndex = 4;
            this.simpleButton_Buscar.Text = "Buscar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucao,
            this.layoutControlItem_Conta,
            this.layoutControlItem_Inicio,
            this.layoutControlItem_Fim,
            this.layoutControlItem_Buscar});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.Root.Size = new System.Drawing.Size(560, 120);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Instrucao
            // 
            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(552, 30);
            this.layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Conta
            // 
            this.layoutControlItem_Conta.Control = this.lookUpEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(552, 24);
            this.layoutControlItem_Conta.Text = "Conta:";
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(33, 13);
            // 
            // layoutControlItem_Inicio
            // 
            this.layoutControlItem_Inicio.Control = this.dateEdit_Inicio;
            this.layoutControlItem_Inicio.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem_Inicio.Name = "layoutControlItem_Inicio";
            this.layoutControlItem_Inicio.Size = new System.Drawing.Size(215, 58);
            this.layoutControlItem_Inicio.Text = "Início:";
            this.layoutControlItem_Inicio.TextSize = new System.Drawing.Size(33, 13);
            // 
            // layoutControlItem_Fim
            // 
            this.layoutControlItem_Fim.Control = this.dateEdit_Fim;
            this.layoutControlItem_Fim.Location = new System.Drawing.Point(215, 54);
            this.layoutControlItem_Fim.Name = "layoutControlItem_Fim";
            this.layoutControlItem_Fim.Size = new System.Drawing.Size(214, 58);
            this.layoutControlItem_Fim.Text = "Fim:";
            this.layoutControlItem_Fim.TextSize = new System.Drawing.Size(33, 13);
            // 
            // layoutControlItem_Buscar
            // 
            this.layoutControlItem_Buscar.Control = this.simpleButton_Buscar;
            this.layoutControlItem_Buscar.Location = new System.Drawing.Point(429, 54);
            this.layoutControlItem_Buscar.Name = "layoutControlItem_Buscar";
            this.layoutControlItem_Buscar.Size = new System.Drawing.Size(123, 58);
            this.layoutControlItem_Buscar.TextVisible = false;
            // 
            // frmImportacao_Extrato_Buscar_Banco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 120);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmImportacao_Extrato_Buscar_Banco";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Buscar Extrato no Banco";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
