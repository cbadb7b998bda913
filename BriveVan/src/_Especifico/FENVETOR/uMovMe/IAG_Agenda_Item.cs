/*
 * Holds one schedule item, with command, item identifier, parent schedule reference, quantity and
 * note. ToString renders it as a five-field semicolon-separated line, returned through
 * Texto.Remover_Acentos.
 */
using CALTARIX.Funcoes;
using System;
using System.Xml.Serialization;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public class IAG_Agenda_Item
    {
        private string command = string.Empty;
        private string alternative_Identifier_Item = string.Empty;
        private string schedule = string.Empty;
        private decimal cF_qtd = 0;      
        private string cF_obs = string.Empty;

        public string Command { get => command; set => command = value; }
        public string Alternative_Identifier_Item { get => alternative_Identifier_Item; set => alternative_Identifier_Item = value; }
        public string Schedule { get => schedule; set => schedule = value; }
        public decimal CF_qtd { get => cF_qtd; set => cF_qtd = value; }        
        public string CF_obs { get => cF_obs; set => cF_obs = value; }

        public IAG_Agenda_Item()
        {
        }

        public override string ToString()
        {
            string Retorno = "";
            Retorno += Command + ";";
            Retorno += Alternative_Identifier_Item + ";";
            Retorno += Schedule + ";";
            // decimal.ToString uses the current culture, so a comma decimal separator is turned
            // into a dot: 2,5 becomes 2.5. Any scale the decimal carries, as in 2.50, is kept.
            Retorno += CF_qtd.ToString().Replace(',','.') + ";";            
            Retorno += CF_obs;

            return Texto.Remover_Acentos(Retorno);
        }
        
    }
}
