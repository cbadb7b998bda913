/*
 * Builds an ABC curve of sales grouped by region. A stored procedure is run for a date range and a
 * seller, plus an optional branch filter, and the first table of the result goes to an embedded
 * uscGR_Curva_ABC labelled "Região". The chart child is created with this control, but it is added
 * to Controls and the control is docked to fill only when Load runs. The ribbon setup is forwarded
 * to the same child.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Consultas.GR.Vendas
{ // Begin Namespace
    [ToolboxItem(false)]
    public partial class uscGR_Vendas_Curva_ABC_Regiao : UserControl
    { // Begin Class
        /// <summary>
        /// Shared chart instance that receives both the data from Processar and the ribbon page
        /// from Criar_RibbonPage.
        /// </summary>
        private uscGR_Curva_ABC myGR_Vendas_Curva_ABC = new uscGR_Curva_ABC();
        // ----------------------------------------------------------------------
        public uscGR_Vendas_Curva_ABC_Regiao()
        { // Begin Method
            InitializeComponent();
        } // End Method
        // ----------------------------------------------------------------------
        private void uscGR_Vendas_Curva_ABC_Regiao_Load(object sender, EventArgs e)
        { // Begin Method
            Inicializar_Componentes();
        } // End Method
        // ----------------------------------------------------------------------
        private void Inicializar_Componentes()
        { // Begin Method
            Dock = DockStyle.Fill;
            // Added on Load, so the chart shows only after the control is loaded into a parent.
            Controls.Add(myGR_Vendas_Curva_ABC);

        } // End Method
        // ----------------------------------------------------------------------
        public void Processar(CALTARIX.ConexaoSqlClient objConexao,
                            DateTime dData_Inicial,
                            DateTime dData_Final,
            BriveVan.Objetos.clsVendedor objVendedor,
                BriveVan.Objetos.clsGR_Meta objMeta)
        { // Begin Method
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscGR_Vendas_Curva_ABC_Regiao_Processar");
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objStored_Procedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            // A null or blank branch key, such as "", is sent as DBNull.Value, so the procedure
            // gets NULL rather than an empty char value.
            if (!objMeta.Filtro_Ramo_Pkey.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, objMeta.Filtro_Ramo_Pkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, DBNull.Value, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // Reads only the first result table and labels the grouping "Região".
            myGR_Vendas_Curva_ABC.Processar(objStored_Procedure.Retorno_DataSet.Tables[0], "Região");
        } // End Method
        // ----------------------------------------------------------------------
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        { // Begin Method
            // Forwards the page so the chart can add its own ribbon items. The chart exists from
            // construction, so this works even before Load.
            myGR_Vendas_Curva_ABC.Criar_RibbonPage(objRibbonPage);
        } // End Method
        // ----------------------------------------------------------------------
    } // End Class
} // End Namespace
