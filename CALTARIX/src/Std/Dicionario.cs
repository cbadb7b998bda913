/*
 * Holds a key, a description and an optional attached object as one read-only entry whose text
 * form is the description. The static helper turns an item taken from a list back into its key.
 */
using System;

/// <summary>
/// CALTARIX.Std
/// </summary>
namespace CALTARIX.Std
{
    /// <summary>
    /// Classe para armazenamento de dicionário
    /// <para>Linguagem C#</para>
    /// </summary>
    public class Dicionario
    {
        private String myChave = String.Empty;
        private String myDescricao = String.Empty;
        /// <summary>
        /// Stays null when the two-argument constructor is used.
        /// </summary>
        private object myObjeto = null;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="sChave">Chave</param>
        /// <param name="sDescricao">Descrição</param>
        public Dicionario(String sChave, String sDescricao)
        {
            // Arguments are not checked, so a null key or description is stored as given and later
            // returned as null.
            myChave = sChave;
            myDescricao = sDescricao;
        }
        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="sChave">Chave</param>
        /// <param name="sDescricao">Descrição</param>
        /// <param name="objObjeto">Objeto Associado</param>
        public Dicionario(String sChave, String sDescricao, object objObjeto)
        {
            myChave = sChave;
            myDescricao = sDescricao;
            myObjeto = objObjeto;
        }
        /// <summary>
        /// Retorna Descricao
        /// </summary>
        /// <returns>Descrição do Dicionário</returns>
        public override string ToString()
        {
            // Returning the description rather than the key means anything that renders the entry
            // as text shows Descricao.
            return myDescricao;
        }
        /// <summary>
        /// Descrição
        /// </summary>
        public String Descricao { get { return myDescricao; } }
        /// <summary>
        /// Chave
        /// </summary>
        public String Chave { get { return myChave; } }
        /// <summary>
        /// Objeto
        /// </summary>
        public object Objeto { get { return myObjeto; } }

        /// <summary>
        /// Retorna a Chave do objeto do Dicionário
        /// <para>Se Item = null, retorna uma string vazia</para>
        /// </summary>
        /// <param name="Item">Item selecionado de uma lista</param>
        /// <returns>Chave do item selecionado</returns>
        public static String Pegar_Chave(object Item)
        {
            // A null item gives an empty string; a non-null item that is not a Dicionario makes
            // the as-cast yield null, so reading Chave throws NullReferenceException.
            if (Item != null)
                return (Item as Dicionario).Chave;
            else
                return String.Empty;
        }
    }
}
