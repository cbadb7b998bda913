/*
 * Base class for payroll file readers. Each subclass declares its format, its file-dialog filter
 * and how to read a path into a Leitura. Pegar maps a layout id to a reader, returning a CNAB240
 * reader for 110 and null for any other id. Protected helpers extract digits and truncate text.
 */
using BriveVan.Objetos;
using System;
using System.Linq;


namespace BriveVan.Negocios.Integracao.Folha_Pagamento
{
    public abstract class Leitor_Folha_Pagamento
    {
        public const int cntLayout_CNAB240_BB = 110;

        protected const int cntTamanho_Chave = 64;
        protected const int cntTamanho_Codigo = 20;
        protected const int cntTamanho_Nome = 120;
        protected const int cntTamanho_Aviso = 500;

        public abstract eFormato Formato { get; }

        public abstract String Filtro_Arquivo { get; }

        public abstract Folha_Pagamento_Importacao.Leitura Ler(String sCaminho);

        public static Leitor_Folha_Pagamento Pegar(Int32 iLayout_ID)
        {
            if (iLayout_ID == cntLayout_CNAB240_BB)
            {
                return new Leitor_CNAB240_BB();
            }

            return null;
        }


        protected static String Digitos(String sTexto)
        {
            // Keeps only digit characters, and null becomes an empty string.
            return new String((sTexto ?? String.Empty).Where(Char.IsDigit).ToArray());
        }


        protected static String Digitos_Sem_Zeros(String sTexto)
        {
            // "0012" becomes "12", and an all-zero value becomes an empty string.
            return Digitos(sTexto).TrimStart('0');
        }


        protected static String Cortar(String sTexto, Int32 iTamanho)
        {
            // Longer text is cut to its first iTamanho characters, so "ABCDE" with 3 gives "ABC".
            if (sTexto.Length > iTamanho)
            {
                return sTexto.Substring(0, iTamanho);
            }

            return sTexto;
        }


        public enum eFormato
        {
            Texto,
            Planilha
        }
    }
}
