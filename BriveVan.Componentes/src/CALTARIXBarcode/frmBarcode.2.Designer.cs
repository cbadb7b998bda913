#region Usings

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraTab;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms.Design;
using CALTARIX.Winforms;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using BriveVan.Global;
using BriveVan.Componentes.CALTARIXSessaoDetalhe;
#pragma warning disable CS0109

#endregion

namespace BriveVan.Componentes.CALTARIXBarcode;

partial class frmBarcode
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarcode));
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        textEdit_ID = new DevExpress.XtraEditors.TextEdit();
        memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
        textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
        checkEdit_CortarBordas = new DevExpress.XtraEditors.CheckEdit();
        simpleButton_Preview = new DevExpress.XtraEditors.SimpleButton();
        xtraUserControl_Symbology = new DevExpress.XtraEditors.XtraUserControl();
        textEdit_Exemplo = new DevExpress.XtraEditors.TextEdit();
        checkEdit_ShowText = new DevExpress.XtraEditors.CheckEdit();
        textEdit_Altura = new DevExpress.XtraEditors.TextEdit();
        textEdit_Largura = new DevExpress.XtraEditors.TextEdit();
        comboBoxEdit_Symbology = new DevExpress.XtraEditors.ComboBoxEdit();
        comboBoxEdit_Orientation = new DevExpress.XtraEditors.ComboBoxEdit();
        panelControl_Barcode = new DevExpress.XtraEditors.PanelControl();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
        simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
        layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem_Symbology = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
        caltarixSessaoDetalhe_Alteracao = new CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
        caltarixSessaoDetalhe_Criacao = new CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
        layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
        caltarixValidacao = new CALTARIXValidacao(components);
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)textEdit_ID.Properties).BeginInit();
        ((ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
        ((ISupportInitialize)textEdit_Nome.Properties).BeginInit();
        ((ISupportInitialize)checkEdit_CortarBordas.Properties).BeginInit();
        ((ISupportInitialize)textEdit_Exemplo.Properties).BeginInit();
        ((ISupportInitialize)checkEdit_ShowText.Properties).BeginInit();
        ((ISupportInitialize)textEdit_Altura.Properties).BeginInit();
        ((ISupportInitialize)textEdit_Largura.Properties).BeginInit();
        ((ISupportInitialize)comboBoxEdit_Symbology.Properties).BeginInit();
        ((ISupportInitialize)comboBoxEdit_Orientation.Properties).BeginInit();
        ((ISupportInitialize)panelControl_Barcode).BeginInit();
        ((ISupportInitialize)Root).BeginInit();
        ((ISupportInitialize)layoutControlItem12).BeginInit();
        ((ISupportInitialize)layoutControlItem13).BeginInit();
        ((ISupportInitialize)layoutControlGroup4).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        ((ISupportInitialize)layoutControlItem11).BeginInit();
        ((ISupportInitialize)layoutControlGroup3).BeginInit();
        ((ISupportInitialize)layoutControlItem6).BeginInit();
        ((ISupportInitialize)layoutControlItem7).BeginInit();
        ((ISupportInitialize)simpleLabelItem2).BeginInit();
        ((ISupportInitialize)simpleLabelItem1).BeginInit();
        ((ISupportInitialize)layoutControlGroup2).BeginInit();
        ((ISupportInitialize)layoutControlItem5).BeginInit();
        ((ISupportInitialize)layoutControlItem_Symbology).BeginInit();
        ((ISupportInitialize)layoutControlItem8).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem10).BeginInit();
        ((ISupportInitialize)layoutControlItem14).BeginInit();
        ((ISupportInitialize)layoutControlItem15).BeginInit();
        ((ISupportInitialize)layoutControlItem16).BeginInit();
        SuspendLayout();
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(caltarixSessaoDetalhe_Alteracao);
        layoutControl1.Controls.Add(caltarixSessaoDetalhe_Criacao);
        layoutControl1.Controls.Add(textEdit_ID);
        layoutControl1.Controls.Add(memoEdit_Observacoes);
        layoutControl1.Controls.Add(textEdit_Nome);
        layoutControl1.Controls.Add(checkEdit_CortarBordas);
        layoutControl1.Controls.Add(simpleButton_Preview);
        layoutControl1.Controls.Add(xtraUserControl_Symbology);
        layoutControl1.Controls.Add(textEdit_Exemplo);
        layoutControl1.Controls.Add(checkEdit_ShowText);
        layoutControl1.Controls.Add(textEdit_Altura);
        layoutControl1.Controls.Add(textEdit_Largura);
        layoutControl1.Controls.Add(comboBoxEdit_Symbology);
        layoutControl1.Controls.Add(comboBoxEdit_Orientation);
        layoutControl1.Controls.Add(panelControl_Barcode);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1285, 188, 650, 400);
        layoutControl1.Root = Root;
        layoutControl1.Size = new Size(1024, 551);
        layoutControl1.TabIndex = 0;
        layoutControl1.Text = "layoutControl1";
        // 
        // textEdit_ID
        // 
        textEdit_ID.Location = new Point(920, 2);
        textEdit_ID.Name = "textEdit_ID";
        textEdit_ID.Properties.Appearance.Options.UseTextOptions = true;
        textEdit_ID.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        textEdit_ID.Properties.ReadOnly = true;
        textEdit_ID.Size = new Size(102, 20);
        textEdit_ID.StyleController = layoutControl1;
        textEdit_ID.TabIndex = 170;
        // 
        // memoEdit_Observacoes
        // 
        memoEdit_Observacoes.Location = new Point(81, 26);
        memoEdit_Observacoes.Name = "memoEdit_Observacoes";
        memoEdit_Observacoes.Size = new Size(941, 46);
        memoEdit_Observacoes.StyleController = layoutControl1;
        memoEdit_Observacoes.TabIndex = 21;
        // 
        // textEdit_Nome
        // 
        textEdit_Nome.Location = new Point(81, 2);
        textEdit_Nome.Name = "textEdit_Nome";
        textEdit_Nome.Size = new Size(815, 20);
        textEdit_Nome.StyleController = layoutControl1;
        textEdit_Nome.TabIndex = 20;
        // 
        // checkEdit_CortarBordas
        // 
        checkEdit_CortarBordas.EditValue = true;
        checkEdit_CortarBordas.Location = new Point(8, 196);
        checkEdit_CortarBordas.Name = "checkEdit_CortarBordas";
        checkEdit_CortarBordas.Properties.Caption = "Cortar bordas brancas";
        checkEdit_CortarBordas.Size = new Size(242, 20);
        checkEdit_CortarBordas.StyleController = layoutControl1;
        checkEdit_CortarBordas.TabIndex = 19;
        // 
        // simpleButton_Preview
        // 
        simpleButton_Preview.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        simpleButton_Preview.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Preview.ImageOptions.SvgImage");
        simpleButton_Preview.Location = new Point(268, 105);
        simpleButton_Preview.Name = "simpleButton_Preview";
        simpleButton_Preview.Size = new Size(120, 38);
        simpleButton_Preview.StyleController = layoutControl1;
        simpleButton_Preview.TabIndex = 18;
        simpleButton_Preview.Text = "Gerar\r\nImagem";
        // 
        // xtraUserControl_Symbology
        // 
        xtraUserControl_Symbology.Location = new Point(8, 286);
        xtraUserControl_Symbology.Name = "xtraUserControl_Symbology";
        xtraUserControl_Symbology.Size = new Size(242, 205);
        xtraUserControl_Symbology.TabIndex = 17;
        // 
        // textEdit_Exemplo
        // 
        textEdit_Exemplo.EditValue = "1234567890";
        textEdit_Exemplo.Location = new Point(392, 123);
        textEdit_Exemplo.Name = "textEdit_Exemplo";
        textEdit_Exemplo.Size = new Size(622, 20);
        textEdit_Exemplo.StyleController = layoutControl1;
        textEdit_Exemplo.TabIndex = 14;
        // 
        // checkEdit_ShowText
        // 
        checkEdit_ShowText.Location = new Point(8, 172);
        checkEdit_ShowText.Name = "checkEdit_ShowText";
        checkEdit_ShowText.Properties.Caption = "Exibir o texto codificado abaixo das barras";
        checkEdit_ShowText.Size = new Size(242, 20);
        checkEdit_ShowText.StyleController = layoutControl1;
        checkEdit_ShowText.TabIndex = 13;
        // 
        // textEdit_Altura
        // 
        textEdit_Altura.Location = new Point(84, 124);
        textEdit_Altura.Name = "textEdit_Altura";
        textEdit_Altura.Size = new Size(112, 20);
        textEdit_Altura.StyleController = layoutControl1;
        textEdit_Altura.TabIndex = 12;
        // 
        // textEdit_Largura
        // 
        textEdit_Largura.Location = new Point(84, 100);
        textEdit_Largura.Name = "textEdit_Largura";
        textEdit_Largura.Size = new Size(112, 20);
        textEdit_Largura.StyleController = layoutControl1;
        textEdit_Largura.TabIndex = 11;
        // 
        // comboBoxEdit_Symbology
        // 
        comboBoxEdit_Symbology.Location = new Point(8, 262);
        comboBoxEdit_Symbology.Name = "comboBoxEdit_Symbology";
        comboBoxEdit_Symbology.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        comboBoxEdit_Symbology.Size = new Size(242, 20);
        comboBoxEdit_Symbology.StyleController = layoutControl1;
        comboBoxEdit_Symbology.TabIndex = 10;
        // 
        // comboBoxEdit_Orientation
        // 
        comboBoxEdit_Orientation.Location = new Point(87, 220);
        comboBoxEdit_Orientation.Name = "comboBoxEdit_Orientation";
        comboBoxEdit_Orientation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        comboBoxEdit_Orientation.Size = new Size(163, 20);
        comboBoxEdit_Orientation.StyleController = layoutControl1;
        comboBoxEdit_Orientation.TabIndex = 9;
        // 
        // panelControl_Barcode
        // 
        panelControl_Barcode.ContentImageAlignment = ContentAlignment.TopLeft;
        panelControl_Barcode.Location = new Point(268, 147);
        panelControl_Barcode.Name = "panelControl_Barcode";
        panelControl_Barcode.Size = new Size(746, 342);
        panelControl_Barcode.TabIndex = 8;
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem12, layoutControlItem13, layoutControlGroup4, layoutControlGroup3, layoutControlItem14, layoutControlItem15, layoutControlItem16 });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        Root.Size = new Size(1024, 551);
        Root.TextVisible = false;
        // 
        // layoutControlItem12
        // 
        layoutControlItem12.Control = textEdit_Nome;
        layoutControlItem12.Location = new Point(0, 0);
        layoutControlItem12.Name = "layoutControlItem12";
        layoutControlItem12.Size = new Size(898, 24);
        layoutControlItem12.Text = "Nome:";
        layoutControlItem12.TextSize = new Size(67, 13);
        // 
        // layoutControlItem13
        // 
        layoutControlItem13.Control = memoEdit_Observacoes;
        layoutControlItem13.Location = new Point(0, 24);
        layoutControlItem13.MaxSize = new Size(0, 50);
        layoutControlItem13.MinSize = new Size(93, 50);
        layoutControlItem13.Name = "layoutControlItem13";
        layoutControlItem13.Size = new Size(1024, 50);
        layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem13.Text = "Observações:";
        layoutControlItem13.TextSize = new Size(67, 13);
        // 
        // layoutControlGroup4
        // 
        layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem4, layoutControlItem11 });
        layoutControlGroup4.Location = new Point(258, 74);
        layoutControlGroup4.Name = "layoutControlGroup4";
        layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
        layoutControlGroup4.Size = new Size(766, 425);
        layoutControlGroup4.Text = "Preview";
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = textEdit_Exemplo;
        layoutControlItem2.Location = new Point(124, 0);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new Size(626, 42);
        layoutControlItem2.Text = "Conteúdo de Exemplo:";
        layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem2.TextSize = new Size(109, 13);
        layoutControlItem2.TextToControlDistance = 5;
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = panelControl_Barcode;
        layoutControlItem4.Location = new Point(0, 42);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new Size(750, 346);
        layoutControlItem4.TextVisible = false;
        // 
        // layoutControlItem11
        // 
        layoutControlItem11.Control = simpleButton_Preview;
        layoutControlItem11.Location = new Point(0, 0);
        layoutControlItem11.MaxSize = new Size(124, 0);
        layoutControlItem11.MinSize = new Size(124, 1);
        layoutControlItem11.Name = "layoutControlItem11";
        layoutControlItem11.Size = new Size(124, 42);
        layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem11.Text = "Visualizar Preview";
        layoutControlItem11.TextVisible = false;
        // 
        // layoutControlGroup3
        // 
        layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem6, layoutControlItem7, simpleLabelItem2, simpleLabelItem1, layoutControlGroup2 });
        layoutControlGroup3.Location = new Point(0, 74);
        layoutControlGroup3.Name = "layoutControlGroup3";
        layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup3.Size = new Size(258, 425);
        layoutControlGroup3.Text = "Configuração da Imagem Exportada";
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = textEdit_Largura;
        layoutControlItem6.Location = new Point(0, 0);
        layoutControlItem6.MaxSize = new Size(195, 24);
        layoutControlItem6.MinSize = new Size(195, 24);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Size = new Size(195, 24);
        layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem6.Text = "Largura:";
        layoutControlItem6.TextSize = new Size(67, 13);
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = textEdit_Altura;
        layoutControlItem7.Location = new Point(0, 24);
        layoutControlItem7.MaxSize = new Size(195, 24);
        layoutControlItem7.MinSize = new Size(195, 24);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Size = new Size(195, 24);
        layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem7.Text = "Altura:";
        layoutControlItem7.TextSize = new Size(67, 13);
        // 
        // simpleLabelItem2
        // 
        simpleLabelItem2.Location = new Point(195, 24);
        simpleLabelItem2.Name = "simpleLabelItem2";
        simpleLabelItem2.Size = new Size(57, 24);
        simpleLabelItem2.Text = "pixels";
        simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        simpleLabelItem2.TextSize = new Size(27, 13);
        // 
        // simpleLabelItem1
        // 
        simpleLabelItem1.Location = new Point(195, 0);
        simpleLabelItem1.Name = "simpleLabelItem1";
        simpleLabelItem1.Size = new Size(57, 24);
        simpleLabelItem1.Text = "pixels";
        simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        simpleLabelItem1.TextSize = new Size(27, 13);
        // 
        // layoutControlGroup2
        // 
        layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5, layoutControlItem_Symbology, layoutControlItem8, layoutControlItem1, layoutControlItem10 });
        layoutControlGroup2.Location = new Point(0, 48);
        layoutControlGroup2.Name = "layoutControlGroup2";
        layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup2.Size = new Size(252, 350);
        layoutControlGroup2.Text = "Configuração da Barra";
        layoutControlGroup2.TextLocation = DevExpress.Utils.Locations.Left;
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
        layoutControlItem5.Control = comboBoxEdit_Symbology;
        layoutControlItem5.Location = new Point(0, 72);
        layoutControlItem5.MaxSize = new Size(246, 42);
        layoutControlItem5.MinSize = new Size(246, 42);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new Size(246, 42);
        layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem5.Text = "Simbologia:";
        layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem5.TextSize = new Size(65, 13);
        layoutControlItem5.TextToControlDistance = 5;
        // 
        // layoutControlItem_Symbology
        // 
        layoutControlItem_Symbology.Control = xtraUserControl_Symbology;
        layoutControlItem_Symbology.Location = new Point(0, 114);
        layoutControlItem_Symbology.MinSize = new Size(5, 5);
        layoutControlItem_Symbology.Name = "layoutControlItem_Symbology";
        layoutControlItem_Symbology.Size = new Size(246, 209);
        layoutControlItem_Symbology.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem_Symbology.TextVisible = false;
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.Control = checkEdit_ShowText;
        layoutControlItem8.Location = new Point(0, 0);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Size = new Size(246, 24);
        layoutControlItem8.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = comboBoxEdit_Orientation;
        layoutControlItem1.Location = new Point(0, 48);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new Size(246, 24);
        layoutControlItem1.Text = "Orientação:";
        layoutControlItem1.TextSize = new Size(67, 13);
        // 
        // layoutControlItem10
        // 
        layoutControlItem10.Control = checkEdit_CortarBordas;
        layoutControlItem10.Location = new Point(0, 24);
        layoutControlItem10.Name = "layoutControlItem10";
        layoutControlItem10.Size = new Size(246, 24);
        layoutControlItem10.TextVisible = false;
        // 
        // layoutControlItem14
        // 
        layoutControlItem14.Control = textEdit_ID;
        layoutControlItem14.Location = new Point(898, 0);
        layoutControlItem14.MaxSize = new Size(126, 24);
        layoutControlItem14.MinSize = new Size(126, 24);
        layoutControlItem14.Name = "layoutControlItem14";
        layoutControlItem14.Size = new Size(126, 24);
        layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem14.Text = "ID:";
        layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem14.TextSize = new Size(15, 13);
        layoutControlItem14.TextToControlDistance = 5;
        // 
        // caltarixSessaoDetalhe_Alteracao
        // 
        caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = new DateTime(0L);
        caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = null;
        caltarixSessaoDetalhe_Alteracao.Location = new Point(81, 528);
        caltarixSessaoDetalhe_Alteracao.Name = "caltarixSessaoDetalhe_Alteracao";
        caltarixSessaoDetalhe_Alteracao.Size = new Size(941, 20);
        caltarixSessaoDetalhe_Alteracao.TabIndex = 172;
        // 
        // caltarixSessaoDetalhe_Criacao
        // 
        caltarixSessaoDetalhe_Criacao.CALTARIX_Data = new DateTime(0L);
        caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = null;
        caltarixSessaoDetalhe_Criacao.Location = new Point(81, 501);
        caltarixSessaoDetalhe_Criacao.Name = "caltarixSessaoDetalhe_Criacao";
        caltarixSessaoDetalhe_Criacao.Size = new Size(941, 20);
        caltarixSessaoDetalhe_Criacao.TabIndex = 171;
        // 
        // layoutControlItem15
        // 
        layoutControlItem15.Control = caltarixSessaoDetalhe_Criacao;
        layoutControlItem15.Location = new Point(0, 499);
        layoutControlItem15.MaxSize = new Size(0, 27);
        layoutControlItem15.MinSize = new Size(84, 27);
        layoutControlItem15.Name = "layoutControlItem15";
        layoutControlItem15.Size = new Size(1024, 27);
        layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem15.Text = "Criação:";
        layoutControlItem15.TextSize = new Size(67, 13);
        // 
        // layoutControlItem16
        // 
        layoutControlItem16.Control = caltarixSessaoDetalhe_Alteracao;
        layoutControlItem16.Location = new Point(0, 526);
        layoutControlItem16.MaxSize = new Size(0, 25);
        layoutControlItem16.MinSize = new Size(84, 25);
        layoutControlItem16.Name = "layoutControlItem16";
        layoutControlItem16.Size = new Size(1024, 25);
        layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem16.Text = "Alteração:";
        layoutControlItem16.TextSize = new Size(67, 13);
        // 
        // caltarixValidacao
        // 
        caltarixValidacao.CALTARIX_ParentForm = null;
        // 
        // frmBarcode
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1024, 551);
        Controls.Add(layoutControl1);
        Name = "frmBarcode";
        Text = "Código de Barras";
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)textEdit_ID.Properties).EndInit();
        ((ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
        ((ISupportInitialize)textEdit_Nome.Properties).EndInit();
        ((ISupportInitialize)checkEdit_CortarBordas.Properties).EndInit();
        ((ISupportInitialize)textEdit_Exemplo.Properties).EndInit();
        ((ISupportInitialize)checkEdit_ShowText.Properties).EndInit();
        ((ISupportInitialize)textEdit_Altura.Properties).EndInit();
        ((ISupportInitialize)textEdit_Largura.Properties).EndInit();
        ((ISupportInitialize)comboBoxEdit_Symbology.Properties).EndInit();
        ((ISupportInitialize)comboBoxEdit_Orientation.Properties).EndInit();
        ((ISupportInitialize)panelControl_Barcode).EndInit();
        ((ISupportInitialize)Root).EndInit();
        ((ISupportInitialize)layoutControlItem12).EndInit();
        ((ISupportInitialize)layoutControlItem13).EndInit();
        ((ISupportInitialize)layoutControlGroup4).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ((ISupportInitialize)layoutControlItem11).EndInit();
        ((ISupportInitialize)layoutControlGroup3).EndInit();
        ((ISupportInitialize)layoutControlItem6).EndInit();
        ((ISupportInitialize)layoutControlItem7).EndInit();
        ((ISupportInitialize)simpleLabelItem2).EndInit();
        ((ISupportInitialize)simpleLabelItem1).EndInit();
        ((ISupportInitialize)layoutControlGroup2).EndInit();
        ((ISupportInitialize)layoutControlItem5).EndInit();
        ((ISupportInitialize)layoutControlItem_Symbology).EndInit();
        ((ISupportInitialize)layoutControlItem8).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem10).EndInit();
        ((ISupportInitialize)layoutControlItem14).EndInit();
        ((ISupportInitialize)layoutControlItem15).EndInit();
        ((ISupportInitialize)layoutControlItem16).EndInit();
        ResumeLayout(false);
    }

    #endregion

    #region Declarações

    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private ComboBoxEdit comboBoxEdit_Orientation;
    private PanelControl panelControl_Barcode;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlItem layoutControlItem1;
    private ComboBoxEdit comboBoxEdit_Symbology;
    private LayoutControlItem layoutControlItem5;
    private TextEdit textEdit_Exemplo;
    private CheckEdit checkEdit_ShowText;
    private TextEdit textEdit_Altura;
    private TextEdit textEdit_Largura;
    private LayoutControlItem layoutControlItem6;
    private LayoutControlItem layoutControlItem7;
    private LayoutControlItem layoutControlItem8;
    private LayoutControlItem layoutControlItem2;
    private SimpleLabelItem simpleLabelItem1;
    private SimpleLabelItem simpleLabelItem2;
    private LayoutControlGroup layoutControlGroup2;
    private LayoutControlGroup layoutControlGroup3;
    private LayoutControlGroup layoutControlGroup4;
    private XtraUserControl xtraUserControl_Symbology;
    private LayoutControlItem layoutControlItem_Symbology;
    private SimpleButton simpleButton_Preview;
    private LayoutControlItem layoutControlItem11;
    private CheckEdit checkEdit_CortarBordas;
    private LayoutControlItem layoutControlItem10;
    private MemoEdit memoEdit_Observacoes;
    private TextEdit textEdit_Nome;
    private LayoutControlItem layoutControlItem12;
    private LayoutControlItem layoutControlItem13;
    private CALTARIXValidacao caltarixValidacao;
    private TextEdit textEdit_ID;
    private LayoutControlItem layoutControlItem14;
    private CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Alteracao;
    private CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Criacao;
    private LayoutControlItem layoutControlItem15;
    private LayoutControlItem layoutControlItem16;

    #endregion
}
