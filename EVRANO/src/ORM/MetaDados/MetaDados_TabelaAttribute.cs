/*
 * Names the table a class maps to, set once in the constructor and read through NomeTabela or
 * ToString, which return the same name. It applies only to classes, once each, and Inherited is
 * false, so a derived class does not pick up its base class's table through inherited attribute
 * lookup.
 */
using System;

namespace EVRANO.ORM.MetaDados
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class MetaDados_TabelaAttribute : System.Attribute
    {
        /// <summary>
        /// Nome da tabela do objeto
        /// </summary>
        private readonly string mvarNomeTabela;

        /// <summary>
        /// Construtor do class
        /// </summary>
        /// <param name="NomeTabela"></param>
        public MetaDados_TabelaAttribute(string NomeTabela)
        {
            mvarNomeTabela = NomeTabela;
        }

        /// <summary>
        /// Nome da tabela do objeto
        /// </summary>
        public string NomeTabela
        {
            get
            {
                return mvarNomeTabela;
            }
        }

        /// <summary>
        /// Metodo que retorna o nome da tabela do objeto
        /// </summary>
        public override string ToString()
        {
            return mvarNomeTabela;
        }
    }
}
