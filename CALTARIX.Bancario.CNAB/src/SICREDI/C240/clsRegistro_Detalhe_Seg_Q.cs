/*
 * Holds the payer's and the guarantor's identification and address data plus the
 * correspondent-bank fields, and ToString writes them after the same 17-position header used by
 * segments P and R, with widths adding up to 240. The header values come from the inherited
 * control fields and from the clsServico reference stored at construction, read when ToString
 * runs. Unlike segment P, no property exposes that service, so it can only be set through the
 * constructor.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        #region Campos
        /// <summary>
        /// It is read on every ToString for the sequence, segment, CNAB filler and movement code; a
        /// null makes that call throw.
        /// </summary>
        private clsServico myServico;
        /// <summary>
        /// This field has no initializer, so unless it is set it holds the enum's zero value and
        /// writes that as its digit.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;
        private string myPagador_Numero_Inscricao = string.Empty;
        private string myPagador_Nome = string.Empty;
        private string myPagador_Endereco = string.Empty;
        private string myPagador_Bairro = string.Empty;
        private string myPagador_CEP = string.Empty;
        private string myPagador_Sufixo_CEP = string.Empty;
        private string myPagador_Cidade = string.Empty;
        private string myPagador_UF = string.Empty;
        /// <summary>
        /// The guarantor type defaults to CNPJ, so a guarantor that is never set still writes that
        /// type's digit and takes the number branch in ToString.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string mySacador_Avalista_Numero_Inscricao = string.Empty;
        private string mySacador_Avalista_Nome = string.Empty;
        private string myCodigo_Banco_Correspondente_Compensacao = string.Empty;
        private string myNosso_Numero_Banco_Correspondente = string.Empty;
        /// <summary>
        /// This field is empty by default and fills the last 8 positions, 233 to 240.
        /// </summary>
        private string myCNAB = string.Empty;
        #endregion

        #region Construtor
        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }
        #endregion

        #region Propriedades

        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get { return myPagador_Tipo_Inscricao; }
            set { myPagador_Tipo_Inscricao = value; }
        }
        public string Pagador_Numero_Inscricao
        {
            get { return myPagador_Numero_Inscricao; }
            set { myPagador_Numero_Inscricao = value; }
        }
        public string Pagador_Nome
        {
            get { return myPagador_Nome; }
            set { myPagador_Nome = value; }
        }
        public string Pagador_Endereco
        {
            get { return myPagador_Endereco; }
            set { myPagador_Endereco = value; }
        }
        public string Pagador_Bairro
        {
            get { return myPagador_Bairro; }
            set { myPagador_Bairro = value; }
        }
        public string Pagador_CEP
        {
            get { return myPagador_CEP; }
            set { myPagador_CEP = value; }
        }
        public string Pagador_Sufixo_CEP
        {
            get { return myPagador_Sufixo_CEP; }
            set { myPagador_Sufixo_CEP = value; }
        }
        public string Pagador_Cidade
        {
            get { return myPagador_Cidade; }
            set { myPagador_Cidade = value; }
        }
        public string Pagador_UF
        {
            get { return myPagador_UF; }
            set { myPagador_UF = value; }
        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao
        {
            get { return mySacador_Avalista_Tipo_Inscricao; }
            set { mySacador_Avalista_Tipo_Inscricao = value; }
        }
        public string Sacador_Avalista_Numero_Inscricao
        {
            get { return mySacador_Avalista_Numero_Inscricao; }
            set { mySacador_Avalista_Numero_Inscricao = value; }
        }
        public string Sacador_Avalista_Nome
        {
            get { return mySacador_Avalista_Nome; }
            set { mySacador_Avalista_Nome = value; }
        }

        public string Codigo_Banco_Correspondente_Compensacao
        {
            get { return myCodigo_Banco_Correspondente_Compensacao; }
            set { myCodigo_Banco_Correspondente_Compensacao = value; }
        }
        public string Nosso_Numero_Banco_Correspondente
        {
            get { return myNosso_Numero_Banco_Correspondente; }
            set { myNosso_Numero_Banco_Correspondente = value; }
        }

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }
        #endregion

        /// <summary>
        /// Builds the line field by field after the 17 header positions. Payer type and number end
        /// at 33, name and address at 113, district at 128, the 5-plus-3 postal code at 136, city
        /// at 151 and state at 153.
        /// </summary>
        public override string ToString()
        {
            //size 240
            string lResultado = "";

            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myPagador_Tipo_Inscricao).ToString(), 1);
            // Unlike segment P's account fields, the payer's registration number is not run
            // through Pegar_Numeros, so whatever characters it holds are fitted to 15 positions
            // with '0' as fill and the Esquerda side.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                myPagador_Numero_Inscricao, 15, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Name, address, district and city all pass a space as fill.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40, ' ');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_Sufixo_CEP, 3);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);
            // The guarantor block starts at position 154 with the type digit, followed by 15
            // positions for the number.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)mySacador_Avalista_Tipo_Inscricao).ToString(), 1);
            // When the type is NAO, fifteen literal zeros replace the number whatever
            // Sacador_Avalista_Numero_Inscricao holds. Any other type fits the stored number to 15
            // positions.
            if (mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.NAO)
                lResultado += "000000000000000";
            else
                lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                    mySacador_Avalista_Numero_Inscricao, 15, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The guarantor name runs to position 209, the correspondent bank code to 212 and that
            // bank's our number to 232.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Nome, 40, ' ');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Banco_Correspondente_Compensacao, 3);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 20, ' ');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB, 8);

            // Remover_Acentos runs on the whole line before it is returned.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(lResultado);
        }
    }
}
