/*
 * Holds one client location: identifier, description, active flag and a postal address split into
 * country, state, city, neighborhood, street type, street, number and zip code. ToString renders
 * these as a fourteen-field semicolon-separated line returned through Texto.Remover_Acentos. The
 * output follows the property order, with geoCoordinate and streetComplement appended last.
 */
using CALTARIX.Funcoes;
using System.Xml.Serialization;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public class LOC_Cliente
    {
        private string command = string.Empty;
        private string alternativeIdentifier = string.Empty;
        private string description = string.Empty;
        private string active = string.Empty;
        private string country = string.Empty;
        private string state = string.Empty;
        private string city = string.Empty;
        private string cityNeighborhood = string.Empty;
        private string streetType = string.Empty;
        private string street = string.Empty;
        private string streetNumber = string.Empty;
        private string zipCode = string.Empty;

        public string Command { get => command; set => command = value; }
        public string AlternativeIdentifier { get => alternativeIdentifier; set => alternativeIdentifier = value; }
        public string Description { get => description; set => description = value; }
        public string Active { get => active; set => active = value; }
        public string Country { get => country; set => country = value; }
        public string State { get => state; set => state = value; }
        public string City { get => city; set => city = value; }
        public string CityNeighborhood { get => cityNeighborhood; set => cityNeighborhood = value; }
        public string StreetType { get => streetType; set => streetType = value; }
        public string Street { get => street; set => street = value; }
        public string StreetNumber { get => streetNumber; set => streetNumber = value; }
        public string ZipCode { get => zipCode; set => zipCode = value; }
        /// <summary>
        /// Unlike the other members, these two are auto-properties with lowercase names. They
        /// default to empty and fill the last two output fields.
        /// </summary>
        public string geoCoordinate { get; set; } = string.Empty;
        public string streetComplement { get; set; } = string.Empty;

        public LOC_Cliente()
        {
        }

        /// <summary>
        /// Each value is appended unquoted, so a street or description that contains ';' adds extra
        /// fields to the line. A client with every field empty gives thirteen separators and
        /// nothing else.
        /// </summary>
        public override string ToString()
        {
            string Retorno = "";
            Retorno += Command + ";";
            Retorno += AlternativeIdentifier + ";";
            Retorno += Description + ";";
            Retorno += Active + ";";
            Retorno += Country + ";";
            Retorno += State + ";";
            Retorno += City + ";";
            Retorno += CityNeighborhood + ";";
            Retorno += StreetType + ";";
            Retorno += Street + ";";
            Retorno += StreetNumber + ";";
            Retorno += ZipCode + ";";
            Retorno += geoCoordinate + ";";
            Retorno += streetComplement;

            return Texto.Remover_Acentos(Retorno);
        }
    }
}
