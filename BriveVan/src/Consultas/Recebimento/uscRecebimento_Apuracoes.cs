// Written from its caller: frmConsultas names it under two nodes, "R10.1 - Prazo de Liberação na Quarentena Sintético" and
// "R10.2 - ... Analítico", told apart only by the code it leaves in the panel's Tag; no part holds it. The grid and data of
// each come from clsUscRecebimento_Liberacao_Quarentena_10_1 / _10_2, for the period.
namespace BriveVan.Consultas.Recebimento
{
    public class uscRecebimento_Apuracoes : uscConsulta_Apuracoes
    {
        private clsUscRecebimento_Liberacao_Quarentena_10_1 objSintetico;
        private clsUscRecebimento_Liberacao_Quarentena_10_2 objAnalitico;

        protected override void Iniciar()
        {
            if (ID_Consulta == "R10.2")
                objAnalitico = new clsUscRecebimento_Liberacao_Quarentena_10_2(gridControl_Consulta);
            else
                objSintetico = new clsUscRecebimento_Liberacao_Quarentena_10_1(gridControl_Consulta);
        }

        public override void Atualizar_Grid()
        {
            if (objAnalitico != null)
                objAnalitico.Processar(objFiltro_Periodo.CALTARIX_Data_Inicial, objFiltro_Periodo.CALTARIX_Data_Final);
            else if (objSintetico != null)
                objSintetico.Processar(objFiltro_Periodo.CALTARIX_Data_Inicial, objFiltro_Periodo.CALTARIX_Data_Final);
        }
    }
}
