/*
 * Extensions that read a type's ORM table metadata, or one named column's metadata, through
 * LerMetaDados.
 */
using CALTARIX.ORM;
using CALTARIX.ORM.MetaDados;

using System;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtType
    {
        public static MetaDados_TabelaAttribute CALTARIX_Pegar_MetaDados_Tabela(this Type type)
        {
            return CALTARIX.ORM.LerMetaDados.Pegar_Tabela(type);
        }

        public static MetaDados_ColunaAttribute CALTARIX_Pegar_MetaDados_Campo(this Type type, string sNome_Campo)
        {
            return CALTARIX.ORM.LerMetaDados.Pegar_Campo(type, sNome_Campo);
        }
    }
}
