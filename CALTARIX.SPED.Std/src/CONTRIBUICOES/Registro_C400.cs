namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C400 - Equipamento ECF
    /// </summary>
    public class Registro_C400
    {
        /// <summary>
        /// COD_MOD is held as text, not as the enum, so "2D" reaches the line verbatim. Left unset,
        /// it prints as an empty field.
        /// </summary>
        private string mvarREG;
        private string mvarCOD_MOD;
        private string mvarECF_MOD;
        private string mvarECF_FAB;
        private string mvarECF_CX;

        /// <summary>
        /// (01)	Texto fixo contendo "C400"
        /// </summary>
        public Registro_C400()
        {
            mvarREG = "C400";
        }
        /// <summary>
        /// (02) Código do modelo do documento fiscal, conforme a Tabela 4.1.1- 02 – NOTA FISCAL DE VENDA A CONSUMIDOR OU 2D – CUPOM FISCAL
        /// </summary>
        public eCOD_MOD COD_MOD
        {
            set
            {
                // Maps the enum to the literal codes "02" and "2D". Any other value, such as an
                // out-of-range cast, throws and keeps the previous code.
                if (value == eCOD_MOD.Modelo_02_Nota_Fiscal_de_Venda_a_Consumidor)
                {
                    mvarCOD_MOD = "02";
                }
                else if (value == eCOD_MOD.Modelo_2D_Cupom_Fiscal)
                {
                    mvarCOD_MOD = "2D";
                }
                else
                {
                    throw new System.Exception("Opção inválida");
                }
            }
        }
        /// <summary>
        /// (03) Código do modelo do Equipamento Emissor de Cupom Fiscal – ECF - adotado pelo fabricante do equipamento. 
        /// Exemplos: Código 9002 (2000 bytes), 7007N etc.
        /// </summary>
        public string ECF_MOD
        {
            set
            {
                value = value.Trim();
                if (value.Length > 20)
                {
                    throw new System.Exception("Tamanho máximo 20 caracteres");
                }
                mvarECF_MOD = value;
            }
        }
        /// <summary>
        /// (04) Número de Série de Fabricação do ECF
        /// </summary>
        public string ECF_FAB
        {
            set
            {
                value = value.Trim();
                // The serial number allows 21 characters after trimming, one more than ECF_MOD's
                // 20.
                if (value.Length > 21)
                {
                    throw new System.Exception("Tamanho máximo 21 caracteres");
                }
                mvarECF_FAB = value;
            }
        }
        /// <summary>
        /// (05) Número do Caixa atribuídodo ECF - Número de ordem atribuído ao ECF no estabelecimento usuário. 
        /// No caso de máquina única, utilizar o número 001.
        /// </summary>
        public string ECF_CX
        {
            set
            {
                value = value.Trim();
                // Capped at 3 characters after trimming, so "001" fits. It is kept as text, so its
                // leading zeros survive into the line.
                if (value.Length > 3)
                {
                    throw new System.Exception("Tamanho máximo 3 caracteres");
                }
                mvarECF_CX = value;
            }
        }
        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos(
                   "|" + mvarREG + "|" +
                   this.mvarCOD_MOD + "|" +
                   this.mvarECF_MOD + "|" +
                   this.mvarECF_FAB + "|" +
                   this.mvarECF_CX + "|");
        }
        /// <summary>
        /// The numeric values of this enum never reach the output; only the text mapped in the
        /// COD_MOD setter does.
        /// </summary>
        public enum eCOD_MOD
        {
            Modelo_02_Nota_Fiscal_de_Venda_a_Consumidor = 0,
            Modelo_2D_Cupom_Fiscal = 1
        }
    }
}
