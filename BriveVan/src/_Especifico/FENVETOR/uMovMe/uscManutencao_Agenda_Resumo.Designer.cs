namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    partial class uscManutencao_Agenda_Resumo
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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            caltarixGrade_Noite_Nao_Atribuido = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe();
            caltarixGrade_Noite_Atribuido = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            gridControl_Indisponibilidade = new DevExpress.XtraGrid.GridControl();
            gridView_Indisponibilidade = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            caltarixGrade_Tarde_Nao_Atribuido = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe();
            caltarixGrade_Tarde_Atribuido = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            checkEdit_Agendamentos_Sem_Motorista = new DevExpress.XtraEditors.CheckEdit();
            simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            dateEdit_Dia = new DevExpress.XtraEditors.DateEdit();
            caltarixGrade_Manha_Nao_Atribuido = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe();
            caltarixGrade_Manha_Atribuido = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl3).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Indisponibilidade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Indisponibilidade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Agendamentos_Sem_Motorista.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Dia.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Dia.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(caltarixGrade_Noite_Nao_Atribuido);
            layoutControl1.Controls.Add(caltarixGrade_Noite_Atribuido);
            layoutControl1.Controls.Add(panelControl3);
            layoutControl1.Controls.Add(caltarixGrade_Tarde_Nao_Atribuido);
            layoutControl1.Controls.Add(caltarixGrade_Tarde_Atribuido);
            layoutControl1.Controls.Add(panelControl1);
            layoutControl1.Controls.Add(caltarixGrade_Manha_Nao_Atribuido);
            layoutControl1.Controls.Add(caltarixGrade_Manha_Atribuido);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(795, 475, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(909, 704);
            layoutControl1.TabIndex = 6;
            layoutControl1.Text = "layoutControl1";
            // 
            // caltarixGrade_Noite_Nao_Atribuido
            // 
            caltarixGrade_Noite_Nao_Atribuido.Location = new System.Drawing.Point(466, 477);
            caltarixGrade_Noite_Nao_Atribuido.Name = "caltarixGrade_Noite_Nao_Atribuido";
            caltarixGrade_Noite_Nao_Atribuido.Size = new System.Drawing.Size(436, 94);
            caltarixGrade_Noite_Nao_Atribuido.TabIndex = 14;
            // 
            // caltarixGrade_Noite_Atribuido
            // 
            caltarixGrade_Noite_Atribuido.Location = new System.Drawing.Point(7, 476);
            caltarixGrade_Noite_Atribuido.Name = "caltarixGrade_Noite_Atribuido";
            caltarixGrade_Noite_Atribuido.Size = new System.Drawing.Size(435, 95);
            caltarixGrade_Noite_Atribuido.TabIndex = 13;
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(gridControl_Indisponibilidade);
            panelControl3.Location = new System.Drawing.Point(2, 580);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new System.Drawing.Size(905, 122);
            panelControl3.TabIndex = 12;
            // 
            // gridControl_Indisponibilidade
            // 
            gridControl_Indisponibilidade.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Indisponibilidade.Location = new System.Drawing.Point(2, 2);
            gridControl_Indisponibilidade.MainView = gridView_Indisponibilidade;
            gridControl_Indisponibilidade.Name = "gridControl_Indisponibilidade";
            gridControl_Indisponibilidade.Size = new System.Drawing.Size(901, 118);
            gridControl_Indisponibilidade.TabIndex = 191;
            gridControl_Indisponibilidade.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Indisponibilidade });
            // 
            // gridView_Indisponibilidade
            // 
            gridView_Indisponibilidade.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            gridView_Indisponibilidade.Appearance.ViewCaption.Options.UseFont = true;
            gridView_Indisponibilidade.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn4, gridColumn1, gridColumn2, gridColumn6, gridColumn8, gridColumn3 });
            gridView_Indisponibilidade.GridControl = gridControl_Indisponibilidade;
            gridView_Indisponibilidade.Name = "gridView_Indisponibilidade";
            gridView_Indisponibilidade.OptionsView.ShowViewCaption = true;
            gridView_Indisponibilidade.ViewCaption = "AGENDAMENTOS COM PROBLEMAS";
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Problema";
            gridColumn4.FieldName = "Problema";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Tipo Documento";
            gridColumn1.FieldName = "Tipo_Documento";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 3;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Documento";
            gridColumn2.FieldName = "Documento";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Motorista";
            gridColumn6.FieldName = "Motorista_Nome";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 1;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Período";
            gridColumn8.FieldName = "Periodo";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 2;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Cliente/Fornecedor";
            gridColumn3.FieldName = "Entidade_Nome";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 5;
            // 
            // caltarixGrade_Tarde_Nao_Atribuido
            // 
            caltarixGrade_Tarde_Nao_Atribuido.Location = new System.Drawing.Point(466, 326);
            caltarixGrade_Tarde_Nao_Atribuido.Name = "caltarixGrade_Tarde_Nao_Atribuido";
            caltarixGrade_Tarde_Nao_Atribuido.Size = new System.Drawing.Size(436, 147);
            caltarixGrade_Tarde_Nao_Atribuido.TabIndex = 11;
            // 
            // caltarixGrade_Tarde_Atribuido
            // 
            caltarixGrade_Tarde_Atribuido.Location = new System.Drawing.Point(7, 325);
            caltarixGrade_Tarde_Atribuido.Name = "caltarixGrade_Tarde_Atribuido";
            caltarixGrade_Tarde_Atribuido.Size = new System.Drawing.Size(435, 147);
            caltarixGrade_Tarde_Atribuido.TabIndex = 10;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(checkEdit_Agendamentos_Sem_Motorista);
            panelControl1.Controls.Add(simpleButton_Atualizar);
            panelControl1.Controls.Add(dateEdit_Dia);
            panelControl1.Location = new System.Drawing.Point(2, 2);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(905, 42);
            panelControl1.TabIndex = 9;
            // 
            // checkEdit_Agendamentos_Sem_Motorista
            // 
            checkEdit_Agendamentos_Sem_Motorista.Location = new System.Drawing.Point(506, 10);
            checkEdit_Agendamentos_Sem_Motorista.Name = "checkEdit_Agendamentos_Sem_Motorista";
            checkEdit_Agendamentos_Sem_Motorista.Properties.Caption = "Exibir Agendamentos Sem Motorista";
            checkEdit_Agendamentos_Sem_Motorista.Size = new System.Drawing.Size(193, 20);
            checkEdit_Agendamentos_Sem_Motorista.StyleController = layoutControl1;
            checkEdit_Agendamentos_Sem_Motorista.TabIndex = 181;
            checkEdit_Agendamentos_Sem_Motorista.CheckedChanged += checkEdit_Agendamentos_Sem_Motorista_CheckedChanged;
            // 
            // simpleButton_Atualizar
            // 
            simpleButton_Atualizar.Location = new System.Drawing.Point(445, 5);
            simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            simpleButton_Atualizar.Size = new System.Drawing.Size(55, 30);
            simpleButton_Atualizar.TabIndex = 1;
            // 
            // dateEdit_Dia
            // 
            dateEdit_Dia.EditValue = new System.DateTime(2021, 11, 19, 16, 13, 12, 740);
            dateEdit_Dia.Location = new System.Drawing.Point(5, 5);
            dateEdit_Dia.Name = "dateEdit_Dia";
            dateEdit_Dia.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            dateEdit_Dia.Properties.Appearance.Options.UseFont = true;
            dateEdit_Dia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Dia.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Dia.Properties.DisplayFormat.FormatString = "D";
            dateEdit_Dia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dateEdit_Dia.Size = new System.Drawing.Size(434, 30);
            dateEdit_Dia.TabIndex = 0;
            // 
            // caltarixGrade_Manha_Nao_Atribuido
            // 
            caltarixGrade_Manha_Nao_Atribuido.Location = new System.Drawing.Point(466, 74);
            caltarixGrade_Manha_Nao_Atribuido.Name = "caltarixGrade_Manha_Nao_Atribuido";
            caltarixGrade_Manha_Nao_Atribuido.Size = new System.Drawing.Size(436, 248);
            caltarixGrade_Manha_Nao_Atribuido.TabIndex = 5;
            // 
            // caltarixGrade_Manha_Atribuido
            // 
            caltarixGrade_Manha_Atribuido.Location = new System.Drawing.Point(7, 74);
            caltarixGrade_Manha_Atribuido.Name = "caltarixGrade_Manha_Atribuido";
            caltarixGrade_Manha_Atribuido.Size = new System.Drawing.Size(435, 247);
            caltarixGrade_Manha_Atribuido.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4, layoutControlGroup1, layoutControlGroup2, layoutControlItem7, splitterItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(909, 704);
            Root.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = panelControl1;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.MaxSize = new System.Drawing.Size(0, 46);
            layoutControlItem4.MinSize = new System.Drawing.Size(5, 46);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(909, 46);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup1.AppearanceGroup.Options.UseTextOptions = true;
            layoutControlGroup1.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlGroup1.CustomizationFormText = "AGENDADO COM MOTORISTA ATRIBUÍDO";
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem5, layoutControlItem3 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 46);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup1.Size = new System.Drawing.Size(449, 532);
            layoutControlGroup1.Text = "AGENDADO COM MOTORISTA ATRIBUÍDO";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = caltarixGrade_Manha_Atribuido;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 251);
            layoutControlItem1.MinSize = new System.Drawing.Size(104, 251);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(439, 251);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = caltarixGrade_Tarde_Atribuido;
            layoutControlItem5.Location = new System.Drawing.Point(0, 251);
            layoutControlItem5.MaxSize = new System.Drawing.Size(0, 151);
            layoutControlItem5.MinSize = new System.Drawing.Size(104, 151);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(439, 151);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = caltarixGrade_Noite_Atribuido;
            layoutControlItem3.Location = new System.Drawing.Point(0, 402);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 99);
            layoutControlItem3.MinSize = new System.Drawing.Size(104, 99);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(439, 99);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup2.AppearanceGroup.Options.UseTextOptions = true;
            layoutControlGroup2.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem6, layoutControlItem8 });
            layoutControlGroup2.Location = new System.Drawing.Point(459, 46);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup2.Size = new System.Drawing.Size(450, 532);
            layoutControlGroup2.Text = "AGENDADO SEM MOTORISTA";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = caltarixGrade_Manha_Nao_Atribuido;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 252);
            layoutControlItem2.MinSize = new System.Drawing.Size(104, 252);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(440, 252);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = caltarixGrade_Tarde_Nao_Atribuido;
            layoutControlItem6.Location = new System.Drawing.Point(0, 252);
            layoutControlItem6.MaxSize = new System.Drawing.Size(0, 151);
            layoutControlItem6.MinSize = new System.Drawing.Size(104, 151);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(440, 151);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = caltarixGrade_Noite_Nao_Atribuido;
            layoutControlItem8.Location = new System.Drawing.Point(0, 403);
            layoutControlItem8.MaxSize = new System.Drawing.Size(0, 98);
            layoutControlItem8.MinSize = new System.Drawing.Size(104, 98);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(440, 98);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = panelControl3;
            layoutControlItem7.Location = new System.Drawing.Point(0, 578);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(909, 126);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(449, 46);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 532);
            // 
            // uscManutencao_Agenda_Resumo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscManutencao_Agenda_Resumo";
            Size = new System.Drawing.Size(909, 704);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl3).EndInit();
            panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Indisponibilidade).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Indisponibilidade).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit_Agendamentos_Sem_Motorista.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Dia.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Dia.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe caltarixGrade_Manha_Nao_Atribuido;
        private BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe caltarixGrade_Manha_Atribuido;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe caltarixGrade_Tarde_Nao_Atribuido;
        private BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe caltarixGrade_Tarde_Atribuido;
        private DevExpress.XtraEditors.DateEdit dateEdit_Dia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridControl_Indisponibilidade;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Indisponibilidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe caltarixGrade_Noite_Nao_Atribuido;
        private BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe caltarixGrade_Noite_Atribuido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Agendamentos_Sem_Motorista;
    }
}
