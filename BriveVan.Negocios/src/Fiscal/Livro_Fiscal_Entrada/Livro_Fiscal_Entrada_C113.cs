/*
 * Describes a reference to either an own-issued or a third-party note and derives its origin
 * label, number and counterparty name. A value set directly wins; otherwise it is read from the
 * note, the own note first. "<DESCONHECIDO>" is returned when nothing applies.
 */
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada {
    public class Livro_Fiscal_Entrada_C113 {
        public int ID { get; set; } = int.MinValue;
        public string Pkey { get; set; } = string.Empty;
        private string myNumero = string.Empty;
        private string myEmitente_Destinatario = string.Empty;
        public BriveVan.Objetos.clsNota_Fiscal_Propria Nota_Fiscal_Propria { get; set; }
        public BriveVan.Objetos.clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros { get; set; }
        /// <summary>
        /// The own note is checked first, so with both notes set the label is "NF Própria".
        /// </summary>
        public string Origem {
            get {
                if (Nota_Fiscal_Propria != null)
                    return "NF Própria";
                else
                if (Nota_Fiscal_Terceiros != null)
                    return "NF de Terceiros";

                return "<DESCONHECIDO>";
            }
        }
        public string Numero {
            get {
                // A blank or whitespace-only stored number counts as unset. For example, after
                // Numero = " ", reading returns the linked note's number.
                if (!myNumero.IsNullOrWhiteSpace())
                    return myNumero;
                else
                if (Nota_Fiscal_Propria != null)
                    return Nota_Fiscal_Propria.Numero;
                else
                if (Nota_Fiscal_Terceiros != null)
                    return Nota_Fiscal_Terceiros.Numero;

                return "<DESCONHECIDO>";
            } set {
                myNumero = value;
            }
        }
        public string Emitente_Destinatario {
            get {
                if (!myEmitente_Destinatario.IsNullOrWhiteSpace())
                    return myEmitente_Destinatario;
                else
                if (Nota_Fiscal_Propria != null) {
                    // For an own note the client's fantasia name is preferred over the supplier's.
                    // If the recipient is neither, the placeholder is returned without looking at
                    // a third-party note.
                    if (Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                        return Nota_Fiscal_Propria.Destinatario.Cliente.Fantasia;
                    else
                    if (Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                        return Nota_Fiscal_Propria.Destinatario.Fornecedor.Fantasia;

                    return "<DESCONHECIDO>";
                } else
                if (Nota_Fiscal_Terceiros != null)
                    return Nota_Fiscal_Terceiros.Emitente.Emitente_Fantasia;

                return "<DESCONHECIDO>";
            } set {
                myEmitente_Destinatario = value;
            }
        }
    }
}
