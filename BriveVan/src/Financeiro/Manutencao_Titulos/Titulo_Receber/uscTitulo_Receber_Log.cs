/*
 * A DevExpress user control that shows who created and who last changed a receivable title, each
 * as a session-detail row in a layout. Callers hand it the title through Novo, which only hides
 * both rows, or through Carregar, which sets the loading flag, runs _Carregar and returns any
 * exception instead of throwing it. _Carregar hides both rows and then reveals each one whose
 * session ID is usable, copying that session and its date into the matching detail control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    public class uscTitulo_Receber_Log : DevExpress.XtraEditors.XtraUserControl
    {

        #region VARS

        /// <summary>
        /// Title currently shown; _Carregar reads its Cabecalho.Titulo, so Carregar assigns it
        /// before calling _Carregar.
        /// </summary>
        private Negocios.Financeiro.Titulo_Receber.Titulo_Receber myTitulo_Receber;

        #endregion

        #region COMPONENTES

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco_searchLookUpEdit1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
		private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Alteracao;
		private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Criacao;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Criado_Por;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Alterado_Por;

        #endregion

        #region PROPERTIES

        private bool myCarregando = false;
        private bool myEditavel = false;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The editable flag is stored before InitializeComponent builds the layout.
        /// </summary>
        public uscTitulo_Receber_Log(bool bEditavel)
        {
            myEditavel = bEditavel;

            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {

        }

        /// <summary>
        /// Stores the title but reads nothing from it, leaving both audit rows hidden.
        /// </summary>
        public void Novo(Negocios.Financeiro.Titulo_Receber.Titulo_Receber titulo)
        {
            myTitulo_Receber = titulo;

			layoutControlItem_Criado_Por.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			layoutControlItem_Alterado_Por.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

        /// <summary>
        /// Returns null on success or the caught exception, so callers must check the result rather
        /// than wrap the call in try/catch.
        /// </summary>
        public Exception Carregar(Negocios.Financeiro.Titulo_Receber.Titulo_Receber titulo)
        {
            try
            {
                myTitulo_Receber = titulo;

                myCarregando = true;

                _Carregar();

                myCarregando = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void _Carregar()
        {
			Negocios.Financeiro.Titulo_Receber.Titulo_Receber_Cabecalho myCabecalho = myTitulo_Receber.Cabecalho;

			// Hiding both rows first keeps a row shown for an earlier title from staying visible
			// when this title lacks that session.
			layoutControlItem_Criado_Por.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			layoutControlItem_Alterado_Por.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			// A blank ID or the ID "0" keeps the row hidden; an ID like "15" shows it with
			// Sessao_Criacao and Data_Criacao.
			if (!myCabecalho.Titulo.Sessao_Criacao_ID.IsNullOrWhiteSpace() && myCabecalho.Titulo.Sessao_Criacao_ID != "0")
			{
				caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = myCabecalho.Titulo.Sessao_Criacao;
				caltarixSessaoDetalhe_Criacao.CALTARIX_Data = myCabecalho.Titulo.Data_Criacao;

				layoutControlItem_Criado_Por.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}

			// Same rule as the creation row, applied to the change session and its date.
			if (!myCabecalho.Titulo.Sessao_Alteracao_ID.IsNullOrWhiteSpace() && myCabecalho.Titulo.Sessao_Alteracao_ID != "0")
			{
				caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = myCabecalho.Titulo.Sessao_Alteracao;
				caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = myCabecalho.Titulo.Data_Alteracao;

				layoutControlItem_Alterado_Por.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released, and only when disposing explicitly.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixSessaoDetalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.caltarixSessaoDetalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Criado_Por = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Alterado_Por = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixFiltro_Banco_searchLookUpEdit1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Criado_Por)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alterado_Por)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixSessaoDetalhe_Alteracao);
            this.layoutControl1.Controls.Add(this.caltarixSessaoDetalhe_Criacao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(399, 537, 650, 425);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(856, 452);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixSessaoDetalhe_Alteracao
            // 
            this.caltarixSessaoDetalhe_Alteracao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Alteracao.Location = new System.Drawing.Point(83, 33);
            this.caltarixSessaoDetalhe_Alteracao.Name = "caltarixSessaoDetalhe_Alteracao";
            this.caltarixSessaoDetalhe_Alteracao.Size = new System.Drawing.Size(766, 20);
            this.caltarixSessaoDetalhe_Alteracao.TabIndex = 224;
            // 
            // caltarixSessaoDetalhe_Criacao
            // 
            this.caltarixSessaoDetalhe_Criacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.caltarixSessaoDetalhe_Criacao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Criacao.Location = new System.Drawing.Point(83, 7);
            this.caltarixSessaoDetalhe_Criacao.Name = "caltarixSessaoDetalhe_Criacao";
            this.caltarixSessaoDetalhe_Criacao.Size = new System.Drawing.Size(766, 20);
            this.caltarixSessaoDetalhe_Criacao.TabIndex = 223;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Criado_Por,
            this.layoutControlItem_Alterado_Por,
            this.emptySpaceItem8});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(856, 452);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Criado_Por
            // 
            this.layoutControlItem_Criado_Por.Control = this.caltarixSessaoDetalhe_Criacao;
            this.layoutControlItem_Criado_Por.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Criado_Por.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Criado_Por.MinSize = new System.Drawing.Size(5, 26);
            this.layoutControlItem_Criado_Por.Name = "layoutControlItem_Criado_Por";
            this.layoutControlItem_Criado_Por.Size = new System.Drawing.Size(846, 26);
            this.layoutControlItem_Criado_Por.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Criado_Por.Text = "Criado Por:";
            this.layoutControlItem_Criado_Por.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem_Alterado_Por
            // 
            this.layoutControlItem_Alterado_Por.Control = this.caltarixSessaoDetalhe_Alteracao;
            this.layoutControlItem_Alterado_Por.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Alterado_Por.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Alterado_Por.MinSize = new System.Drawing.Size(132, 26);
            this.layoutControlItem_Alterado_Por.Name = "layoutControlItem_Alterado_Por";
            this.layoutControlItem_Alterado_Por.Size = new System.Drawing.Size(846, 26);
            this.layoutControlItem_Alterado_Por.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Alterado_Por.Text = "Alterado Por:";
            this.layoutControlItem_Alterado_Por.TextSize = new System.Drawing.Size(64, 13);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(846, 390);
            // 
            // caltarixFiltro_Banco_searchLookUpEdit1
            // 
            this.caltarixFiltro_Banco_searchLookUpEdit1.Banco = null;
            this.caltarixFiltro_Banco_searchLookUpEdit1.Location = new System.Drawing.Point(102, 105);
            this.caltarixFiltro_Banco_searchLookUpEdit1.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Banco_searchLookUpEdit1.Name = "caltarixFiltro_Banco_searchLookUpEdit1";
            this.caltarixFiltro_Banco_searchLookUpEdit1.Size = new System.Drawing.Size(411, 20);
            this.caltarixFiltro_Banco_searchLookUpEdit1.TabIndex = 210;
            // 
            // uscTitulo_Receber_Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTitulo_Receber_Log";
            this.Size = new System.Drawing.Size(856, 452);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Criado_Por)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alterado_Por)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
