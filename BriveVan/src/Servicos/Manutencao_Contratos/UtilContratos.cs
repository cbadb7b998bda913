/*
 * Prints one contract consumption record or one closing record by rendering a Crystal Reports file
 * filtered to a single ID. Each print is wrapped in Iniciar and Descansar calls, and any exception
 * the renderer returns is passed to the error handler.
 */
using System;

namespace BriveVan.Servicos.Manutencao_Contratos;

public static class UtilContratos
{
	public static void Imprimir_Registro_Consumo(string sID)
	{
		String sReport = "Contratos_Consumo.rpt";

		Util.Trabalho.Iniciar(true);

		// sID is appended to the selection formula without quotes, so "42" becomes
		// {Contrato_Vigencia_Consumo.cvcsm_id}=42.
		Exception erro = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports
		{
			CALTARIX_SelectionFormula = "{Contrato_Vigencia_Consumo.cvcsm_id}=" + sID,
		}.CALTARIX_Renderizar_e_Exibir
		(
			sReport,
			""
		);

		Util.Trabalho.Descansar();

		// The renderer returns its error rather than throwing it, so Descansar has already run
		// before the error is handled.
		if (erro != null)
			Util.Erros.Processar_Erro(erro, null);
	}

	public static void Imprimir_Registro_Fechamento(string sID)
	{
		String sReport = "Contratos_Fechamento.rpt";

		Util.Trabalho.Iniciar(true);

		Exception erro = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports
		{
			CALTARIX_SelectionFormula = "{Contrato_Vigencia_Fechamento.cvfch_id}=" + sID
		}.CALTARIX_Renderizar_e_Exibir
		(
			sReport,
			""
		);

		Util.Trabalho.Descansar();

		if (erro != null)
			Util.Erros.Processar_Erro(erro, null);
	}
}
