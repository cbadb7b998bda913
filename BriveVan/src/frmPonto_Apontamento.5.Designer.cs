using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan
{
    public partial class frmPonto_Apontamento
    {
        private void InitializeComponentPart5()
        {
            this.tme_1_Entrada_2.Location = new System.Drawing.Point(323, 5);
            this.tme_1_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_1_Entrada_2.Name = "tme_1_Entrada_2";
            this.tme_1_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_1_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_1_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_1_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_1_Entrada_2.TabIndex = 4;
            // 
            // lblDia_1
            // 
            this.lblDia_1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_1.Location = new System.Drawing.Point(19, 8);
            this.lblDia_1.Name = "lblDia_1";
            this.lblDia_1.Size = new System.Drawing.Size(46, 18);
            this.lblDia_1.TabIndex = 20;
            this.lblDia_1.Text = "Dia 01:";
            // 
            // tme_1_Saida_1
            // 
            this.tme_1_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_1_Saida_1.Location = new System.Drawing.Point(192, 5);
            this.tme_1_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_1_Saida_1.Name = "tme_1_Saida_1";
            this.tme_1_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_1_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_1_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_1_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_1_Saida_1.TabIndex = 3;
            // 
            // tme_1_Entrada_1
            // 
            this.tme_1_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_1_Entrada_1.Location = new System.Drawing.Point(86, 6);
            this.tme_1_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_1_Entrada_1.Name = "tme_1_Entrada_1";
            this.tme_1_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_1_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_1_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_1_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_1_Entrada_1.TabIndex = 2;
            // 
            // frmPonto_Apontamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1108, 799);
            this.Controls.Add(this.panelDias);
            this.Controls.Add(this.panelCabecalho);
            this.Controls.Add(this.panelMes);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonColeta);
            this.KeyPreview = true;
            this.Name = "frmColeta";
            this.Ribbon = this.ribbonColeta;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Coleta de Apontamentos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmColeta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonColeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMes)).EndInit();
            this.panelMes.ResumeLayout(false);
            this.panelMes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchLookUpEdit_Funcionario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMesAno.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMesAno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCabecalho)).EndInit();
            this.panelCabecalho.ResumeLayout(false);
            this.panelCabecalho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDias)).EndInit();
            this.panelDias.ResumeLayout(false);
            this.panelDias.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tme_16_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_16_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_16_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_16_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_31_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_31_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_31_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_31_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_30_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_30_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_30_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_30_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_29_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_29_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_29_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_29_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_28_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_28_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_28_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_28_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_27_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_27_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_27_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_27_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_26_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_26_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_26_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_26_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_25_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_25_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_25_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_25_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_24_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_24_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_24_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_24_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_23_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_23_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_23_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_23_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_22_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_22_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_22_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_22_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_21_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_21_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_21_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_21_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_20_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_20_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_20_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_20_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_19_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_19_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_19_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_19_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_18_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_18_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_18_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_18_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_17_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_17_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_17_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_17_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_15_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_15_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_15_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_15_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_14_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_14_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_14_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_14_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_13_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_13_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_13_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_13_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_12_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_12_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_12_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_12_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_11_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_11_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_11_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_11_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_10_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_10_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_10_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_10_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_9_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_9_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_9_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_9_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_8_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_8_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_8_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_8_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_7_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_7_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_7_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_7_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_6_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_6_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_6_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_6_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_5_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_5_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_5_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_5_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_4_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_4_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_4_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_4_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_3_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_3_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_3_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_3_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_2_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_2_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_2_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_2_Entrada_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_1_Saida_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_1_Entrada_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_1_Saida_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_1_Entrada_1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
