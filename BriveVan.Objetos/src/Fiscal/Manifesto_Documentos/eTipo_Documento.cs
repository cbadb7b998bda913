/*
 * Enumerates the fiscal document kinds NFe, CTe and NFSe for document manifests.
 */
using System.Dynamic;
namespace BriveVan.Objetos.Fiscal.Manifesto_Documentos
{
    public enum eTipo_Documento
    {
        NFe,
        CTe,
        NFSe
    }
}
