namespace BriveVan.Negocios.Edicao_Planilha {
    /// <summary>
    /// Uma mensagem de validacao, ligada a celula que a causou.
    /// </summary>
    public class Edicao_Planilha_Erro {
        public string Chave {
            get; set;
        } = string.Empty;
        public string Campo {
            get; set;
        } = string.Empty;
        public string Mensagem {
            get; set;
        } = string.Empty;
        public eEdicao_Planilha_Gravidade Gravidade {
            get; set;
        }

        public Edicao_Planilha_Erro() {
        }

        /// <summary>
        /// Null text becomes "". Without an explicit gravity the entry is an Erro and therefore
        /// blocks.
        /// </summary>
        public Edicao_Planilha_Erro(string sChave, string sCampo, string sMensagem, eEdicao_Planilha_Gravidade gravidade = eEdicao_Planilha_Gravidade.Erro) {
            Chave = sChave ?? string.Empty;
            Campo = sCampo ?? string.Empty;
            Mensagem = sMensagem ?? string.Empty;
            Gravidade = gravidade;
        }

        /// <summary>
        /// TRUE quando o erro impede a gravacao. Aviso nao bloqueia.
        /// </summary>
        public bool Bloqueia => Gravidade == eEdicao_Planilha_Gravidade.Erro;
        /// <summary>
        /// Example: "Erro [K1|Preco] mensagem".
        /// </summary>
        public override string ToString() => string.Format("{0} [{1}|{2}] {3}", Gravidade, Chave, Campo, Mensagem);
    }
}
