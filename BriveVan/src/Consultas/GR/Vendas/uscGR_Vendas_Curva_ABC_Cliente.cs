/*
 * Builds an ABC curve of sales grouped by client. A stored procedure is run for a date range, a
 * seller and an optional branch filter, and the first table it returns goes to an embedded
 * uscGR_Curva_ABC control. That child exists from construction but is placed on screen only by the
 * Load handler, so Processar and Criar_RibbonPage can reach it before the control is shown.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Consultas.GR.Vendas
{ // Begin Namespace
    [ToolboxItem(false)]
    public partial class uscGR_Vendas_Curva_ABC_Cliente : UserControl
    { // Begin Class
        /// <summary>
        /// Single chart instance shared by Processar and Criar_RibbonPage for the life of this
        /// control.
        /// </summary>
        private uscGR_Curva_ABC myGR_Vendas_Curva_ABC = new uscGR_Curva_ABC();
        // ----------------------------------------------------------------------
        public uscGR_Vendas_Curva_ABC_Cliente()
        { // Begin Constructor
            InitializeComponent();
        } // End Constructor
        // ----------------------------------------------------------------------
        private void uscGR_Vendas_Curva_ABC_Cliente_Load(object sender, EventArgs e)
        { // Begin Method
            Inicializar_Componentes();
        } // End Method
        // ----------------------------------------------------------------------
        private void Inicializar_Componentes()
        { // Begin Method
            Dock = DockStyle.Fill;
            // Added here rather than in the constructor, so the chart becomes visible only once
            // Load fires.
            Controls.Add(myGR_Vendas_Curva_ABC);

        } // End Method
        // ----------------------------------------------------------------------
        public void Processar(CALTARIX.ConexaoSqlClient objConexao,
                            DateTime dData_Inicial,
                            DateTime dData_Final,
            BriveVan.Objetos.clsVendedor objVendedor,
                BriveVan.Objetos.clsGR_Meta objMeta)
        { // Begin Method
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscGR_Vendas_Curva_ABC_Cliente_Processar");
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objStored_Procedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            // A null, empty or whitespace-only key such as "   " is sent as DBNull.Value, so the
            // procedure receives SQL NULL rather than a blank string.
            if (!objMeta.Filtro_Ramo_Pkey.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, objMeta.Filtro_Ramo_Pkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, DBNull.Value, false);

            // Must run before Retorno_DataSet is read on the next line.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // Only Tables[0] is used, and "Cliente" is the grouping label passed with it.
            myGR_Vendas_Curva_ABC.Processar(objStored_Procedure.Retorno_DataSet.Tables[0], "Cliente");
        } // End Method
        // ----------------------------------------------------------------------
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        { // Begin Method
            myGR_Vendas_Curva_ABC.Criar_RibbonPage(objRibbonPage);
        } // End Method
        // ----------------------------------------------------------------------
    } // End Class
} // End Namespace
