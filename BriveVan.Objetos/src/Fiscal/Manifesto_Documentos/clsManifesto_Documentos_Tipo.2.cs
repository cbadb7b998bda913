/*
 * Maps each of the three eTipo_Documento values to a database code, a display label and a throttle
 * parameter name, and maps a stored code back to the enum. Para_Banco and Do_Banco are inverses.
 * Do_Banco trims and upper-cases its input first, so " nfe " gives NFe, while null becomes an
 * empty string and throws.
 */
using System;

namespace BriveVan.Objetos.Fiscal.Manifesto_Documentos
{
	public static class clsManifesto_Documentos_Tipo
	{
		public static string Para_Banco(eTipo_Documento tipo)
		{
			switch (tipo)
			{
				case eTipo_Documento.NFe:
					return "NFE";

				case eTipo_Documento.CTe:
					return "CTE";

				case eTipo_Documento.NFSe:
					return "NFSE";

				default:
					throw new ArgumentOutOfRangeException(nameof(tipo));
			}
		}

		public static eTipo_Documento Do_Banco(string sTipo)
		{
			switch ((sTipo ?? string.Empty).Trim().ToUpperInvariant())
			{
				case "NFE":
					return eTipo_Documento.NFe;
				case "CTE":
					return eTipo_Documento.CTe;
				case "NFSE":
					return eTipo_Documento.NFSe;
				default:
					throw new ArgumentOutOfRangeException(nameof(sTipo), sTipo, "Tipo de documento desconhecido");
			}
		}

		public static string Para_Exibicao(eTipo_Documento tipo)
		{
			switch (tipo)
			{
				case eTipo_Documento.NFe:
					return "NF-e";
				case eTipo_Documento.CTe:
					return "CT-e";
				case eTipo_Documento.NFSe:
					return "NFS-e";
				default:
					throw new ArgumentOutOfRangeException(nameof(tipo));
			}
		}

		/// <summary>
		/// Each document type gets its own parameter name, so each type's throttle value is kept
		/// apart; any other enum value throws rather than sharing a key.
		/// </summary>
		public static string Parametro_Throttle(eTipo_Documento tipo)
		{
			switch (tipo)
			{
				case eTipo_Documento.NFe:
					return "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFE";
				case eTipo_Documento.CTe:
					return "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_CTE";
				case eTipo_Documento.NFSe:
					return "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFSE";
				default:
					throw new ArgumentOutOfRangeException(nameof(tipo));
			}
		}
	}
}
