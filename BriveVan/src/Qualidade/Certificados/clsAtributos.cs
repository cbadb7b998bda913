/*
 * Holds four text values for one attribute, each starting as an empty string instead of null.
 */
using System;

namespace BriveVan.Qualidade.Certificados
{
    public class clsAtributos
    {
        public string Nome { get; set; } = String.Empty;
        public string Formula_RPT { get; set; } = String.Empty;
        public string Valor_Padrao { get; set; } = String.Empty;
        public string Especificacao { get; set; } = String.Empty;


    }
}
