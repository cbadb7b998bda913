/*
 * Holds the lot header record for segment J and renders it as one fixed-width text line. The
 * defaults give operation "C", payment type FORNECEDORES, form Boleto_Itau and lot version "030",
 * so a caller overrides only what differs. The caller then fills the company, account and address
 * fields and the inherited Controle_ values, and calls ToString. ToString appends every field in
 * layout order, 240 characters by the requested widths, and passes the line through
 * Textos.Remover_Acentos. Nothing validates the values.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240
{
    public class clsSegmento_J_Header:clsControle
    {
        /// <summary>
        /// Written as given in a one-character slot; the default is "C".
        /// </summary>
        private string myTipo_Operacao = "C";
        /// <summary>
        /// Both enums are written as their numeric values in two-character slots, so the defaults
        /// give "20" and "30".
        /// </summary>
        private clsTipos_Enum.eTipo_Pagamento myTipo_Pagamento = clsTipos_Enum.eTipo_Pagamento.FORNECEDORES;
        private clsTipos_Enum.eForma_Pagamento myForma_Pagamento = clsTipos_Enum.eForma_Pagamento.Boleto_Itau;
        /// <summary>
        /// Kept as text so the leading zero of "030" survives, where an int would print "30".
        /// </summary>
        private string myVersao_Lote = "030";
        private string myBrancos_1 = string.Empty;
        /// <summary>
        /// Written as one digit from the eTipo_Inscricao value, so the CNPJ default gives "2".
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao myTipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        /// <summary>
        /// Fills the 14-character slot that follows the inscription type, the same width the file
        /// header gives Cnpj.
        /// </summary>
        private string myIE = string.Empty;
        private string myBrancos_2 = string.Empty;
        /// <summary>
        /// Agency, filler, account, filler and DAC_Agencia take 5, 1, 12, 1 and 1 characters, the
        /// same widths as the account block of the file header.
        /// </summary>
        private string myNumero_Agencia = string.Empty;
        private string myBrancos_3 = string.Empty;
        private string myNumero_CC = string.Empty;
        private string myBrancos_4 = string.Empty;
        private string myDAC_Agencia = string.Empty;
        private string myNome_Empresa = string.Empty;
        private string myFinalidade_Lote_Pagamento = string.Empty;
        private string myHistorico_Complemento = string.Empty;
        /// <summary>
        /// The six Endereco_ fields are written in order as 30, 5, 15, 20, 8 and 2 characters, 80
        /// columns in all.
        /// </summary>
        private string myEndereco_Logradouro = string.Empty;
        private string myEndereco_Numero = string.Empty;
        private string myEndereco_Complemento = string.Empty;
        private string myEndereco_Cidade = string.Empty;
        private string myEndereco_CEP = string.Empty;
        private string myEndereco_UF = string.Empty;
        private string myBrancos_5 = string.Empty;
        private string myCodigo_Ocorrencia = string.Empty;

        #region Propriedades
        public string Tipo_Operacao { get => myTipo_Operacao; set => myTipo_Operacao = value; }
        public clsTipos_Enum.eTipo_Pagamento Tipo_Pagamento { get => myTipo_Pagamento; set => myTipo_Pagamento = value; }
        public clsTipos_Enum.eForma_Pagamento Forma_Pagamento { get => myForma_Pagamento; set => myForma_Pagamento = value; }
        public string Versao_Lote { get => myVersao_Lote; set => myVersao_Lote = value; }
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }
        public clsTipos_Enum.eTipo_Inscricao Tipo_Inscricao { get => myTipo_Inscricao; set => myTipo_Inscricao = value; }
        public string IE { get => myIE; set => myIE = value; }
        public string Brancos_2 { get => myBrancos_2; set => myBrancos_2 = value; }
        public string Numero_Agencia { get => myNumero_Agencia; set => myNumero_Agencia = value; }
        public string Brancos_3 { get => myBrancos_3; set => myBrancos_3 = value; }
        public string Numero_CC { get => myNumero_CC; set => myNumero_CC = value; }
        public string Brancos_4 { get => myBrancos_4; set => myBrancos_4 = value; }
        public string DAC_Agencia { get => myDAC_Agencia; set => myDAC_Agencia = value; }
        public string Nome_Empresa { get => myNome_Empresa; set => myNome_Empresa = value; }
        public string Finalidade_Lote_Pagamento { get => myFinalidade_Lote_Pagamento; set => myFinalidade_Lote_Pagamento = value; }
        public string Historico_Complemento { get => myHistorico_Complemento; set => myHistorico_Complemento = value; }
        public string Endereco_Logradouro { get => myEndereco_Logradouro; set => myEndereco_Logradouro = value; }
        public string Endereco_Numero { get => myEndereco_Numero; set => myEndereco_Numero = value; }
        public string Endereco_Complemento { get => myEndereco_Complemento; set => myEndereco_Complemento = value; }
        public string Endereco_Cidade { get => myEndereco_Cidade; set => myEndereco_Cidade = value; }
        public string Endereco_CEP { get => myEndereco_CEP; set => myEndereco_CEP = value; }
        public string Endereco_UF { get => myEndereco_UF; set => myEndereco_UF = value; }
        public string Brancos_5 { get => myBrancos_5; set => myBrancos_5 = value; }
        public string Codigo_Ocorrencia { get => myCodigo_Ocorrencia; set => myCodigo_Ocorrencia = value; }



        #endregion
        /// <summary>
        /// Each step fills the next columns, so the order here is the layout. Resizing or moving
        /// one field shifts all later ones, and the widths sum to 240.
        /// </summary>
        public override string ToString()
        {
            string t = string.Empty;
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myTipo_Operacao, 1, ' ');
            // Every eTipo_Pagamento value (10 to 98) and both eForma_Pagamento values (30 and 31)
            // print as exactly two digits, matching the widths here.
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Pagamento).ToString(), 2);
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myForma_Pagamento).ToString(), 2);
            t += Textos.Pegar_Texto_Largura_Fixa(myVersao_Lote, 3, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 1, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Inscricao).ToString(), 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myIE, 14, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_2, 20, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myNumero_Agencia, 5, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_3, 1, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myNumero_CC, 12, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_4, 1, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myDAC_Agencia, 1, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30, ' ');
            // Finalidade_Lote_Pagamento and Historico_Complemento take 30 and 10 characters, both
            // with ' ' as fill.
            t += Textos.Pegar_Texto_Largura_Fixa(myFinalidade_Lote_Pagamento, 30, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myHistorico_Complemento, 10, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myEndereco_Logradouro, 30, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myEndereco_Numero, 5, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myEndereco_Complemento, 15, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myEndereco_Cidade, 20, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myEndereco_CEP, 8, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myEndereco_UF, 2, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_5, 8, ' ');
            // Codigo_Ocorrencia closes the line in ten characters, as it does in segment J and its
            // trailer.
            t += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Ocorrencia, 10, ' ');
            return Textos.Remover_Acentos(t);
        }
    }
}
