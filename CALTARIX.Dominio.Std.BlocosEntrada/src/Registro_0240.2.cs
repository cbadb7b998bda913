/*
 * Holds a record of Codigo, Descricao, Codigo_Departamento and Data_Cadastro after a fixed
 * identifier, and renders them as one pipe-delimited line in that order.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0240
    {
        public string Identificacao_Registro { get; private set; } = "0240";
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Codigo_Departamento { get; set; }
        public DateTime? Data_Cadastro { get; set; }

        public Registro_0240()
        {

        }

        public override string ToString()
        {
            // Null text fields add nothing, so an empty record prints "|0240|||||", keeping all
            // five fields in place.
            var linha = "|";
            linha += this.Identificacao_Registro + "|";
            linha += this.Codigo?.ToString() + "|";
            linha += this.Descricao + "|";
            linha += this.Codigo_Departamento?.ToString() + "|";
            // The date uses dd/MM/yyyy with "/" under any culture. A null date leaves the last
            // field empty, giving "...|Codigo_Departamento||".
            linha += this.Data_Cadastro?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
            return linha;
        }
    }
}
