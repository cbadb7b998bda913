/*
 * Builds one fixed-width segment Q text line from the values set on its properties. Most fields
 * are plain get/set pairs with no checks. ToString reads them together with the shared clsServico,
 * which supplies the sequence, segment letter, filler and movement code at the moment of the call.
 * It appends each field at a set width in column order, then removes accents from the whole line.
 * The guarantor number is the one field whose output depends on another field.
 */
using System;
using CALTARIX;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    /// <summary>
    /// One 240-column segment Q line with payer and guarantor identification and address, plus the
    /// correspondent bank's code and number. Running totals: control ends at 17, payer number at
    /// 33, name at 73, address at 113, UF at 153, guarantor name at 209 and correspondent number at
    /// 232.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        /// <summary>
        /// As in segment P, the segment letter and sequence come from this shared service when
        /// ToString runs. They must be set before each call.
        /// </summary>
        private clsServico myServico;

        /// <summary>
        /// This field has no initializer, so an unset payer type is written as the enum's integer
        /// zero value.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;
        /// <summary>
        /// Written as its integer value in column 18, right after the 17-column control prefix.
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get { return myPagador_Tipo_Inscricao; }
            set { myPagador_Tipo_Inscricao = value; }
        }
        /// <summary>
        /// Nothing in this class strips punctuation. The value is zero-filled as given into columns
        /// 19-33.
        /// </summary>
        private string myPagador_Numero_Inscricao = String.Empty;
        public string Pagador_Numero_Inscricao
        {
            get { return myPagador_Numero_Inscricao; }
            set { myPagador_Numero_Inscricao = value; }
        }
        private string myPagador_Nome = String.Empty;
        public string Pagador_Nome
        {
            get { return myPagador_Nome; }
            set { myPagador_Nome = value; }
        }
        private string myPagador_Endereco = String.Empty;
        public string Pagador_Endereco
        {
            get { return myPagador_Endereco; }
            set { myPagador_Endereco = value; }
        }
        private string myPagador_Bairro = String.Empty;
        public string Pagador_Bairro
        {
            get { return myPagador_Bairro; }
            set { myPagador_Bairro = value; }
        }
        /// <summary>
        /// The postcode is split by the caller. For example, 12345678 is passed as CEP "12345"
        /// (columns 129-133) and suffix "678" (columns 134-136).
        /// </summary>
        private string myPagador_CEP = String.Empty;
        public string Pagador_CEP
        {
            get { return myPagador_CEP; }
            set { myPagador_CEP = value; }
        }
        private string myPagador_Sufixo_CEP = String.Empty;
        public string Pagador_Sufixo_CEP
        {
            get { return myPagador_Sufixo_CEP; }
            set { myPagador_Sufixo_CEP = value; }
        }
        private string myPagador_Cidade = String.Empty;
        public string Pagador_Cidade
        {
            get { return myPagador_Cidade; }
            set { myPagador_Cidade = value; }
        }
        private string myPagador_UF = String.Empty;
        public string Pagador_UF
        {
            get { return myPagador_UF; }
            set { myPagador_UF = value; }
        }
        /// <summary>
        /// Starts at CNPJ. ToString compares this value with the enum's zero value, not with a
        /// named member, to decide whether columns 155-169 are forced to zeros.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao
        {
            get { return mySacador_Avalista_Tipo_Inscricao; }
            set { mySacador_Avalista_Tipo_Inscricao = value; }
        }
        private string mySacador_Avalista_Numero_Inscricao = String.Empty;
        public string Sacador_Avalista_Numero_Inscricao
        {
            get { return mySacador_Avalista_Numero_Inscricao; }
            set { mySacador_Avalista_Numero_Inscricao = value; }
        }
        private string mySacador_Avalista_Nome = String.Empty;
        public string Sacador_Avalista_Nome
        {
            get { return mySacador_Avalista_Nome; }
            set { mySacador_Avalista_Nome = value; }
        }
        /// <summary>
        /// Three columns, 210-212. No fill character is passed, so short values get the helper's
        /// default fill.
        /// </summary>
        private string myCodigo_Banco_Correspondente_Compensacao = String.Empty;
        public string Codigo_Banco_Correspondente_Compensacao
        {
            get { return myCodigo_Banco_Correspondente_Compensacao; }
            set { myCodigo_Banco_Correspondente_Compensacao = value; }
        }
        /// <summary>
        /// Space-filled into columns 213-232 with the Direita side setting.
        /// </summary>
        private string myNosso_Numero_Banco_Correspondente = String.Empty;
        public string Nosso_Numero_Banco_Correspondente
        {
            get { return myNosso_Numero_Banco_Correspondente; }
            set { myNosso_Numero_Banco_Correspondente = value; }
        }
        private string myCNAB = String.Empty;
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// The reference is stored without a null check. A null service only fails later, with a
        /// NullReferenceException when ToString reads it.
        /// </summary>
        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// Builds the line from current values on each call and changes no state. Values read from
        /// myServico, such as the sequence, reflect whatever it holds at call time.
        /// </summary>
        public override string ToString()
        {
            string myRetorno = "";

            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            // The lot uses the numeric helper with zero decimals, zero-filled to four columns,
            // 4-7.
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // The record sequence takes columns 9-13, zero-filled.
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myServico.Segmento, 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myServico.CNAB, 1);
            // The movement code is cast to int and formatted "00", so 1 becomes "01" in columns
            // 16-17.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myServico.Cod_Mov_Remessa).ToString("00"), 2);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myPagador_Tipo_Inscricao).ToString(), 1);
            // The payer number is filled with '0' to 15 columns, 19-33.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Numero_Inscricao, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Nome, 40, ' ');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Endereco, 40, ' ');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Bairro, 15, ' ');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_CEP, 5);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Sufixo_CEP, 3);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Cidade, 15, ' ');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_UF, 2);
            // Column 154. The zero value is still written here as its digit, even though the
            // number that follows is forced to zeros.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.mySacador_Avalista_Tipo_Inscricao).ToString(), 1);
            // When the guarantor type is the enum's zero value, columns 155-169 are forced to
            // fifteen zeros. Whatever Sacador_Avalista_Numero_Inscricao holds is then ignored.
            if (this.mySacador_Avalista_Tipo_Inscricao == default(clsTipos_Enum.eTipo_Inscricao_Empresa))
            {
                myRetorno += "000000000000000";
            }
            else
            {
                // Filled with zeros on the left, as the payer number is.
                myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.mySacador_Avalista_Numero_Inscricao, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            }
            // Columns 170-209. The name is written whatever the guarantor type is, so it should be
            // left empty when there is no guarantor.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.mySacador_Avalista_Nome, 40, ' ');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Banco_Correspondente_Compensacao, 3);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myNosso_Numero_Banco_Correspondente, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Eight filler columns, 233-240, empty by default.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCNAB, 8);

            // Accents are removed from the fully assembled line in one pass, after every field has
            // been cut to its width.
            return Funcoes.Texto.Remover_Acentos(myRetorno);
        }

    }
}
