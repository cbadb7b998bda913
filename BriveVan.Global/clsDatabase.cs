namespace BriveVan.Global
{
    /// <summary>
    /// One database the programs may log on to: an entry of databases.xml (GlobalUtil.Logon.Ler_XML).
    /// </summary>
    public class clsDatabase
    {
        public string Nome { get; set; } = string.Empty;
        public string Servidor { get; set; } = string.Empty;
        public string BancoDados { get; set; } = string.Empty;
        public string Usuario { get; set; } = string.Empty;
        public string Senha { get; set; } = string.Empty;

        /// <summary>
        /// The computers the entry is offered on; empty offers it on every computer.
        /// </summary>
        public string Hostname { get; set; } = string.Empty;

        /// <summary>
        /// The entry in one line, its fields separated by '|', as the connector writes it to
        /// the console for the program that called it.
        /// </summary>
        public string Pegar_dados()
        {
            return string.Join("|", Nome, Servidor, BancoDados, Usuario, Senha, Hostname);
        }

        /// <summary>
        /// The lists of the login screens show the name.
        /// </summary>
        public override string ToString()
        {
            return Nome;
        }
    }
}
