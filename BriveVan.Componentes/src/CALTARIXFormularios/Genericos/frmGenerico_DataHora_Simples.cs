/*
 * Lets the user pick a date and, optionally, a time in two separate DevExpress editors, under an
 * instruction panel that hides when blank. CALTARIX_Data_Hora writes one value into both editors
 * and reads it back by joining the date of one with the time of the other. CALTARIX_Exibir_Hora
 * only shows or hides the time editor, and CALTARIX_Data_Minima bounds the calendar. The
 * constructor hands Salvar to the shared form helper as the confirm action.
 */
using CALTARIX.Extensions;
using System;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    /// <summary>
    /// Dialog for choosing a date and an optional time; confirming never validates and always
    /// returns OK.
    /// </summary>
    public class frmGenerico_DataHora_Simples : DevExpress.XtraEditors.XtraForm
    {

        #region PROPRIEDADES

        public DateTime CALTARIX_Data_Hora
        {
            // The result is parsed from text, so its Kind is Unspecified even when a UTC or local
            // value was set. The designer leaves the date editor empty, so read this only after
            // setting it or after the user picks a day.
            get
            {
                // Joins the date part of the date editor with the time part of the time editor,
                // e.g. a chosen day plus 14:30:15.750 yields that day at 14:30:15; milliseconds
                // are dropped.
                return Convert.ToDateTime
                    (
                        dateEdit_Data.DateTime.ToString("yyyy-MM-dd") + " " + timeEdit_Hora.Time.ToString("HH:mm:ss")
                    );
            }
            set
            {
                // Both editors receive the whole value; the getter reads only the date from one
                // and the time from the other.
                dateEdit_Data.DateTime = value;
                timeEdit_Hora.Time = value;
            }
        }

        public string CALTARIX_Instrucoes
        {
            set
            {
                // A null value throws at Trim before the panel changes; blank text hides the
                // panel.
                caltarixPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim();
                if (value.Trim().IsNullOrWhiteSpace())
                    caltarixPainelInfo_Instrucoes.Visible = false;
                else
                    caltarixPainelInfo_Instrucoes.Visible = true;
            }
        }

        public bool CALTARIX_Exibir_Hora
        {
            get => layoutControlItem_Hora.Visible;
            set
            {
                // Hiding the time editor keeps its value: the getter still adds its time, 23:59:59
                // from the designer unless this form's value was set.
                if (!value)
                    layoutControlItem_Hora.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                else
                    layoutControlItem_Hora.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        public DateTime CALTARIX_Data_Minima
        {
            get
            {
                return dateEdit_Data.Properties.MinValue;
            }
            set
            {
                // Limits only the selectable date; the time editor has no lower bound.
                dateEdit_Data.Properties.MinValue = value;
            }
        }

        #endregion PROPRIEDADES

        public frmGenerico_DataHora_Simples()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, eTP_Conf.Ok, Salvar);
        }

        /// <summary>
        /// Nothing is checked here, so an empty date editor still closes the dialog with OK, and
        /// the caller must inspect CALTARIX_Data_Hora itself.
        /// </summary>
        private void Salvar()
        {
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo caltarixPainelInfo_Instrucoes;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Hora;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hora;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The time editor's designer value carries a date that the getter ignores, since only its
        /// time is read. The Top panel is added after the Fill layout, so it docks first and the
        /// layout takes the remaining area. The 90-pixel side padding on Root narrows the editor
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.timeEdit_Hora = new DevExpress.XtraEditors.TimeEdit();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Hora = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Hora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.timeEdit_Hora);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Data);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 64);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(522, 286, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(513, 58);
            this.layoutControl_Principal.TabIndex = 2;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // timeEdit_Hora
            // 
            this.timeEdit_Hora.EditValue = new System.DateTime(2019, 2, 2, 23, 59, 59, 0);
            this.timeEdit_Hora.Location = new System.Drawing.Point(258, 12);
            this.timeEdit_Hora.Name = "timeEdit_Hora";
            this.timeEdit_Hora.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeEdit_Hora.Properties.Appearance.Options.UseFont = true;
            this.timeEdit_Hora.Properties.Appearance.Options.UseTextOptions = true;
            this.timeEdit_Hora.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.timeEdit_Hora.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit_Hora.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            this.timeEdit_Hora.Size = new System.Drawing.Size(163, 24);
            this.timeEdit_Hora.StyleController = this.layoutControl_Principal;
            this.timeEdit_Hora.TabIndex = 10;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(92, 12);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateEdit_Data.Properties.Appearance.Options.UseFont = true;
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new System.Drawing.Size(162, 24);
            this.dateEdit_Data.StyleController = this.layoutControl_Principal;
            this.dateEdit_Data.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Data,
            this.emptySpaceItem1,
            this.layoutControlItem_Hora});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(90, 90, 10, 10);
            this.Root.Size = new System.Drawing.Size(513, 58);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.dateEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(166, 28);
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Data.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 28);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(333, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Hora
            // 
            this.layoutControlItem_Hora.Control = this.timeEdit_Hora;
            this.layoutControlItem_Hora.Location = new System.Drawing.Point(166, 0);
            this.layoutControlItem_Hora.Name = "layoutControlItem_Hora";
            this.layoutControlItem_Hora.Size = new System.Drawing.Size(167, 28);
            this.layoutControlItem_Hora.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Hora.TextVisible = false;
            // 
            // caltarixPainelInfo_Instrucoes
            // 
            this.caltarixPainelInfo_Instrucoes.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelInfo_Instrucoes.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            this.caltarixPainelInfo_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.caltarixPainelInfo_Instrucoes.Location = new System.Drawing.Point(0, 0);
            this.caltarixPainelInfo_Instrucoes.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelInfo_Instrucoes.Name = "caltarixPainelInfo_Instrucoes";
            this.caltarixPainelInfo_Instrucoes.Size = new System.Drawing.Size(513, 64);
            this.caltarixPainelInfo_Instrucoes.TabIndex = 1;
            // 
            // frmGenerico_DataHora_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 122);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.caltarixPainelInfo_Instrucoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmGenerico_DataHora_Simples";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Hora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
