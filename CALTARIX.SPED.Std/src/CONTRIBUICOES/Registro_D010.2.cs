/*
 * Holds one CNPJ for block D and writes it as the D010 line, without accent removal.
 */
using System;
using CALTARIX.Funcoes;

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
            get => mvarCNPJ;
            set
            {
                // An empty string is skipped, so the previous value stays; on a new record that is
                // null, and the line becomes |D010||. Any other input is validated as passed and
                // then stored as the result of Texto.Pegar_Numeros.
                if (value != string.Empty)
                {
                    if (!Documentos.Eh_CNPJ_Valido(value))
                        throw new Exception("CNPJ Inválido");
                    mvarCNPJ = Texto.Pegar_Numeros(value);
                }
            }
        }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarCNPJ + "|";
            return line;
        }
    }
}
