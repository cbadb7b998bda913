namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Registro trailler de arquivo C240
    /// </summary>
    public class clsRetorno_Trailler_Arquivo : clsControle
    {
        /// <summary>
        /// Campo reservado do arquivo
        /// </summary>
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Campo reservado do arquivo
        /// </summary>
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// Quantidade de lotes no arquivo
        /// </summary>
        public decimal Totais_Qtde_Lotes { get { return myTotais_Qtde_Lotes; } set { myTotais_Qtde_Lotes = value; } }
        /// <summary>
        /// Counts are held as decimal but written with zero decimals into six positions each. Lots
        /// go in 018-023, records in 024-029 and reconciled accounts in 030-035.
        /// </summary>
        private decimal myTotais_Qtde_Lotes = 0;
        /// <summary>
        /// Quantidade de Registro do arquivo
        /// </summary>
        public decimal Totais_Qtde_Registros { get { return myTotais_Qtde_Registros; } set { myTotais_Qtde_Registros = value; } }
        private decimal myTotais_Qtde_Registros = 0;
        /// <summary>
        /// Quantidade de Contas conciliadas
        /// </summary>
        public decimal Totais_Qtde_Contas_Concil { get { return myTotais_Qtde_Contas_Concil; } set { myTotais_Qtde_Contas_Concil = value; } }
        private decimal myTotais_Qtde_Contas_Concil = 0;

        public clsRetorno_Trailler_Arquivo() { }

        /// <summary>
        /// Converte as informações do registro em uma string para salvar no arquivo
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The widths add up to 240: 3+4+1+9+6+6+6+205. Both reserved fields have no setters,
            // so positions 009-017 and 036-240 always come from empty strings.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(string.Empty
                    // Campo 001 a 003 --> Controle SICOOB
                    + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3)
                    // Campo 004 a 007 --> Controle Lote do arquivo
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                    // Campo 008 a 008 --> Controle Registro do arquivo
                    + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)
                    // Campo 009 a 017 -> Uso exclusivo do CNAB
                    + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9)
                    // Campo 018 a 023 -> Quantidade de lotes no arquivo
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6)
                    // Campo 024 a 029 -> Quantidade de registros no arquivo
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6)
                    // Campo 030 a 035 -> Quantidade de contas para Conciliação
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6)
                    // Campo 036 a 240 -> Uso exclusivo
                    + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ')
            );
        }
    }
}
