using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXEditor_Imagem
{
   partial class frmCaptura_Camera
   {
      private System.ComponentModel.IContainer components = null;

      private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
      private DevExpress.XtraEditors.LabelControl labelControl_Camera;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Camera;
      private DevExpress.XtraEditors.LabelControl labelControl_Resolucao;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Resolucao;
      private DevExpress.XtraEditors.Camera.CameraControl cameraControl;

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
         panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
         comboBoxEdit_Resolucao = new DevExpress.XtraEditors.ComboBoxEdit();
         labelControl_Resolucao = new DevExpress.XtraEditors.LabelControl();
         comboBoxEdit_Camera = new DevExpress.XtraEditors.ComboBoxEdit();
         labelControl_Camera = new DevExpress.XtraEditors.LabelControl();
         cameraControl = new DevExpress.XtraEditors.Camera.CameraControl();
         ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes).BeginInit();
         panelControl_Opcoes.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Resolucao.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Camera.Properties).BeginInit();
         SuspendLayout();
         // 
         // panelControl_Opcoes
         // 
         panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         panelControl_Opcoes.Controls.Add(comboBoxEdit_Resolucao);
         panelControl_Opcoes.Controls.Add(labelControl_Resolucao);
         panelControl_Opcoes.Controls.Add(comboBoxEdit_Camera);
         panelControl_Opcoes.Controls.Add(labelControl_Camera);
         panelControl_Opcoes.Dock = DockStyle.Top;
         panelControl_Opcoes.Location = new System.Drawing.Point(0, 0);
         panelControl_Opcoes.Name = "panelControl_Opcoes";
         panelControl_Opcoes.Size = new System.Drawing.Size(720, 40);
         panelControl_Opcoes.TabIndex = 0;
         // 
         // comboBoxEdit_Resolucao
         // 
         comboBoxEdit_Resolucao.Location = new System.Drawing.Point(420, 10);
         comboBoxEdit_Resolucao.Name = "comboBoxEdit_Resolucao";
         comboBoxEdit_Resolucao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         comboBoxEdit_Resolucao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         comboBoxEdit_Resolucao.Size = new System.Drawing.Size(130, 20);
         comboBoxEdit_Resolucao.TabIndex = 1;
         // 
         // labelControl_Resolucao
         // 
         labelControl_Resolucao.Location = new System.Drawing.Point(360, 13);
         labelControl_Resolucao.Name = "labelControl_Resolucao";
         labelControl_Resolucao.Size = new System.Drawing.Size(50, 13);
         labelControl_Resolucao.TabIndex = 3;
         labelControl_Resolucao.Text = "Resolução";
         // 
         // comboBoxEdit_Camera
         // 
         comboBoxEdit_Camera.Location = new System.Drawing.Point(60, 10);
         comboBoxEdit_Camera.Name = "comboBoxEdit_Camera";
         comboBoxEdit_Camera.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         comboBoxEdit_Camera.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         comboBoxEdit_Camera.Size = new System.Drawing.Size(280, 20);
         comboBoxEdit_Camera.TabIndex = 0;
         // 
         // labelControl_Camera
         // 
         labelControl_Camera.Location = new System.Drawing.Point(12, 13);
         labelControl_Camera.Name = "labelControl_Camera";
         labelControl_Camera.Size = new System.Drawing.Size(36, 13);
         labelControl_Camera.TabIndex = 2;
         labelControl_Camera.Text = "Câmera";
         // 
         // cameraControl
         // 
         cameraControl.Cursor = Cursors.Default;
         cameraControl.Dock = DockStyle.Fill;
         cameraControl.Location = new System.Drawing.Point(0, 40);
         cameraControl.Name = "cameraControl";
         cameraControl.Size = new System.Drawing.Size(720, 480);
         cameraControl.TabIndex = 1;
         // 
         // frmCaptura_Camera
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         ClientSize = new System.Drawing.Size(720, 520);
         Controls.Add(cameraControl);
         Controls.Add(panelControl_Opcoes);
         Name = "frmCaptura_Camera";
         Text = "Capturar pela Câmera";
         ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes).EndInit();
         panelControl_Opcoes.ResumeLayout(false);
         panelControl_Opcoes.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Resolucao.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Camera.Properties).EndInit();
         ResumeLayout(false);
      }
   }
}
