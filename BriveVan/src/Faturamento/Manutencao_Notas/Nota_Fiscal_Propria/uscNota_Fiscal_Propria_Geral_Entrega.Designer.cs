namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Geral_Entrega
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Entrega_Diferente;
        private DevExpress.XtraEditors.TextEdit textEdit_Identificacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Endereco;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Bairro;
        private DevExpress.XtraEditors.TextEdit textEdit_Complemento;
        private DevExpress.XtraEditors.TextEdit textEdit_CEP;
        private DevExpress.XtraEditors.TextEdit textEdit_Cidade;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Pais;
        private DevExpress.XtraEditors.TextEdit textEdit_IE;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone;
        private DevExpress.XtraEditors.TextEdit textEdit_Email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega_Diferente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Identificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Endereco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bairro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Complemento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CEP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Telefone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Email;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Sobra;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Entrega_Diferente = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Identificacao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Endereco = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Bairro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pais = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Email = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Entrega_Diferente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Identificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Buscar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Endereco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bairro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CEP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Telefone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Email = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Sobra = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrega_Diferente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Identificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Diferente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Sobra)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Entrega_Diferente);
            this.layoutControl1.Controls.Add(this.textEdit_Identificacao);
            this.layoutControl1.Controls.Add(this.simpleButton_Buscar);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Controls.Add(this.textEdit_Endereco);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Bairro);
            this.layoutControl1.Controls.Add(this.textEdit_Complemento);
            this.layoutControl1.Controls.Add(this.textEdit_CEP);
            this.layoutControl1.Controls.Add(this.textEdit_Cidade);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_UF);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.textEdit_Pais);
            this.layoutControl1.Controls.Add(this.textEdit_IE);
            this.layoutControl1.Controls.Add(this.textEdit_Telefone);
            this.layoutControl1.Controls.Add(this.textEdit_Email);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 280);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Entrega_Diferente
            // 
            this.checkEdit_Entrega_Diferente.Location = new System.Drawing.Point(2, 2);
            this.checkEdit_Entrega_Diferente.Name = "checkEdit_Entrega_Diferente";
            this.checkEdit_Entrega_Diferente.Properties.Caption = "O local de entrega é diferente do endereço de faturamento do destinatário (será i" +
    "dentificado no XML da NF-e)";
            this.checkEdit_Entrega_Diferente.Properties.ReadOnly = true;
            this.checkEdit_Entrega_Diferente.Size = new System.Drawing.Size(976, 20);
            this.checkEdit_Entrega_Diferente.StyleController = this.layoutControl1;
            this.checkEdit_Entrega_Diferente.TabIndex = 4;
            this.checkEdit_Entrega_Diferente.TabStop = false;
            // 
            // textEdit_Identificacao
            // 
            this.textEdit_Identificacao.Location = new System.Drawing.Point(2, 26);
            this.textEdit_Identificacao.Name = "textEdit_Identificacao";
            this.textEdit_Identificacao.Properties.ReadOnly = true;
            this.textEdit_Identificacao.Size = new System.Drawing.Size(826, 22);
            this.textEdit_Identificacao.StyleController = this.layoutControl1;
            this.textEdit_Identificacao.TabIndex = 5;
            this.textEdit_Identificacao.TabStop = false;
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.Enabled = false;
            this.simpleButton_Buscar.Location = new System.Drawing.Point(832, 26);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Buscar.StyleController = this.layoutControl1;
            this.simpleButton_Buscar.TabIndex = 6;
            this.simpleButton_Buscar.Text = "Buscar Endereço";
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(2, 52);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.ReadOnly = true;
            this.textEdit_Nome.Size = new System.Drawing.Size(976, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 7;
            this.textEdit_Nome.TabStop = false;
            // 
            // textEdit_Endereco
            // 
            this.textEdit_Endereco.Location = new System.Drawing.Point(2, 76);
            this.textEdit_Endereco.Name = "textEdit_Endereco";
            this.textEdit_Endereco.Properties.ReadOnly = true;
            this.textEdit_Endereco.Size = new System.Drawing.Size(776, 20);
            this.textEdit_Endereco.StyleController = this.layoutControl1;
            this.textEdit_Endereco.TabIndex = 8;
            this.textEdit_Endereco.TabStop = false;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(782, 76);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 9;
            this.textEdit_Numero.TabStop = false;
            // 
            // textEdit_Bairro
            // 
            this.textEdit_Bairro.Location = new System.Drawing.Point(2, 100);
            this.textEdit_Bairro.Name = "textEdit_Bairro";
            this.textEdit_Bairro.Properties.ReadOnly = true;
            this.textEdit_Bairro.Size = new System.Drawing.Size(376, 20);
            this.textEdit_Bairro.StyleController = this.layoutControl1;
            this.textEdit_Bairro.TabIndex = 10;
            this.textEdit_Bairro.TabStop = false;
            // 
            // textEdit_Complemento
            // 
            this.textEdit_Complemento.Location = new System.Drawing.Point(382, 100);
            this.textEdit_Complemento.Name = "textEdit_Complemento";
            this.textEdit_Complemento.Properties.ReadOnly = true;
            this.textEdit_Complemento.Size = new System.Drawing.Size(396, 20);
            this.textEdit_Complemento.StyleController = this.layoutControl1;
            this.textEdit_Complemento.TabIndex = 11;
            this.textEdit_Complemento.TabStop = false;
            // 
            // textEdit_CEP
            // 
            this.textEdit_CEP.Location = new System.Drawing.Point(782, 100);
            this.textEdit_CEP.Name = "textEdit_CEP";
            this.textEdit_CEP.Properties.ReadOnly = true;
            this.textEdit_CEP.Size = new System.Drawing.Size(196, 20);
            this.textEdit_CEP.StyleController = this.layoutControl1;
            this.textEdit_CEP.TabIndex = 12;
            this.textEdit_CEP.TabStop = false;
            // 
            // textEdit_Cidade
            // 
            this.textEdit_Cidade.Location = new System.Drawing.Point(2, 124);
            this.textEdit_Cidade.Name = "textEdit_Cidade";
            this.textEdit_Cidade.Properties.ReadOnly = true;
            this.textEdit_Cidade.Size = new System.Drawing.Size(476, 20);
            this.textEdit_Cidade.StyleController = this.layoutControl1;
            this.textEdit_Cidade.TabIndex = 13;
            this.textEdit_Cidade.TabStop = false;
            // 
            // comboBoxEdit_UF
            // 
            this.comboBoxEdit_UF.Location = new System.Drawing.Point(482, 124);
            this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UF.Properties.ReadOnly = true;
            this.comboBoxEdit_UF.Size = new System.Drawing.Size(146, 20);
            this.comboBoxEdit_UF.StyleController = this.layoutControl1;
            this.comboBoxEdit_UF.TabIndex = 14;
            this.comboBoxEdit_UF.TabStop = false;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(632, 124);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(346, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 15;
            this.textEdit_Documento.TabStop = false;
            // 
            // textEdit_Pais
            // 
            this.textEdit_Pais.Location = new System.Drawing.Point(2, 148);
            this.textEdit_Pais.Name = "textEdit_Pais";
            this.textEdit_Pais.Properties.ReadOnly = true;
            this.textEdit_Pais.Size = new System.Drawing.Size(476, 20);
            this.textEdit_Pais.StyleController = this.layoutControl1;
            this.textEdit_Pais.TabIndex = 16;
            this.textEdit_Pais.TabStop = false;
            // 
            // textEdit_IE
            // 
            this.textEdit_IE.Location = new System.Drawing.Point(482, 148);
            this.textEdit_IE.Name = "textEdit_IE";
            this.textEdit_IE.Properties.ReadOnly = true;
            this.textEdit_IE.Size = new System.Drawing.Size(496, 20);
            this.textEdit_IE.StyleController = this.layoutControl1;
            this.textEdit_IE.TabIndex = 17;
            this.textEdit_IE.TabStop = false;
            // 
            // textEdit_Telefone
            // 
            this.textEdit_Telefone.Location = new System.Drawing.Point(2, 172);
            this.textEdit_Telefone.Name = "textEdit_Telefone";
            this.textEdit_Telefone.Properties.ReadOnly = true;
            this.textEdit_Telefone.Size = new System.Drawing.Size(476, 20);
            this.textEdit_Telefone.StyleController = this.layoutControl1;
            this.textEdit_Telefone.TabIndex = 18;
            this.textEdit_Telefone.TabStop = false;
            // 
            // textEdit_Email
            // 
            this.textEdit_Email.Location = new System.Drawing.Point(482, 172);
            this.textEdit_Email.Name = "textEdit_Email";
            this.textEdit_Email.Properties.ReadOnly = true;
            this.textEdit_Email.Size = new System.Drawing.Size(496, 20);
            this.textEdit_Email.StyleController = this.layoutControl1;
            this.textEdit_Email.TabIndex = 19;
            this.textEdit_Email.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Entrega_Diferente,
            this.layoutControlItem_Identificacao,
            this.layoutControlItem_Buscar,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Endereco,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Bairro,
            this.layoutControlItem_Complemento,
            this.layoutControlItem_CEP,
            this.layoutControlItem_Cidade,
            this.layoutControlItem_UF,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Pais,
            this.layoutControlItem_IE,
            this.layoutControlItem_Telefone,
            this.layoutControlItem_Email,
            this.emptySpaceItem_Sobra});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 280);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Entrega_Diferente
            // 
            this.layoutControlItem_Entrega_Diferente.Control = this.checkEdit_Entrega_Diferente;
            this.layoutControlItem_Entrega_Diferente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Entrega_Diferente.Name = "layoutControlItem_Entrega_Diferente";
            this.layoutControlItem_Entrega_Diferente.Size = new System.Drawing.Size(980, 24);
            this.layoutControlItem_Entrega_Diferente.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Entrega_Diferente.TextVisible = false;
            // 
            // layoutControlItem_Identificacao
            // 
            this.layoutControlItem_Identificacao.Control = this.textEdit_Identificacao;
            this.layoutControlItem_Identificacao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Identificacao.Name = "layoutControlItem_Identificacao";
            this.layoutControlItem_Identificacao.Size = new System.Drawing.Size(830, 26);
            this.layoutControlItem_Identificacao.Text = "Nome do Local / Identificação do Endereço:";
            // 
            // layoutControlItem_Buscar
            // 
            this.layoutControlItem_Buscar.Control = this.simpleButton_Buscar;
            this.layoutControlItem_Buscar.Location = new System.Drawing.Point(830, 24);
            this.layoutControlItem_Buscar.MaxSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Buscar.MinSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Buscar.Name = "layoutControlItem_Buscar";
            this.layoutControlItem_Buscar.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Buscar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Buscar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Buscar.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(980, 24);
            this.layoutControlItem_Nome.Text = "Razão Social ou Nome do Recebedor:";
            // 
            // layoutControlItem_Endereco
            // 
            this.layoutControlItem_Endereco.Control = this.textEdit_Endereco;
            this.layoutControlItem_Endereco.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
            this.layoutControlItem_Endereco.Size = new System.Drawing.Size(780, 24);
            this.layoutControlItem_Endereco.Text = "Endereço:";
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(780, 74);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Numero.Text = "Nº:";
            // 
            // layoutControlItem_Bairro
            // 
            this.layoutControlItem_Bairro.Control = this.textEdit_Bairro;
            this.layoutControlItem_Bairro.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
            this.layoutControlItem_Bairro.Size = new System.Drawing.Size(380, 24);
            this.layoutControlItem_Bairro.Text = "Bairro:";
            // 
            // layoutControlItem_Complemento
            // 
            this.layoutControlItem_Complemento.Control = this.textEdit_Complemento;
            this.layoutControlItem_Complemento.Location = new System.Drawing.Point(380, 98);
            this.layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            this.layoutControlItem_Complemento.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Complemento.Text = "Complemento:";
            // 
            // layoutControlItem_CEP
            // 
            this.layoutControlItem_CEP.Control = this.textEdit_CEP;
            this.layoutControlItem_CEP.Location = new System.Drawing.Point(780, 98);
            this.layoutControlItem_CEP.Name = "layoutControlItem_CEP";
            this.layoutControlItem_CEP.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_CEP.Text = "CEP:";
            // 
            // layoutControlItem_Cidade
            // 
            this.layoutControlItem_Cidade.Control = this.textEdit_Cidade;
            this.layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            this.layoutControlItem_Cidade.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Cidade.Text = "Cidade:";
            // 
            // layoutControlItem_UF
            // 
            this.layoutControlItem_UF.Control = this.comboBoxEdit_UF;
            this.layoutControlItem_UF.Location = new System.Drawing.Point(480, 122);
            this.layoutControlItem_UF.Name = "layoutControlItem_UF";
            this.layoutControlItem_UF.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_UF.Text = "UF:";
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(630, 122);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem_Documento.Text = "CNPJ / CPF / Doc. Estrangeiro:";
            // 
            // layoutControlItem_Pais
            // 
            this.layoutControlItem_Pais.Control = this.textEdit_Pais;
            this.layoutControlItem_Pais.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem_Pais.Name = "layoutControlItem_Pais";
            this.layoutControlItem_Pais.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Pais.Text = "País:";
            // 
            // layoutControlItem_IE
            // 
            this.layoutControlItem_IE.Control = this.textEdit_IE;
            this.layoutControlItem_IE.Location = new System.Drawing.Point(480, 146);
            this.layoutControlItem_IE.Name = "layoutControlItem_IE";
            this.layoutControlItem_IE.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItem_IE.Text = "IE:";
            // 
            // layoutControlItem_Telefone
            // 
            this.layoutControlItem_Telefone.Control = this.textEdit_Telefone;
            this.layoutControlItem_Telefone.Location = new System.Drawing.Point(0, 170);
            this.layoutControlItem_Telefone.Name = "layoutControlItem_Telefone";
            this.layoutControlItem_Telefone.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Telefone.Text = "Telefone:";
            // 
            // layoutControlItem_Email
            // 
            this.layoutControlItem_Email.Control = this.textEdit_Email;
            this.layoutControlItem_Email.Location = new System.Drawing.Point(480, 170);
            this.layoutControlItem_Email.Name = "layoutControlItem_Email";
            this.layoutControlItem_Email.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItem_Email.Text = "E-mail:";
            // 
            // emptySpaceItem_Sobra
            // 
            this.emptySpaceItem_Sobra.Location = new System.Drawing.Point(0, 194);
            this.emptySpaceItem_Sobra.Name = "emptySpaceItem_Sobra";
            this.emptySpaceItem_Sobra.Size = new System.Drawing.Size(980, 86);
            // 
            // uscNota_Fiscal_Propria_Geral_Entrega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Geral_Entrega";
            this.Size = new System.Drawing.Size(980, 280);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrega_Diferente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Identificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Diferente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Sobra)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
