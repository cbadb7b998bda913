namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C509 - Processo Referenciado
    /// </summary>
    public class Registro_C509
    {
        private string mvarREG;
        private string mvarNUM_PROC;
        private Util.eIND_PROC mvarIND_PROC;

        public Registro_C509()
        {
            mvarREG = "C509";
        }

        /// <summary>
        ///  (12) – No mesmo processo um conflito de competência, a mesma informação deverá ser escriturada em ambas 
        ///  escriturações com o mesmo conteúdo e com o mesmo número de processo informados
        /// </summary>
        public string NUM_PROC
        {
            set
            {
                // Trim precedes the 20-character check, so padding spaces don't count. A null
                // value throws, and a rejected value keeps the previous one.
                value = value.Trim();
                if (value.Length > 20)
                {
                    throw new System.Exception("Tamanho máximo 20 caracteres");
                }
                mvarNUM_PROC = value;
            }
        }
        /// <summary>
        ///  (13) Tabela 3.14 - Indicador da origem do processo
        /// </summary>
        public Util.eIND_PROC IND_PROC
        {
            set
            {
                mvarIND_PROC = value;
            }
        }
        /// <summary>
        /// Same layout as Registro_C198. With NUM_PROC "123" and IND_PROC of numeric value 1, the
        /// line is "|C509|123|1|".
        /// </summary>
        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos(
                   "|" + mvarREG + "|" +
                   this.mvarNUM_PROC + "|" +
                   System.Convert.ToInt16(this.mvarIND_PROC).ToString("0") + "|");
        }
    }
}
