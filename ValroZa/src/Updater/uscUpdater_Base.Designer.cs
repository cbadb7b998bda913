namespace ValroZa.Updater
{
    partial class uscUpdater_Base
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Código gerado pelo Assistente de Componente

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Base = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Base = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Contrato = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Licenca = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Licenca_Validade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Razao_Social = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Endereco = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Versao_Atual = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Versao_Atual_Data = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Versao_Disponivel = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Versao_Repositorio = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ambiente = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Base = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Contrato = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Versoes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Base = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Contrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Licenca = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Licenca_Validade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Endereco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Versao_Atual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Versao_Atual_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Versao_Disponivel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Versao_Repositorio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ambiente = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Base)).BeginInit();
            this.layoutControl_Base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Licenca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Licenca_Validade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Atual_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Disponivel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Repositorio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ambiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Versoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Licenca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Licenca_Validade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Versao_Atual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Versao_Atual_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Versao_Disponivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Versao_Repositorio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Base
            // 
            this.layoutControl_Base.Controls.Add(this.comboBoxEdit_Base);
            this.layoutControl_Base.Controls.Add(this.textEdit_Contrato);
            this.layoutControl_Base.Controls.Add(this.textEdit_Licenca);
            this.layoutControl_Base.Controls.Add(this.textEdit_Licenca_Validade);
            this.layoutControl_Base.Controls.Add(this.textEdit_Razao_Social);
            this.layoutControl_Base.Controls.Add(this.textEdit_Endereco);
            this.layoutControl_Base.Controls.Add(this.textEdit_Versao_Atual);
            this.layoutControl_Base.Controls.Add(this.textEdit_Versao_Atual_Data);
            this.layoutControl_Base.Controls.Add(this.textEdit_Versao_Disponivel);
            this.layoutControl_Base.Controls.Add(this.textEdit_Versao_Repositorio);
            this.layoutControl_Base.Controls.Add(this.textEdit_Ambiente);
            this.layoutControl_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Base.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Base.Name = "layoutControl_Base";
            this.layoutControl_Base.Root = this.Root;
            this.layoutControl_Base.Size = new System.Drawing.Size(900, 236);
            this.layoutControl_Base.TabIndex = 0;
            this.layoutControl_Base.Text = "layoutControl_Base";
            // 
            // comboBoxEdit_Base
            // 
            this.comboBoxEdit_Base.Location = new System.Drawing.Point(140, 33);
            this.comboBoxEdit_Base.Name = "comboBoxEdit_Base";
            this.comboBoxEdit_Base.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Base.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Base.Size = new System.Drawing.Size(748, 20);
            this.comboBoxEdit_Base.StyleController = this.layoutControl_Base;
            this.comboBoxEdit_Base.TabIndex = 0;
            // 
            // textEdit_Contrato
            // 
            this.textEdit_Contrato.Location = new System.Drawing.Point(140, 103);
            this.textEdit_Contrato.Name = "textEdit_Contrato";
            this.textEdit_Contrato.Properties.ReadOnly = true;
            this.textEdit_Contrato.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Contrato.StyleController = this.layoutControl_Base;
            this.textEdit_Contrato.TabIndex = 1;
            this.textEdit_Contrato.TabStop = false;
            // 
            // textEdit_Licenca
            // 
            this.textEdit_Licenca.Location = new System.Drawing.Point(140, 127);
            this.textEdit_Licenca.Name = "textEdit_Licenca";
            this.textEdit_Licenca.Properties.ReadOnly = true;
            this.textEdit_Licenca.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Licenca.StyleController = this.layoutControl_Base;
            this.textEdit_Licenca.TabIndex = 2;
            this.textEdit_Licenca.TabStop = false;
            // 
            // textEdit_Licenca_Validade
            // 
            this.textEdit_Licenca_Validade.Location = new System.Drawing.Point(140, 151);
            this.textEdit_Licenca_Validade.Name = "textEdit_Licenca_Validade";
            this.textEdit_Licenca_Validade.Properties.ReadOnly = true;
            this.textEdit_Licenca_Validade.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Licenca_Validade.StyleController = this.layoutControl_Base;
            this.textEdit_Licenca_Validade.TabIndex = 3;
            this.textEdit_Licenca_Validade.TabStop = false;
            // 
            // textEdit_Razao_Social
            // 
            this.textEdit_Razao_Social.Location = new System.Drawing.Point(140, 175);
            this.textEdit_Razao_Social.Name = "textEdit_Razao_Social";
            this.textEdit_Razao_Social.Properties.ReadOnly = true;
            this.textEdit_Razao_Social.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Razao_Social.StyleController = this.layoutControl_Base;
            this.textEdit_Razao_Social.TabIndex = 4;
            this.textEdit_Razao_Social.TabStop = false;
            // 
            // textEdit_Endereco
            // 
            this.textEdit_Endereco.Location = new System.Drawing.Point(140, 199);
            this.textEdit_Endereco.Name = "textEdit_Endereco";
            this.textEdit_Endereco.Properties.ReadOnly = true;
            this.textEdit_Endereco.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Endereco.StyleController = this.layoutControl_Base;
            this.textEdit_Endereco.TabIndex = 5;
            this.textEdit_Endereco.TabStop = false;
            // 
            // textEdit_Versao_Atual
            // 
            this.textEdit_Versao_Atual.Location = new System.Drawing.Point(590, 103);
            this.textEdit_Versao_Atual.Name = "textEdit_Versao_Atual";
            this.textEdit_Versao_Atual.Properties.ReadOnly = true;
            this.textEdit_Versao_Atual.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Versao_Atual.StyleController = this.layoutControl_Base;
            this.textEdit_Versao_Atual.TabIndex = 6;
            this.textEdit_Versao_Atual.TabStop = false;
            // 
            // textEdit_Versao_Atual_Data
            // 
            this.textEdit_Versao_Atual_Data.Location = new System.Drawing.Point(590, 127);
            this.textEdit_Versao_Atual_Data.Name = "textEdit_Versao_Atual_Data";
            this.textEdit_Versao_Atual_Data.Properties.ReadOnly = true;
            this.textEdit_Versao_Atual_Data.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Versao_Atual_Data.StyleController = this.layoutControl_Base;
            this.textEdit_Versao_Atual_Data.TabIndex = 7;
            this.textEdit_Versao_Atual_Data.TabStop = false;
            // 
            // textEdit_Versao_Disponivel
            // 
            this.textEdit_Versao_Disponivel.Location = new System.Drawing.Point(590, 151);
            this.textEdit_Versao_Disponivel.Name = "textEdit_Versao_Disponivel";
            this.textEdit_Versao_Disponivel.Properties.ReadOnly = true;
            this.textEdit_Versao_Disponivel.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Versao_Disponivel.StyleController = this.layoutControl_Base;
            this.textEdit_Versao_Disponivel.TabIndex = 8;
            this.textEdit_Versao_Disponivel.TabStop = false;
            // 
            // textEdit_Versao_Repositorio
            // 
            this.textEdit_Versao_Repositorio.Location = new System.Drawing.Point(590, 175);
            this.textEdit_Versao_Repositorio.Name = "textEdit_Versao_Repositorio";
            this.textEdit_Versao_Repositorio.Properties.ReadOnly = true;
            this.textEdit_Versao_Repositorio.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Versao_Repositorio.StyleController = this.layoutControl_Base;
            this.textEdit_Versao_Repositorio.TabIndex = 9;
            this.textEdit_Versao_Repositorio.TabStop = false;
            // 
            // textEdit_Ambiente
            // 
            this.textEdit_Ambiente.Location = new System.Drawing.Point(590, 199);
            this.textEdit_Ambiente.Name = "textEdit_Ambiente";
            this.textEdit_Ambiente.Properties.ReadOnly = true;
            this.textEdit_Ambiente.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Ambiente.StyleController = this.layoutControl_Base;
            this.textEdit_Ambiente.TabIndex = 10;
            this.textEdit_Ambiente.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Base,
            this.layoutControlGroup_Contrato,
            this.layoutControlGroup_Versoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(900, 236);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Base
            // 
            this.layoutControlGroup_Base.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Base});
            this.layoutControlGroup_Base.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Base.Name = "layoutControlGroup_Base";
            this.layoutControlGroup_Base.Size = new System.Drawing.Size(900, 70);
            this.layoutControlGroup_Base.Text = "Base de Dados";
            // 
            // layoutControlGroup_Contrato
            // 
            this.layoutControlGroup_Contrato.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Contrato,
            this.layoutControlItem_Licenca,
            this.layoutControlItem_Licenca_Validade,
            this.layoutControlItem_Razao_Social,
            this.layoutControlItem_Endereco});
            this.layoutControlGroup_Contrato.Location = new System.Drawing.Point(0, 70);
            this.layoutControlGroup_Contrato.Name = "layoutControlGroup_Contrato";
            this.layoutControlGroup_Contrato.Size = new System.Drawing.Size(450, 166);
            this.layoutControlGroup_Contrato.Text = "Contrato";
            // 
            // layoutControlGroup_Versoes
            // 
            this.layoutControlGroup_Versoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Versao_Atual,
            this.layoutControlItem_Versao_Atual_Data,
            this.layoutControlItem_Versao_Disponivel,
            this.layoutControlItem_Versao_Repositorio,
            this.layoutControlItem_Ambiente});
            this.layoutControlGroup_Versoes.Location = new System.Drawing.Point(450, 70);
            this.layoutControlGroup_Versoes.Name = "layoutControlGroup_Versoes";
            this.layoutControlGroup_Versoes.Size = new System.Drawing.Size(450, 166);
            this.layoutControlGroup_Versoes.Text = "Versões";
            // 
            // layoutControlItem_Base
            // 
            this.layoutControlItem_Base.Control = this.comboBoxEdit_Base;
            this.layoutControlItem_Base.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Base.Name = "layoutControlItem_Base";
            this.layoutControlItem_Base.Size = new System.Drawing.Size(888, 24);
            this.layoutControlItem_Base.Text = "Base:";
            this.layoutControlItem_Base.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Base.TextToControlDistance = 5;
            // 
            // layoutControlItem_Contrato
            // 
            this.layoutControlItem_Contrato.Control = this.textEdit_Contrato;
            this.layoutControlItem_Contrato.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Contrato.Name = "layoutControlItem_Contrato";
            this.layoutControlItem_Contrato.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Contrato.Text = "Contrato:";
            this.layoutControlItem_Contrato.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Contrato.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Contrato.TextToControlDistance = 5;
            // 
            // layoutControlItem_Licenca
            // 
            this.layoutControlItem_Licenca.Control = this.textEdit_Licenca;
            this.layoutControlItem_Licenca.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Licenca.Name = "layoutControlItem_Licenca";
            this.layoutControlItem_Licenca.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Licenca.Text = "ID Licença:";
            this.layoutControlItem_Licenca.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Licenca.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Licenca.TextToControlDistance = 5;
            // 
            // layoutControlItem_Licenca_Validade
            // 
            this.layoutControlItem_Licenca_Validade.Control = this.textEdit_Licenca_Validade;
            this.layoutControlItem_Licenca_Validade.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Licenca_Validade.Name = "layoutControlItem_Licenca_Validade";
            this.layoutControlItem_Licenca_Validade.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Licenca_Validade.Text = "Licença Expira Em:";
            this.layoutControlItem_Licenca_Validade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Licenca_Validade.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Licenca_Validade.TextToControlDistance = 5;
            // 
            // layoutControlItem_Razao_Social
            // 
            this.layoutControlItem_Razao_Social.Control = this.textEdit_Razao_Social;
            this.layoutControlItem_Razao_Social.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Razao_Social.Name = "layoutControlItem_Razao_Social";
            this.layoutControlItem_Razao_Social.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Razao_Social.Text = "Razão Social:";
            this.layoutControlItem_Razao_Social.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Razao_Social.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Razao_Social.TextToControlDistance = 5;
            // 
            // layoutControlItem_Endereco
            // 
            this.layoutControlItem_Endereco.Control = this.textEdit_Endereco;
            this.layoutControlItem_Endereco.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
            this.layoutControlItem_Endereco.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Endereco.Text = "Endereço:";
            this.layoutControlItem_Endereco.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Endereco.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Endereco.TextToControlDistance = 5;
            // 
            // layoutControlItem_Versao_Atual
            // 
            this.layoutControlItem_Versao_Atual.Control = this.textEdit_Versao_Atual;
            this.layoutControlItem_Versao_Atual.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Versao_Atual.Name = "layoutControlItem_Versao_Atual";
            this.layoutControlItem_Versao_Atual.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Versao_Atual.Text = "Versão Atual:";
            this.layoutControlItem_Versao_Atual.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Versao_Atual.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Versao_Atual.TextToControlDistance = 5;
            // 
            // layoutControlItem_Versao_Atual_Data
            // 
            this.layoutControlItem_Versao_Atual_Data.Control = this.textEdit_Versao_Atual_Data;
            this.layoutControlItem_Versao_Atual_Data.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Versao_Atual_Data.Name = "layoutControlItem_Versao_Atual_Data";
            this.layoutControlItem_Versao_Atual_Data.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Versao_Atual_Data.Text = "Atualizada Em:";
            this.layoutControlItem_Versao_Atual_Data.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Versao_Atual_Data.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Versao_Atual_Data.TextToControlDistance = 5;
            // 
            // layoutControlItem_Versao_Disponivel
            // 
            this.layoutControlItem_Versao_Disponivel.Control = this.textEdit_Versao_Disponivel;
            this.layoutControlItem_Versao_Disponivel.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Versao_Disponivel.Name = "layoutControlItem_Versao_Disponivel";
            this.layoutControlItem_Versao_Disponivel.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Versao_Disponivel.Text = "Versão Disponível:";
            this.layoutControlItem_Versao_Disponivel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Versao_Disponivel.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Versao_Disponivel.TextToControlDistance = 5;
            // 
            // layoutControlItem_Versao_Repositorio
            // 
            this.layoutControlItem_Versao_Repositorio.Control = this.textEdit_Versao_Repositorio;
            this.layoutControlItem_Versao_Repositorio.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Versao_Repositorio.Name = "layoutControlItem_Versao_Repositorio";
            this.layoutControlItem_Versao_Repositorio.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Versao_Repositorio.Text = "Repositório Disponível:";
            this.layoutControlItem_Versao_Repositorio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Versao_Repositorio.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Versao_Repositorio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ambiente
            // 
            this.layoutControlItem_Ambiente.Control = this.textEdit_Ambiente;
            this.layoutControlItem_Ambiente.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Ambiente.Name = "layoutControlItem_Ambiente";
            this.layoutControlItem_Ambiente.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem_Ambiente.Text = "Ambiente:";
            this.layoutControlItem_Ambiente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Ambiente.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Ambiente.TextToControlDistance = 5;
            // 
            // uscUpdater_Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Base);
            this.Name = "uscUpdater_Base";
            this.Size = new System.Drawing.Size(900, 236);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Base)).EndInit();
            this.layoutControl_Base.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Licenca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Licenca_Validade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Atual_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Disponivel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Repositorio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ambiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Versoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Licenca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Licenca_Validade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Versao_Atual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Versao_Atual_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Versao_Disponivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Versao_Repositorio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Base;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Base;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Contrato;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Versoes;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Base;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Base;
        private DevExpress.XtraEditors.TextEdit textEdit_Contrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contrato;
        private DevExpress.XtraEditors.TextEdit textEdit_Licenca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Licenca;
        private DevExpress.XtraEditors.TextEdit textEdit_Licenca_Validade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Licenca_Validade;
        private DevExpress.XtraEditors.TextEdit textEdit_Razao_Social;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Razao_Social;
        private DevExpress.XtraEditors.TextEdit textEdit_Endereco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Endereco;
        private DevExpress.XtraEditors.TextEdit textEdit_Versao_Atual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Versao_Atual;
        private DevExpress.XtraEditors.TextEdit textEdit_Versao_Atual_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Versao_Atual_Data;
        private DevExpress.XtraEditors.TextEdit textEdit_Versao_Disponivel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Versao_Disponivel;
        private DevExpress.XtraEditors.TextEdit textEdit_Versao_Repositorio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Versao_Repositorio;
        private DevExpress.XtraEditors.TextEdit textEdit_Ambiente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ambiente;
    }
}
