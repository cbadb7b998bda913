/*
 * Names the database table a class maps to. Only one is allowed per class, it is not inherited by
 * subclasses, and ToString returns the table name.
 */
using System;

namespace CALTARIX.ORM.MetaDados
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class MetaDados_TabelaAttribute : Attribute
    {
        public string NomeTabela { get; }

        public MetaDados_TabelaAttribute(string nomeTabela)
        {
            this.NomeTabela = nomeTabela;
        }

        public override string ToString() => this.NomeTabela;
    }
}
