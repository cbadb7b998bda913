using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BriveVan._Painel_Controle.Parametros.Outros
{
    partial class uscBanco_Brasil
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl_Aplicacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aplicacoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Testar_Conexao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Lote_Teste;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Registro_Chamadas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Testar_Conexao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lote_Teste;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Registro_Chamadas;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Testar_Conexao;
        private DevExpress.XtraEditors.LabelControl labelControl_Certificado_OK;
        private DevExpress.XtraEditors.LabelControl labelControl_Certificado_Falta;
        private DevExpress.XtraGrid.GridControl gridControl_Contas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Contas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Agencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titular;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usa_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usa_Extrato;
        private RepositoryItemImageComboBox repositoryItemImageComboBox_Modo_Envio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Modo_Envio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Credencial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Certificado_OK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Certificado_Falta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contas;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            gridControl_Contas = new DevExpress.XtraGrid.GridControl();
            gridView_Contas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Conta_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Agencia = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Titular = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Contrato = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Usa_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Modo_Envio = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemImageComboBox_Modo_Envio = new RepositoryItemImageComboBox();
            gridColumn_Usa_Extrato = new DevExpress.XtraGrid.Columns.GridColumn();
            simpleButton_Testar_Conexao = new DevExpress.XtraEditors.SimpleButton();
            labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            caltarixFiltro_Filial = new Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            labelControl_Aplicacoes = new DevExpress.XtraEditors.LabelControl();
            simpleButton_Lote_Teste = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Registro_Chamadas = new DevExpress.XtraEditors.SimpleButton();
            labelControl_Certificado_OK = new DevExpress.XtraEditors.LabelControl();
            labelControl_Certificado_Falta = new DevExpress.XtraEditors.LabelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Credencial = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Aplicacoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Testar_Conexao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Lote_Teste = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Registro_Chamadas = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Testar_Conexao = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Certificado_OK = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Certificado_Falta = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Contas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Contas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Modo_Envio).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Instrucao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Filial).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Credencial).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aplicacoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Testar_Conexao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Lote_Teste).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Registro_Chamadas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Testar_Conexao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Certificado_OK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Certificado_Falta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Contas).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(labelControl_Instrucao);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Filial);
            layoutControl_Principal.Controls.Add(labelControl_Aplicacoes);
            layoutControl_Principal.Controls.Add(simpleButton_Testar_Conexao);
            layoutControl_Principal.Controls.Add(simpleButton_Lote_Teste);
            layoutControl_Principal.Controls.Add(simpleButton_Registro_Chamadas);
            layoutControl_Principal.Controls.Add(labelControl_Certificado_OK);
            layoutControl_Principal.Controls.Add(labelControl_Certificado_Falta);
            layoutControl_Principal.Controls.Add(gridControl_Contas);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(900, 600);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // gridControl_Contas
            // 
            gridControl_Contas.Location = new System.Drawing.Point(4, 254);
            gridControl_Contas.MainView = gridView_Contas;
            gridControl_Contas.Name = "gridControl_Contas";
            gridControl_Contas.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemImageComboBox_Modo_Envio });
            gridControl_Contas.Size = new System.Drawing.Size(892, 342);
            gridControl_Contas.TabIndex = 8;
            gridControl_Contas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Contas });
            // 
            // gridView_Contas
            // 
            gridView_Contas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Conta_ID, gridColumn_Agencia, gridColumn_Conta, gridColumn_Titular, gridColumn_Contrato, gridColumn_Usa_Pagamento, gridColumn_Modo_Envio, gridColumn_Usa_Extrato });
            gridView_Contas.GridControl = gridControl_Contas;
            gridView_Contas.Name = "gridView_Contas";
            // 
            // gridColumn_Conta_ID
            // 
            gridColumn_Conta_ID.Caption = "Conta (chave)";
            gridColumn_Conta_ID.FieldName = "GridCol_Conta_ID";
            gridColumn_Conta_ID.Name = "gridColumn_Conta_ID";
            // 
            // gridColumn_Agencia
            // 
            gridColumn_Agencia.Caption = "Agência";
            gridColumn_Agencia.FieldName = "GridCol_Agencia";
            gridColumn_Agencia.Name = "gridColumn_Agencia";
            gridColumn_Agencia.OptionsColumn.FixedWidth = true;
            gridColumn_Agencia.Visible = true;
            gridColumn_Agencia.VisibleIndex = 0;
            gridColumn_Agencia.Width = 80;
            // 
            // gridColumn_Conta
            // 
            gridColumn_Conta.Caption = "Conta";
            gridColumn_Conta.FieldName = "GridCol_Conta";
            gridColumn_Conta.Name = "gridColumn_Conta";
            gridColumn_Conta.OptionsColumn.FixedWidth = true;
            gridColumn_Conta.Visible = true;
            gridColumn_Conta.VisibleIndex = 1;
            gridColumn_Conta.Width = 100;
            // 
            // gridColumn_Titular
            // 
            gridColumn_Titular.Caption = "Titular";
            gridColumn_Titular.FieldName = "GridCol_Titular";
            gridColumn_Titular.Name = "gridColumn_Titular";
            gridColumn_Titular.Visible = true;
            gridColumn_Titular.VisibleIndex = 2;
            gridColumn_Titular.Width = 260;
            // 
            // gridColumn_Contrato
            // 
            gridColumn_Contrato.Caption = "Contrato de pagamento (convênio PAG)";
            gridColumn_Contrato.FieldName = "GridCol_Contrato";
            gridColumn_Contrato.Name = "gridColumn_Contrato";
            gridColumn_Contrato.OptionsColumn.FixedWidth = true;
            gridColumn_Contrato.Visible = true;
            gridColumn_Contrato.VisibleIndex = 3;
            gridColumn_Contrato.Width = 150;
            // 
            // gridColumn_Usa_Pagamento
            // 
            gridColumn_Usa_Pagamento.Caption = "Pagamento por API";
            gridColumn_Usa_Pagamento.FieldName = "GridCol_Usa_Pagamento";
            gridColumn_Usa_Pagamento.Name = "gridColumn_Usa_Pagamento";
            gridColumn_Usa_Pagamento.OptionsColumn.FixedWidth = true;
            gridColumn_Usa_Pagamento.Visible = true;
            gridColumn_Usa_Pagamento.VisibleIndex = 4;
            gridColumn_Usa_Pagamento.Width = 90;
            // 
            // gridColumn_Modo_Envio
            // 
            gridColumn_Modo_Envio.Caption = "Modo de envio do pagamento";
            gridColumn_Modo_Envio.ColumnEdit = repositoryItemImageComboBox_Modo_Envio;
            gridColumn_Modo_Envio.FieldName = "GridCol_Modo_Envio";
            gridColumn_Modo_Envio.Name = "gridColumn_Modo_Envio";
            gridColumn_Modo_Envio.OptionsColumn.FixedWidth = true;
            gridColumn_Modo_Envio.Visible = true;
            gridColumn_Modo_Envio.VisibleIndex = 5;
            gridColumn_Modo_Envio.Width = 150;
            // 
            // repositoryItemImageComboBox_Modo_Envio
            // 
            repositoryItemImageComboBox_Modo_Envio.AutoHeight = false;
            repositoryItemImageComboBox_Modo_Envio.Items.AddRange(new ImageComboBoxItem[] { new ImageComboBoxItem("Lote (um envio por borderô)", "L", -1), new ImageComboBoxItem("Individual (um envio por título)", "I", -1) });
            repositoryItemImageComboBox_Modo_Envio.Name = "repositoryItemImageComboBox_Modo_Envio";
            // 
            // gridColumn_Usa_Extrato
            // 
            gridColumn_Usa_Extrato.Caption = "Extrato por API";
            gridColumn_Usa_Extrato.FieldName = "GridCol_Usa_Extrato";
            gridColumn_Usa_Extrato.Name = "gridColumn_Usa_Extrato";
            gridColumn_Usa_Extrato.OptionsColumn.FixedWidth = true;
            gridColumn_Usa_Extrato.Visible = true;
            gridColumn_Usa_Extrato.VisibleIndex = 6;
            gridColumn_Usa_Extrato.Width = 90;
            // 
            // simpleButton_Testar_Conexao
            // 
            simpleButton_Testar_Conexao.Location = new System.Drawing.Point(9, 195);
            simpleButton_Testar_Conexao.Name = "simpleButton_Testar_Conexao";
            simpleButton_Testar_Conexao.Size = new System.Drawing.Size(159, 22);
            simpleButton_Testar_Conexao.StyleController = layoutControl_Principal;
            simpleButton_Testar_Conexao.TabIndex = 9;
            simpleButton_Testar_Conexao.Text = "Testar conexão";
            // 
            // labelControl_Instrucao
            // 
            labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
            labelControl_Instrucao.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Instrucao.Location = new System.Drawing.Point(4, 4);
            labelControl_Instrucao.Name = "labelControl_Instrucao";
            labelControl_Instrucao.Size = new System.Drawing.Size(892, 26);
            labelControl_Instrucao.StyleController = layoutControl_Principal;
            labelControl_Instrucao.TabIndex = 0;
            labelControl_Instrucao.Text = "Para a Alteração Bancária, pagamentos e extratos do Banco do Brasil, cada filial fala direto com o portal do Banco do Brasil por APIs. Informe aqui, para esta filial, a credencial de cada uma das aplicações de API (Cobrança, Cobrança Híbrida, Pagamentos, Extrato Bancário, Extrato CCB) e a conta do Banco do Brasil que recebe ou paga dentro de cada uma.";
            // 
            // caltarixFiltro_Filial
            // 
            caltarixFiltro_Filial.Filial = null;
            caltarixFiltro_Filial.Location = new System.Drawing.Point(33, 34);
            caltarixFiltro_Filial.Margin = new Padding(2);
            caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            caltarixFiltro_Filial.Size = new System.Drawing.Size(863, 20);
            caltarixFiltro_Filial.TabIndex = 1;
            // 
            // labelControl_Aplicacoes
            // 
            labelControl_Aplicacoes.Appearance.Options.UseTextOptions = true;
            labelControl_Aplicacoes.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl_Aplicacoes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Aplicacoes.Location = new System.Drawing.Point(9, 85);
            labelControl_Aplicacoes.Name = "labelControl_Aplicacoes";
            labelControl_Aplicacoes.Size = new System.Drawing.Size(882, 26);
            labelControl_Aplicacoes.StyleController = layoutControl_Principal;
            labelControl_Aplicacoes.TabIndex = 2;
            labelControl_Aplicacoes.Text = "As credenciais (Client ID, Client Secret, chave e ambiente) ficam em Parâmetros > Integrações > Aplicações de API Bancária, uma por aplicação do portal. O Testar conexão usa a aplicação de cada produto da filial.";
            // 
            // simpleButton_Lote_Teste
            // 
            simpleButton_Lote_Teste.Location = new System.Drawing.Point(172, 195);
            simpleButton_Lote_Teste.Name = "simpleButton_Lote_Teste";
            simpleButton_Lote_Teste.Size = new System.Drawing.Size(199, 22);
            simpleButton_Lote_Teste.StyleController = layoutControl_Principal;
            simpleButton_Lote_Teste.TabIndex = 20;
            simpleButton_Lote_Teste.Text = "Lote de teste (homologação)";
            // 
            // simpleButton_Registro_Chamadas
            // 
            simpleButton_Registro_Chamadas.Location = new System.Drawing.Point(375, 195);
            simpleButton_Registro_Chamadas.Name = "simpleButton_Registro_Chamadas";
            simpleButton_Registro_Chamadas.Size = new System.Drawing.Size(158, 22);
            simpleButton_Registro_Chamadas.StyleController = layoutControl_Principal;
            simpleButton_Registro_Chamadas.TabIndex = 21;
            simpleButton_Registro_Chamadas.Text = "Registro de Chamadas";
            // 
            // labelControl_Certificado_OK
            // 
            labelControl_Certificado_OK.Appearance.Options.UseTextOptions = true;
            labelControl_Certificado_OK.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl_Certificado_OK.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Certificado_OK.Location = new System.Drawing.Point(4, 226);
            labelControl_Certificado_OK.Name = "labelControl_Certificado_OK";
            labelControl_Certificado_OK.Size = new System.Drawing.Size(892, 1);
            labelControl_Certificado_OK.StyleController = layoutControl_Principal;
            labelControl_Certificado_OK.TabIndex = 6;
            // 
            // labelControl_Certificado_Falta
            // 
            labelControl_Certificado_Falta.Appearance.Options.UseTextOptions = true;
            labelControl_Certificado_Falta.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl_Certificado_Falta.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Certificado_Falta.Location = new System.Drawing.Point(4, 231);
            labelControl_Certificado_Falta.Name = "labelControl_Certificado_Falta";
            labelControl_Certificado_Falta.Size = new System.Drawing.Size(892, 1);
            labelControl_Certificado_Falta.StyleController = layoutControl_Principal;
            labelControl_Certificado_Falta.TabIndex = 7;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Instrucao, layoutControlItem_Filial, layoutControlGroup_Credencial, layoutControlItem_Certificado_OK, layoutControlItem_Certificado_Falta, layoutControlItem_Contas });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(900, 600);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Instrucao
            // 
            layoutControlItem_Instrucao.Control = labelControl_Instrucao;
            layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            layoutControlItem_Instrucao.Size = new System.Drawing.Size(896, 30);
            layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Filial
            // 
            layoutControlItem_Filial.Control = caltarixFiltro_Filial;
            layoutControlItem_Filial.Location = new System.Drawing.Point(0, 30);
            layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            layoutControlItem_Filial.Size = new System.Drawing.Size(896, 25);
            layoutControlItem_Filial.Text = "Filial:";
            layoutControlItem_Filial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Filial.TextSize = new System.Drawing.Size(24, 13);
            layoutControlItem_Filial.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Credencial
            // 
            layoutControlGroup_Credencial.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Aplicacoes, layoutControlItem_Testar_Conexao, layoutControlItem_Lote_Teste, layoutControlItem_Registro_Chamadas, emptySpaceItem_Testar_Conexao });
            layoutControlGroup_Credencial.Location = new System.Drawing.Point(0, 55);
            layoutControlGroup_Credencial.Name = "layoutControlGroup_Credencial";
            layoutControlGroup_Credencial.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Credencial.Size = new System.Drawing.Size(896, 87);
            layoutControlGroup_Credencial.Text = "Conexão da filial com o Banco do Brasil";
            // 
            // layoutControlItem_Aplicacoes
            // 
            layoutControlItem_Aplicacoes.Control = labelControl_Aplicacoes;
            layoutControlItem_Aplicacoes.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Aplicacoes.Name = "layoutControlItem_Aplicacoes";
            layoutControlItem_Aplicacoes.Size = new System.Drawing.Size(886, 30);
            layoutControlItem_Aplicacoes.TextVisible = false;
            // 
            // layoutControlItem_Testar_Conexao
            // 
            layoutControlItem_Testar_Conexao.Control = simpleButton_Testar_Conexao;
            layoutControlItem_Testar_Conexao.Location = new System.Drawing.Point(0, 30);
            layoutControlItem_Testar_Conexao.Name = "layoutControlItem_Testar_Conexao";
            layoutControlItem_Testar_Conexao.Size = new System.Drawing.Size(163, 26);
            layoutControlItem_Testar_Conexao.TextVisible = false;
            // 
            // layoutControlItem_Lote_Teste
            // 
            layoutControlItem_Lote_Teste.Control = simpleButton_Lote_Teste;
            layoutControlItem_Lote_Teste.Location = new System.Drawing.Point(163, 30);
            layoutControlItem_Lote_Teste.Name = "layoutControlItem_Lote_Teste";
            layoutControlItem_Lote_Teste.Size = new System.Drawing.Size(203, 26);
            layoutControlItem_Lote_Teste.TextVisible = false;
            // 
            // layoutControlItem_Registro_Chamadas
            // 
            layoutControlItem_Registro_Chamadas.Control = simpleButton_Registro_Chamadas;
            layoutControlItem_Registro_Chamadas.Location = new System.Drawing.Point(366, 30);
            layoutControlItem_Registro_Chamadas.Name = "layoutControlItem_Registro_Chamadas";
            layoutControlItem_Registro_Chamadas.Size = new System.Drawing.Size(162, 26);
            layoutControlItem_Registro_Chamadas.TextVisible = false;
            // 
            // emptySpaceItem_Testar_Conexao
            // 
            emptySpaceItem_Testar_Conexao.Location = new System.Drawing.Point(528, 30);
            emptySpaceItem_Testar_Conexao.Name = "emptySpaceItem_Testar_Conexao";
            emptySpaceItem_Testar_Conexao.Size = new System.Drawing.Size(358, 26);
            // 
            // layoutControlItem_Certificado_OK
            // 
            layoutControlItem_Certificado_OK.Control = labelControl_Certificado_OK;
            layoutControlItem_Certificado_OK.Location = new System.Drawing.Point(0, 142);
            layoutControlItem_Certificado_OK.Name = "layoutControlItem_Certificado_OK";
            layoutControlItem_Certificado_OK.Size = new System.Drawing.Size(896, 5);
            layoutControlItem_Certificado_OK.TextVisible = false;
            // 
            // layoutControlItem_Certificado_Falta
            // 
            layoutControlItem_Certificado_Falta.Control = labelControl_Certificado_Falta;
            layoutControlItem_Certificado_Falta.Location = new System.Drawing.Point(0, 147);
            layoutControlItem_Certificado_Falta.Name = "layoutControlItem_Certificado_Falta";
            layoutControlItem_Certificado_Falta.Size = new System.Drawing.Size(896, 5);
            layoutControlItem_Certificado_Falta.TextVisible = false;
            // 
            // layoutControlItem_Contas
            // 
            layoutControlItem_Contas.Control = gridControl_Contas;
            layoutControlItem_Contas.Location = new System.Drawing.Point(0, 152);
            layoutControlItem_Contas.Name = "layoutControlItem_Contas";
            layoutControlItem_Contas.Size = new System.Drawing.Size(896, 444);
            layoutControlItem_Contas.Text = "Contas do Banco do Brasil da filial:";
            layoutControlItem_Contas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Contas.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem_Contas.TextSize = new System.Drawing.Size(164, 13);
            layoutControlItem_Contas.TextToControlDistance = 5;
            // 
            // uscBanco_Brasil
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "uscBanco_Brasil";
            Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Contas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Contas).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Modo_Envio).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Instrucao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Filial).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Credencial).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aplicacoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Testar_Conexao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Lote_Teste).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Registro_Chamadas).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Testar_Conexao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Certificado_OK).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Certificado_Falta).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Contas).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
