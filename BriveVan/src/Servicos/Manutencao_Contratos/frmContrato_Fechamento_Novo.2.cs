/*
 * Hosts a uscContrato_Fechamento_Novo editor docked to fill the form, for creating a closing
 * record on a contract. The caller runs Carregar with the contract and then shows the form. The
 * OkCancel confirm action runs Salvar, which asks the editor to build and save the closing. On
 * success the form exposes the result in Fechamento_Gerado and closes with DialogResult.OK;
 * otherwise the error goes to Util.Erros.Processar_Erro and the form stays open.
 */
using System;
using BriveVan.Componentes;
using BriveVan.Componentes.PelriNor;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Global;
using DevExpress.XtraGrid.Views.Tile;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid;
using CALTARIX.Dominio;
using CALTARIX.Util;
using BriveVan.Servicos.Manutencao_Contratos;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public class frmContrato_Fechamento_Novo : XtraForm
    {
        private uscContrato_Fechamento_Novo myUscContrato_Fechamento_Novo;
        private XtraUserControl xtraUserControl_Main;
        private IContainer components = null;

        /// <summary>
        /// Null unless a save succeeded; read it only after an OK result.
        /// </summary>
        public clsContrato_Vigencia_Fechamento Fechamento_Gerado { get; private set; }

        public frmContrato_Fechamento_Novo()
        {
            InitializeComponent();
            // Order matters: the editor is added to xtraUserControl_Main, which
            // InitializeComponent creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.OkCancel, Salvar);
            myUscContrato_Fechamento_Novo = new uscContrato_Fechamento_Novo();
            myUscContrato_Fechamento_Novo.Dock = DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(myUscContrato_Fechamento_Novo);
        }

        public void Carregar(clsContrato contrato)
        {
            myUscContrato_Fechamento_Novo.Carregar(contrato);
        }

        private void Salvar()
        {
            clsContrato_Vigencia_Fechamento obj_fec_out;
            Exception myerr = myUscContrato_Fechamento_Novo.Salvar(out obj_fec_out);

            // A failed save leaves Fechamento_Gerado unchanged, so the user can correct the data
            // and confirm again.
            if (myerr == null)
            {
                Fechamento_Gerado = obj_fec_out;

                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            else
                Util.Erros.Processar_Erro(myerr);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check stops Dispose from
            // touching an absent container.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            xtraUserControl_Main = new XtraUserControl();
            SuspendLayout();

            xtraUserControl_Main.Dock = DockStyle.Fill;
            xtraUserControl_Main.Location = new Point(0, 0);
            xtraUserControl_Main.Name = "xtraUserControl_Main";
            xtraUserControl_Main.Size = new Size(846, 484);
            xtraUserControl_Main.TabIndex = 0;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(846, 484);
            Controls.Add(xtraUserControl_Main);
            Name = "frmContrato_Fechamento_Novo";
            Text = "Novo Fechamento";
            ResumeLayout(false);
        }
    }
}
