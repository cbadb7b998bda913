using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using CALTARIX.Winforms.Util;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos {

    /// <summary>
    /// Visão dos títulos a receber com pivot table para análise dinâmica.
    /// Layout fixo: <see cref="myPivot_Layout_ID"/>.
    /// </summary>
    public class uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot : XtraUserControl {

        #region Constantes

        /// <summary>
        /// Layout da pivot table usado por esta tela.
        /// </summary>
        private const string myPivot_Layout_ID = "BA8D8FF3-976B-467A-B0D2-EFF3449CDC49";

        #endregion

        #region Propriedades

        /// <summary>
        /// Painel de filtros fornecido pela tela pai.
        /// </summary>
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        /// <summary>
        /// Solicitação de recarregamento dos dados, tratada por quem assina o evento.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Exibe ou oculta o painel de progresso sobre a pivot table.
        /// </summary>
        public bool CALTARIX_Trabalhando {
            get => caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
            set {
                // Setting true starts the progress panel and setting false stops it. The getter
                // reads the pivot table's current state rather than a stored field.
                if (value)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion

        #region Construtor

        public uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot() {
            InitializeComponent();
            // The constructor runs this before any caller can assign CALTARIX_Painel_Filtros, so
            // the pivot table receives a null filter panel here. Call Inicializar_Componentes
            // again after assigning the panel.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Define o painel de filtros, carrega o layout fixo e esconde a aba de origem de dados.
        /// </summary>
        public void Inicializar_Componentes() {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            // Every call reloads the same saved layout for the logged-on user, and the Guid.Parse
            // cost is paid each time.
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.DataSource);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Dispara o evento de recarregamento dos dados.
        /// </summary>
        public void Carregar() {
            // With no subscribers nothing happens, so the data is only reloaded when the host
            // screen has attached a handler.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Atualiza a pivot table com os dados do grid informado.
        /// </summary>
        public void Atualizar_Grid(DataSet dsDados, GridView gridView) {
            // Only the first table of dsDados is read, so the DataSet must contain at least one
            // table. The grid view is passed along with that table to build the pivot fields.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        /// <summary>
        /// Cria no ribbon o grupo com o botão "Fechar", que fecha o formulário pai.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            var ribbonPageGroup_Fechar = objRibbonPage.Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            var barButtonItem_Fechar = ribbonPageGroup_Fechar.Criar_Botao("Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
            barButtonItem_Fechar.ItemClick += (s, e) => {
                // ParentForm is only resolved when the button is clicked, so the control must be
                // hosted on a form by then.
                ParentForm.Close();
            };
        }

        #endregion

        #region Dispose

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.caltarixPivotTable = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            this.caltarixPivotTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixPivotTable.Location = new System.Drawing.Point(0, 0);
            this.caltarixPivotTable.Name = "caltarixPivotTable";
            this.caltarixPivotTable.Size = new System.Drawing.Size(885, 561);
            this.caltarixPivotTable.TabIndex = 9;
            // 
            // uscManutencao_Pedido_Compra_Sintetico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Name = "uscManutencao_Pedido_Compra_Sintetico_Pivot";
            this.Size = new System.Drawing.Size(885, 561);
            this.ResumeLayout(false);
        }
        private CALTARIXPivotTable caltarixPivotTable;

        #endregion
    }
}
