/*
 * Pairs a key and a display text, with an optional attached object, in an item that cannot be
 * changed after construction. ToString returns the description, so anything that renders the item
 * through ToString shows the text while code reads the key.
 */
namespace CALTARIX
{
    public class Dicionario
    {
        private string myChave = string.Empty;
        private string myDescricao = string.Empty;
        private object myObjeto = null;

        public Dicionario(string sChave, string sDescricao)
        {
            this.myChave = sChave;
            this.myDescricao = sDescricao;
        }

        public Dicionario(string sChave, string sDescricao, object objObjeto)
        {
            this.myChave = sChave;
            this.myDescricao = sDescricao;
            this.myObjeto = objObjeto;
        }

        public string Descricao
        {
            get { return this.myDescricao; }
        }

        public string Chave
        {
            get { return this.myChave; }
        }

        public object Objeto
        {
            get { return this.myObjeto; }
        }

        public override string ToString() => this.myDescricao;

        /// <summary>
        /// Returns the item's key, or an empty string for null. The item is cast with as, so it
        /// must be a Dicionario.
        /// </summary>
        public static string Pegar_Chave(object Item)
        {
            if (Item != null)
                return (Item as Dicionario).Chave;
            return string.Empty;
        }
    }
}
