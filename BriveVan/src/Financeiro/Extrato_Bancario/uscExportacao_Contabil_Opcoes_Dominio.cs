/*
 * Edits the Dominio_Codigo_Empresa, Dominio_Usuario and Data_Pela_Emissao settings of an
 * Exportacao_Contabil, as one implementation of IExportacao_Contabil_Opcoes. Carregar copies those
 * settings into three fields and enables the company code only for the fixed layout. Aplicar
 * copies the trimmed fields back into the object it is given. Between the two calls the fields are
 * the only store.
 */
using System;
using DevExpress.XtraLayout;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    //  Painel de opcoes do leiaute de importacao do Dominio Sistemas, na
    //  exportacao contabil.
    //
    //  O "Codigo da empresa" e o cadastro de EMPRESA do Dominio, nao o do banco.
    //  No leiaute com separador a empresa do lancamento vai pelo CNPJ da filial.
    public class uscExportacao_Contabil_Opcoes_Dominio :
        DevExpress.XtraEditors.XtraUserControl, IExportacao_Contabil_Opcoes
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo_Empresa;
        private DevExpress.XtraEditors.TextEdit textEdit_Usuario;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo_Empresa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usuario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Lancamento;

        public uscExportacao_Contabil_Opcoes_Dominio()
        {
            InitializeComponent();
            // Fills the panel that hosts it.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public void Carregar(Exportacao_Contabil objExportacao,
            Exportacao_Contabil.eLeiaute Leiaute)
        {
            textEdit_Codigo_Empresa.Text = objExportacao.Dominio_Codigo_Empresa;
            textEdit_Usuario.Text = objExportacao.Dominio_Usuario;
            // 0 is the bank movement date and 1 is the issue date, matching the radio items.
            radioGroup_Data.EditValue = objExportacao.Data_Pela_Emissao ? 1 : 0;
            // Only the fixed layout takes the code; Aplicar still writes back whatever the field
            // holds.
            textEdit_Codigo_Empresa.Enabled = (Leiaute == Exportacao_Contabil.eLeiaute.Dominio_Fixo);
        }

        public void Aplicar(Exportacao_Contabil objExportacao)
        {
            // Trimmed, so a code entered as " 123 " is stored as "123".
            objExportacao.Dominio_Codigo_Empresa = textEdit_Codigo_Empresa.Text.Trim();
            // The field already turns typing into upper case; blank stays blank.
            objExportacao.Dominio_Usuario = textEdit_Usuario.Text.Trim();
            // Any value other than 1 means the bank movement date.
            objExportacao.Data_Pela_Emissao =
                (Convert.ToInt32(radioGroup_Data.EditValue) == 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three stacked rows, each with a 110-pixel caption: the company code (up to 20
        /// typed characters), the user (up to 30) and the two-item date choice. The radio values 0
        /// and 1 are the ones Carregar and Aplicar map to Data_Pela_Emissao. The choice starts at
        /// 0, so a panel never given Carregar reads as the bank movement date.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo_Empresa = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Usuario = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Data = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo_Empresa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Usuario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Lancamento = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Empresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo_Empresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Lancamento)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_Codigo_Empresa);
            this.layoutControl_Main.Controls.Add(this.textEdit_Usuario);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Data);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(414, 100);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Codigo_Empresa
            // 
            this.textEdit_Codigo_Empresa.Location = new System.Drawing.Point(114, 2);
            this.textEdit_Codigo_Empresa.Name = "textEdit_Codigo_Empresa";
            this.textEdit_Codigo_Empresa.Properties.MaxLength = 20;
            this.textEdit_Codigo_Empresa.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Codigo_Empresa.StyleController = this.layoutControl_Main;
            this.textEdit_Codigo_Empresa.TabIndex = 0;
            this.textEdit_Codigo_Empresa.ToolTip = "Código da empresa no Domínio. Obrigatório no leiaute fixo; no leiaute com separador a empresa vai pelo CNPJ da filial";
            // 
            // textEdit_Usuario
            // 
            this.textEdit_Usuario.Location = new System.Drawing.Point(114, 26);
            this.textEdit_Usuario.Name = "textEdit_Usuario";
            this.textEdit_Usuario.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit_Usuario.Properties.MaxLength = 30;
            this.textEdit_Usuario.Size = new System.Drawing.Size(298, 20);
            this.textEdit_Usuario.StyleController = this.layoutControl_Main;
            this.textEdit_Usuario.TabIndex = 1;
            this.textEdit_Usuario.ToolTip = "Usuário do Domínio que aparece como responsável pelos lançamentos. No leiaute com separador, em branco usa quem importar o arquivo";
            // 
            // radioGroup_Data
            // 
            this.radioGroup_Data.EditValue = 0;
            this.radioGroup_Data.Location = new System.Drawing.Point(114, 50);
            this.radioGroup_Data.Name = "radioGroup_Data";
            this.radioGroup_Data.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Data.Properties.Columns = 1;
            this.radioGroup_Data.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Data.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Data do movimento no banco"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Data de emissão do título")});
            this.radioGroup_Data.Size = new System.Drawing.Size(298, 44);
            this.radioGroup_Data.StyleController = this.layoutControl_Main;
            this.radioGroup_Data.TabIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Codigo_Empresa,
                this.layoutControlItem_Usuario,
                this.layoutControlItem_Data_Lancamento});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(414, 100);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo_Empresa
            // 
            this.layoutControlItem_Codigo_Empresa.Control = this.textEdit_Codigo_Empresa;
            this.layoutControlItem_Codigo_Empresa.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo_Empresa.Name = "layoutControlItem_Codigo_Empresa";
            this.layoutControlItem_Codigo_Empresa.Size = new System.Drawing.Size(414, 24);
            this.layoutControlItem_Codigo_Empresa.Text = "Código da empresa:";
            this.layoutControlItem_Codigo_Empresa.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem_Usuario
            // 
            this.layoutControlItem_Usuario.Control = this.textEdit_Usuario;
            this.layoutControlItem_Usuario.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Usuario.Name = "layoutControlItem_Usuario";
            this.layoutControlItem_Usuario.Size = new System.Drawing.Size(414, 24);
            this.layoutControlItem_Usuario.Text = "Usuário no Domínio:";
            this.layoutControlItem_Usuario.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem_Data_Lancamento
            // 
            this.layoutControlItem_Data_Lancamento.Control = this.radioGroup_Data;
            this.layoutControlItem_Data_Lancamento.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Data_Lancamento.MaxSize = new System.Drawing.Size(0, 52);
            this.layoutControlItem_Data_Lancamento.MinSize = new System.Drawing.Size(200, 48);
            this.layoutControlItem_Data_Lancamento.Name = "layoutControlItem_Data_Lancamento";
            this.layoutControlItem_Data_Lancamento.Size = new System.Drawing.Size(414, 52);
            this.layoutControlItem_Data_Lancamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Lancamento.Text = "Data do lançamento:";
            this.layoutControlItem_Data_Lancamento.TextSize = new System.Drawing.Size(110, 13);
            // 
            // uscExportacao_Contabil_Opcoes_Dominio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "uscExportacao_Contabil_Opcoes_Dominio";
            this.Size = new System.Drawing.Size(414, 100);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Empresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo_Empresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Lancamento)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
