/*
 * Shows a nota fiscal's stored billing address in read-only fields. Carregar copies seven strings
 * from Cobranca_Gravado into the editors. InitializeComponent places them in one bold-titled
 * group, with ReadOnly and TabStop false on every editor, so the user can neither edit nor tab
 * into them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Cobranca_Endereco : XtraUserControl
    {
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Endereco;
        private TextEdit textEdit_Numero;
        private TextEdit textEdit_Complemento;
        private TextEdit textEdit_Bairro;
        private TextEdit textEdit_Cidade;
        private TextEdit textEdit_CEP;
        private ComboBoxEdit comboBoxEdit_UF;
        private LayoutControlGroup layoutControlGroup_Endereco;
        private LayoutControlItem layoutControlItem_Endereco;
        private LayoutControlItem layoutControlItem_Numero;
        private LayoutControlItem layoutControlItem_Complemento;
        private LayoutControlItem layoutControlItem_Bairro;
        private LayoutControlItem layoutControlItem_Cidade;
        private LayoutControlItem layoutControlItem_CEP;
        private LayoutControlItem layoutControlItem_UF;
        private EmptySpaceItem emptySpaceItem_Endereco;
        private IContainer components = null;

        public uscNota_Fiscal_Propria_Cobranca_Endereco()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cobranca_Gravado is read without a null check, so a null argument or a null
        /// Cobranca_Gravado throws NullReferenceException.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            var cobranca = objNota_Fiscal_Propria.Cobranca_Gravado;

            textEdit_Endereco.Text = cobranca.Logradouro;
            textEdit_Numero.Text = cobranca.Numero;
            textEdit_Complemento.Text = cobranca.Complemento;
            textEdit_Bairro.Text = cobranca.Bairro;
            textEdit_Cidade.Text = cobranca.Cidade;
            textEdit_CEP.Text = cobranca.CEP;
            // UF is written through Text, and InitializeComponent adds no list items, so the
            // stored value is shown as it is.
            comboBoxEdit_UF.Text = cobranca.UF;
        }

        /// <summary>
        /// InitializeComponent leaves components null, so only base.Dispose releases the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Código gerado automaticamente pelo Windows Forms Designer

        /// <summary>
        /// Layout rows are 24 units high, and each row's items sum to 390 wide, e.g. CEP 230 plus
        /// UF 160.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            textEdit_Endereco = new TextEdit();
            textEdit_Numero = new TextEdit();
            textEdit_Complemento = new TextEdit();
            textEdit_Bairro = new TextEdit();
            textEdit_Cidade = new TextEdit();
            textEdit_CEP = new TextEdit();
            comboBoxEdit_UF = new ComboBoxEdit();
            Root = new LayoutControlGroup();
            layoutControlGroup_Endereco = new LayoutControlGroup();
            layoutControlItem_Endereco = new LayoutControlItem();
            layoutControlItem_Numero = new LayoutControlItem();
            layoutControlItem_Complemento = new LayoutControlItem();
            layoutControlItem_Bairro = new LayoutControlItem();
            layoutControlItem_Cidade = new LayoutControlItem();
            layoutControlItem_CEP = new LayoutControlItem();
            layoutControlItem_UF = new LayoutControlItem();
            emptySpaceItem_Endereco = new EmptySpaceItem();

            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)textEdit_Endereco.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Complemento.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Bairro.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Cidade.Properties).BeginInit();
            ((ISupportInitialize)textEdit_CEP.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEdit_UF.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Endereco).BeginInit();
            ((ISupportInitialize)layoutControlItem_Endereco).BeginInit();
            ((ISupportInitialize)layoutControlItem_Numero).BeginInit();
            ((ISupportInitialize)layoutControlItem_Complemento).BeginInit();
            ((ISupportInitialize)layoutControlItem_Bairro).BeginInit();
            ((ISupportInitialize)layoutControlItem_Cidade).BeginInit();
            ((ISupportInitialize)layoutControlItem_CEP).BeginInit();
            ((ISupportInitialize)layoutControlItem_UF).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Endereco).BeginInit();

            SuspendLayout();

            // layoutControl1
            layoutControl1.Controls.Add(textEdit_Endereco);
            layoutControl1.Controls.Add(textEdit_Numero);
            layoutControl1.Controls.Add(textEdit_Complemento);
            layoutControl1.Controls.Add(textEdit_Bairro);
            layoutControl1.Controls.Add(textEdit_Cidade);
            layoutControl1.Controls.Add(textEdit_CEP);
            layoutControl1.Controls.Add(comboBoxEdit_UF);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(400, 172);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";

            // textEdit_Endereco
            textEdit_Endereco.Location = new System.Drawing.Point(7, 25);
            textEdit_Endereco.Name = "textEdit_Endereco";
            textEdit_Endereco.Properties.ReadOnly = true;
            textEdit_Endereco.Size = new System.Drawing.Size(286, 20);
            textEdit_Endereco.StyleController = layoutControl1;
            textEdit_Endereco.TabIndex = 4;
            textEdit_Endereco.TabStop = false;

            // textEdit_Numero
            textEdit_Numero.Location = new System.Drawing.Point(297, 25);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Properties.ReadOnly = true;
            textEdit_Numero.Size = new System.Drawing.Size(96, 20);
            textEdit_Numero.StyleController = layoutControl1;
            textEdit_Numero.TabIndex = 5;
            textEdit_Numero.TabStop = false;

            // textEdit_Complemento
            textEdit_Complemento.Location = new System.Drawing.Point(7, 49);
            textEdit_Complemento.Name = "textEdit_Complemento";
            textEdit_Complemento.Properties.ReadOnly = true;
            textEdit_Complemento.Size = new System.Drawing.Size(386, 20);
            textEdit_Complemento.StyleController = layoutControl1;
            textEdit_Complemento.TabIndex = 6;
            textEdit_Complemento.TabStop = false;

            // textEdit_Bairro
            textEdit_Bairro.Location = new System.Drawing.Point(7, 73);
            textEdit_Bairro.Name = "textEdit_Bairro";
            textEdit_Bairro.Properties.ReadOnly = true;
            textEdit_Bairro.Size = new System.Drawing.Size(386, 20);
            textEdit_Bairro.StyleController = layoutControl1;
            textEdit_Bairro.TabIndex = 7;
            textEdit_Bairro.TabStop = false;

            // textEdit_Cidade
            textEdit_Cidade.Location = new System.Drawing.Point(7, 97);
            textEdit_Cidade.Name = "textEdit_Cidade";
            textEdit_Cidade.Properties.ReadOnly = true;
            textEdit_Cidade.Size = new System.Drawing.Size(386, 20);
            textEdit_Cidade.StyleController = layoutControl1;
            textEdit_Cidade.TabIndex = 8;
            textEdit_Cidade.TabStop = false;

            // textEdit_CEP
            textEdit_CEP.Location = new System.Drawing.Point(7, 121);
            textEdit_CEP.Name = "textEdit_CEP";
            textEdit_CEP.Properties.ReadOnly = true;
            textEdit_CEP.Size = new System.Drawing.Size(226, 20);
            textEdit_CEP.StyleController = layoutControl1;
            textEdit_CEP.TabIndex = 9;
            textEdit_CEP.TabStop = false;

            // comboBoxEdit_UF
            comboBoxEdit_UF.Location = new System.Drawing.Point(237, 121);
            comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit_UF.Properties.ReadOnly = true;
            comboBoxEdit_UF.Size = new System.Drawing.Size(156, 20);
            comboBoxEdit_UF.StyleController = layoutControl1;
            comboBoxEdit_UF.TabIndex = 10;
            comboBoxEdit_UF.TabStop = false;

            // Root
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup_Endereco });
            Root.Name = "Root";
            Root.Padding = new Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(400, 172);
            Root.TextVisible = false;

            // layoutControlGroup_Endereco
            layoutControlGroup_Endereco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Endereco.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Endereco.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem_Endereco,
                layoutControlItem_Numero,
                layoutControlItem_Complemento,
                layoutControlItem_Bairro,
                layoutControlItem_Cidade,
                layoutControlItem_CEP,
                layoutControlItem_UF,
                emptySpaceItem_Endereco});
            layoutControlGroup_Endereco.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Endereco.Name = "layoutControlGroup_Endereco";
            layoutControlGroup_Endereco.Padding = new Padding(2, 2, 2, 2);
            layoutControlGroup_Endereco.Size = new System.Drawing.Size(400, 172);
            layoutControlGroup_Endereco.Text = "Endereço de Cobrança";

            // layoutControlItem_Endereco
            layoutControlItem_Endereco.Control = textEdit_Endereco;
            layoutControlItem_Endereco.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
            layoutControlItem_Endereco.Size = new System.Drawing.Size(290, 24);
            layoutControlItem_Endereco.Text = "Endereço:";

            // layoutControlItem_Numero
            layoutControlItem_Numero.Control = textEdit_Numero;
            layoutControlItem_Numero.Location = new System.Drawing.Point(290, 0);
            layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            layoutControlItem_Numero.Size = new System.Drawing.Size(100, 24);
            layoutControlItem_Numero.Text = "Nº:";

            // layoutControlItem_Complemento
            layoutControlItem_Complemento.Control = textEdit_Complemento;
            layoutControlItem_Complemento.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            layoutControlItem_Complemento.Size = new System.Drawing.Size(390, 24);
            layoutControlItem_Complemento.Text = "Complemento:";

            // layoutControlItem_Bairro
            layoutControlItem_Bairro.Control = textEdit_Bairro;
            layoutControlItem_Bairro.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
            layoutControlItem_Bairro.Size = new System.Drawing.Size(390, 24);
            layoutControlItem_Bairro.Text = "Bairro:";

            // layoutControlItem_Cidade
            layoutControlItem_Cidade.Control = textEdit_Cidade;
            layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 72);
            layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            layoutControlItem_Cidade.Size = new System.Drawing.Size(390, 24);
            layoutControlItem_Cidade.Text = "Cidade:";

            // layoutControlItem_CEP
            layoutControlItem_CEP.Control = textEdit_CEP;
            layoutControlItem_CEP.Location = new System.Drawing.Point(0, 96);
            layoutControlItem_CEP.Name = "layoutControlItem_CEP";
            layoutControlItem_CEP.Size = new System.Drawing.Size(230, 24);
            layoutControlItem_CEP.Text = "CEP:";

            // layoutControlItem_UF
            layoutControlItem_UF.Control = comboBoxEdit_UF;
            layoutControlItem_UF.Location = new System.Drawing.Point(230, 96);
            layoutControlItem_UF.Name = "layoutControlItem_UF";
            layoutControlItem_UF.Size = new System.Drawing.Size(160, 24);
            layoutControlItem_UF.Text = "UF:";

            // emptySpaceItem_Endereco
            emptySpaceItem_Endereco.Location = new System.Drawing.Point(0, 120);
            emptySpaceItem_Endereco.Name = "emptySpaceItem_Endereco";
            emptySpaceItem_Endereco.Size = new System.Drawing.Size(390, 24);

            // uscNota_Fiscal_Propria_Cobranca_Endereco
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Cobranca_Endereco";
            Size = new System.Drawing.Size(400, 172);

            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)textEdit_Endereco.Properties).EndInit();
            ((ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((ISupportInitialize)textEdit_Complemento.Properties).EndInit();
            ((ISupportInitialize)textEdit_Bairro.Properties).EndInit();
            ((ISupportInitialize)textEdit_Cidade.Properties).EndInit();
            ((ISupportInitialize)textEdit_CEP.Properties).EndInit();
            ((ISupportInitialize)comboBoxEdit_UF.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlGroup_Endereco).EndInit();
            ((ISupportInitialize)layoutControlItem_Endereco).EndInit();
            ((ISupportInitialize)layoutControlItem_Numero).EndInit();
            ((ISupportInitialize)layoutControlItem_Complemento).EndInit();
            ((ISupportInitialize)layoutControlItem_Bairro).EndInit();
            ((ISupportInitialize)layoutControlItem_Cidade).EndInit();
            ((ISupportInitialize)layoutControlItem_CEP).EndInit();
            ((ISupportInitialize)layoutControlItem_UF).EndInit();
            ((ISupportInitialize)emptySpaceItem_Endereco).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
