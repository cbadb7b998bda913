
/*
 * Defines marking tools and mark kinds. Tipo_Marcacao repeats the first seven tools, while
 * Recortar and Mover exist only as tools.
 */
namespace BriveVan.Componentes.CALTARIXMarcar_Imagem
{
    public enum Ferramenta_Marcacao
    {
        Seta,
        Linha,
        Retangulo,
        Elipse,
        Caneta,
        Destaque,
        Texto,

        Recortar,
        Mover
    }

    public enum Tipo_Marcacao
    {
        Seta,
        Linha,
        Retangulo,
        Elipse,
        Caneta,
        Destaque,
        Texto
    }
}
