/*
 * Describes how a property maps to a table column: its name, eTipoColuna type, size, precision and
 * whether it belongs to the primary key. All values are fixed at construction and exposed through
 * read-only properties. The constructor overloads let callers leave out trailing details, which
 * then default to zero size, zero precision and not a primary key. AllowMultiple is true, so one
 * property may carry several of these attributes.
 */
using System;

namespace EVRANO.ORM.MetaDados
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class MetaDados_ColunaAttribute : System.Attribute
    {
        /// <summary>
        /// Variavel que Armazer o Nome da Coluna
        /// </summary>
        private string mvarNomeColuna;

        /// <summary>
        /// Variavel que Armazena o Tipo da Coluna
        /// </summary>
        private eTipoColuna mvarTipoColuna;

        /// <summary>
        /// Variavel que Armazena o Tamanho
        /// </summary>
        private ushort mvarTamanhoColuna;

        /// <summary>
        /// Variavel que Armazena a Precisão
        /// </summary>
        private ushort mvarPrecisaoColuna;

        /// <summary>
        /// Variavel que armazena a informação se a coluna é chave primaria
        /// </summary>
        private bool mvarChavePrimaria;

        /// <summary>
        /// Full form; for example ("Valor", eTipoColuna.Numerico, 10, 2, false) records size 10,
        /// precision 2 and no key.
        /// </summary>
        public MetaDados_ColunaAttribute(string NomeColuna, eTipoColuna TipoColuna, ushort TamanhoColuna, ushort PrecisaoColuna, bool ChavePrimaria)
        {
            mvarNomeColuna = NomeColuna;
            mvarTipoColuna = TipoColuna;
            mvarTamanhoColuna = TamanhoColuna;
            mvarPrecisaoColuna = PrecisaoColuna;
            mvarChavePrimaria = ChavePrimaria;
        }

        /// <summary>
        /// Precision is left out here and stored as zero.
        /// </summary>
        public MetaDados_ColunaAttribute(string NomeColuna, eTipoColuna TipoColuna, ushort TamanhoColuna, bool ChavePrimaria)
        {
            mvarNomeColuna = NomeColuna;
            mvarTipoColuna = TipoColuna;
            mvarTamanhoColuna = TamanhoColuna;
            mvarPrecisaoColuna = 0;
            mvarChavePrimaria = ChavePrimaria;
        }

        /// <summary>
        /// Size without a key flag, so ChavePrimaria ends up false.
        /// </summary>
        public MetaDados_ColunaAttribute(string NomeColuna, eTipoColuna TipoColuna, ushort TamanhoColuna)
        {
            mvarNomeColuna = NomeColuna;
            mvarTipoColuna = TipoColuna;
            mvarTamanhoColuna = TamanhoColuna;
            mvarPrecisaoColuna = 0;
            mvarChavePrimaria = false;
        }

        /// <summary>
        /// Key flag without size, so both size and precision stay zero.
        /// </summary>
        public MetaDados_ColunaAttribute(string NomeColuna, eTipoColuna TipoColuna, bool ChavePrimaria)
        {
            mvarNomeColuna = NomeColuna;
            mvarTipoColuna = TipoColuna;
            mvarTamanhoColuna = 0;
            mvarPrecisaoColuna = 0;
            mvarChavePrimaria = ChavePrimaria;
        }

        public MetaDados_ColunaAttribute(string NomeColuna, eTipoColuna TipoColuna)
        {
            mvarNomeColuna = NomeColuna;
            mvarTipoColuna = TipoColuna;
            mvarTamanhoColuna = 0;
            mvarPrecisaoColuna = 0;
            mvarChavePrimaria = false;
        }

        /// <summary>
        /// Retorna o Nome da Coluna
        /// </summary>
        public string NomeColuna
        {
            get
            {
                return mvarNomeColuna;
            }
        }

        /// <summary>
        /// Retorna o tipo da Coluna
        /// </summary>
        public eTipoColuna TipoColuna
        {
            get
            {
                return mvarTipoColuna;
            }
        }

        /// <summary>
        /// Retorna o Tamanho da Coluna
        /// </summary>
        public int TamanhoColuna
        {
            // Stored as ushort and widened to int, so it always lies from 0 to 65535; zero also
            // results when an overload omits the size.
            get
            {
                return mvarTamanhoColuna;
            }
        }

        /// <summary>
        /// Retorna a precisão da Coluna (float)
        /// </summary>
        public int PrecisaoColuna
        {
            // Same ushort range as the size; only the five-argument constructor can set a non-zero
            // value.
            get
            {
                return mvarPrecisaoColuna;
            }
        }

        /// <summary>
        /// Retorna a informação se a coluna é uma chave primaria
        /// </summary>
        public bool ChavePrimaria
        {
            get
            {
                return mvarChavePrimaria;
            }
        }
    }
}
