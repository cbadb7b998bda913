/*
 * Reads ORM metadata attributes from a type by reflection, including inherited ones: one lookup
 * returns the table attribute, the other searches the type's column attributes by name.
 */
using System;
using System.Reflection;

using EVRANO.ORM;
using EVRANO.ORM.MetaDados;

namespace CALTARIX.ORM
{
    public static class MetaDados
    {
        public static MetaDados_TabelaAttribute Pegar_Tabela(Type type)
        {
            object[] aoAtributosTipo = type.GetCustomAttributes(typeof(EVRANO.ORM.MetaDados.MetaDados_TabelaAttribute), true);
            // Takes the first table attribute; a type carrying none leaves the array empty and
            // this index throws.
            return (MetaDados_TabelaAttribute)aoAtributosTipo[0];  // Retorna a tabela do tipo passado.
        }

        public static MetaDados_ColunaAttribute Pegar_Campo(Type type, string sCampo)
        {
            // Obter todos os atributos personalizados.
            object[] atributos = type.GetCustomAttributes(typeof(MetaDados_ColunaAttribute), true);

            // Converter cada atributo para MetaDados_ColunaAttribute e procurar nomeColuna.
            MetaDados_ColunaAttribute atributoEncontrado = null;
            foreach (var atributo in atributos)
            {
                // Both names are upper-cased, so "Nome" matches "NOME"; the first match wins, and
                // null is returned when none match.
                if (((MetaDados_ColunaAttribute)atributo).NomeColuna.ToUpper() == sCampo.ToUpper())
                { atributoEncontrado = (MetaDados_ColunaAttribute)atributo; break; }
            }

            return atributoEncontrado;
        }
    }
}
