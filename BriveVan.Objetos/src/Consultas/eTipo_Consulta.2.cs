/*
 * Kinds of query; the only member, Tipo_Evento_Servico, is 0.
 */
namespace BriveVan.Objetos.Consultas
{
    public enum eTipo_Consulta
    {
        Tipo_Evento_Servico = 0
    }
}
