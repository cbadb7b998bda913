/*
 * Represents one "0240" pipe-delimited record made of a code, description, department code and
 * registration date, written out by ToString.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0240
    {


        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Codigo_Departamento { get; set; }
        public DateTime? Data_Cadastro { get; set; }

        public string Identificacao_Registro { get; private set; } = "0240";

        // Converte o objeto em uma string de acordo com o padrão do layout
        public override string ToString()
        {
            // The date uses invariant dd/MM/yyyy, so 5 March 2024 becomes "05/03/2024". A null
            // date leaves the final field empty, and the record then ends with "||".
            return
                "|" + Identificacao_Registro + "|" +
                Codigo + "|" +
                Descricao + "|" +
                Codigo_Departamento + "|" +
                Data_Cadastro?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
      
        }
    }
}
