/*
 * Prints a single contract record through the Crystal Reports viewer component, either a
 * consumption record or a closing record. Each method marks work as started, builds a selection
 * formula matching the given ID, renders and shows the named report, marks work as finished, and
 * only then hands any exception returned by the viewer to the error handler.
 */
using System;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public static class UtilContratos
    {
        public static void Imprimir_Registro_Consumo( string sID )
        {
            string   sNome_Relatorio         = "Contratos_Consumo.rpt"         ;
            string   sFormula_de_selecao     = "" ;
            Exception xp                     = null ;

            Util.Trabalho.Iniciar( true );

            // The ID is appended as is, without quotes; for example "42" gives
            // {Contrato_Vigencia_Consumo.cvcsm_id}=42.
            sFormula_de_selecao            = "{Contrato_Vigencia_Consumo.cvcsm_id}=" + sID;

            BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports oVisualizadorRelatorios;
            oVisualizadorRelatorios = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

            oVisualizadorRelatorios.CALTARIX_SelectionFormula = sFormula_de_selecao;
            xp = oVisualizadorRelatorios.CALTARIX_Renderizar_e_Exibir( sNome_Relatorio, "" );

            // Called before error handling so the busy state ends even when rendering returned an
            // exception.
            Util.Trabalho.Descansar();

            if( xp != null )
            {
                Util.Erros.Processar_Erro( xp, null );
            }
        }

        public static void Imprimir_Registro_Fechamento( string sID )
        {
            string   sNome_Relatorio         = "Contratos_Fechamento.rpt"         ;
            string   sFormula_de_selecao     = "" ;
            Exception xp                     = null ;

            Util.Trabalho.Iniciar( true );

            // Same unquoted pattern, filtering on the closing table's id field.
            sFormula_de_selecao            = "{Contrato_Vigencia_Fechamento.cvfch_id}=" + sID;

            BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports oVisualizadorRelatorios;
            oVisualizadorRelatorios = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

            oVisualizadorRelatorios.CALTARIX_SelectionFormula = sFormula_de_selecao;
            xp = oVisualizadorRelatorios.CALTARIX_Renderizar_e_Exibir( sNome_Relatorio, "" );

            Util.Trabalho.Descansar();

            if( xp != null )
            {
                Util.Erros.Processar_Erro( xp, null );
            }
        }
    }
}
