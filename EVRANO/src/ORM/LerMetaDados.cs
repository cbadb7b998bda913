using System;

namespace EVRANO.ORM
{
    public class LerMetaDados
    {
        public LerMetaDados()
        {
        }

        public static string Pegar_NomeTabela(Type type)
        {
            // Obtem os atributos do tipo APP 
            object[] myAttributes = type.GetCustomAttributes(typeof(EVRANO.ORM.MetaDados.MetaDados_TabelaAttribute), true);

            // seleciona o primeiro atributo do array obtido 
            EVRANO.ORM.MetaDados.MetaDados_TabelaAttribute myAttribute = (EVRANO.ORM.MetaDados.MetaDados_TabelaAttribute)myAttributes[0];
            return myAttribute.NomeTabela;
        }

        public static EVRANO.ORM.MetaDados.MetaDados_TabelaAttribute Pegar_Tabela(Type type)
        {
            // Obtem os atributos do tipo APP 
            object[] myAttributes = type.GetCustomAttributes(typeof(EVRANO.ORM.MetaDados.MetaDados_TabelaAttribute), true);

            // seleciona o primeiro atributo do array obtido 
            return ((EVRANO.ORM.MetaDados.MetaDados_TabelaAttribute)myAttributes[0]);
        }

        public static EVRANO.ORM.MetaDados.MetaDados_ColunaAttribute Pegar_Campo(Type type, string sCampo)
        {
            // Obtem os atributos do campo do tipo APP 
            object[] myAttributes = type.GetProperty(sCampo).GetCustomAttributes(typeof(EVRANO.ORM.MetaDados.MetaDados_ColunaAttribute), true);

            // seleciona o primeiro atributo do array obtido 
            return ((EVRANO.ORM.MetaDados.MetaDados_ColunaAttribute)myAttributes[0]);
        }
    }
}
