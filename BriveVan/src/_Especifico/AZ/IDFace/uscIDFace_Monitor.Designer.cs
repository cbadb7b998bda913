using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.AZ.IDFace
{
    partial class uscIDFace_Monitor
    {
        private IContainer components = null;
        private PanelControl panelControl_Evento;
        private PictureEdit pictureEdit_Foto;
        private PanelControl panelControl_EventoInfo;
        private LabelControl labelControl_NomeUsuario;
        private LabelControl labelControl_DataHora;
        private LabelControl labelControl_TipoIdentificacao;
        private PanelControl panelControl_StatusBadge;
        private LabelControl labelControl_StatusBadge;
        private GridControl gridControl_Historico;
        private GridView gridView_Historico;
        private GridColumn gridColumn_DataHora;
        private GridColumn gridColumn_Usuario;
        private GridColumn gridColumn_Tipo;
        private GridColumn gridColumn_Status;
        private GridColumn gridColumn_IsGranted;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl_Evento = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit_Foto = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl_EventoInfo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_NomeUsuario = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_DataHora = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_TipoIdentificacao = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_StatusBadge = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_StatusBadge = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Historico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Historico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_DataHora = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_IsGranted = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Evento)).BeginInit();
            this.panelControl_Evento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Foto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_EventoInfo)).BeginInit();
            this.panelControl_EventoInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_StatusBadge)).BeginInit();
            this.panelControl_StatusBadge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Evento
            // 
            this.panelControl_Evento.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Evento.Controls.Add(this.panelControl_StatusBadge);
            this.panelControl_Evento.Controls.Add(this.panelControl_EventoInfo);
            this.panelControl_Evento.Controls.Add(this.pictureEdit_Foto);
            this.panelControl_Evento.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Evento.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Evento.Name = "panelControl_Evento";
            this.panelControl_Evento.Size = new System.Drawing.Size(1100, 200);
            this.panelControl_Evento.TabIndex = 0;
            // 
            // pictureEdit_Foto
            // 
            this.pictureEdit_Foto.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureEdit_Foto.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit_Foto.Name = "pictureEdit_Foto";
            this.pictureEdit_Foto.Properties.NullText = "Sem foto";
            this.pictureEdit_Foto.Properties.ShowMenu = false;
            this.pictureEdit_Foto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_Foto.Size = new System.Drawing.Size(180, 200);
            this.pictureEdit_Foto.TabIndex = 0;
            // 
            // panelControl_StatusBadge
            // 
            this.panelControl_StatusBadge.Appearance.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.panelControl_StatusBadge.Appearance.Options.UseBackColor = true;
            this.panelControl_StatusBadge.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_StatusBadge.Controls.Add(this.labelControl_StatusBadge);
            this.panelControl_StatusBadge.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl_StatusBadge.Location = new System.Drawing.Point(920, 0);
            this.panelControl_StatusBadge.Name = "panelControl_StatusBadge";
            this.panelControl_StatusBadge.Size = new System.Drawing.Size(180, 200);
            this.panelControl_StatusBadge.TabIndex = 2;
            // 
            // labelControl_StatusBadge
            // 
            this.labelControl_StatusBadge.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.labelControl_StatusBadge.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl_StatusBadge.Appearance.Options.UseForeColor = true;
            this.labelControl_StatusBadge.Appearance.Options.UseFont = true;
            this.labelControl_StatusBadge.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_StatusBadge.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_StatusBadge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_StatusBadge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_StatusBadge.Location = new System.Drawing.Point(0, 0);
            this.labelControl_StatusBadge.Name = "labelControl_StatusBadge";
            this.labelControl_StatusBadge.Size = new System.Drawing.Size(180, 200);
            this.labelControl_StatusBadge.TabIndex = 0;
            this.labelControl_StatusBadge.Text = "—";
            // 
            // panelControl_EventoInfo
            // 
            this.panelControl_EventoInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_EventoInfo.Controls.Add(this.labelControl_TipoIdentificacao);
            this.panelControl_EventoInfo.Controls.Add(this.labelControl_DataHora);
            this.panelControl_EventoInfo.Controls.Add(this.labelControl_NomeUsuario);
            this.panelControl_EventoInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_EventoInfo.Location = new System.Drawing.Point(180, 0);
            this.panelControl_EventoInfo.Name = "panelControl_EventoInfo";
            this.panelControl_EventoInfo.Padding = new System.Windows.Forms.Padding(12, 20, 12, 10);
            this.panelControl_EventoInfo.Size = new System.Drawing.Size(740, 200);
            this.panelControl_EventoInfo.TabIndex = 1;
            // 
            // labelControl_NomeUsuario
            // 
            this.labelControl_NomeUsuario.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.labelControl_NomeUsuario.Appearance.Options.UseFont = true;
            this.labelControl_NomeUsuario.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_NomeUsuario.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_NomeUsuario.Location = new System.Drawing.Point(12, 20);
            this.labelControl_NomeUsuario.Name = "labelControl_NomeUsuario";
            this.labelControl_NomeUsuario.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelControl_NomeUsuario.Size = new System.Drawing.Size(716, 64);
            this.labelControl_NomeUsuario.TabIndex = 0;
            this.labelControl_NomeUsuario.Text = "Aguardando eventos…";
            // 
            // labelControl_DataHora
            // 
            this.labelControl_DataHora.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelControl_DataHora.Appearance.Options.UseFont = true;
            this.labelControl_DataHora.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_DataHora.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_DataHora.Location = new System.Drawing.Point(12, 84);
            this.labelControl_DataHora.Name = "labelControl_DataHora";
            this.labelControl_DataHora.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelControl_DataHora.Size = new System.Drawing.Size(716, 40);
            this.labelControl_DataHora.TabIndex = 1;
            this.labelControl_DataHora.Text = "--/--/----     --:--:--";
            // 
            // labelControl_TipoIdentificacao
            // 
            this.labelControl_TipoIdentificacao.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.labelControl_TipoIdentificacao.Appearance.Options.UseFont = true;
            this.labelControl_TipoIdentificacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TipoIdentificacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_TipoIdentificacao.Location = new System.Drawing.Point(12, 124);
            this.labelControl_TipoIdentificacao.Name = "labelControl_TipoIdentificacao";
            this.labelControl_TipoIdentificacao.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelControl_TipoIdentificacao.Size = new System.Drawing.Size(716, 34);
            this.labelControl_TipoIdentificacao.TabIndex = 2;
            this.labelControl_TipoIdentificacao.Text = "";
            // 
            // gridControl_Historico
            // 
            this.gridControl_Historico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Historico.Location = new System.Drawing.Point(0, 200);
            this.gridControl_Historico.MainView = this.gridView_Historico;
            this.gridControl_Historico.Name = "gridControl_Historico";
            this.gridControl_Historico.Size = new System.Drawing.Size(1100, 450);
            this.gridControl_Historico.TabIndex = 1;
            this.gridControl_Historico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Historico});
            // 
            // gridView_Historico
            // 
            this.gridView_Historico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_DataHora,
            this.gridColumn_Usuario,
            this.gridColumn_Tipo,
            this.gridColumn_Status,
            this.gridColumn_IsGranted});
            this.gridView_Historico.GridControl = this.gridControl_Historico;
            this.gridView_Historico.Name = "gridView_Historico";
            this.gridView_Historico.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_DataHora
            // 
            this.gridColumn_DataHora.Caption = "Data / Hora";
            this.gridColumn_DataHora.FieldName = "Data_Hora";
            this.gridColumn_DataHora.Name = "gridColumn_DataHora";
            this.gridColumn_DataHora.OptionsColumn.FixedWidth = true;
            this.gridColumn_DataHora.Visible = true;
            this.gridColumn_DataHora.VisibleIndex = 0;
            this.gridColumn_DataHora.Width = 160;
            // 
            // gridColumn_Usuario
            // 
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 1;
            this.gridColumn_Usuario.Width = 240;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 2;
            this.gridColumn_Tipo.Width = 100;
            // 
            // gridColumn_Status
            // 
            this.gridColumn_Status.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Status.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Status.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Status.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Status.Caption = "Status";
            this.gridColumn_Status.FieldName = "Status";
            this.gridColumn_Status.Name = "gridColumn_Status";
            this.gridColumn_Status.OptionsColumn.FixedWidth = true;
            this.gridColumn_Status.Visible = true;
            this.gridColumn_Status.VisibleIndex = 3;
            this.gridColumn_Status.Width = 100;
            // 
            // gridColumn_IsGranted
            // 
            this.gridColumn_IsGranted.Caption = "IsGranted";
            this.gridColumn_IsGranted.FieldName = "IsGranted";
            this.gridColumn_IsGranted.Name = "gridColumn_IsGranted";
            this.gridColumn_IsGranted.Visible = false;
            // 
            // uscIDFace_Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Historico);
            this.Controls.Add(this.panelControl_Evento);
            this.Name = "uscIDFace_Monitor";
            this.Size = new System.Drawing.Size(1100, 650);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Evento)).EndInit();
            this.panelControl_Evento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Foto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_EventoInfo)).EndInit();
            this.panelControl_EventoInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_StatusBadge)).EndInit();
            this.panelControl_StatusBadge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
