namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C198 - Processo Referenciado
    /// </summary>
    public class Registro_C198
    {
        /// <summary>
        /// Fields start out null. An unset string ends up as an empty field between pipes, because
        /// C# concatenation treats null as empty.
        /// </summary>
        private string mvarREG;
        private string mvarNUM_PROC;
        private Util.eIND_PROC mvarIND_PROC;

        public Registro_C198()
        {
            mvarREG = "C198";
        }

        /// <summary>
        ///  (12) – No mesmo processo um conflito de competência, a mesma informação deverá ser escriturada em ambas 
        ///  escriturações com o mesmo conteúdo e com o mesmo número de processo informados
        /// </summary>
        public string NUM_PROC
        {
            set
            {
                // Trim runs before the 20-character check, so surrounding spaces don't count. A
                // null value throws on Trim. A rejected value leaves the previous one stored.
                value = value.Trim();
                if (value.Length > 20)
                {
                    throw new System.Exception("Tamanho máximo 20 caracteres");
                }
                mvarNUM_PROC = value;
            }
        }
        /// <summary>
        /// (12) Tabela 3.14 - Indicador da origem do processo
        /// </summary>
        public Util.eIND_PROC IND_PROC
        {
            set
            {
                mvarIND_PROC = value;
            }
        }
        /// <summary>
        /// With NUM_PROC "123" and IND_PROC of numeric value 1, this yields "|C198|123|1|" before
        /// Texto.Remover_Acentos is applied.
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
