/*
 * Names the two image formats: JPEG and PNG.
 */
namespace BriveVan.Componentes.CALTARIXEditor_Imagem
{
    public enum eFormato_Imagem
    {
        JPEG,
        PNG
    }
}
