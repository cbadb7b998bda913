/*
 * Maps each eTipo_Documento value to three string forms: the uppercase code stored in the
 * database, the hyphenated label shown to users, and a parameter key that is different for each
 * type. Do_Banco reverses Para_Banco and ignores surrounding spaces and letter case, so " nfe "
 * reads back as NFe.
 */
using System;

namespace BriveVan.Objetos.Fiscal.Manifesto_Documentos
{
    public static class clsManifesto_Documentos_Tipo
    {
        #region Conversões de banco

        public static String Para_Banco(eTipo_Documento tipo)
        {
            switch (tipo)
            {
                case eTipo_Documento.NFe: return "NFE";
                case eTipo_Documento.CTe: return "CTE";
                case eTipo_Documento.NFSe: return "NFSE";
                // Any enum value outside the three cases, such as a cast integer, throws instead
                // of producing an unknown code.
                default: throw new ArgumentOutOfRangeException(nameof(tipo));
            }
        }

        public static eTipo_Documento Do_Banco(String sTipo)
        {
            // A null input is turned into an empty string first so Trim cannot fail; it then
            // matches no case and throws ArgumentOutOfRangeException with the original value
            // attached.
            switch ((sTipo ?? String.Empty).Trim().ToUpperInvariant())
            {
                case "NFE": return eTipo_Documento.NFe;
                case "CTE": return eTipo_Documento.CTe;
                case "NFSE": return eTipo_Documento.NFSe;
                default: throw new ArgumentOutOfRangeException(nameof(sTipo), sTipo, "Tipo de documento desconhecido");
            }
        }

        #endregion

        #region Rótulos para exibição

        public static String Para_Exibicao(eTipo_Documento tipo)
        {
            switch (tipo)
            {
                case eTipo_Documento.NFe: return "NF-e";
                case eTipo_Documento.CTe: return "CT-e";
                case eTipo_Documento.NFSe: return "NFS-e";
                default: throw new ArgumentOutOfRangeException(nameof(tipo));
            }
        }

        #endregion

        #region Parâmetro de throttle

        public static String Parametro_Throttle(eTipo_Documento tipo)
        {
            switch (tipo)
            {
                case eTipo_Documento.NFe: return "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFE";
                case eTipo_Documento.CTe: return "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_CTE";
                case eTipo_Documento.NFSe: return "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFSE";
                default: throw new ArgumentOutOfRangeException(nameof(tipo));
            }
        }

        #endregion
    }
}
