/*
 * Hosts a uscContrato_Consumo editor docked to fill the form, and passes the contract calls
 * straight through to it. Novo or Carregar fill the editor before the form is shown. Carregar
 * hides the confirm button when the editor reports that availability is blocked. Salvar is handed
 * to the OkCancel setup as the confirm action. On success it keeps the new id and closes with
 * DialogResult.OK; on failure it routes the exception to Util.Erros.Processar_Erro.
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
    public class frmContrato_Consumo : XtraForm
    {
        private uscContrato_Consumo myUscContrato_Consumo;
        private XtraUserControl xtraUserControl_Main;
        private IContainer components = null;

        /// <summary>
        /// Stays null until Salvar succeeds, so callers should read it only after an OK result.
        /// </summary>
        public string ID_Criado { get; private set; }


        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes adds the editor into
        /// xtraUserControl_Main, which InitializeComponent creates.
        /// </summary>
        public frmContrato_Consumo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.OkCancel, Salvar);
            myUscContrato_Consumo = new uscContrato_Consumo();
            myUscContrato_Consumo.Dock = DockStyle.Fill;

            xtraUserControl_Main.Controls.Add(myUscContrato_Consumo);
        }

        /// <summary>
        /// Returns the editor's exception as is; null means the new record was prepared.
        /// </summary>
        public Exception Novo(clsContrato contrato)
        {
            return myUscContrato_Consumo.Novo(contrato);
        }

        public void Carregar(clsContrato_Vigencia_Consumo contrato_vigencia_consumo)
        {
            myUscContrato_Consumo.Carregar(contrato_vigencia_consumo, out bool disponibilidade_bloqueada);

            // With the confirm button hidden, the dialog offers no way to call Salvar, so a
            // blocked record can only be viewed and cancelled.
            if (disponibilidade_bloqueada)
                this.CALTARIX_Pegar_Botao_Confirmacao().Visible = false;
        }

        private void Salvar()
        {
            string id;
            Exception err = myUscContrato_Consumo.Salvar(out id);

            // On failure the form stays open and ID_Criado keeps its earlier value.
            if (err == null)
            {
                ID_Criado = id;
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            else
                Util.Erros.Processar_Erro(err);
        }

        protected override void Dispose(bool disposing)
        {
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
            Name = "frmContrato_Consumo";
            Text = "Registro de Consumo";
            ResumeLayout(false);
        }
    }
}
