using System;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX.Winforms.Componentes;

using BriveVan.Consultas.Filtros;

namespace BriveVan.Estoque
{
    partial class frmInventario_Contagem
    {
        private uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples_Produto_Item;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private CALTARIXTextEditNumero evranoTextEditNumero_Custo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private CALTARIXTextEditNumero evranoTextEditNumero_Quantidade;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private EVRANOCadastro evranoCadastro_Validar;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.PictureBox pictureBox_Aviso;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Manter_Tela;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Mensagem;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            pictureBox_Aviso = new PictureBox();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            checkEdit_Manter_Tela = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Mensagem = new DevExpress.XtraEditors.CheckEdit();
            evranoTextEditNumero_Quantidade = new CALTARIXTextEditNumero();
            uscFiltro_Produto_Persistencia_Simples_Produto_Item = new uscFiltro_Produto_Persistencia_Simples();
            evranoTextEditNumero_Custo = new CALTARIXTextEditNumero();
            evranoCadastro_Validar = new EVRANOCadastro(components);
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Aviso).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Manter_Tela.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Mensagem.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(12, 57);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(42, 13);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Produto:";
            // 
            // simpleButton_Salvar
            // 
            simpleButton_Salvar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Salvar.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            simpleButton_Salvar.Appearance.Options.UseFont = true;
            simpleButton_Salvar.Location = new System.Drawing.Point(578, 219);
            simpleButton_Salvar.Name = "simpleButton_Salvar";
            simpleButton_Salvar.Size = new System.Drawing.Size(114, 31);
            simpleButton_Salvar.TabIndex = 4;
            simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Fechar.Location = new System.Drawing.Point(698, 219);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.Size = new System.Drawing.Size(114, 31);
            simpleButton_Fechar.TabIndex = 5;
            simpleButton_Fechar.Text = "&Fechar";
            // 
            // dateEdit_Data
            // 
            dateEdit_Data.EditValue = null;
            dateEdit_Data.Location = new System.Drawing.Point(111, 28);
            dateEdit_Data.Name = "dateEdit_Data";
            dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            dateEdit_Data.Size = new System.Drawing.Size(135, 20);
            dateEdit_Data.TabIndex = 0;
            dateEdit_Data.Tag = "#V#";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(12, 31);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(94, 13);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "Data da Contagem:";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(12, 82);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(32, 13);
            labelControl3.TabIndex = 2;
            labelControl3.Text = "Custo:";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(12, 106);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(60, 13);
            labelControl4.TabIndex = 2;
            labelControl4.Text = "Quantidade:";
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(checkEdit_Mensagem);
            groupControl1.Controls.Add(labelControl5);
            groupControl1.Controls.Add(checkEdit_Manter_Tela);
            groupControl1.Controls.Add(pictureBox_Aviso);
            groupControl1.Controls.Add(dateEdit_Data);
            groupControl1.Controls.Add(evranoTextEditNumero_Quantidade);
            groupControl1.Controls.Add(uscFiltro_Produto_Persistencia_Simples_Produto_Item);
            groupControl1.Controls.Add(evranoTextEditNumero_Custo);
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Controls.Add(labelControl3);
            groupControl1.Controls.Add(labelControl4);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Location = new System.Drawing.Point(12, 12);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(800, 194);
            groupControl1.TabIndex = 7;
            groupControl1.Text = "Dados do Lançamento";
            // 
            // pictureBox_Aviso
            // 
            pictureBox_Aviso.Location = new System.Drawing.Point(271, 106);
            pictureBox_Aviso.Name = "pictureBox_Aviso";
            pictureBox_Aviso.Size = new System.Drawing.Size(16, 16);
            pictureBox_Aviso.TabIndex = 7;
            pictureBox_Aviso.TabStop = false;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(291, 106);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(423, 13);
            labelControl5.TabIndex = 8;
            labelControl5.Text = "Informar quantidade POSITIVA para SOMA e NEGATIVA para SIBTRAÇÃO de contagem.";
            // 
            // checkEdit_Manter_Tela
            // 
            checkEdit_Manter_Tela.EditValue = true;
            checkEdit_Manter_Tela.Location = new System.Drawing.Point(5, 138);
            checkEdit_Manter_Tela.Name = "checkEdit_Manter_Tela";
            checkEdit_Manter_Tela.Properties.Caption = "Manter a tela aberta após salvar para novos lançamentos.";
            checkEdit_Manter_Tela.Size = new System.Drawing.Size(779, 19);
            checkEdit_Manter_Tela.TabIndex = 8;
            // 
            // checkEdit_Mensagem
            // 
            checkEdit_Mensagem.EditValue = true;
            checkEdit_Mensagem.Location = new System.Drawing.Point(5, 163);
            checkEdit_Mensagem.Name = "checkEdit_Mensagem";
            checkEdit_Mensagem.Properties.Caption = "Exibir mensagem de confirmação antes do lançamento e após o registro.";
            checkEdit_Mensagem.Size = new System.Drawing.Size(779, 19);
            checkEdit_Mensagem.TabIndex = 8;
            // 
            // evranoTextEditNumero_Quantidade
            // 
            evranoTextEditNumero_Quantidade.Location = new System.Drawing.Point(111, 103);
            evranoTextEditNumero_Quantidade.Margin = new Padding(2);
            evranoTextEditNumero_Quantidade.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_Quantidade.Name = "evranoTextEditNumero_Quantidade";
            evranoTextEditNumero_Quantidade.ReadOnly = false;
            evranoTextEditNumero_Quantidade.Size = new System.Drawing.Size(135, 20);
            evranoTextEditNumero_Quantidade.TabIndex = 3;
            evranoTextEditNumero_Quantidade.Tag = "#V#";
            evranoTextEditNumero_Quantidade.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // uscFiltro_Produto_Persistencia_Simples_Produto_Item
            // 
            uscFiltro_Produto_Persistencia_Simples_Produto_Item.Location = new System.Drawing.Point(111, 54);
            uscFiltro_Produto_Persistencia_Simples_Produto_Item.Name = "uscFiltro_Produto_Persistencia_Simples_Produto_Item";
            uscFiltro_Produto_Persistencia_Simples_Produto_Item.Produto = null;
            uscFiltro_Produto_Persistencia_Simples_Produto_Item.Size = new System.Drawing.Size(678, 20);
            uscFiltro_Produto_Persistencia_Simples_Produto_Item.TabIndex = 1;
            uscFiltro_Produto_Persistencia_Simples_Produto_Item.Tag = "#V#";
            // 
            // evranoTextEditNumero_Custo
            // 
            evranoTextEditNumero_Custo.Location = new System.Drawing.Point(111, 79);
            evranoTextEditNumero_Custo.Margin = new Padding(2);
            evranoTextEditNumero_Custo.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_Custo.Name = "evranoTextEditNumero_Custo";
            evranoTextEditNumero_Custo.ReadOnly = false;
            evranoTextEditNumero_Custo.Size = new System.Drawing.Size(135, 20);
            evranoTextEditNumero_Custo.TabIndex = 2;
            evranoTextEditNumero_Custo.Tag = "#V#";
            evranoTextEditNumero_Custo.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // evranoCadastro_Validar
            // 
            evranoCadastro_Validar.Chave = "";
            evranoCadastro_Validar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Novo;
            evranoCadastro_Validar.Form_Posicao_Zero = true;
            evranoCadastro_Validar.Permitir_Alterar_Codigo = false;
            evranoCadastro_Validar.RibbonControl_Controlado = null;
            evranoCadastro_Validar.Tamanho_Codigo = 0;
            evranoCadastro_Validar.Tecla_Atalho_Buscar = Keys.F3;
            evranoCadastro_Validar.TextEdit_Codigo = null;
            // 
            // frmInventario_Contagem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(824, 262);
            ControlBox = false;
            Controls.Add(groupControl1);
            Controls.Add(simpleButton_Salvar);
            Controls.Add(simpleButton_Fechar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmInventario_Contagem";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Inventário - Novo Lançamento";
            Load += new System.EventHandler(frmInventario_Contagem_Load);
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Aviso).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Manter_Tela.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Mensagem.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
