namespace BriveVan.Negocios.Integracao.Despesa_Cartao
{
    /// <summary>
    /// VExpenses.
    /// 
    /// O relatório já traz o valor com sinal.
    /// </summary>
    public class Leitor_VExpenses : Leitor_Despesa_Cartao
    {
        #region Descritores do layout
        /// <summary>
        /// Not used in the transfers. The transfer Documento comes from Nome_Fonte.
        /// </summary>
        public override string Sigla_Documento => "VEX";

        /// <summary>
        /// Becomes "VEXPENSES" in the transfer's Documento.
        /// </summary>
        public override string Nome_Fonte => "VExpenses";

        // A fonte grava "-" onde o campo está vazio.
        protected override string Texto_Sem_Valor => "-";
        #endregion

        #region Tradução da linha
        // Linha sem Transacao é descartada.
        protected override bool Descartar(string sTransacao)
        {
            // A cell holding only "-" also reaches here as empty through Texto_Sem_Valor, so it is
            // discarded as well.
            return sTransacao == string.Empty;
        }

        // VExpenses já estampa o sinal em Valor: fica como veio.
        protected override decimal Ajustar_Valor(decimal dValor, Despesa_Cartao_Importacao.eNatureza natureza)
        {
            // A purchase that arrives positive stays positive here, unlike the base reader.
            return dValor;
        }

        // Tipo não reconhecido fica reprovado, com a mensagem em sErro.
        protected override bool Traduzir_Natureza(string sTipo, out Despesa_Cartao_Importacao.eNatureza natureza, out string sErro)
        {
            sErro = string.Empty;

            // The match is exact and case-sensitive on the trimmed text; "compra" falls to
            // default.
            switch (sTipo)
            {
                case "Compra":
                    natureza = Despesa_Cartao_Importacao.eNatureza.Despesa;
                    return true;

                case "Taxa":
                    natureza = Despesa_Cartao_Importacao.eNatureza.Taxa;
                    return true;

                // Only this type yields Carga, the nature of card-funding lines.
                case "Transferência":
                    natureza = Despesa_Cartao_Importacao.eNatureza.Carga;
                    return true;

                case "Estorno":
                case "Estorno de taxa":
                    natureza = Despesa_Cartao_Importacao.eNatureza.Estorno;
                    return true;

                // Incremento is accepted and marked Ignorar. An unknown type also gets Ignorar but
                // fails with a message.
                case "Incremento":
                    natureza = Despesa_Cartao_Importacao.eNatureza.Ignorar;
                    return true;

                default:
                    natureza = Despesa_Cartao_Importacao.eNatureza.Ignorar;

                    sErro = sTipo == string.Empty
                        ? "Tipo não informado."
                        : "Tipo desconhecido: \"" + sTipo + "\".";

                    return false;
            }
        }
        #endregion
    }
}
