/*
 * Describes one document linked to an entry-book record, backed by either an own note or a
 * third-party note. Origem, Numero and Emitente_Destinatario are derived from whichever note is
 * set. The own note takes precedence when both are set. Numero and Emitente_Destinatario can be
 * overridden by an explicit value. A null or whitespace override falls back to the note, and
 * "<DESCONHECIDO>" is returned when nothing matches.
 */
using System;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    public class Livro_Fiscal_Entrada_C113
    {
        public string Origem
        {
            get
            {
                if (Nota_Fiscal_Propria != null)
                    return "NF Própria";
                else if (Nota_Fiscal_Terceiros != null) 
                    return "NF de Terceiros";
                else
                    return "<DESCONHECIDO>";
            }
        }

        private string myNumero = string.Empty;
        public string Numero
        {
            get
            {
                // A set value wins only if it is not null or whitespace. For example, setting "  "
                // and then attaching an own note numbered "123" makes the getter return "123".
                if (!myNumero.IsNullOrWhiteSpace())
                    return myNumero;
                else if (Nota_Fiscal_Propria != null)
                    return Nota_Fiscal_Propria.Numero;
                else if (Nota_Fiscal_Terceiros != null)
                    return Nota_Fiscal_Terceiros.Numero;
                else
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
                else if (Nota_Fiscal_Propria != null)
                {
                    // For an own note, the name comes from the recipient: the client's Fantasia if
                    // it is a client, otherwise the supplier's Fantasia if it is a supplier. For a
                    // third-party note, it comes from the emitter.
                    if (Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                        return Nota_Fiscal_Propria.Destinatario.Cliente.Fantasia;
                    else if (Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                        return Nota_Fiscal_Propria.Destinatario.Fornecedor.Fantasia;
                    else
                        return "<DESCONHECIDO>";
                }
                else if (Nota_Fiscal_Terceiros != null)
                    return Nota_Fiscal_Terceiros.Emitente.Emitente_Fantasia;
                else
                    return "<DESCONHECIDO>";
            }

            set
            {
                myEmitente_Destinatario = value;
            }
        }

        public Objetos.clsNota_Fiscal_Propria Nota_Fiscal_Propria { get; set; }
        public Objetos.clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros { get; set; }

        public int ID { get; set; } = Int32.MinValue;

        public string Pkey { get; set; } = string.Empty;
    }
}
