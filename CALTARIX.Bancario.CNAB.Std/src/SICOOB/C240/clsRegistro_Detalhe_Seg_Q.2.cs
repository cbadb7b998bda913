/*
 * Builds the segment Q detail line with the payer's identification and address and an optional
 * guarantor, returned as one fixed-width string from ToString. It inherits the same control
 * defaults as segment P. It reads sequence, segment, CNAB and movement code from the shared
 * clsServico when ToString runs. The widths add up to 240 characters, and accents are removed from
 * the whole line before it is returned.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        /// <summary>
        /// A shared reference that ToString uses without a null check, so it must be set before
        /// rendering.
        /// </summary>
        private clsServico myServico;

        /// <summary>
        /// Has no initializer, so until it is set it holds the enum's zero value, which ToString
        /// writes as an integer in one character.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao { get { return myPagador_Tipo_Inscricao; } set { myPagador_Tipo_Inscricao = value; } }
        private string myPagador_Numero_Inscricao = string.Empty;
        public string Pagador_Numero_Inscricao { get { return myPagador_Numero_Inscricao; } set { myPagador_Numero_Inscricao = value; } }
        private string myPagador_Nome = string.Empty;
        public string Pagador_Nome { get { return myPagador_Nome; } set { myPagador_Nome = value; } }
        private string myPagador_Endereco = string.Empty;
        public string Pagador_Endereco { get { return myPagador_Endereco; } set { myPagador_Endereco = value; } }
        private string myPagador_Bairro = string.Empty;
        public string Pagador_Bairro { get { return myPagador_Bairro; } set { myPagador_Bairro = value; } }
        private string myPagador_CEP = string.Empty;
        public string Pagador_CEP { get { return myPagador_CEP; } set { myPagador_CEP = value; } }
        private string myPagador_Sufixo_CEP = string.Empty;
        public string Pagador_Sufixo_CEP { get { return myPagador_Sufixo_CEP; } set { myPagador_Sufixo_CEP = value; } }
        private string myPagador_Cidade = string.Empty;
        public string Pagador_Cidade { get { return myPagador_Cidade; } set { myPagador_Cidade = value; } }
        private string myPagador_UF = string.Empty;
        public string Pagador_UF { get { return myPagador_UF; } set { myPagador_UF = value; } }

        /// <summary>
        /// Defaults to CNPJ, not NAO, so a record never given guarantor data still takes the
        /// padded-number branch rather than the fifteen zeros.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao { get { return mySacador_Avalista_Tipo_Inscricao; } set { mySacador_Avalista_Tipo_Inscricao = value; } }
        private string mySacador_Avalista_Numero_Inscricao = string.Empty;
        public string Sacador_Avalista_Numero_Inscricao { get { return mySacador_Avalista_Numero_Inscricao; } set { mySacador_Avalista_Numero_Inscricao = value; } }
        private string mySacador_Avalista_Nome = string.Empty;
        public string Sacador_Avalista_Nome { get { return mySacador_Avalista_Nome; } set { mySacador_Avalista_Nome = value; } }
        private string myCodigo_Banco_Correspondente_Compensacao = string.Empty;
        public string Codigo_Banco_Correspondente_Compensacao { get { return myCodigo_Banco_Correspondente_Compensacao; } set { myCodigo_Banco_Correspondente_Compensacao = value; } }
        private string myNosso_Numero_Banco_Correspondente = string.Empty;
        public string Nosso_Numero_Banco_Correspondente { get { return myNosso_Numero_Banco_Correspondente; } set { myNosso_Numero_Banco_Correspondente = value; } }
        private string myCNAB = string.Empty;
        public string CNAB { get { return myCNAB; } set { myCNAB = value; } }

        /// <summary>
        /// Only stores the service reference. Its values are read when ToString runs, not here.
        /// </summary>
        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }
        public override string ToString()
        {
            string sRegistro = "";

            // The same 17-character control block as segment P: 3+4+1+5+1+1+2.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            sRegistro += Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            sRegistro += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myPagador_Tipo_Inscricao).ToString(), 1);
            // The document number is not reduced to digits, so dots or dashes in it are passed
            // into the 15-wide field as given.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Numero_Inscricao, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Name and address each take 40 columns with ' ' as the fill character. The district
            // below takes 15.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40, ' ');
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');
            // The postal code is written from two separate properties of widths 5 and 3, so a full
            // code has to be split by the caller.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Sufixo_CEP, 3);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);
            // The guarantor type is written as its integer value, and it also decides whether the
            // number below is written as zeros.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)mySacador_Avalista_Tipo_Inscricao).ToString(), 1);
            // When there is no guarantor, the number is fifteen zeros; otherwise it is
            // zero-padded on the left, like the payer's number.
            if (mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.NAO) sRegistro += "000000000000000"; else sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Numero_Inscricao, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Nome, 40, ' ');
            // Correspondent bank code (width 3) and its nosso numero (width 20, space fill),
            // followed by 8 CNAB positions that bring the line to 240.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Banco_Correspondente_Compensacao, 3);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 20, ' ');
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 8);

            return Funcoes.Texto.Remover_Acentos(sRegistro);
        }
    }
}
