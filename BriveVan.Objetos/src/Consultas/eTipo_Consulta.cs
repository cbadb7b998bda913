/*
 * Enumerates the kinds of query, with Tipo_Evento_Servico as its only member.
 */
namespace BriveVan.Objetos.Consultas
{
    public enum eTipo_Consulta
    {
        Tipo_Evento_Servico
    }
}
