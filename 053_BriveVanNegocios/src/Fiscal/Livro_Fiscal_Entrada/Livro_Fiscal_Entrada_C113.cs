/*
 * Describes a document linked through either an own-invoice object or a third-party invoice
 * object, and derives its origin, number and counterpart name from whichever one is set. Numero
 * and Emitente_Destinatario can also be assigned directly, and a non-blank assigned value takes
 * precedence over the linked invoice.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using EVRANO;
using CALTARIX.Std.Extensions;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    public class Livro_Fiscal_Entrada_C113
    {
        public int ID { get; set; } = int.MinValue;
        public string Pkey { get; set; } = string.Empty;

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria { get; set; }
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros { get; set; }

        public string Origem
        {
            get
            {
                // The own invoice is checked first, so if both objects are set the origin reads
                // "NF Própria".
                if (this.Nota_Fiscal_Propria != null)
                    return "NF Própria";

                if (this.Nota_Fiscal_Terceiros != null)
                    return "NF de Terceiros";

                return "<DESCONHECIDO>";
            }
        }

        private string myNumero = string.Empty;
        public string Numero
        {
            get
            {
                // Blank or whitespace overrides fall through to the linked invoice. For example,
                // after Numero = "" the getter returns the own invoice's Numero.
                if (!myNumero.IsNullOrWhiteSpace())
                    return myNumero;

                if (this.Nota_Fiscal_Propria != null)
                    return Nota_Fiscal_Propria.Numero;

                if (this.Nota_Fiscal_Terceiros != null)
                    return this.Nota_Fiscal_Terceiros.Numero;

                return "<DESCONHECIDO>";
            }
            set
            {
                myNumero = value;
            }
        }

        private string myEmitente_Destinatario = string.Empty;
        public string Emitente_Destinatario
        {
            get
            {
                if (!myEmitente_Destinatario.IsNullOrWhiteSpace())
                    return myEmitente_Destinatario;

                // For an own invoice, the name comes from its Destinatario, with the client's
                // Fantasia tried before the supplier's. If the Destinatario is neither, the result
                // is "<DESCONHECIDO>" and the third-party invoice is never consulted.
                if (this.Nota_Fiscal_Propria != null)
                {
                    if (this.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                        return Nota_Fiscal_Propria.Destinatario.Cliente.Fantasia;
                    if (this.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                        return Nota_Fiscal_Propria.Destinatario.Fornecedor.Fantasia;

                    return "<DESCONHECIDO>";
                }

                if (this.Nota_Fiscal_Terceiros != null)
                    return this.Nota_Fiscal_Terceiros.Emitente.Emitente_Fantasia;

                return "<DESCONHECIDO>";
            }
            set
            {
                myEmitente_Destinatario = value;
            }
        }

    }
}
