/*
 * Describes how a property maps to a database column: its name, type, size, precision and
 * primary-key flag. Several may be placed on one property. The shorter constructors all forward to
 * the full one, filling an omitted size or precision with 0 and an omitted key flag with false.
 */
using System;

namespace CALTARIX.ORM.MetaDados
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class MetaDados_ColunaAttribute : Attribute
    {
        public string NomeColuna { get; }

        public eTipoColuna TipoColuna { get; }

        public int TamanhoColuna { get; }

        public int PrecisaoColuna { get; }

        public bool ChavePrimaria { get; }

        /// <summary>
        /// Size and precision arrive as ushort, so the stored int values always lie between 0 and
        /// 65535.
        /// </summary>
        public MetaDados_ColunaAttribute(string nomeColuna, eTipoColuna tipoColuna, ushort tamanhoColuna, ushort precisaoColuna, bool chavePrimaria)
        {
            this.NomeColuna = nomeColuna;
            this.TipoColuna = tipoColuna;
            this.TamanhoColuna = tamanhoColuna;
            this.PrecisaoColuna = precisaoColuna;
            this.ChavePrimaria = chavePrimaria;
        }

        public MetaDados_ColunaAttribute(string nomeColuna, eTipoColuna tipoColuna, ushort tamanhoColuna, bool chavePrimaria) :
            this(nomeColuna, tipoColuna, tamanhoColuna, ushort.MinValue, chavePrimaria)
        {
            // Nada a fazer aqui
        }

        public MetaDados_ColunaAttribute(string nomeColuna, eTipoColuna tipoColuna, ushort tamanhoColuna) :
            this(nomeColuna, tipoColuna, tamanhoColuna, ushort.MinValue, false)
        {
            // Nada a fazer aqui
        }

        /// <summary>
        /// Example: ("ID", tipo, true) gives size 0, precision 0 and primary key true.
        /// </summary>
        public MetaDados_ColunaAttribute(string nomeColuna, eTipoColuna tipoColuna, bool chavePrimaria) :
            this(nomeColuna, tipoColuna, ushort.MinValue, ushort.MinValue, chavePrimaria)
        {
            // Nada a fazer aqui
        }

        public MetaDados_ColunaAttribute(string nomeColuna, eTipoColuna tipoColuna) :
            this(nomeColuna, tipoColuna, ushort.MinValue, ushort.MinValue, false)
        {
            // Nada a fazer aqui
        }
    }
}
