/*
 * Marks a property as the primary key and keeps the key column name, read back through
 * NomeColunaChave. A property may carry it only once, and it is declared inheritable.
 */
using System;

namespace EVRANO.ORM.MetaDados
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class MetaDados_ChavePrimariaAttribute : System.Attribute
    {
        /// <summary>
        /// Nome da Coluna (Chave Primaria)
        /// </summary>
        private string mvarNomeColunaChave;

        public MetaDados_ChavePrimariaAttribute(string NomeColunaChave)
        {
            mvarNomeColunaChave = NomeColunaChave;
        }

        /// <summary>
        /// Nome da Coluna (Chave Primaria)
        /// </summary>
        public string NomeColunaChave
        {
            get
            {
                return mvarNomeColunaChave;
            }
        }
    }
}
