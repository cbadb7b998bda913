/*
 * Reads table and column metadata attributes from entity types by reflection. Each method asks one
 * type, or one of its properties, for attributes of a single kind, including inherited ones, and
 * returns the first match.
 */
using CALTARIX.ORM.MetaDados;
using System;

namespace CALTARIX.ORM
{
    public class LerMetaDados
    {
        public static string Pegar_NomeTabela(Type type)
        {
            // Le a tabela:
            object[] atributos = type.GetCustomAttributes(typeof(CALTARIX.ORM.MetaDados.MetaDados_TabelaAttribute), true);
            return ((MetaDados_TabelaAttribute)atributos[0]).NomeTabela;
        }

        public static MetaDados_TabelaAttribute Pegar_Tabela(Type type)
        {
            object[] atributos = type.GetCustomAttributes(typeof(CALTARIX.ORM.MetaDados.MetaDados_TabelaAttribute), true);
            return (MetaDados_TabelaAttribute)atributos[0];
        }

        public static MetaDados_ColunaAttribute Pegar_Campo(Type type, string sCampo)
        {
            // Precondition: sCampo must name a public property that carries
            // MetaDados_ColunaAttribute. Otherwise GetProperty yields null or the attribute array
            // is empty, and the call throws.
            object[] atributos = type.GetProperty(sCampo).GetCustomAttributes(typeof(CALTARIX.ORM.MetaDados.MetaDados_ColunaAttribute), true);
            return (MetaDados_ColunaAttribute)atributos[0];
        }
    }
}
