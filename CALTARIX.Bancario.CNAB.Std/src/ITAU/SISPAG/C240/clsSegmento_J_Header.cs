/*
 * Writes the header record of a payment batch as one fixed-width text line. Bank code, batch
 * number and record type come from clsControle and go first. The class's own settable fields
 * follow, each in a fixed order with a fixed width. Fields left unset go out as the defaults
 * below, and enum codes are written as their numbers. The widths passed add up to 240, and the
 * finished line is passed through Texto.Remover_Acentos.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    public class clsSegmento_J_Header : clsControle
    {
        /// <summary>
        /// Defaults written when the caller sets nothing: operation "C", payment type FORNECEDORES
        /// (20), form Boleto_Itau (30), version "030" and inscription type CNPJ (2).
        /// </summary>
        private string myTipo_Operacao = "C";
        private clsTipos_Enum.eTipo_Pagamento myTipo_Pagamento = clsTipos_Enum.eTipo_Pagamento.FORNECEDORES;
        private clsTipos_Enum.eForma_Pagamento myForma_Pagamento = clsTipos_Enum.eForma_Pagamento.Boleto_Itau;
        private string myVersao_Lote = "030";
        /// <summary>
        /// Brancos_n fields are filler; they stay empty unless set and are passed to the width
        /// routine with a blank pad character.
        /// </summary>
        private string myBrancos_1 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao myTipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        /// <summary>
        /// Goes into the 14-character slot right after the one-digit Tipo_Inscricao code.
        /// </summary>
        private string myIE = string.Empty;
        private string myBrancos_2 = string.Empty;
        private string myNumero_Agencia = string.Empty;
        private string myBrancos_3 = string.Empty;
        /// <summary>
        /// The account number is followed by one filler position and then DAC_Agencia, so that
        /// digit is written after the account, not next to the agency.
        /// </summary>
        private string myNumero_CC = string.Empty;
        private string myBrancos_4 = string.Empty;
        private string myDAC_Agencia = string.Empty;
        /// <summary>
        /// Company name and lot purpose are 30 characters each in the line.
        /// </summary>
        private string myNome_Empresa = string.Empty;
        private string myFinalidade_Lote_Pagamento = string.Empty;
        private string myHistorico_Complemento = string.Empty;
        private string myEndereco_Logradouro = string.Empty;
        private string myEndereco_Numero = string.Empty;
        private string myEndereco_Complemento = string.Empty;
        private string myEndereco_Cidade = string.Empty;
        /// <summary>
        /// CEP is passed as text with width 8, so the caller decides its format.
        /// </summary>
        private string myEndereco_CEP = string.Empty;
        private string myEndereco_UF = string.Empty;
        private string myBrancos_5 = string.Empty;
        /// <summary>
        /// Written as the last 10 characters of the line.
        /// </summary>
        private string myCodigo_Ocorrencia = string.Empty;

        /// <summary>
        /// All state comes from the field initializers above.
        /// </summary>
        public clsSegmento_J_Header()
        {
        }

        public string Tipo_Operacao
        {
            get { return myTipo_Operacao; }
            set { myTipo_Operacao = value; }
        }

        /// <summary>
        /// Only the enum's numeric value is written, so any value cast into the enum goes out as
        /// its number.
        /// </summary>
        public clsTipos_Enum.eTipo_Pagamento Tipo_Pagamento
        {
            get { return myTipo_Pagamento; }
            set { myTipo_Pagamento = value; }
        }

        public clsTipos_Enum.eForma_Pagamento Forma_Pagamento
        {
            get { return myForma_Pagamento; }
            set { myForma_Pagamento = value; }
        }

        public string Versao_Lote
        {
            get { return myVersao_Lote; }
            set { myVersao_Lote = value; }
        }

        public string Brancos_1
        {
            get { return myBrancos_1; }
            set { myBrancos_1 = value; }
        }

        /// <summary>
        /// Written as one digit: NAO 0, CPF 1, CNPJ 2.
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao Tipo_Inscricao
        {
            get { return myTipo_Inscricao; }
            set { myTipo_Inscricao = value; }
        }

        public string IE
        {
            get { return myIE; }
            set { myIE = value; }
        }

        public string Brancos_2
        {
            get { return myBrancos_2; }
            set { myBrancos_2 = value; }
        }

        public string Numero_Agencia
        {
            get { return myNumero_Agencia; }
            set { myNumero_Agencia = value; }
        }

        public string Brancos_3
        {
            get { return myBrancos_3; }
            set { myBrancos_3 = value; }
        }

        public string Numero_CC
        {
            get { return myNumero_CC; }
            set { myNumero_CC = value; }
        }

        public string Brancos_4
        {
            get { return myBrancos_4; }
            set { myBrancos_4 = value; }
        }

        public string DAC_Agencia
        {
            get { return myDAC_Agencia; }
            set { myDAC_Agencia = value; }
        }

        public string Nome_Empresa
        {
            get { return myNome_Empresa; }
            set { myNome_Empresa = value; }
        }

        public string Finalidade_Lote_Pagamento
        {
            get { return myFinalidade_Lote_Pagamento; }
            set { myFinalidade_Lote_Pagamento = value; }
        }

        public string Historico_Complemento
        {
            get { return myHistorico_Complemento; }
            set { myHistorico_Complemento = value; }
        }

        public string Endereco_Logradouro
        {
            get { return myEndereco_Logradouro; }
            set { myEndereco_Logradouro = value; }
        }

        public string Endereco_Numero
        {
            get { return myEndereco_Numero; }
            set { myEndereco_Numero = value; }
        }

        public string Endereco_Complemento
        {
            get { return myEndereco_Complemento; }
            set { myEndereco_Complemento = value; }
        }

        public string Endereco_Cidade
        {
            get { return myEndereco_Cidade; }
            set { myEndereco_Cidade = value; }
        }

        public string Endereco_CEP
        {
            get { return myEndereco_CEP; }
            set { myEndereco_CEP = value; }
        }

        public string Endereco_UF
        {
            get { return myEndereco_UF; }
            set { myEndereco_UF = value; }
        }

        public string Brancos_5
        {
            get { return myBrancos_5; }
            set { myBrancos_5 = value; }
        }

        public string Codigo_Ocorrencia
        {
            get { return myCodigo_Ocorrencia; }
            set { myCodigo_Ocorrencia = value; }
        }

        /// <summary>
        /// Fields are appended strictly in layout order, so moving or resizing one line shifts
        /// every later column.
        /// </summary>
        public override string ToString()
        {
            string sTexto = string.Empty;
            // The batch number goes through the numeric routine, with width 4 and pad character
            // '0'; the other two control fields go in as text.
            sTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            sTexto += Texto.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, (char)'0');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myTipo_Operacao, 1, (char)' ');
            // Enums are cast to int and written as text: FORNECEDORES becomes "20" and Boleto_Itau
            // "30". No pad character is passed for these.
            sTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Pagamento).ToString(), 2);
            sTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myForma_Pagamento).ToString(), 2);
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myVersao_Lote, 3, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 1, (char)' ');
            // The inscription type fills position 18, and IE then runs to position 32.
            sTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Inscricao).ToString(), 1);
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myIE, 14, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 20, (char)' ');
            // Agency (5) ends at 57, account (12) at 70 and DAC_Agencia at 72.
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myNumero_Agencia, 5, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myBrancos_3, 1, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myNumero_CC, 12, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myBrancos_4, 1, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myDAC_Agencia, 1, (char)' ');
            // Company name and lot purpose together end at position 132.
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myFinalidade_Lote_Pagamento, 30, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myHistorico_Complemento, 10, (char)' ');
            // The address block runs from 143 to 222, and filler takes it to 230.
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Logradouro, 30, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Numero, 5, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Complemento, 15, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Cidade, 20, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myEndereco_CEP, 8, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myEndereco_UF, 2, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myBrancos_5, 8, (char)' ');
            // The occurrence code closes the line at position 240.
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Ocorrencia, 10, (char)' ');

            // Applied once to the whole assembled line, so every text field, address included,
            // passes through it.
            sTexto = CALTARIX.Funcoes.Texto.Remover_Acentos(sTexto);

            return sTexto;
        }
    }
}
