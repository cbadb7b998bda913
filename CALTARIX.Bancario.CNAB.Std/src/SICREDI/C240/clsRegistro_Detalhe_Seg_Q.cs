/*
 * Builds one 240-column text line of payer and guarantor data for a SICREDI CNAB 240 remittance.
 * ToString joins fixed-width fields in a set order. First come the inherited control values, then
 * four values read from the clsServico given to the constructor (sequence number, segment letter,
 * filler and movement code), then this class's own properties. The widths passed add up to 240.
 * Accents are stripped from the finished line in one pass at the end.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// The properties are plain storage with no checks; all formatting and fitting to width happens
    /// only in ToString.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        /// <summary>
        /// It has no initializer, so it holds the enum's zero value until set, and that value's
        /// integer is what ToString writes.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;

        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get { return myPagador_Tipo_Inscricao; }
            set { myPagador_Tipo_Inscricao = value; }
        }

        private string myPagador_Numero_Inscricao = string.Empty;

        public string Pagador_Numero_Inscricao
        {
            get { return myPagador_Numero_Inscricao; }
            set { myPagador_Numero_Inscricao = value; }
        }

        private string myPagador_Nome = string.Empty;

        public string Pagador_Nome
        {
            get { return myPagador_Nome; }
            set { myPagador_Nome = value; }
        }

        private string myPagador_Endereco = string.Empty;

        public string Pagador_Endereco
        {
            get { return myPagador_Endereco; }
            set { myPagador_Endereco = value; }
        }

        private string myPagador_Bairro = string.Empty;

        public string Pagador_Bairro
        {
            get { return myPagador_Bairro; }
            set { myPagador_Bairro = value; }
        }

        /// <summary>
        /// The postal code is kept in two parts written side by side: five columns here and three
        /// for the suffix below.
        /// </summary>
        private string myPagador_CEP = string.Empty;

        public string Pagador_CEP
        {
            get { return myPagador_CEP; }
            set { myPagador_CEP = value; }
        }

        private string myPagador_Sufixo_CEP = string.Empty;

        public string Pagador_Sufixo_CEP
        {
            get { return myPagador_Sufixo_CEP; }
            set { myPagador_Sufixo_CEP = value; }
        }

        private string myPagador_Cidade = string.Empty;

        public string Pagador_Cidade
        {
            get { return myPagador_Cidade; }
            set { myPagador_Cidade = value; }
        }

        private string myPagador_UF = string.Empty;

        public string Pagador_UF
        {
            get { return myPagador_UF; }
            set { myPagador_UF = value; }
        }

        /// <summary>
        /// The default is NAO, so a line without a guarantor writes the zero type and fifteen
        /// zeros.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.NAO;

        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao
        {
            get { return mySacador_Avalista_Tipo_Inscricao; }
            set { mySacador_Avalista_Tipo_Inscricao = value; }
        }

        private string mySacador_Avalista_Numero_Inscricao = string.Empty;

        public string Sacador_Avalista_Numero_Inscricao
        {
            get { return mySacador_Avalista_Numero_Inscricao; }
            set { mySacador_Avalista_Numero_Inscricao = value; }
        }

        private string mySacador_Avalista_Nome = string.Empty;

        public string Sacador_Avalista_Nome
        {
            get { return mySacador_Avalista_Nome; }
            set { mySacador_Avalista_Nome = value; }
        }

        private string myCodigo_Banco_Correspondente_Compensacao = string.Empty;

        public string Codigo_Banco_Correspondente_Compensacao
        {
            get { return myCodigo_Banco_Correspondente_Compensacao; }
            set { myCodigo_Banco_Correspondente_Compensacao = value; }
        }

        private string myNosso_Numero_Banco_Correspondente = string.Empty;

        public string Nosso_Numero_Banco_Correspondente
        {
            get { return myNosso_Numero_Banco_Correspondente; }
            set { myNosso_Numero_Banco_Correspondente = value; }
        }

        private string myCNAB = string.Empty;

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// It is read only in ToString, so the line gets the service's values at that moment. The
        /// constructor does not check for null, and a null service makes ToString throw.
        /// </summary>
        private clsServico myServico;

        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// The order of the calls below is the column order, so moving or resizing one field shifts
        /// every later column.
        /// </summary>
        public override string ToString()
        {
            string sRetorno = "";

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // The sequence number is zero-filled to 5 columns with no decimals, so 12 becomes
            // 00012.
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code enum is cast to its integer and formatted as two digits before
            // fitting, so a code whose integer is 2 is written as "02".
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The inscription type is written as its integer's decimal text in a single column.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myPagador_Tipo_Inscricao).ToString(), 1);
            // The number is written as given, without stripping punctuation the way segment P does
            // for account numbers. It is zero-filled on the left to 15 columns.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPagador_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Names and address are space-filled to their widths; fields without a fill argument
            // use the helper's default.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPagador_Sufixo_CEP, 3);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)mySacador_Avalista_Tipo_Inscricao).ToString(), 1);

            // Nao_Informado writes fifteen zeros whatever the number holds. Any other type is
            // zero-filled on the left, like the payer number.
            if (mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.NAO)
            {
                sRetorno += "000000000000000";
            }
            else
            {
                sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            }

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Nome, 40, ' ');
            // The correspondent bank fields default to empty strings and are still written at
            // their widths, 3 and 20 columns.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Banco_Correspondente_Compensacao, 3);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 20, ' ');
            // This is its own 8-column filler at the end, separate from the one-column service
            // filler written near the start.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 8);

            // Accent removal runs once over the whole line, so names and addresses may be passed
            // with accented letters.
            return Texto.Remover_Acentos(sRetorno);
        }
    }
}
