namespace BriveVan._Especifico.LORRADOR {
    partial class frmReport_Fechamento {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            ribbon_Fechamento = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            evranoCadastro_Fechamento = new CALTARIX.Winforms.Componentes.EVRANOCadastro(components);
            uscFiltro_Filial_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            textEdit_Seq1_Final = new DevExpress.XtraEditors.TextEdit();
            textEdit_Seq1_Inicial = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Seq2_Final = new DevExpress.XtraEditors.TextEdit();
            textEdit_Seq2_Inicial = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Seq3_Final = new DevExpress.XtraEditors.TextEdit();
            textEdit_Seq3_Inicial = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl_Registro = new DevExpress.XtraEditors.LabelControl();
            textEdit_Registro_DCF = new DevExpress.XtraEditors.TextEdit();
            textEdit_Qtd_Selos = new DevExpress.XtraEditors.TextEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            evranoPeriodo_Fechamento = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            evranoPeriodo_Nota_Entrada = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            groupControl_Opcoes = new DevExpress.XtraEditors.GroupControl();
            evranoTextEditNumero_Descarte_AB = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_Descarte_ABC = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            labelControl20 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Qtd_Consumida_Grupo_015 = new DevExpress.XtraEditors.TextEdit();
            dateEdit_Seq3_Data_Resumo = new DevExpress.XtraEditors.DateEdit();
            dateEdit_Seq1_Data_Resumo = new DevExpress.XtraEditors.DateEdit();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Seq4_Inicial_Resumo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Seq4_Final_Resumo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Seq1_Inicial_Resumo = new DevExpress.XtraEditors.TextEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Seq1_Final_Resumo = new DevExpress.XtraEditors.TextEdit();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Seq2_Inicial_Resumo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Seq2_Final_Resumo = new DevExpress.XtraEditors.TextEdit();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Seq3_Inicial_Resumo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Seq3_Final_Resumo = new DevExpress.XtraEditors.TextEdit();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Seq2_Qtd_Resumo = new DevExpress.XtraEditors.TextEdit();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Seq1_Qtd_Resumo = new DevExpress.XtraEditors.TextEdit();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Os_Final = new DevExpress.XtraEditors.TextEdit();
            textEdit_Os_Inicial = new DevExpress.XtraEditors.TextEdit();
            checkEdit_Processar = new DevExpress.XtraEditors.CheckEdit();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            gridConsultas_Nota_Entrada = new DevExpress.XtraGrid.GridControl();
            gridView_Nota_Entrada = new DevExpress.XtraGrid.Views.Grid.GridView();
            rfaos_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            rfaon_nota = new DevExpress.XtraGrid.Columns.GridColumn();
            rfaon_data = new DevExpress.XtraGrid.Columns.GridColumn();
            rfaon_grupo = new DevExpress.XtraGrid.Columns.GridColumn();
            rfaon_tipo_nota = new DevExpress.XtraGrid.Columns.GridColumn();
            rfaon_qtd = new DevExpress.XtraGrid.Columns.GridColumn();
            textEdit_Nota = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_Grupo = new DevExpress.XtraEditors.ComboBoxEdit();
            newDataSet1 = new pl_006s.NewDataSet();
            dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            radioGroup_Tipo_Nota = new DevExpress.XtraEditors.RadioGroup();
            textEdit_Qtd = new DevExpress.XtraEditors.TextEdit();
            labelControl22 = new DevExpress.XtraEditors.LabelControl();
            labelControl_Qtd_BC = new DevExpress.XtraEditors.LabelControl();
            labelControl_Qtd_ABC = new DevExpress.XtraEditors.LabelControl();
            labelControl21 = new DevExpress.XtraEditors.LabelControl();
            memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)ribbon_Fechamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Final.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Inicial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Final.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Inicial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq3_Final.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq3_Inicial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Registro_DCF.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Qtd_Selos.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Opcoes).BeginInit();
            groupControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Qtd_Consumida_Grupo_015.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Seq3_Data_Resumo.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Seq3_Data_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Seq1_Data_Resumo.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Seq1_Data_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq4_Inicial_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq4_Final_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Inicial_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Final_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Inicial_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Final_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq3_Inicial_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq3_Final_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Qtd_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Qtd_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Os_Final.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Os_Inicial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridConsultas_Nota_Entrada).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Nota_Entrada).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nota.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Grupo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)newDataSet1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo_Nota.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Qtd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacao.Properties).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Fechamento
            // 
            ribbon_Fechamento.ExpandCollapseItem.Id = 0;
            ribbon_Fechamento.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Fechamento.ExpandCollapseItem, barButtonItem_Salvar });
            ribbon_Fechamento.Location = new System.Drawing.Point(0, 0);
            ribbon_Fechamento.MaxItemId = 2;
            ribbon_Fechamento.Name = "ribbon_Fechamento";
            ribbon_Fechamento.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbon_Fechamento.Size = new System.Drawing.Size(1181, 158);
            ribbon_Fechamento.StatusBar = ribbonStatusBar;
            // 
            // barButtonItem_Salvar
            // 
            barButtonItem_Salvar.Caption = "Salvar";
            barButtonItem_Salvar.Id = 1;
            barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Gera Fechamento";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Salvar);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Fechamento";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 725);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Fechamento;
            ribbonStatusBar.Size = new System.Drawing.Size(1181, 24);
            // 
            // evranoCadastro_Fechamento
            // 
            evranoCadastro_Fechamento.Chave = "";
            evranoCadastro_Fechamento.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Visualizando;
            // 
            // uscFiltro_Filial_Filial
            // 
            uscFiltro_Filial_Filial.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Filial_Filial.Filial = null;
            uscFiltro_Filial_Filial.Location = new System.Drawing.Point(406, 199);
            uscFiltro_Filial_Filial.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            uscFiltro_Filial_Filial.Name = "uscFiltro_Filial_Filial";
            uscFiltro_Filial_Filial.Size = new System.Drawing.Size(623, 20);
            uscFiltro_Filial_Filial.TabIndex = 6;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(367, 202);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(24, 13);
            labelControl1.TabIndex = 7;
            labelControl1.Text = "Filial:";
            // 
            // evranoPainelInfo1
            // 
            evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            evranoPainelInfo1.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            evranoPainelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            evranoPainelInfo1.Location = new System.Drawing.Point(0, 158);
            evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            evranoPainelInfo1.Name = "evranoPainelInfo1";
            evranoPainelInfo1.Size = new System.Drawing.Size(1181, 41);
            evranoPainelInfo1.TabIndex = 100;
            // 
            // textEdit_Seq1_Final
            // 
            textEdit_Seq1_Final.Location = new System.Drawing.Point(260, 35);
            textEdit_Seq1_Final.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq1_Final.Name = "textEdit_Seq1_Final";
            textEdit_Seq1_Final.Size = new System.Drawing.Size(122, 20);
            textEdit_Seq1_Final.TabIndex = 103;
            // 
            // textEdit_Seq1_Inicial
            // 
            textEdit_Seq1_Inicial.Location = new System.Drawing.Point(129, 35);
            textEdit_Seq1_Inicial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq1_Inicial.Name = "textEdit_Seq1_Inicial";
            textEdit_Seq1_Inicial.Size = new System.Drawing.Size(125, 20);
            textEdit_Seq1_Inicial.TabIndex = 102;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(17, 38);
            labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(58, 13);
            labelControl3.TabIndex = 101;
            labelControl3.Text = "Sequência 1";
            // 
            // textEdit_Seq2_Final
            // 
            textEdit_Seq2_Final.Location = new System.Drawing.Point(260, 59);
            textEdit_Seq2_Final.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq2_Final.Name = "textEdit_Seq2_Final";
            textEdit_Seq2_Final.Size = new System.Drawing.Size(121, 20);
            textEdit_Seq2_Final.TabIndex = 106;
            // 
            // textEdit_Seq2_Inicial
            // 
            textEdit_Seq2_Inicial.Location = new System.Drawing.Point(129, 59);
            textEdit_Seq2_Inicial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq2_Inicial.Name = "textEdit_Seq2_Inicial";
            textEdit_Seq2_Inicial.Size = new System.Drawing.Size(125, 20);
            textEdit_Seq2_Inicial.TabIndex = 105;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(17, 62);
            labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(58, 13);
            labelControl2.TabIndex = 104;
            labelControl2.Text = "Sequência 2";
            // 
            // textEdit_Seq3_Final
            // 
            textEdit_Seq3_Final.Location = new System.Drawing.Point(260, 83);
            textEdit_Seq3_Final.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq3_Final.Name = "textEdit_Seq3_Final";
            textEdit_Seq3_Final.Size = new System.Drawing.Size(122, 20);
            textEdit_Seq3_Final.TabIndex = 109;
            // 
            // textEdit_Seq3_Inicial
            // 
            textEdit_Seq3_Inicial.Location = new System.Drawing.Point(129, 83);
            textEdit_Seq3_Inicial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq3_Inicial.Name = "textEdit_Seq3_Inicial";
            textEdit_Seq3_Inicial.Size = new System.Drawing.Size(125, 20);
            textEdit_Seq3_Inicial.TabIndex = 108;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(17, 86);
            labelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(58, 13);
            labelControl4.TabIndex = 107;
            labelControl4.Text = "Sequência 3";
            // 
            // labelControl_Registro
            // 
            labelControl_Registro.Location = new System.Drawing.Point(17, 110);
            labelControl_Registro.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl_Registro.Name = "labelControl_Registro";
            labelControl_Registro.Size = new System.Drawing.Size(63, 13);
            labelControl_Registro.TabIndex = 111;
            labelControl_Registro.Text = "Registro DCF";
            // 
            // textEdit_Registro_DCF
            // 
            textEdit_Registro_DCF.EditValue = "002490/2014";
            textEdit_Registro_DCF.Location = new System.Drawing.Point(129, 107);
            textEdit_Registro_DCF.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Registro_DCF.Name = "textEdit_Registro_DCF";
            textEdit_Registro_DCF.Size = new System.Drawing.Size(252, 20);
            textEdit_Registro_DCF.TabIndex = 110;
            // 
            // textEdit_Qtd_Selos
            // 
            textEdit_Qtd_Selos.Location = new System.Drawing.Point(130, 131);
            textEdit_Qtd_Selos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Qtd_Selos.Name = "textEdit_Qtd_Selos";
            textEdit_Qtd_Selos.Size = new System.Drawing.Size(52, 20);
            textEdit_Qtd_Selos.TabIndex = 113;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(17, 134);
            labelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(107, 13);
            labelControl5.TabIndex = 112;
            labelControl5.Text = "Qtd. Selos Inutilizados";
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(25, 199);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(113, 13);
            labelControl10.TabIndex = 116;
            labelControl10.Text = "Período de Fechamento";
            // 
            // evranoPeriodo_Fechamento
            // 
            evranoPeriodo_Fechamento.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            evranoPeriodo_Fechamento.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            evranoPeriodo_Fechamento.Location = new System.Drawing.Point(155, 199);
            evranoPeriodo_Fechamento.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            evranoPeriodo_Fechamento.Name = "evranoPeriodo_Fechamento";
            evranoPeriodo_Fechamento.Size = new System.Drawing.Size(196, 20);
            evranoPeriodo_Fechamento.TabIndex = 117;
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(15, 144);
            labelControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(66, 13);
            labelControl6.TabIndex = 120;
            labelControl6.Text = "Descarte ABC";
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(16, 172);
            labelControl7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(59, 13);
            labelControl7.TabIndex = 122;
            labelControl7.Text = "Descarte BC";
            // 
            // evranoPeriodo_Nota_Entrada
            // 
            evranoPeriodo_Nota_Entrada.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            evranoPeriodo_Nota_Entrada.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            evranoPeriodo_Nota_Entrada.Location = new System.Drawing.Point(289, 131);
            evranoPeriodo_Nota_Entrada.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            evranoPeriodo_Nota_Entrada.Name = "evranoPeriodo_Nota_Entrada";
            evranoPeriodo_Nota_Entrada.Size = new System.Drawing.Size(194, 20);
            evranoPeriodo_Nota_Entrada.TabIndex = 126;
            evranoPeriodo_Nota_Entrada.Visible = false;
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(199, 134);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(84, 13);
            labelControl8.TabIndex = 127;
            labelControl8.Text = "Notas de Entrada";
            labelControl8.Visible = false;
            // 
            // groupControl_Opcoes
            // 
            groupControl_Opcoes.Controls.Add(evranoTextEditNumero_Descarte_AB);
            groupControl_Opcoes.Controls.Add(evranoTextEditNumero_Descarte_ABC);
            groupControl_Opcoes.Controls.Add(labelControl20);
            groupControl_Opcoes.Controls.Add(textEdit_Qtd_Consumida_Grupo_015);
            groupControl_Opcoes.Controls.Add(dateEdit_Seq3_Data_Resumo);
            groupControl_Opcoes.Controls.Add(dateEdit_Seq1_Data_Resumo);
            groupControl_Opcoes.Controls.Add(labelControl13);
            groupControl_Opcoes.Controls.Add(textEdit_Seq4_Inicial_Resumo);
            groupControl_Opcoes.Controls.Add(textEdit_Seq4_Final_Resumo);
            groupControl_Opcoes.Controls.Add(textEdit_Seq1_Inicial_Resumo);
            groupControl_Opcoes.Controls.Add(labelControl9);
            groupControl_Opcoes.Controls.Add(textEdit_Seq1_Final_Resumo);
            groupControl_Opcoes.Controls.Add(labelControl11);
            groupControl_Opcoes.Controls.Add(textEdit_Seq2_Inicial_Resumo);
            groupControl_Opcoes.Controls.Add(textEdit_Seq2_Final_Resumo);
            groupControl_Opcoes.Controls.Add(labelControl12);
            groupControl_Opcoes.Controls.Add(textEdit_Seq3_Inicial_Resumo);
            groupControl_Opcoes.Controls.Add(textEdit_Seq3_Final_Resumo);
            groupControl_Opcoes.Controls.Add(labelControl6);
            groupControl_Opcoes.Controls.Add(labelControl7);
            groupControl_Opcoes.Location = new System.Drawing.Point(12, 444);
            groupControl_Opcoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupControl_Opcoes.Name = "groupControl_Opcoes";
            groupControl_Opcoes.Size = new System.Drawing.Size(539, 201);
            groupControl_Opcoes.TabIndex = 133;
            groupControl_Opcoes.Text = "Opções Relatório RESUMO";
            // 
            // evranoTextEditNumero_Descarte_AB
            // 
            evranoTextEditNumero_Descarte_AB.Location = new System.Drawing.Point(90, 169);
            evranoTextEditNumero_Descarte_AB.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            evranoTextEditNumero_Descarte_AB.Name = "evranoTextEditNumero_Descarte_AB";
            evranoTextEditNumero_Descarte_AB.Size = new System.Drawing.Size(92, 20);
            evranoTextEditNumero_Descarte_AB.TabIndex = 146;
            evranoTextEditNumero_Descarte_AB.Valor = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // evranoTextEditNumero_Descarte_ABC
            // 
            evranoTextEditNumero_Descarte_ABC.Location = new System.Drawing.Point(90, 142);
            evranoTextEditNumero_Descarte_ABC.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            evranoTextEditNumero_Descarte_ABC.Name = "evranoTextEditNumero_Descarte_ABC";
            evranoTextEditNumero_Descarte_ABC.Size = new System.Drawing.Size(92, 20);
            evranoTextEditNumero_Descarte_ABC.TabIndex = 145;
            evranoTextEditNumero_Descarte_ABC.Valor = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // labelControl20
            // 
            labelControl20.Location = new System.Drawing.Point(260, 148);
            labelControl20.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl20.Name = "labelControl20";
            labelControl20.Size = new System.Drawing.Size(143, 13);
            labelControl20.TabIndex = 144;
            labelControl20.Text = "Qtd Consumida M2 Grupo 015";
            // 
            // textEdit_Qtd_Consumida_Grupo_015
            // 
            textEdit_Qtd_Consumida_Grupo_015.EditValue = "0";
            textEdit_Qtd_Consumida_Grupo_015.Location = new System.Drawing.Point(430, 145);
            textEdit_Qtd_Consumida_Grupo_015.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Qtd_Consumida_Grupo_015.Name = "textEdit_Qtd_Consumida_Grupo_015";
            textEdit_Qtd_Consumida_Grupo_015.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            textEdit_Qtd_Consumida_Grupo_015.Size = new System.Drawing.Size(104, 20);
            textEdit_Qtd_Consumida_Grupo_015.TabIndex = 143;
            // 
            // dateEdit_Seq3_Data_Resumo
            // 
            dateEdit_Seq3_Data_Resumo.EditValue = null;
            dateEdit_Seq3_Data_Resumo.Location = new System.Drawing.Point(434, 87);
            dateEdit_Seq3_Data_Resumo.MenuManager = ribbon_Fechamento;
            dateEdit_Seq3_Data_Resumo.Name = "dateEdit_Seq3_Data_Resumo";
            dateEdit_Seq3_Data_Resumo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Seq3_Data_Resumo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Seq3_Data_Resumo.Size = new System.Drawing.Size(100, 20);
            dateEdit_Seq3_Data_Resumo.TabIndex = 142;
            // 
            // dateEdit_Seq1_Data_Resumo
            // 
            dateEdit_Seq1_Data_Resumo.EditValue = null;
            dateEdit_Seq1_Data_Resumo.Location = new System.Drawing.Point(434, 35);
            dateEdit_Seq1_Data_Resumo.MenuManager = ribbon_Fechamento;
            dateEdit_Seq1_Data_Resumo.Name = "dateEdit_Seq1_Data_Resumo";
            dateEdit_Seq1_Data_Resumo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Seq1_Data_Resumo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Seq1_Data_Resumo.Size = new System.Drawing.Size(100, 20);
            dateEdit_Seq1_Data_Resumo.TabIndex = 140;
            // 
            // labelControl13
            // 
            labelControl13.Location = new System.Drawing.Point(15, 110);
            labelControl13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(58, 13);
            labelControl13.TabIndex = 137;
            labelControl13.Text = "Sequência 4";
            // 
            // textEdit_Seq4_Inicial_Resumo
            // 
            textEdit_Seq4_Inicial_Resumo.Location = new System.Drawing.Point(90, 113);
            textEdit_Seq4_Inicial_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq4_Inicial_Resumo.Name = "textEdit_Seq4_Inicial_Resumo";
            textEdit_Seq4_Inicial_Resumo.Size = new System.Drawing.Size(169, 20);
            textEdit_Seq4_Inicial_Resumo.TabIndex = 138;
            // 
            // textEdit_Seq4_Final_Resumo
            // 
            textEdit_Seq4_Final_Resumo.Location = new System.Drawing.Point(266, 113);
            textEdit_Seq4_Final_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq4_Final_Resumo.Name = "textEdit_Seq4_Final_Resumo";
            textEdit_Seq4_Final_Resumo.Size = new System.Drawing.Size(163, 20);
            textEdit_Seq4_Final_Resumo.TabIndex = 139;
            // 
            // textEdit_Seq1_Inicial_Resumo
            // 
            textEdit_Seq1_Inicial_Resumo.Location = new System.Drawing.Point(90, 35);
            textEdit_Seq1_Inicial_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq1_Inicial_Resumo.Name = "textEdit_Seq1_Inicial_Resumo";
            textEdit_Seq1_Inicial_Resumo.Size = new System.Drawing.Size(169, 20);
            textEdit_Seq1_Inicial_Resumo.TabIndex = 129;
            // 
            // labelControl9
            // 
            labelControl9.Location = new System.Drawing.Point(15, 38);
            labelControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(58, 13);
            labelControl9.TabIndex = 128;
            labelControl9.Text = "Sequência 1";
            // 
            // textEdit_Seq1_Final_Resumo
            // 
            textEdit_Seq1_Final_Resumo.Location = new System.Drawing.Point(265, 35);
            textEdit_Seq1_Final_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq1_Final_Resumo.Name = "textEdit_Seq1_Final_Resumo";
            textEdit_Seq1_Final_Resumo.Size = new System.Drawing.Size(163, 20);
            textEdit_Seq1_Final_Resumo.TabIndex = 130;
            // 
            // labelControl11
            // 
            labelControl11.Location = new System.Drawing.Point(15, 62);
            labelControl11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(58, 13);
            labelControl11.TabIndex = 131;
            labelControl11.Text = "Sequência 2";
            // 
            // textEdit_Seq2_Inicial_Resumo
            // 
            textEdit_Seq2_Inicial_Resumo.Location = new System.Drawing.Point(90, 62);
            textEdit_Seq2_Inicial_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq2_Inicial_Resumo.Name = "textEdit_Seq2_Inicial_Resumo";
            textEdit_Seq2_Inicial_Resumo.Size = new System.Drawing.Size(169, 20);
            textEdit_Seq2_Inicial_Resumo.TabIndex = 132;
            // 
            // textEdit_Seq2_Final_Resumo
            // 
            textEdit_Seq2_Final_Resumo.Location = new System.Drawing.Point(266, 62);
            textEdit_Seq2_Final_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq2_Final_Resumo.Name = "textEdit_Seq2_Final_Resumo";
            textEdit_Seq2_Final_Resumo.Size = new System.Drawing.Size(163, 20);
            textEdit_Seq2_Final_Resumo.TabIndex = 133;
            // 
            // labelControl12
            // 
            labelControl12.Location = new System.Drawing.Point(15, 86);
            labelControl12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(58, 13);
            labelControl12.TabIndex = 134;
            labelControl12.Text = "Sequência 3";
            // 
            // textEdit_Seq3_Inicial_Resumo
            // 
            textEdit_Seq3_Inicial_Resumo.Location = new System.Drawing.Point(90, 87);
            textEdit_Seq3_Inicial_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq3_Inicial_Resumo.Name = "textEdit_Seq3_Inicial_Resumo";
            textEdit_Seq3_Inicial_Resumo.Size = new System.Drawing.Size(169, 20);
            textEdit_Seq3_Inicial_Resumo.TabIndex = 135;
            // 
            // textEdit_Seq3_Final_Resumo
            // 
            textEdit_Seq3_Final_Resumo.Location = new System.Drawing.Point(266, 87);
            textEdit_Seq3_Final_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq3_Final_Resumo.Name = "textEdit_Seq3_Final_Resumo";
            textEdit_Seq3_Final_Resumo.Size = new System.Drawing.Size(163, 20);
            textEdit_Seq3_Final_Resumo.TabIndex = 136;
            // 
            // labelControl15
            // 
            labelControl15.Location = new System.Drawing.Point(902, 157);
            labelControl15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(18, 13);
            labelControl15.TabIndex = 146;
            labelControl15.Text = "Qtd";
            labelControl15.Visible = false;
            // 
            // textEdit_Seq2_Qtd_Resumo
            // 
            textEdit_Seq2_Qtd_Resumo.Location = new System.Drawing.Point(926, 154);
            textEdit_Seq2_Qtd_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq2_Qtd_Resumo.Name = "textEdit_Seq2_Qtd_Resumo";
            textEdit_Seq2_Qtd_Resumo.Size = new System.Drawing.Size(52, 20);
            textEdit_Seq2_Qtd_Resumo.TabIndex = 145;
            textEdit_Seq2_Qtd_Resumo.Visible = false;
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(984, 157);
            labelControl14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(18, 13);
            labelControl14.TabIndex = 144;
            labelControl14.Text = "Qtd";
            labelControl14.Visible = false;
            // 
            // textEdit_Seq1_Qtd_Resumo
            // 
            textEdit_Seq1_Qtd_Resumo.Location = new System.Drawing.Point(1008, 154);
            textEdit_Seq1_Qtd_Resumo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Seq1_Qtd_Resumo.Name = "textEdit_Seq1_Qtd_Resumo";
            textEdit_Seq1_Qtd_Resumo.Size = new System.Drawing.Size(52, 20);
            textEdit_Seq1_Qtd_Resumo.TabIndex = 143;
            textEdit_Seq1_Qtd_Resumo.Visible = false;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(labelControl16);
            groupControl1.Controls.Add(textEdit_Os_Final);
            groupControl1.Controls.Add(textEdit_Os_Inicial);
            groupControl1.Controls.Add(textEdit_Seq1_Inicial);
            groupControl1.Controls.Add(labelControl3);
            groupControl1.Controls.Add(textEdit_Seq1_Final);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Controls.Add(textEdit_Qtd_Selos);
            groupControl1.Controls.Add(textEdit_Seq2_Inicial);
            groupControl1.Controls.Add(labelControl5);
            groupControl1.Controls.Add(textEdit_Seq2_Final);
            groupControl1.Controls.Add(labelControl_Registro);
            groupControl1.Controls.Add(labelControl4);
            groupControl1.Controls.Add(textEdit_Registro_DCF);
            groupControl1.Controls.Add(textEdit_Seq3_Inicial);
            groupControl1.Controls.Add(labelControl8);
            groupControl1.Controls.Add(textEdit_Seq3_Final);
            groupControl1.Controls.Add(evranoPeriodo_Nota_Entrada);
            groupControl1.Location = new System.Drawing.Point(12, 232);
            groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(539, 199);
            groupControl1.TabIndex = 134;
            groupControl1.Text = "Opções Relatório IPEM";
            // 
            // labelControl16
            // 
            labelControl16.Location = new System.Drawing.Point(17, 172);
            labelControl16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(93, 13);
            labelControl16.TabIndex = 116;
            labelControl16.Text = "Nº O.S. Inicial/Final";
            // 
            // textEdit_Os_Final
            // 
            textEdit_Os_Final.Location = new System.Drawing.Point(260, 169);
            textEdit_Os_Final.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Os_Final.Name = "textEdit_Os_Final";
            textEdit_Os_Final.Size = new System.Drawing.Size(121, 20);
            textEdit_Os_Final.TabIndex = 115;
            // 
            // textEdit_Os_Inicial
            // 
            textEdit_Os_Inicial.Location = new System.Drawing.Point(128, 169);
            textEdit_Os_Inicial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Os_Inicial.Name = "textEdit_Os_Inicial";
            textEdit_Os_Inicial.Size = new System.Drawing.Size(126, 20);
            textEdit_Os_Inicial.TabIndex = 114;
            // 
            // checkEdit_Processar
            // 
            checkEdit_Processar.Location = new System.Drawing.Point(1077, 200);
            checkEdit_Processar.MenuManager = ribbon_Fechamento;
            checkEdit_Processar.Name = "checkEdit_Processar";
            checkEdit_Processar.Properties.Caption = "Reprocessar";
            checkEdit_Processar.Size = new System.Drawing.Size(83, 20);
            checkEdit_Processar.TabIndex = 117;
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(gridConsultas_Nota_Entrada);
            groupControl2.Location = new System.Drawing.Point(569, 276);
            groupControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(593, 369);
            groupControl2.TabIndex = 149;
            groupControl2.Text = "Notas de Entrada";
            // 
            // gridConsultas_Nota_Entrada
            // 
            gridConsultas_Nota_Entrada.Dock = System.Windows.Forms.DockStyle.Fill;
            gridConsultas_Nota_Entrada.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridConsultas_Nota_Entrada.Location = new System.Drawing.Point(2, 23);
            gridConsultas_Nota_Entrada.MainView = gridView_Nota_Entrada;
            gridConsultas_Nota_Entrada.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridConsultas_Nota_Entrada.Name = "gridConsultas_Nota_Entrada";
            gridConsultas_Nota_Entrada.Size = new System.Drawing.Size(589, 344);
            gridConsultas_Nota_Entrada.TabIndex = 5;
            gridConsultas_Nota_Entrada.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Nota_Entrada });
            // 
            // gridView_Nota_Entrada
            // 
            gridView_Nota_Entrada.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { rfaos_pkey, rfaon_nota, rfaon_data, rfaon_grupo, rfaon_tipo_nota, rfaon_qtd });
            gridView_Nota_Entrada.GridControl = gridConsultas_Nota_Entrada;
            gridView_Nota_Entrada.Name = "gridView_Nota_Entrada";
            gridView_Nota_Entrada.OptionsView.ShowAutoFilterRow = true;
            gridView_Nota_Entrada.OptionsView.ShowFooter = true;
            // 
            // rfaos_pkey
            // 
            rfaos_pkey.Caption = "ID";
            rfaos_pkey.FieldName = "rfaon_pkey";
            rfaos_pkey.Name = "rfaos_pkey";
            rfaos_pkey.Visible = true;
            rfaos_pkey.VisibleIndex = 0;
            rfaos_pkey.Width = 49;
            // 
            // rfaon_nota
            // 
            rfaon_nota.Caption = "Nota";
            rfaon_nota.FieldName = "rfaon_nota";
            rfaon_nota.Name = "rfaon_nota";
            rfaon_nota.Visible = true;
            rfaon_nota.VisibleIndex = 1;
            rfaon_nota.Width = 76;
            // 
            // rfaon_data
            // 
            rfaon_data.Caption = "Data";
            rfaon_data.FieldName = "rfaon_data";
            rfaon_data.Name = "rfaon_data";
            rfaon_data.Visible = true;
            rfaon_data.VisibleIndex = 2;
            rfaon_data.Width = 73;
            // 
            // rfaon_grupo
            // 
            rfaon_grupo.Caption = "Grupo";
            rfaon_grupo.FieldName = "rfaon_grupo";
            rfaon_grupo.Name = "rfaon_grupo";
            rfaon_grupo.Visible = true;
            rfaon_grupo.VisibleIndex = 4;
            rfaon_grupo.Width = 199;
            // 
            // rfaon_tipo_nota
            // 
            rfaon_tipo_nota.Caption = "Tipo";
            rfaon_tipo_nota.FieldName = "rfaon_tipo_nota";
            rfaon_tipo_nota.Name = "rfaon_tipo_nota";
            rfaon_tipo_nota.Visible = true;
            rfaon_tipo_nota.VisibleIndex = 5;
            rfaon_tipo_nota.Width = 108;
            // 
            // rfaon_qtd
            // 
            rfaon_qtd.Caption = "Qtd.";
            rfaon_qtd.FieldName = "rfaon_qtd";
            rfaon_qtd.Name = "rfaon_qtd";
            rfaon_qtd.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            rfaon_qtd.Visible = true;
            rfaon_qtd.VisibleIndex = 3;
            rfaon_qtd.Width = 68;
            // 
            // textEdit_Nota
            // 
            textEdit_Nota.Location = new System.Drawing.Point(712, 249);
            textEdit_Nota.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Nota.Name = "textEdit_Nota";
            textEdit_Nota.Size = new System.Drawing.Size(85, 20);
            textEdit_Nota.TabIndex = 152;
            // 
            // comboBoxEdit_Grupo
            // 
            comboBoxEdit_Grupo.Location = new System.Drawing.Point(959, 249);
            comboBoxEdit_Grupo.MenuManager = ribbon_Fechamento;
            comboBoxEdit_Grupo.Name = "comboBoxEdit_Grupo";
            comboBoxEdit_Grupo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Grupo.Size = new System.Drawing.Size(201, 20);
            comboBoxEdit_Grupo.TabIndex = 153;
            // 
            // newDataSet1
            // 
            newDataSet1.DataSetName = "NewDataSet";
            newDataSet1.Locale = new System.Globalization.CultureInfo("");
            newDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dateEdit_Data
            // 
            dateEdit_Data.EditValue = null;
            dateEdit_Data.Location = new System.Drawing.Point(803, 249);
            dateEdit_Data.MenuManager = ribbon_Fechamento;
            dateEdit_Data.Name = "dateEdit_Data";
            dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data.Size = new System.Drawing.Size(87, 20);
            dateEdit_Data.TabIndex = 156;
            // 
            // simpleButton_Adicionar
            // 
            simpleButton_Adicionar.Location = new System.Drawing.Point(648, 232);
            simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            simpleButton_Adicionar.Size = new System.Drawing.Size(58, 37);
            simpleButton_Adicionar.TabIndex = 157;
            simpleButton_Adicionar.Text = "Adiciona";
            simpleButton_Adicionar.Click += simpleButton_Adicionar_Click;
            // 
            // simpleButton_Remover
            // 
            simpleButton_Remover.Location = new System.Drawing.Point(569, 232);
            simpleButton_Remover.Name = "simpleButton_Remover";
            simpleButton_Remover.Size = new System.Drawing.Size(60, 37);
            simpleButton_Remover.TabIndex = 160;
            simpleButton_Remover.Text = "Remove";
            simpleButton_Remover.Click += simpleButton_Remover_Click;
            // 
            // labelControl17
            // 
            labelControl17.Location = new System.Drawing.Point(712, 232);
            labelControl17.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(38, 13);
            labelControl17.TabIndex = 163;
            labelControl17.Text = "Nº Nota";
            // 
            // labelControl18
            // 
            labelControl18.Location = new System.Drawing.Point(808, 232);
            labelControl18.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new System.Drawing.Size(23, 13);
            labelControl18.TabIndex = 164;
            labelControl18.Text = "Data";
            // 
            // labelControl19
            // 
            labelControl19.Location = new System.Drawing.Point(959, 234);
            labelControl19.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl19.Name = "labelControl19";
            labelControl19.Size = new System.Drawing.Size(29, 13);
            labelControl19.TabIndex = 165;
            labelControl19.Text = "Grupo";
            // 
            // radioGroup_Tipo_Nota
            // 
            radioGroup_Tipo_Nota.Location = new System.Drawing.Point(683, 149);
            radioGroup_Tipo_Nota.MenuManager = ribbon_Fechamento;
            radioGroup_Tipo_Nota.Name = "radioGroup_Tipo_Nota";
            radioGroup_Tipo_Nota.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Digitável"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Rastreabilidade") });
            radioGroup_Tipo_Nota.Size = new System.Drawing.Size(207, 23);
            radioGroup_Tipo_Nota.TabIndex = 168;
            radioGroup_Tipo_Nota.Visible = false;
            radioGroup_Tipo_Nota.SelectedIndexChanged += radioGroup_Tipo_Nota_SelectedIndexChanged;
            // 
            // textEdit_Qtd
            // 
            textEdit_Qtd.EditValue = "0";
            textEdit_Qtd.Location = new System.Drawing.Point(896, 249);
            textEdit_Qtd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            textEdit_Qtd.Name = "textEdit_Qtd";
            textEdit_Qtd.Size = new System.Drawing.Size(57, 20);
            textEdit_Qtd.TabIndex = 171;
            // 
            // labelControl22
            // 
            labelControl22.Location = new System.Drawing.Point(896, 232);
            labelControl22.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl22.Name = "labelControl22";
            labelControl22.Size = new System.Drawing.Size(18, 13);
            labelControl22.TabIndex = 173;
            labelControl22.Text = "Qtd";
            // 
            // labelControl_Qtd_BC
            // 
            labelControl_Qtd_BC.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl_Qtd_BC.Appearance.Options.UseFont = true;
            labelControl_Qtd_BC.Location = new System.Drawing.Point(584, 647);
            labelControl_Qtd_BC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl_Qtd_BC.Name = "labelControl_Qtd_BC";
            labelControl_Qtd_BC.Size = new System.Drawing.Size(14, 13);
            labelControl_Qtd_BC.TabIndex = 176;
            labelControl_Qtd_BC.Text = "BC";
            // 
            // labelControl_Qtd_ABC
            // 
            labelControl_Qtd_ABC.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl_Qtd_ABC.Appearance.Options.UseFont = true;
            labelControl_Qtd_ABC.Location = new System.Drawing.Point(787, 649);
            labelControl_Qtd_ABC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl_Qtd_ABC.Name = "labelControl_Qtd_ABC";
            labelControl_Qtd_ABC.Size = new System.Drawing.Size(22, 13);
            labelControl_Qtd_ABC.TabIndex = 177;
            labelControl_Qtd_ABC.Text = "ABC";
            // 
            // labelControl21
            // 
            labelControl21.Location = new System.Drawing.Point(12, 650);
            labelControl21.Name = "labelControl21";
            labelControl21.Size = new System.Drawing.Size(63, 13);
            labelControl21.TabIndex = 181;
            labelControl21.Text = "Observações";
            // 
            // memoEdit_Observacao
            // 
            memoEdit_Observacao.Location = new System.Drawing.Point(12, 669);
            memoEdit_Observacao.MenuManager = ribbon_Fechamento;
            memoEdit_Observacao.Name = "memoEdit_Observacao";
            memoEdit_Observacao.Size = new System.Drawing.Size(1150, 43);
            memoEdit_Observacao.TabIndex = 182;
            // 
            // frmReport_Fechamento
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1181, 749);
            Controls.Add(memoEdit_Observacao);
            Controls.Add(labelControl21);
            Controls.Add(labelControl_Qtd_ABC);
            Controls.Add(labelControl_Qtd_BC);
            Controls.Add(labelControl22);
            Controls.Add(textEdit_Qtd);
            Controls.Add(radioGroup_Tipo_Nota);
            Controls.Add(checkEdit_Processar);
            Controls.Add(labelControl19);
            Controls.Add(labelControl18);
            Controls.Add(labelControl17);
            Controls.Add(simpleButton_Remover);
            Controls.Add(simpleButton_Adicionar);
            Controls.Add(dateEdit_Data);
            Controls.Add(comboBoxEdit_Grupo);
            Controls.Add(textEdit_Nota);
            Controls.Add(groupControl2);
            Controls.Add(textEdit_Seq2_Qtd_Resumo);
            Controls.Add(labelControl15);
            Controls.Add(groupControl1);
            Controls.Add(groupControl_Opcoes);
            Controls.Add(labelControl14);
            Controls.Add(evranoPeriodo_Fechamento);
            Controls.Add(textEdit_Seq1_Qtd_Resumo);
            Controls.Add(labelControl10);
            Controls.Add(evranoPainelInfo1);
            Controls.Add(labelControl1);
            Controls.Add(uscFiltro_Filial_Filial);
            Controls.Add(ribbon_Fechamento);
            Controls.Add(ribbonStatusBar);
            Name = "frmReport_Fechamento";
            Ribbon = ribbon_Fechamento;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            StatusBar = ribbonStatusBar;
            Text = "Gera Fechamento";
            Load += frmReport_Fechamento_Load_1;
            ((System.ComponentModel.ISupportInitialize)ribbon_Fechamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Final.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Inicial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Final.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Inicial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq3_Final.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq3_Inicial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Registro_DCF.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Qtd_Selos.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Opcoes).EndInit();
            groupControl_Opcoes.ResumeLayout(false);
            groupControl_Opcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Qtd_Consumida_Grupo_015.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Seq3_Data_Resumo.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Seq3_Data_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Seq1_Data_Resumo.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Seq1_Data_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq4_Inicial_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq4_Final_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Inicial_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Final_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Inicial_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Final_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq3_Inicial_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq3_Final_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq2_Qtd_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Seq1_Qtd_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Os_Final.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Os_Inicial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridConsultas_Nota_Entrada).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Nota_Entrada).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nota.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Grupo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)newDataSet1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo_Nota.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Qtd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacao.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
