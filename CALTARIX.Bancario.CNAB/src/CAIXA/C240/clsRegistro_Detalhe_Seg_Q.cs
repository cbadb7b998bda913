/*
 * Holds the payer and guarantor data of one segment Q detail record and turns it into one
 * fixed-layout text line through ToString. The line starts with a control prefix built from
 * inherited clsControle members and from the clsServico given to the constructor. This object's
 * own fields follow in a fixed order. Sequencia_Registro, Segmento, CNAB and Cod_Mov_Remessa are
 * read from the service only when ToString runs, so the service must hold this record's values at
 * that moment, not when the object was built.
 */
namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        /// <summary>
        /// Shared service object whose current sequence number, segment letter, CNAB filler and
        /// movement code fill the prefix of every line this record writes.
        /// </summary>
        private clsServico myServico;

        private string myPagador_Numero_Inscricao = string.Empty;

        private string myPagador_Nome = string.Empty;

        private string myPagador_Endereco = string.Empty;

        private string myPagador_Bairro = string.Empty;

        private string myPagador_CEP = string.Empty;

        private string myPagador_Sufixo_CEP = string.Empty;

        private string myPagador_Cidade = string.Empty;

        private string myPagador_UF = string.Empty;

        /// <summary>
        /// Starts at CNPJ, so the NAO branch in ToString is taken only when a caller sets NAO
        /// explicitly.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = 
            clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;

        private string mySacador_Avalista_Numero_Inscricao = string.Empty;

        private string mySacador_Avalista_Nome = string.Empty;

        private string myCodigo_Banco_Correspondente_Compensacao = string.Empty;

        private string myNosso_Numero_Banco_Correspondente = string.Empty;

        private string myCNAB = string.Empty;




        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get { return myPagador_Tipo_Inscricao; }
            set { myPagador_Tipo_Inscricao = value; }
        }
        /// <summary>
        /// Has no initializer, so until set it holds the enum member with value 0, unlike the
        /// guarantor type, which starts at CNPJ.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;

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


        /// <summary>
        /// Stores the given service; a null argument is not rejected here, and ToString then fails
        /// at its first myServico access.
        /// </summary>
        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// Concatenates the fields left to right in record order, so moving or resizing any call
        /// shifts every later column. The width arguments are 3+4+1+5+1+1+2 for the prefix, then
        /// 1+15+40+40+15+5+3+15+2 for the payer, 1+15+40 for the guarantor and 3+20+8 for the
        /// correspondent bank and filler, which adds up to 240.
        /// </summary>
        public override string ToString()
        {
            string aRetorno = "";

            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(
                myServico.Sequencia_Registro, 0, 5, '0');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code is cast to int and formatted "00", so a value of 1 is written as
            // "01" before it is fitted into 2 columns.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                ((int) myServico.Cod_Mov_Remessa).ToString("00"), 2);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                ((int) myPagador_Tipo_Inscricao).ToString(), 1);
            // Document numbers get '0' fill on the Esquerda side, while the name, address,
            // district and city below get space fill. CEP, suffix and UF are passed with no fill
            // character and use the helper's default.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                myPagador_Numero_Inscricao, 15, '0',
                CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40, ' ');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                myPagador_Sufixo_CEP, 3);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                ((int) mySacador_Avalista_Tipo_Inscricao).ToString(), 1);

            // With type NAO the guarantor number is written as zeros whatever
            // Sacador_Avalista_Numero_Inscricao holds; any other type uses the stored number with
            // the same '0' fill as the payer number.
            if (mySacador_Avalista_Tipo_Inscricao ==
                clsTipos_Enum.eTipo_Inscricao_Empresa.NAO)
                aRetorno += "000000000000000"; // 15 digitos
            else
                aRetorno +=
                    CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                    mySacador_Avalista_Numero_Inscricao, 15, '0',
                    CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                mySacador_Avalista_Nome, 40, ' ');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                myCodigo_Banco_Correspondente_Compensacao, 3);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                myNosso_Numero_Banco_Correspondente, 20, ' ');
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB, 8);

            // Remover_Acentos runs once on the finished line rather than on each field, so every
            // field, including the service prefix, passes through it.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(aRetorno);
        }
    }
}
