/*
 * Dialog that fills its client area with a uscCotacao_Online_Resposta_Tabulada control to show
 * tabulated price responses. The caller sets ID and then calls Carregar, which hands ID and the
 * flag to the control. Nothing is loaded until Carregar is called.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Compras.Cotacao_Online
{
    public class frmCotacao_Online_Resposta_Tabulada : XtraForm
    {
        private XtraUserControl xtraUserControl_Main;

        public String ID { get; set; }

        /// <summary>
        /// Created together with the form, and placed into xtraUserControl_Main by
        /// Inicializar_Componentes.
        /// </summary>
        private uscCotacao_Online_Resposta_Tabulada myRespostas = new uscCotacao_Online_Resposta_Tabulada();

        private System.ComponentModel.IContainer components = null;

        public frmCotacao_Online_Resposta_Tabulada()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because xtraUserControl_Main only exists once
            // that method has created it.
            Inicializar_Componentes();
        }


        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            myRespostas.Dock = DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(myRespostas);
        }

        public void Carregar(Boolean bChecar_Parametro_Anonimo)
        {
           

            // ID is passed as it stands, so it must be assigned before this call or the control
            // receives null.
            myRespostas.Carregar(this.ID, bChecar_Parametro_Anonimo);

        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.SuspendLayout();
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(1031, 481);
            this.xtraUserControl_Main.TabIndex = 0;
            // 
            // frmCotacao_Online_Resposta_Tabulada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1031, 481);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Name = "frmCotacao_Online_Resposta_Tabulada";
            this.Text = "Retorno Tabulado de Preços";
            this.ResumeLayout(false);

        }

        #endregion


    }

}
