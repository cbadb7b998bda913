/*
 * Shows a billing ABC curve grouped by customer inside a shared uscGR_Curva_ABC control. The inner
 * control is created with this one. It is added to Controls, with this control docked to fill its
 * parent, only when the Load event fires. Processar runs a stored procedure for a date range and a
 * seller, then hands the first table of the result to the inner control with the caption
 * "Cliente". Criar_RibbonPage just forwards to the inner control.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;

namespace BriveVan.Consultas.GR.Faturamento
{
    [ToolboxItem(false)]
    public class uscGR_Faturamento_Curva_ABC_Cliente : UserControl
    {
        /// <summary>
        /// Built by the field initializer, so Processar and Criar_RibbonPage can be called before
        /// Load has put it on screen.
        /// </summary>
        private uscGR_Curva_ABC myGR_Vendas_Curva_ABC = new uscGR_Curva_ABC();

        private IContainer components = null;

        public uscGR_Faturamento_Curva_ABC_Cliente()
        {
            InitializeComponent();
        }

        private void uscGR_Vendas_Curva_ABC_Cliente_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Dock = DockStyle.Fill;
            Controls.Add((Control)myGR_Vendas_Curva_ABC);
        }

        /// <summary>
        /// Runs synchronously and returns only after the result has been handed on. objVendedor
        /// must not be null, since its ID is read for the seller key.
        /// </summary>
        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, BriveVan.Objetos.clsVendedor objVendedor)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_uscGR_Faturamento_Curva_ABC_Cliente_Processar");
            objStoredProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objStoredProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            // The seller ID is sent as a char parameter; both dates are passed exactly as given.
            objStoredProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            objConexao.Carregar_Stored_Procedure(objStoredProcedure);
            // Only the first result set is used; the caption names the grouping shown by the inner
            // control.
            myGR_Vendas_Curva_ABC.Processar(objStoredProcedure.Retorno_DataSet.Tables[0], "Cliente");
        }

        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            myGR_Vendas_Curva_ABC.Criar_RibbonPage(objRibbonPage);
        }

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            SuspendLayout();

            // 
            // uscGR_Vendas_Curva_ABC_Cliente
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "uscGR_Vendas_Curva_ABC_Cliente";
            Size = new System.Drawing.Size(689, 333);
            Load += this.uscGR_Vendas_Curva_ABC_Cliente_Load;

            ResumeLayout(false);
        }

        #endregion 
        
    }
}
