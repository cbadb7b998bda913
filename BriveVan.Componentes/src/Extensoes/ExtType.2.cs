/*
 * Extension methods on Type that forward to CALTARIX.ORM.LerMetaDados to read a type's table
 * attribute or the column attribute of one named field.
 */
using System;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtType
    {
        public static CALTARIX.ORM.MetaDados.MetaDados_TabelaAttribute CALTARIX_Pegar_MetaDados_Tabela(this Type type)
        {
            return CALTARIX.ORM.LerMetaDados.Pegar_Tabela(type);
        }

        public static CALTARIX.ORM.MetaDados.MetaDados_ColunaAttribute CALTARIX_Pegar_MetaDados_Campo(this Type type, string sNome_Campo)
        {
            return CALTARIX.ORM.LerMetaDados.Pegar_Campo(type, sNome_Campo);
        }
    }

}
