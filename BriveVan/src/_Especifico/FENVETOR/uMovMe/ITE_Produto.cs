/*
 * Holds one product record: command, description, identifier, subgroup and active flag. ToString
 * writes these in that order as a semicolon-separated line with no trailing separator, returned
 * through Texto.Remover_Acentos.
 */
using CALTARIX.Funcoes;
using System.Xml.Serialization;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public class ITE_Produto
    {
        private string command = string.Empty;
        private string description = string.Empty;
        private string alternative_Identifier = string.Empty;
        private string subGroup = string.Empty;
        private string active = string.Empty;


        public string Command { get => command; set => command = value; }
        public string Description { get => description; set => description = value; }
        public string Alternative_Identifier { get => alternative_Identifier; set => alternative_Identifier = value; }
        public string SubGroup { get => subGroup; set => subGroup = value; }
        public string Active { get => active; set => active = value; }

        public ITE_Produto()
        {
        }

        /// <summary>
        /// All five fields are strings that default to empty. An unset product therefore still
        /// yields four separators, ";;;;", before Texto.Remover_Acentos runs.
        /// </summary>
        public override string ToString()
        {
            string Retorno = "";
            Retorno += Command + ";";
            Retorno += Description + ";";
            Retorno += Alternative_Identifier + ";";
            Retorno += SubGroup + ";";
            Retorno += Active;

            return Texto.Remover_Acentos(Retorno);
        }
        
    }
}
