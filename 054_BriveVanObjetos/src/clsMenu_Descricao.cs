namespace BriveVan.Objetos
{
    /// <summary>
    /// Class para armazenar a descrição dos itens de categoria do menu
    /// </summary>
    public class clsMenu_Descricao
    {
        #region Atributos

        private string myNome = string.Empty;
        private string myObservacoes = string.Empty;

        #endregion

        #region Objects

        /// <summary>
        /// Both values start as empty strings rather than null.
        /// </summary>
        public string Nome { get => myNome; set => myNome = value; }
        public string Observacoes { get => myObservacoes; set => myObservacoes = value; }

        #endregion

        #region Construtores

        public clsMenu_Descricao(){}

        #endregion
    }
}
