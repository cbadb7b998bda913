/*
 * Builds an ABC curve of sales grouped by country. Processar runs a per-country stored procedure
 * over a date range for one seller, with an optional branch filter, and passes the first result
 * table with the label "País" to an embedded uscGR_Curva_ABC. The Load handler docks this control
 * to fill its parent and adds that chart, while Criar_RibbonPage forwards the ribbon page to the
 * same chart instance.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Consultas.GR.Vendas
{ // Begin Namespace
    [ToolboxItem(false)]
    public partial class uscGR_Vendas_Curva_ABC_Pais : UserControl
    { // Begin Class
        /// <summary>
        /// Created with this control and reused by every Processar call, so each run reloads the
        /// same chart.
        /// </summary>
        private uscGR_Curva_ABC myGR_Vendas_Curva_ABC = new uscGR_Curva_ABC();
        // ----------------------------------------------------------------------
        public uscGR_Vendas_Curva_ABC_Pais()
        { // Begin Method
            InitializeComponent();
        } // End Method
        // ----------------------------------------------------------------------
        private void uscGR_Vendas_Curva_ABC_Cidade_Load(object sender, EventArgs e)
        { // Begin Method
            // The designer's Load wiring names this handler, so renaming it also means editing the
            // designer file.
            Inicializar_Componentes();
        } // End Method
        // ----------------------------------------------------------------------
        private void Inicializar_Componentes()
        { // Begin Method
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
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscGR_Vendas_Curva_ABC_Pais_Processar");
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            // objVendedor.ID is sent as a char key. A null objVendedor or objMeta fails here or in
            // the check below, before anything reaches the database.
            objStored_Procedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            // Blank or whitespace-only keys become DBNull.Value, so the procedure sees NULL
            // instead of spaces.
            if (!objMeta.Filtro_Ramo_Pkey.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, objMeta.Filtro_Ramo_Pkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, DBNull.Value, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // Only the first returned table is charted, labelled "País".
            myGR_Vendas_Curva_ABC.Processar(objStored_Procedure.Retorno_DataSet.Tables[0], "País");
        } // End Method
        // ----------------------------------------------------------------------
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        { // Begin Method
            myGR_Vendas_Curva_ABC.Criar_RibbonPage(objRibbonPage);
        } // End Method
        // ----------------------------------------------------------------------
    } // End Class
} // End Namespace
