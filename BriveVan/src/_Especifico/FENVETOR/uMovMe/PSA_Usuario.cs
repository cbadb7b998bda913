/*
 * Holds one user account record: name, login, password, identifier, agent type and active flag.
 * ToString writes it, led by the command, as a seven-field semicolon-separated line returned
 * through Texto.Remover_Acentos.
 */
using CALTARIX.Funcoes;
using System.Xml.Serialization;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public class PSA_Usuario
    {
        private string command = string.Empty;
        private string name = string.Empty;
        private string login = string.Empty;
        private string passWord = string.Empty;
        private string alternative_Identifier = string.Empty;
        private string agent_Type = string.Empty;
        private string active = string.Empty;


        public string Command { get => command; set => command = value; }
        public string Name { get => name; set => name = value; }
        public string Login { get => login; set => login = value; }
        public string PassWord { get => passWord; set => passWord = value; }
        public string Alternative_Identifier { get => alternative_Identifier; set => alternative_Identifier = value; }
        public string Agent_Type { get => agent_Type; set => agent_Type = value; }
        public string Active { get => active; set => active = value; }

        public PSA_Usuario()
        {
        }

        /// <summary>
        /// The line puts Login third and PassWord fourth, between Name and Alternative_Identifier,
        /// with PassWord written as stored. Any reordering here moves the position of every later
        /// field.
        /// </summary>
        public override string ToString()
        {
            string Retorno = "";
            Retorno += Command + ";";
            Retorno += Name + ";";
            Retorno += Login + ";";
            Retorno += PassWord + ";";
            Retorno += Alternative_Identifier + ";";
            Retorno += Agent_Type + ";";
            Retorno += Active;

            return Texto.Remover_Acentos(Retorno);
        }
        
    }
}
