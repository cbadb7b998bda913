/*
 * Holds one 1082 record for a document issued by a fiscal device and renders it as a
 * pipe-delimited line. The model enum prints as its number, and absent values leave empty fields.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1082
    {
        public string Identificacao_Registro { get; private set; } = "1082";

        public ModeloDocumento? Modelo { get; set; }
        public int? Maquina_ECF { get; set; }
        public int? Caixa { get; set; }
        public int? Documento { get; set; }
        public DateTime? Emissao { get; set; }
        public string Numero_SAT { get; set; }
        public string Chave_CFe { get; set; }

        public Registro_1082() { }

        public override string ToString()
        {
            string str = "";
            str += ("|" + (Identificacao_Registro) + "|");
            // The model prints as its assigned number, so CupomFiscal gives "22". These codes come
            // from this nested enum, not from the one in Registro_1081.
            str += ((int?)Modelo + "|");
            // Each int? prints without padding, and null leaves the field empty.
            str += ((Maquina_ECF?.ToString()) + "|");
            str += ((Caixa?.ToString()) + "|");
            str += ((Documento?.ToString()) + "|");
            // The date uses day/month/year with "/" under any culture. Null leaves the field
            // empty.
            str += ((Emissao?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)) + "|");
            str += ((Numero_SAT) + "|");
            str += ((Chave_CFe) + "|");
            return str;
        }

        public enum ModeloDocumento
        {
            NotaFiscalVendaConsumidor = 2, 
            CupomFiscal = 22, 
            BilhetePassagemECF = 33, 
            NotaFiscalVendaConsumidorOnline = 37
        }
    }
}
