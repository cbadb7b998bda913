/*
 * Builds an ABC curve of sales grouped by line of business. A stored procedure is run with period
 * bounds, the seller key and an optional branch key, and its first result table is shown in an
 * embedded uscGR_Curva_ABC under the label "Ramo de Atividade". The chart is attached and the
 * control docked to fill only in the Load handler. Processar and Criar_RibbonPage both work
 * through that one chart instance.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Consultas.GR.Vendas
{ // Begin Namespace
    [ToolboxItem(false)]
    public partial class uscGR_Vendas_Curva_ABC_Ramo : UserControl
    { // Begin Class
        /// <summary>
        /// One chart per control, alive from construction, so Criar_RibbonPage can be called before
        /// Load.
        /// </summary>
        private uscGR_Curva_ABC myGR_Vendas_Curva_ABC = new uscGR_Curva_ABC();
        // ----------------------------------------------------------------------
        public uscGR_Vendas_Curva_ABC_Ramo()
        { // Begin Method
            InitializeComponent();
        } // End Method
        // ----------------------------------------------------------------------
        private void uscGR_Vendas_Curva_ABC_Ramo_Load(object sender, EventArgs e)
        { // Begin Method
            Inicializar_Componentes();
        } // End Method
        // ----------------------------------------------------------------------
        private void Inicializar_Componentes()
        { // Begin Method
            // Fills the parent's client area once loaded.
            Dock = DockStyle.Fill;
            Controls.Add(myGR_Vendas_Curva_ABC);

        } // End Method
        // ----------------------------------------------------------------------
        public void Processar(CALTARIX.ConexaoSqlClient objConexao,
    DateTime dData_Inicial,
    DateTime dData_Final,
BriveVan.Objetos.clsVendedor objVendedor,
    BriveVan.Objetos.clsGR_Meta objMeta)
        { // Begin Method
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscGR_Vendas_Curva_ABC_Ramo_Processar");
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objStored_Procedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            // The branch key is also accepted here, in this grouping. Null, empty or
            // whitespace-only values go out as DBNull.Value, so the parameter is always present.
            if (!objMeta.Filtro_Ramo_Pkey.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, objMeta.Filtro_Ramo_Pkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, DBNull.Value, false);

            // Executes the procedure, which must happen before Retorno_DataSet is read.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // Uses only Tables[0], with "Ramo de Atividade" as the grouping label.
            myGR_Vendas_Curva_ABC.Processar(objStored_Procedure.Retorno_DataSet.Tables[0], "Ramo de Atividade");
        } // End Method
        // ----------------------------------------------------------------------
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        { // Begin Method
            myGR_Vendas_Curva_ABC.Criar_RibbonPage(objRibbonPage);
        } // End Method
        // ----------------------------------------------------------------------

    } // End Class

} // End Namespace
