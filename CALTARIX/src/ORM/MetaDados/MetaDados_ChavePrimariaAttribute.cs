/*
 * Marks a property as mapping to a primary-key column and stores that column's name, with at most
 * one such attribute per property.
 */
using System;

namespace CALTARIX.ORM.MetaDados
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class MetaDados_ChavePrimariaAttribute : Attribute
    {
        public string NomeColunaChave { get; }

        public MetaDados_ChavePrimariaAttribute(string nomeColunaChave)
        {
            this.NomeColunaChave = nomeColunaChave;
        }
    }
}
