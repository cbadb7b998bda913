/*
 * Shows a billing address in a read-only WinForms panel built on a DevExpress LayoutControl. The
 * constructor builds seven text boxes inside one titled group, and Carregar then fills them from
 * the address held by a Vale_Detalhe. The boxes are ReadOnly with TabStop off, so users can
 * neither edit nor tab into them, and nothing is written back.
 */
namespace BriveVan.Faturamento.Vale
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    /// <summary>
    /// Hidden from the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscVale_Detalhe_Cobranca_Endereco : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Logradouro;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Complemento;
        private DevExpress.XtraEditors.TextEdit textEdit_Bairro;
        private DevExpress.XtraEditors.TextEdit textEdit_CEP;
        private DevExpress.XtraEditors.TextEdit textEdit_Cidade;
        private DevExpress.XtraEditors.TextEdit textEdit_UF;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Bloco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Logradouro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Complemento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bairro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CEP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Bloco;

        public uscVale_Detalhe_Cobranca_Endereco()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both objVale and its Cobranca_Endereco are dereferenced unchecked, so either being null
        /// throws NullReferenceException. Each call overwrites all seven boxes.
        /// </summary>
        public void Carregar(BriveVan.Negocios.Faturamento.Vale.Vale_Detalhe objVale)
        {
            BriveVan.Negocios.Faturamento.Vale.Vale_Detalhe_Endereco objEndereco = objVale.Cobranca_Endereco;

            this.textEdit_Logradouro.Text = objEndereco.Logradouro;
            this.textEdit_Numero.Text     = objEndereco.Numero;
            this.textEdit_Complemento.Text= objEndereco.Complemento;
            this.textEdit_Bairro.Text     = objEndereco.Bairro;
            this.textEdit_CEP.Text        = objEndereco.CEP;
            this.textEdit_Cidade.Text     = objEndereco.Cidade;
            this.textEdit_UF.Text         = objEndereco.UF;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are released through
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Init and layout are suspended while properties are set and resumed at the end, so the
        /// layout is computed once. The group's inner width is 490, and each row is 24 px high and
        /// fills it, for example Endereço 390 + Nº 100 = 490. A 10 px empty item at y=96 closes the
        /// block.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Logradouro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Bairro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_UF = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Bloco = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Logradouro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bairro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CEP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Bloco = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Logradouro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logradouro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bloco)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Logradouro);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Complemento);
            this.layoutControl1.Controls.Add(this.textEdit_Bairro);
            this.layoutControl1.Controls.Add(this.textEdit_CEP);
            this.layoutControl1.Controls.Add(this.textEdit_Cidade);
            this.layoutControl1.Controls.Add(this.textEdit_UF);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(500, 134);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Logradouro
            // 
            this.textEdit_Logradouro.Location = new System.Drawing.Point(7, 25);
            this.textEdit_Logradouro.Name = "textEdit_Logradouro";
            this.textEdit_Logradouro.Properties.ReadOnly = true;
            this.textEdit_Logradouro.Size = new System.Drawing.Size(386, 20);
            this.textEdit_Logradouro.StyleController = this.layoutControl1;
            this.textEdit_Logradouro.TabIndex = 0;
            this.textEdit_Logradouro.TabStop = false;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(397, 25);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(96, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 1;
            this.textEdit_Numero.TabStop = false;
            // 
            // textEdit_Complemento
            // 
            this.textEdit_Complemento.Location = new System.Drawing.Point(7, 49);
            this.textEdit_Complemento.Name = "textEdit_Complemento";
            this.textEdit_Complemento.Properties.ReadOnly = true;
            this.textEdit_Complemento.Size = new System.Drawing.Size(486, 20);
            this.textEdit_Complemento.StyleController = this.layoutControl1;
            this.textEdit_Complemento.TabIndex = 2;
            this.textEdit_Complemento.TabStop = false;
            // 
            // textEdit_Bairro
            // 
            this.textEdit_Bairro.Location = new System.Drawing.Point(7, 73);
            this.textEdit_Bairro.Name = "textEdit_Bairro";
            this.textEdit_Bairro.Properties.ReadOnly = true;
            this.textEdit_Bairro.Size = new System.Drawing.Size(241, 20);
            this.textEdit_Bairro.StyleController = this.layoutControl1;
            this.textEdit_Bairro.TabIndex = 3;
            this.textEdit_Bairro.TabStop = false;
            // 
            // textEdit_CEP
            // 
            this.textEdit_CEP.Location = new System.Drawing.Point(252, 73);
            this.textEdit_CEP.Name = "textEdit_CEP";
            this.textEdit_CEP.Properties.ReadOnly = true;
            this.textEdit_CEP.Size = new System.Drawing.Size(241, 20);
            this.textEdit_CEP.StyleController = this.layoutControl1;
            this.textEdit_CEP.TabIndex = 4;
            this.textEdit_CEP.TabStop = false;
            // 
            // textEdit_Cidade
            // 
            this.textEdit_Cidade.Location = new System.Drawing.Point(7, 97);
            this.textEdit_Cidade.Name = "textEdit_Cidade";
            this.textEdit_Cidade.Properties.ReadOnly = true;
            this.textEdit_Cidade.Size = new System.Drawing.Size(326, 20);
            this.textEdit_Cidade.StyleController = this.layoutControl1;
            this.textEdit_Cidade.TabIndex = 5;
            this.textEdit_Cidade.TabStop = false;
            // 
            // textEdit_UF
            // 
            this.textEdit_UF.Location = new System.Drawing.Point(337, 97);
            this.textEdit_UF.Name = "textEdit_UF";
            this.textEdit_UF.Properties.ReadOnly = true;
            this.textEdit_UF.Size = new System.Drawing.Size(156, 20);
            this.textEdit_UF.StyleController = this.layoutControl1;
            this.textEdit_UF.TabIndex = 6;
            this.textEdit_UF.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlGroup_Bloco});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(500, 134);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Bloco
            // 
            this.layoutControlGroup_Bloco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Bloco.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Bloco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem_Logradouro,
        this.layoutControlItem_Numero,
        this.layoutControlItem_Complemento,
        this.layoutControlItem_Bairro,
        this.layoutControlItem_CEP,
        this.layoutControlItem_Cidade,
        this.layoutControlItem_UF,
        this.emptySpaceItem_Bloco});
            this.layoutControlGroup_Bloco.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Bloco.Name = "layoutControlGroup_Bloco";
            this.layoutControlGroup_Bloco.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Bloco.Size = new System.Drawing.Size(500, 134);
            this.layoutControlGroup_Bloco.Text = "Endereço de Cobrança";
            // 
            // layoutControlItem_Logradouro
            // 
            this.layoutControlItem_Logradouro.Control = this.textEdit_Logradouro;
            this.layoutControlItem_Logradouro.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Logradouro.Name = "layoutControlItem_Logradouro";
            this.layoutControlItem_Logradouro.Size = new System.Drawing.Size(390, 24);
            this.layoutControlItem_Logradouro.Text = "Endereço:";
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(390, 0);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(100, 24);
            this.layoutControlItem_Numero.Text = "Nº:";
            // 
            // layoutControlItem_Complemento
            // 
            this.layoutControlItem_Complemento.Control = this.textEdit_Complemento;
            this.layoutControlItem_Complemento.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            this.layoutControlItem_Complemento.Size = new System.Drawing.Size(490, 24);
            this.layoutControlItem_Complemento.Text = "Complemento:";
            // 
            // layoutControlItem_Bairro
            // 
            this.layoutControlItem_Bairro.Control = this.textEdit_Bairro;
            this.layoutControlItem_Bairro.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
            this.layoutControlItem_Bairro.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem_Bairro.Text = "Bairro:";
            // 
            // layoutControlItem_CEP
            // 
            this.layoutControlItem_CEP.Control = this.textEdit_CEP;
            this.layoutControlItem_CEP.Location = new System.Drawing.Point(245, 48);
            this.layoutControlItem_CEP.Name = "layoutControlItem_CEP";
            this.layoutControlItem_CEP.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem_CEP.Text = "CEP:";
            // 
            // layoutControlItem_Cidade
            // 
            this.layoutControlItem_Cidade.Control = this.textEdit_Cidade;
            this.layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            this.layoutControlItem_Cidade.Size = new System.Drawing.Size(330, 24);
            this.layoutControlItem_Cidade.Text = "Cidade:";
            // 
            // layoutControlItem_UF
            // 
            this.layoutControlItem_UF.Control = this.textEdit_UF;
            this.layoutControlItem_UF.Location = new System.Drawing.Point(330, 72);
            this.layoutControlItem_UF.Name = "layoutControlItem_UF";
            this.layoutControlItem_UF.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem_UF.Text = "UF:";
            // 
            // emptySpaceItem_Bloco
            // 
            this.emptySpaceItem_Bloco.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem_Bloco.Name = "emptySpaceItem_Bloco";
            this.emptySpaceItem_Bloco.Size = new System.Drawing.Size(490, 10);
            // 
            // uscVale_Detalhe_Cobranca_Endereco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscVale_Detalhe_Cobranca_Endereco";
            this.Size = new System.Drawing.Size(500, 134);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Logradouro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logradouro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bloco)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
