/*
 * Holds one D010 line with a CNPJ that is validated, then stored in cleaned form, and written as
 * the second pipe-delimited field.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_D010
    {
        private string mvarREG;
        private string mvarCNPJ;
        public Registro_D010()
        {
            mvarREG = "D010";
        }
        public string CNPJ
        {
            get
            {
                return mvarCNPJ;
            }
            set
            {
                // An empty string is ignored and leaves any earlier CNPJ in place, so an unset
                // CNPJ renders as an empty field.
                if (value != string.Empty)
                {
                    if (!Funcoes.Documentos.Eh_CNPJ_Valido(value))
                    {
                        throw new System.Exception("CNPJ Inválido");
                    }
                    // What is stored, and later returned by the getter, is the result of
                    // Limpar_CNPJ_CPF, not the text as passed.
                    mvarCNPJ = Funcoes.Documentos.Limpar_CNPJ_CPF(value);
                }
            }
        }

        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                this.mvarCNPJ + "|";
        }
    }
}
