/*
 * Document kinds for the manifest: NFe, CTe and NFSe, numbered 0–2.
 */
namespace BriveVan.Objetos.Fiscal.Manifesto_Documentos
{
    public enum eTipo_Documento
    {
        NFe = 0,
        CTe = 1,
        NFSe = 2
    }
}
