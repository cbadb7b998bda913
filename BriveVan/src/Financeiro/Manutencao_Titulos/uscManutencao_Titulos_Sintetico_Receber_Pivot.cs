/*
 * Wraps a docked pivot table that receives data only through Atualizar_Grid, which converts the
 * first table of a DataSet against a GridView. Carregar raises CALTARIX_Atualizar_Grid and loads
 * nothing itself. CALTARIX_Trabalhando maps a boolean onto the pivot's progress panel.
 * Criar_Ribbon puts a close button on a caller-supplied ribbon page.
 */
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Office.Interop.Outlook;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    public class uscManutencao_Titulos_Sintetico_Receber_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse each time Inicializar_Componentes runs to select the stored pivot
        /// layouts for the logged-in user; editing it into an invalid form throws FormatException.
        /// </summary>
        private const string myPivot_Layout_ID = "BF867684-04AC-49B6-881A-BFD26C7A15E6";

        private System.ComponentModel.IContainer components;
        private CALTARIXPivotTable caltarixPivotTable;
        /// <summary>
        /// Used only inside Inicializar_Componentes; changing it afterwards does not affect the
        /// pivot until that method is called again.
        /// </summary>
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// The getter asks the pivot whether its progress panel is active. true starts the panel
        /// and false stops it, so each true needs a later false to clear it.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return this.caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
            }

            set
            {
                if (value)
                {
                    this.caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    this.caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }
        public uscManutencao_Titulos_Sintetico_Receber_Pivot()
        {
            // Has to run before Inicializar_Componentes, which calls methods on the
            // caltarixPivotTable created here.
            this.InitializeComponent();

            Inicializar_Componentes();
        }
        /// <summary>
        /// The constructor calls this before CALTARIX_Painel_Filtros can be assigned, so the first
        /// call passes null. Calling it again after assigning the panel repeats every step.
        /// </summary>
        public void Inicializar_Componentes()
        {
            this.caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(this.CALTARIX_Painel_Filtros);

            this.caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);

            this.caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
        }
        public void Carregar()
        {
            // The null-conditional means an unsubscribed event is silently skipped and the pivot
            // stays empty.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            // Tables[0] is the only table used; a null DataSet or an empty Tables collection
            // throws. The 0 argument goes straight to Carregar_Campos.
            this.caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup grupoFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            grupoFechar.Tag = "##";

            BarButtonItem barButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(grupoFechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null);
            // Closes the parent form rather than just this control; ParentForm is null when the
            // control sits on no form, which makes the click throw.
            barButtonItem_Fechar.ItemClick += (s, e) => { this.ParentForm.Close(); return; };
        }

        #region Component Designer generated code
        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base.Dispose runs, and
            // it disposes the child pivot.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixPivotTable = new CALTARIXPivotTable();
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
        #endregion
        #endregion
    }
}
