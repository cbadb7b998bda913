namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_NFe_Identificacao
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.TextEdit textEdit_Ambiente;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Emissao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Finalidade;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_tpNFDebito;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_tpNFCredito;

        private DevExpress.XtraEditors.TextEdit textEdit_Chave_Acesso;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Chave;

        private DevExpress.XtraEditors.TextEdit textEdit_Lote_Numero;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Lote;

        private DevExpress.XtraEditors.TextEdit textEdit_Lote_Recibo;
        private DevExpress.XtraEditors.TextEdit textEdit_Lote_Data;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Recibo;

        private DevExpress.XtraEditors.TextEdit textEdit_Protocolo;
        private DevExpress.XtraEditors.TextEdit textEdit_Protocolo_Data;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Protocolo;

        private DevExpress.XtraEditors.TextEdit textEdit_Protocolo_Denegacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Protocolo_Denegacao_Data;

        private DevExpress.XtraEditors.TextEdit textEdit_XML_Arquivo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_XML;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Anexar_XML;

        private DevExpress.XtraEditors.MemoEdit memoEdit_Situacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Situacao;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ambiente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Finalidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_tpNFDebito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_tpNFCredito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Chave_Acesso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Chave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lote_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Lote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lote_Recibo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lote_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Recibo;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Autorizacao;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Protocolo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Protocolo_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Protocolo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Protocolo;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Protocolo_Denegacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Protocolo_Denegacao_Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Denegacao;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_XML_Arquivo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Salvar_XML;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexar_XML;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Situacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Situacao;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();

            this.textEdit_Ambiente = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo_Emissao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Finalidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_tpNFDebito = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_tpNFCredito = new DevExpress.XtraEditors.ComboBoxEdit();

            this.textEdit_Chave_Acesso = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Copiar_Chave = new DevExpress.XtraEditors.SimpleButton();

            this.textEdit_Lote_Numero = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Copiar_Lote = new DevExpress.XtraEditors.SimpleButton();

            this.textEdit_Lote_Recibo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Lote_Data = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Copiar_Recibo = new DevExpress.XtraEditors.SimpleButton();

            this.textEdit_Protocolo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Protocolo_Data = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Copiar_Protocolo = new DevExpress.XtraEditors.SimpleButton();

            this.textEdit_Protocolo_Denegacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Protocolo_Denegacao_Data = new DevExpress.XtraEditors.TextEdit();

            this.textEdit_XML_Arquivo = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Salvar_XML = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Anexar_XML = new DevExpress.XtraEditors.SimpleButton();

            this.memoEdit_Situacao = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Copiar_Situacao = new DevExpress.XtraEditors.SimpleButton();

            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();

            this.layoutControlItem_Ambiente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Finalidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_tpNFDebito = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_tpNFCredito = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Chave_Acesso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Chave = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lote_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Lote = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lote_Recibo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lote_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Recibo = new DevExpress.XtraLayout.LayoutControlItem();

            this.layoutControlGroup_Autorizacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Protocolo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Protocolo_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Protocolo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Protocolo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Protocolo_Denegacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Protocolo_Denegacao_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Denegacao = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_XML_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Salvar_XML = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Anexar_XML = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Situacao = new DevExpress.XtraLayout.EmptySpaceItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ambiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Finalidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFDebito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFCredito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave_Acesso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Recibo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Denegacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Denegacao_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XML_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Finalidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tpNFDebito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tpNFCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave_Acesso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Chave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Lote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Recibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Recibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Autorizacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Protocolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Protocolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Denegacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Denegacao_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Denegacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_XML_Arquivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_XML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexar_XML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Situacao)).BeginInit();

            this.SuspendLayout();

            // layoutControl1
            this.layoutControl1.Controls.Add(this.textEdit_Ambiente);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Emissao);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Finalidade);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_tpNFDebito);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_tpNFCredito);
            this.layoutControl1.Controls.Add(this.textEdit_Chave_Acesso);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Chave);
            this.layoutControl1.Controls.Add(this.textEdit_Lote_Numero);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Lote);
            this.layoutControl1.Controls.Add(this.textEdit_Lote_Recibo);
            this.layoutControl1.Controls.Add(this.textEdit_Lote_Data);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Recibo);
            this.layoutControl1.Controls.Add(this.textEdit_Protocolo);
            this.layoutControl1.Controls.Add(this.textEdit_Protocolo_Data);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Protocolo);
            this.layoutControl1.Controls.Add(this.textEdit_Protocolo_Denegacao);
            this.layoutControl1.Controls.Add(this.textEdit_Protocolo_Denegacao_Data);
            this.layoutControl1.Controls.Add(this.textEdit_XML_Arquivo);
            this.layoutControl1.Controls.Add(this.simpleButton_Salvar_XML);
            this.layoutControl1.Controls.Add(this.simpleButton_Anexar_XML);
            this.layoutControl1.Controls.Add(this.memoEdit_Situacao);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Situacao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 416);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            // textEdit_Ambiente
            this.textEdit_Ambiente.Location = new System.Drawing.Point(2, 18);
            this.textEdit_Ambiente.Name = "textEdit_Ambiente";
            this.textEdit_Ambiente.Properties.ReadOnly = true;
            this.textEdit_Ambiente.Size = new System.Drawing.Size(156, 20);
            this.textEdit_Ambiente.StyleController = this.layoutControl1;
            this.textEdit_Ambiente.TabIndex = 4;
            this.textEdit_Ambiente.TabStop = false;

            // comboBoxEdit_Tipo_Emissao
            this.comboBoxEdit_Tipo_Emissao.Location = new System.Drawing.Point(162, 18);
            this.comboBoxEdit_Tipo_Emissao.Name = "comboBoxEdit_Tipo_Emissao";
            this.comboBoxEdit_Tipo_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Emissao.Properties.ReadOnly = true;
            this.comboBoxEdit_Tipo_Emissao.Size = new System.Drawing.Size(256, 20);
            this.comboBoxEdit_Tipo_Emissao.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_Emissao.TabIndex = 5;
            this.comboBoxEdit_Tipo_Emissao.TabStop = false;

            // comboBoxEdit_Finalidade
            this.comboBoxEdit_Finalidade.Location = new System.Drawing.Point(422, 18);
            this.comboBoxEdit_Finalidade.Name = "comboBoxEdit_Finalidade";
            this.comboBoxEdit_Finalidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Finalidade.Properties.ReadOnly = true;
            this.comboBoxEdit_Finalidade.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEdit_Finalidade.StyleController = this.layoutControl1;
            this.comboBoxEdit_Finalidade.TabIndex = 6;
            this.comboBoxEdit_Finalidade.TabStop = false;

            // comboBoxEdit_tpNFDebito
            this.comboBoxEdit_tpNFDebito.Location = new System.Drawing.Point(622, 18);
            this.comboBoxEdit_tpNFDebito.Name = "comboBoxEdit_tpNFDebito";
            this.comboBoxEdit_tpNFDebito.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_tpNFDebito.Properties.ReadOnly = true;
            this.comboBoxEdit_tpNFDebito.Size = new System.Drawing.Size(176, 20);
            this.comboBoxEdit_tpNFDebito.StyleController = this.layoutControl1;
            this.comboBoxEdit_tpNFDebito.TabIndex = 7;
            this.comboBoxEdit_tpNFDebito.TabStop = false;

            // comboBoxEdit_tpNFCredito
            this.comboBoxEdit_tpNFCredito.Location = new System.Drawing.Point(802, 18);
            this.comboBoxEdit_tpNFCredito.Name = "comboBoxEdit_tpNFCredito";
            this.comboBoxEdit_tpNFCredito.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_tpNFCredito.Properties.ReadOnly = true;
            this.comboBoxEdit_tpNFCredito.Size = new System.Drawing.Size(176, 20);
            this.comboBoxEdit_tpNFCredito.StyleController = this.layoutControl1;
            this.comboBoxEdit_tpNFCredito.TabIndex = 8;
            this.comboBoxEdit_tpNFCredito.TabStop = false;

            // textEdit_Chave_Acesso
            this.textEdit_Chave_Acesso.Location = new System.Drawing.Point(2, 42);
            this.textEdit_Chave_Acesso.Name = "textEdit_Chave_Acesso";
            this.textEdit_Chave_Acesso.Properties.ReadOnly = true;
            this.textEdit_Chave_Acesso.Size = new System.Drawing.Size(876, 22);
            this.textEdit_Chave_Acesso.StyleController = this.layoutControl1;
            this.textEdit_Chave_Acesso.TabIndex = 9;
            this.textEdit_Chave_Acesso.TabStop = false;

            // simpleButton_Copiar_Chave
            this.simpleButton_Copiar_Chave.Enabled = false;
            this.simpleButton_Copiar_Chave.Location = new System.Drawing.Point(882, 42);
            this.simpleButton_Copiar_Chave.Name = "simpleButton_Copiar_Chave";
            this.simpleButton_Copiar_Chave.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Chave.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Chave.TabIndex = 10;
            this.simpleButton_Copiar_Chave.Text = "Copiar";

            // textEdit_Lote_Numero
            this.textEdit_Lote_Numero.Location = new System.Drawing.Point(2, 68);
            this.textEdit_Lote_Numero.Name = "textEdit_Lote_Numero";
            this.textEdit_Lote_Numero.Properties.ReadOnly = true;
            this.textEdit_Lote_Numero.Size = new System.Drawing.Size(296, 22);
            this.textEdit_Lote_Numero.StyleController = this.layoutControl1;
            this.textEdit_Lote_Numero.TabIndex = 11;
            this.textEdit_Lote_Numero.TabStop = false;

            // simpleButton_Copiar_Lote
            this.simpleButton_Copiar_Lote.Enabled = false;
            this.simpleButton_Copiar_Lote.Location = new System.Drawing.Point(302, 68);
            this.simpleButton_Copiar_Lote.Name = "simpleButton_Copiar_Lote";
            this.simpleButton_Copiar_Lote.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Lote.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Lote.TabIndex = 12;
            this.simpleButton_Copiar_Lote.Text = "Copiar";

            // textEdit_Lote_Recibo
            this.textEdit_Lote_Recibo.Location = new System.Drawing.Point(402, 68);
            this.textEdit_Lote_Recibo.Name = "textEdit_Lote_Recibo";
            this.textEdit_Lote_Recibo.Properties.ReadOnly = true;
            this.textEdit_Lote_Recibo.Size = new System.Drawing.Size(296, 22);
            this.textEdit_Lote_Recibo.StyleController = this.layoutControl1;
            this.textEdit_Lote_Recibo.TabIndex = 13;
            this.textEdit_Lote_Recibo.TabStop = false;

            // textEdit_Lote_Data
            this.textEdit_Lote_Data.Location = new System.Drawing.Point(702, 68);
            this.textEdit_Lote_Data.Name = "textEdit_Lote_Data";
            this.textEdit_Lote_Data.Properties.ReadOnly = true;
            this.textEdit_Lote_Data.Size = new System.Drawing.Size(176, 22);
            this.textEdit_Lote_Data.StyleController = this.layoutControl1;
            this.textEdit_Lote_Data.TabIndex = 14;
            this.textEdit_Lote_Data.TabStop = false;

            // simpleButton_Copiar_Recibo
            this.simpleButton_Copiar_Recibo.Enabled = false;
            this.simpleButton_Copiar_Recibo.Location = new System.Drawing.Point(882, 68);
            this.simpleButton_Copiar_Recibo.Name = "simpleButton_Copiar_Recibo";
            this.simpleButton_Copiar_Recibo.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Recibo.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Recibo.TabIndex = 15;
            this.simpleButton_Copiar_Recibo.Text = "Copiar";

            // textEdit_Protocolo
            this.textEdit_Protocolo.Location = new System.Drawing.Point(7, 117);
            this.textEdit_Protocolo.Name = "textEdit_Protocolo";
            this.textEdit_Protocolo.Properties.ReadOnly = true;
            this.textEdit_Protocolo.Size = new System.Drawing.Size(396, 22);
            this.textEdit_Protocolo.StyleController = this.layoutControl1;
            this.textEdit_Protocolo.TabIndex = 16;
            this.textEdit_Protocolo.TabStop = false;

            // textEdit_Protocolo_Data
            this.textEdit_Protocolo_Data.Location = new System.Drawing.Point(407, 117);
            this.textEdit_Protocolo_Data.Name = "textEdit_Protocolo_Data";
            this.textEdit_Protocolo_Data.Properties.ReadOnly = true;
            this.textEdit_Protocolo_Data.Size = new System.Drawing.Size(196, 22);
            this.textEdit_Protocolo_Data.StyleController = this.layoutControl1;
            this.textEdit_Protocolo_Data.TabIndex = 17;
            this.textEdit_Protocolo_Data.TabStop = false;

            // simpleButton_Copiar_Protocolo
            this.simpleButton_Copiar_Protocolo.Enabled = false;
            this.simpleButton_Copiar_Protocolo.Location = new System.Drawing.Point(607, 117);
            this.simpleButton_Copiar_Protocolo.Name = "simpleButton_Copiar_Protocolo";
            this.simpleButton_Copiar_Protocolo.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Protocolo.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Protocolo.TabIndex = 18;
            this.simpleButton_Copiar_Protocolo.Text = "Copiar";

            // textEdit_Protocolo_Denegacao
            this.textEdit_Protocolo_Denegacao.Location = new System.Drawing.Point(7, 143);
            this.textEdit_Protocolo_Denegacao.Name = "textEdit_Protocolo_Denegacao";
            this.textEdit_Protocolo_Denegacao.Properties.ReadOnly = true;
            this.textEdit_Protocolo_Denegacao.Size = new System.Drawing.Size(396, 22);
            this.textEdit_Protocolo_Denegacao.StyleController = this.layoutControl1;
            this.textEdit_Protocolo_Denegacao.TabIndex = 19;
            this.textEdit_Protocolo_Denegacao.TabStop = false;

            // textEdit_Protocolo_Denegacao_Data
            this.textEdit_Protocolo_Denegacao_Data.Location = new System.Drawing.Point(407, 143);
            this.textEdit_Protocolo_Denegacao_Data.Name = "textEdit_Protocolo_Denegacao_Data";
            this.textEdit_Protocolo_Denegacao_Data.Properties.ReadOnly = true;
            this.textEdit_Protocolo_Denegacao_Data.Size = new System.Drawing.Size(196, 22);
            this.textEdit_Protocolo_Denegacao_Data.StyleController = this.layoutControl1;
            this.textEdit_Protocolo_Denegacao_Data.TabIndex = 20;
            this.textEdit_Protocolo_Denegacao_Data.TabStop = false;

            // textEdit_XML_Arquivo
            this.textEdit_XML_Arquivo.Location = new System.Drawing.Point(7, 169);
            this.textEdit_XML_Arquivo.Name = "textEdit_XML_Arquivo";
            this.textEdit_XML_Arquivo.Properties.ReadOnly = true;
            this.textEdit_XML_Arquivo.Size = new System.Drawing.Size(666, 22);
            this.textEdit_XML_Arquivo.StyleController = this.layoutControl1;
            this.textEdit_XML_Arquivo.TabIndex = 21;
            this.textEdit_XML_Arquivo.TabStop = false;

            // simpleButton_Salvar_XML
            this.simpleButton_Salvar_XML.Enabled = false;
            this.simpleButton_Salvar_XML.Location = new System.Drawing.Point(677, 169);
            this.simpleButton_Salvar_XML.Name = "simpleButton_Salvar_XML";
            this.simpleButton_Salvar_XML.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Salvar_XML.StyleController = this.layoutControl1;
            this.simpleButton_Salvar_XML.TabIndex = 22;
            this.simpleButton_Salvar_XML.Text = "Salvar Como";

            // simpleButton_Anexar_XML
            this.simpleButton_Anexar_XML.Enabled = false;
            this.simpleButton_Anexar_XML.Location = new System.Drawing.Point(827, 169);
            this.simpleButton_Anexar_XML.Name = "simpleButton_Anexar_XML";
            this.simpleButton_Anexar_XML.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Anexar_XML.StyleController = this.layoutControl1;
            this.simpleButton_Anexar_XML.TabIndex = 23;
            this.simpleButton_Anexar_XML.Text = "Anexar";

            // memoEdit_Situacao
            this.memoEdit_Situacao.Location = new System.Drawing.Point(2, 216);
            this.memoEdit_Situacao.Name = "memoEdit_Situacao";
            this.memoEdit_Situacao.Properties.ReadOnly = true;
            this.memoEdit_Situacao.Size = new System.Drawing.Size(876, 198);
            this.memoEdit_Situacao.StyleController = this.layoutControl1;
            this.memoEdit_Situacao.TabIndex = 24;
            this.memoEdit_Situacao.TabStop = false;

            // simpleButton_Copiar_Situacao
            this.simpleButton_Copiar_Situacao.Enabled = false;
            this.simpleButton_Copiar_Situacao.Location = new System.Drawing.Point(882, 200);
            this.simpleButton_Copiar_Situacao.Name = "simpleButton_Copiar_Situacao";
            this.simpleButton_Copiar_Situacao.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Situacao.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Situacao.TabIndex = 25;
            this.simpleButton_Copiar_Situacao.Text = "Copiar";

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Ambiente,
            this.layoutControlItem_Tipo_Emissao,
            this.layoutControlItem_Finalidade,
            this.layoutControlItem_tpNFDebito,
            this.layoutControlItem_tpNFCredito,
            this.layoutControlItem_Chave_Acesso,
            this.layoutControlItem_Copiar_Chave,
            this.layoutControlItem_Lote_Numero,
            this.layoutControlItem_Copiar_Lote,
            this.layoutControlItem_Lote_Recibo,
            this.layoutControlItem_Lote_Data,
            this.layoutControlItem_Copiar_Recibo,
            this.layoutControlGroup_Autorizacao,
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Copiar_Situacao,
            this.emptySpaceItem_Situacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 416);
            this.Root.TextVisible = false;

            // layoutControlItem_Ambiente
            this.layoutControlItem_Ambiente.Control = this.textEdit_Ambiente;
            this.layoutControlItem_Ambiente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Ambiente.Name = "layoutControlItem_Ambiente";
            this.layoutControlItem_Ambiente.Size = new System.Drawing.Size(160, 40);
            this.layoutControlItem_Ambiente.Text = "Ambiente:";
            this.layoutControlItem_Ambiente.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_Tipo_Emissao
            this.layoutControlItem_Tipo_Emissao.Control = this.comboBoxEdit_Tipo_Emissao;
            this.layoutControlItem_Tipo_Emissao.Location = new System.Drawing.Point(160, 0);
            this.layoutControlItem_Tipo_Emissao.Name = "layoutControlItem_Tipo_Emissao";
            this.layoutControlItem_Tipo_Emissao.Size = new System.Drawing.Size(260, 40);
            this.layoutControlItem_Tipo_Emissao.Text = "Tipo de Emissão:";
            this.layoutControlItem_Tipo_Emissao.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_Finalidade
            this.layoutControlItem_Finalidade.Control = this.comboBoxEdit_Finalidade;
            this.layoutControlItem_Finalidade.Location = new System.Drawing.Point(420, 0);
            this.layoutControlItem_Finalidade.Name = "layoutControlItem_Finalidade";
            this.layoutControlItem_Finalidade.Size = new System.Drawing.Size(200, 40);
            this.layoutControlItem_Finalidade.Text = "Finalidade:";
            this.layoutControlItem_Finalidade.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_tpNFDebito
            this.layoutControlItem_tpNFDebito.Control = this.comboBoxEdit_tpNFDebito;
            this.layoutControlItem_tpNFDebito.Location = new System.Drawing.Point(620, 0);
            this.layoutControlItem_tpNFDebito.Name = "layoutControlItem_tpNFDebito";
            this.layoutControlItem_tpNFDebito.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem_tpNFDebito.Text = "Tipo Nota Débito <tpNFDebito>";
            this.layoutControlItem_tpNFDebito.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_tpNFCredito
            this.layoutControlItem_tpNFCredito.Control = this.comboBoxEdit_tpNFCredito;
            this.layoutControlItem_tpNFCredito.Location = new System.Drawing.Point(800, 0);
            this.layoutControlItem_tpNFCredito.Name = "layoutControlItem_tpNFCredito";
            this.layoutControlItem_tpNFCredito.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem_tpNFCredito.Text = "Tipo Nota Crédito <tpNFCredito>";
            this.layoutControlItem_tpNFCredito.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_Chave_Acesso
            this.layoutControlItem_Chave_Acesso.Control = this.textEdit_Chave_Acesso;
            this.layoutControlItem_Chave_Acesso.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem_Chave_Acesso.Name = "layoutControlItem_Chave_Acesso";
            this.layoutControlItem_Chave_Acesso.Size = new System.Drawing.Size(880, 26);
            this.layoutControlItem_Chave_Acesso.Text = "Chave de Acesso:";

            // layoutControlItem_Copiar_Chave
            this.layoutControlItem_Copiar_Chave.Control = this.simpleButton_Copiar_Chave;
            this.layoutControlItem_Copiar_Chave.Location = new System.Drawing.Point(880, 40);
            this.layoutControlItem_Copiar_Chave.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Chave.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Chave.Name = "layoutControlItem_Copiar_Chave";
            this.layoutControlItem_Copiar_Chave.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Chave.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Chave.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Copiar_Chave.TextVisible = false;

            // layoutControlItem_Lote_Numero
            this.layoutControlItem_Lote_Numero.Control = this.textEdit_Lote_Numero;
            this.layoutControlItem_Lote_Numero.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItem_Lote_Numero.Name = "layoutControlItem_Lote_Numero";
            this.layoutControlItem_Lote_Numero.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem_Lote_Numero.Text = "Nº Lote de Envio:";

            // layoutControlItem_Copiar_Lote
            this.layoutControlItem_Copiar_Lote.Control = this.simpleButton_Copiar_Lote;
            this.layoutControlItem_Copiar_Lote.Location = new System.Drawing.Point(300, 66);
            this.layoutControlItem_Copiar_Lote.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Lote.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Lote.Name = "layoutControlItem_Copiar_Lote";
            this.layoutControlItem_Copiar_Lote.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Lote.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Lote.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Copiar_Lote.TextVisible = false;

            // layoutControlItem_Lote_Recibo
            this.layoutControlItem_Lote_Recibo.Control = this.textEdit_Lote_Recibo;
            this.layoutControlItem_Lote_Recibo.Location = new System.Drawing.Point(400, 66);
            this.layoutControlItem_Lote_Recibo.Name = "layoutControlItem_Lote_Recibo";
            this.layoutControlItem_Lote_Recibo.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem_Lote_Recibo.Text = "Nº Recibo Envio Lote:";

            // layoutControlItem_Lote_Data
            this.layoutControlItem_Lote_Data.Control = this.textEdit_Lote_Data;
            this.layoutControlItem_Lote_Data.Location = new System.Drawing.Point(700, 66);
            this.layoutControlItem_Lote_Data.Name = "layoutControlItem_Lote_Data";
            this.layoutControlItem_Lote_Data.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Lote_Data.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Lote_Data.TextVisible = false;

            // layoutControlItem_Copiar_Recibo
            this.layoutControlItem_Copiar_Recibo.Control = this.simpleButton_Copiar_Recibo;
            this.layoutControlItem_Copiar_Recibo.Location = new System.Drawing.Point(880, 66);
            this.layoutControlItem_Copiar_Recibo.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Recibo.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Recibo.Name = "layoutControlItem_Copiar_Recibo";
            this.layoutControlItem_Copiar_Recibo.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Recibo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Recibo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Copiar_Recibo.TextVisible = false;

            // layoutControlGroup_Autorizacao
            this.layoutControlGroup_Autorizacao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Autorizacao.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Autorizacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Protocolo,
            this.layoutControlItem_Protocolo_Data,
            this.layoutControlItem_Copiar_Protocolo,
            this.emptySpaceItem_Protocolo,
            this.layoutControlItem_Protocolo_Denegacao,
            this.layoutControlItem_Protocolo_Denegacao_Data,
            this.emptySpaceItem_Denegacao,
            this.layoutControlItem_XML_Arquivo,
            this.layoutControlItem_Salvar_XML,
            this.layoutControlItem_Anexar_XML});
            this.layoutControlGroup_Autorizacao.Location = new System.Drawing.Point(0, 92);
            this.layoutControlGroup_Autorizacao.Name = "layoutControlGroup_Autorizacao";
            this.layoutControlGroup_Autorizacao.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Autorizacao.Size = new System.Drawing.Size(980, 106);
            this.layoutControlGroup_Autorizacao.Text = "Autorização do Documento Eletrônico";

            // layoutControlItem_Protocolo
            this.layoutControlItem_Protocolo.Control = this.textEdit_Protocolo;
            this.layoutControlItem_Protocolo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Protocolo.Name = "layoutControlItem_Protocolo";
            this.layoutControlItem_Protocolo.Size = new System.Drawing.Size(400, 26);
            this.layoutControlItem_Protocolo.Text = "Protocolo de Autorização:";

            // layoutControlItem_Protocolo_Data
            this.layoutControlItem_Protocolo_Data.Control = this.textEdit_Protocolo_Data;
            this.layoutControlItem_Protocolo_Data.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItem_Protocolo_Data.Name = "layoutControlItem_Protocolo_Data";
            this.layoutControlItem_Protocolo_Data.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Protocolo_Data.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Protocolo_Data.TextVisible = false;

            // layoutControlItem_Copiar_Protocolo
            this.layoutControlItem_Copiar_Protocolo.Control = this.simpleButton_Copiar_Protocolo;
            this.layoutControlItem_Copiar_Protocolo.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItem_Copiar_Protocolo.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Protocolo.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Protocolo.Name = "layoutControlItem_Copiar_Protocolo";
            this.layoutControlItem_Copiar_Protocolo.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Protocolo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Protocolo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Copiar_Protocolo.TextVisible = false;

            // emptySpaceItem_Protocolo
            this.emptySpaceItem_Protocolo.Location = new System.Drawing.Point(700, 0);
            this.emptySpaceItem_Protocolo.Name = "emptySpaceItem_Protocolo";
            this.emptySpaceItem_Protocolo.Size = new System.Drawing.Size(270, 26);

            // layoutControlItem_Protocolo_Denegacao
            this.layoutControlItem_Protocolo_Denegacao.Control = this.textEdit_Protocolo_Denegacao;
            this.layoutControlItem_Protocolo_Denegacao.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Protocolo_Denegacao.Name = "layoutControlItem_Protocolo_Denegacao";
            this.layoutControlItem_Protocolo_Denegacao.Size = new System.Drawing.Size(400, 26);
            this.layoutControlItem_Protocolo_Denegacao.Text = "Protocolo de Denegação:";

            // layoutControlItem_Protocolo_Denegacao_Data
            this.layoutControlItem_Protocolo_Denegacao_Data.Control = this.textEdit_Protocolo_Denegacao_Data;
            this.layoutControlItem_Protocolo_Denegacao_Data.Location = new System.Drawing.Point(400, 26);
            this.layoutControlItem_Protocolo_Denegacao_Data.Name = "layoutControlItem_Protocolo_Denegacao_Data";
            this.layoutControlItem_Protocolo_Denegacao_Data.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Protocolo_Denegacao_Data.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Protocolo_Denegacao_Data.TextVisible = false;

            // emptySpaceItem_Denegacao
            this.emptySpaceItem_Denegacao.Location = new System.Drawing.Point(600, 26);
            this.emptySpaceItem_Denegacao.Name = "emptySpaceItem_Denegacao";
            this.emptySpaceItem_Denegacao.Size = new System.Drawing.Size(370, 26);

            // layoutControlItem_XML_Arquivo
            this.layoutControlItem_XML_Arquivo.Control = this.textEdit_XML_Arquivo;
            this.layoutControlItem_XML_Arquivo.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem_XML_Arquivo.Name = "layoutControlItem_XML_Arquivo";
            this.layoutControlItem_XML_Arquivo.Size = new System.Drawing.Size(670, 26);
            this.layoutControlItem_XML_Arquivo.Text = "Arquivo XML:";

            // layoutControlItem_Salvar_XML
            this.layoutControlItem_Salvar_XML.Control = this.simpleButton_Salvar_XML;
            this.layoutControlItem_Salvar_XML.Location = new System.Drawing.Point(670, 52);
            this.layoutControlItem_Salvar_XML.MaxSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Salvar_XML.MinSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Salvar_XML.Name = "layoutControlItem_Salvar_XML";
            this.layoutControlItem_Salvar_XML.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Salvar_XML.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Salvar_XML.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Salvar_XML.TextVisible = false;

            // layoutControlItem_Anexar_XML
            this.layoutControlItem_Anexar_XML.Control = this.simpleButton_Anexar_XML;
            this.layoutControlItem_Anexar_XML.Location = new System.Drawing.Point(820, 52);
            this.layoutControlItem_Anexar_XML.MaxSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Anexar_XML.MinSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Anexar_XML.Name = "layoutControlItem_Anexar_XML";
            this.layoutControlItem_Anexar_XML.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Anexar_XML.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Anexar_XML.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Anexar_XML.TextVisible = false;

            // layoutControlItem_Situacao
            this.layoutControlItem_Situacao.Control = this.memoEdit_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(0, 198);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(880, 218);
            this.layoutControlItem_Situacao.Text = "Situação da NF-e:";
            this.layoutControlItem_Situacao.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_Copiar_Situacao
            this.layoutControlItem_Copiar_Situacao.Control = this.simpleButton_Copiar_Situacao;
            this.layoutControlItem_Copiar_Situacao.Location = new System.Drawing.Point(880, 198);
            this.layoutControlItem_Copiar_Situacao.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Situacao.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Situacao.Name = "layoutControlItem_Copiar_Situacao";
            this.layoutControlItem_Copiar_Situacao.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Situacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Situacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Copiar_Situacao.TextVisible = false;

            // emptySpaceItem_Situacao
            this.emptySpaceItem_Situacao.Location = new System.Drawing.Point(880, 224);
            this.emptySpaceItem_Situacao.Name = "emptySpaceItem_Situacao";
            this.emptySpaceItem_Situacao.Size = new System.Drawing.Size(100, 192);

            // uscNota_Fiscal_Propria_NFe_Identificacao
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_NFe_Identificacao";
            this.Size = new System.Drawing.Size(980, 416);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ambiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Finalidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFDebito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFCredito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave_Acesso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Recibo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Denegacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Denegacao_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XML_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Finalidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tpNFDebito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tpNFCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave_Acesso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Chave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Lote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Recibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Recibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Autorizacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Protocolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Protocolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Denegacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Denegacao_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Denegacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_XML_Arquivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_XML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexar_XML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Situacao)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
