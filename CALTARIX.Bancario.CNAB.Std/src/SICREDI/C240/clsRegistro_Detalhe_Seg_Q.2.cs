using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// Segment Q detail record, which holds the payer and the guarantor. The shared control prefix
    /// takes positions 001 to 017, as in segment P.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        private clsServico myServico;
        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }


        //        ANEXO Nº 09
        //        Especificações técnicas de geração de arquivo-remessa e retorno
        //Itaú SISPAG – Cobrança
        //240 posições

        //18.23/ POS: 018-018/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG / Campo AB 
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get { return myPagador_Tipo_Inscricao; }
            set { myPagador_Tipo_Inscricao = value; }
        }

        //18.24/ POS: 019-033/ LEV: 15/ TAM: 015/ TIPO: Num/ [N]/ REQ: OBG / Campo AC 
        private string myPagador_Numero_Inscricao = string.Empty;
        public string Pagador_Numero_Inscricao
        {
            get { return myPagador_Numero_Inscricao; }
            set { myPagador_Numero_Inscricao = value; }
        }

        //18.25/ POS: 034-073/ LEV: 40/ TAM: 040/ TIPO: Alfa/ [A/N]/ REQ: OBG / Campo AD 
        private string myPagador_Nome = string.Empty;
        public string Pagador_Nome
        {
            get { return myPagador_Nome; }
            set { myPagador_Nome = value; }
        }

        //18.26/ POS: 074-113/ LEV: 40/ TAM: 040/ TIPO: Alfa/ [A/N]/ REQ: OBG / Campo AE 
        private string myPagador_Endereco = string.Empty;
        public string Pagador_Endereco
        {
            get { return myPagador_Endereco; }
            set { myPagador_Endereco = value; }
        }

        //18.27/ POS: 114-128/ LEV: 15/ TAM: 015/ TIPO: Alfa/ [A/N]/ REQ: OBG / Campo AF 
        private string myPagador_Bairro = string.Empty;
        public string Pagador_Bairro
        {
            get { return myPagador_Bairro; }
            set { myPagador_Bairro = value; }
        }

        //18.28/ POS: 129-133/ LEV: 05/ TAM: 005/ TIPO: Num/ [N]/ REQ: OBG / Campo AG 
        private string myPagador_CEP = string.Empty;
        public string Pagador_CEP
        {
            get { return myPagador_CEP; }
            set { myPagador_CEP = value; }
        }

        //18.29/ POS: 134-136/ LEV: 03/ TAM: 003/ TIPO: Num/ [N]/ REQ: OBG / Campo AH 
        private string myPagador_Sufixo_CEP = string.Empty;
        public string Pagador_Sufixo_CEP
        {
            get { return myPagador_Sufixo_CEP; }
            set { myPagador_Sufixo_CEP = value; }
        }

        //18.30/ POS: 137-151/ LEV: 15/ TAM: 015/ TIPO: Alfa/ [A/N]/ REQ: OBG / Campo AI 
        private string myPagador_Cidade = string.Empty;
        public string Pagador_Cidade
        {
            get { return myPagador_Cidade; }
            set { myPagador_Cidade = value; }
        }

        //18.31/ POS: 152-153/ LEV: 02/ TAM: 002/ TIPO: Alfa/ [ALFA]/ REQ: OBG / Campo AJ 
        private string myPagador_UF = string.Empty;
        public string Pagador_UF
        {
            get { return myPagador_UF; }
            set { myPagador_UF = value; }
        }

        //18.32/ POS: 154-154/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: CND / Campo AK 
        //Informar somente se o Cliente for Sacador / Avalista. 
        //Informar Zero (sem cpf ou cnpj) para os demais.
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.NAO;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao
        {
            get { return mySacador_Avalista_Tipo_Inscricao; }
            set { mySacador_Avalista_Tipo_Inscricao = value; }
        }

        //18.33/ POS: 155-169/ LEV: 15/ TAM: 015/ TIPO: Alfa/ [A/N]/ REQ: CND / Campo AL 
        //Informar somente se o Cliente for Sacador / Avalista. 
        //Informar Zero (sem cpf ou cnpj) para os demais.
        private string mySacador_Avalista_Numero_Inscricao = string.Empty;
        public string Sacador_Avalista_Numero_Inscricao
        {
            get { return mySacador_Avalista_Numero_Inscricao; }
            set { mySacador_Avalista_Numero_Inscricao = value; }
        }

        //18.34/ POS: 170-209/ LEV: 40/ TAM: 040/ TIPO: Alfa/ [A/N]/ REQ: CND / Campo AM 
        //Informar somente se o Cliente for Sacador / Avalista. 
        //Informar Zero (sem cpf ou cnpj) para os demais.
        private string mySacador_Avalista_Nome = string.Empty;
        public string Sacador_Avalista_Nome
        {
            get { return mySacador_Avalista_Nome; }
            set { mySacador_Avalista_Nome = value; }
        }

        //18.35/ POS: 210-212/ LEV: 03/ TAM: 003/ TIPO: Num/ [N]/ REQ: CND / Campo AN 
        private string myCodigo_Banco_Correspondente_Compensacao = string.Empty;
        public string Codigo_Banco_Correspondente_Compensacao
        {
            get { return myCodigo_Banco_Correspondente_Compensacao; }
            set { myCodigo_Banco_Correspondente_Compensacao = value; }
        }

        //18.36/ POS: 213-232/ LEV: 20/ TAM: 020/ TIPO: Alfa/ [A/N]/ REQ: CND / Campo AO 
        private string myNosso_Numero_Banco_Correspondente = string.Empty;
        public string Nosso_Numero_Banco_Correspondente
        {
            get { return myNosso_Numero_Banco_Correspondente; }
            set { myNosso_Numero_Banco_Correspondente = value; }
        }

        //18.37/ POS: 233-240/ LEV: 08/ TAM: 008/ TIPO: Alfa/ [A/N]/ REQ: NOBG / CNAB 
        private string myCNAB = string.Empty;
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// Supplies the sequence, segment and movement code for positions 009 to 017, so it must be
        /// set before ToString runs.
        /// </summary>
        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public override string ToString()
        {
            //Preechendo
            string lStr = "";
            lStr += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            lStr += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'); //LEV: 04;  POS: 004-007; TIPO: //Num; [N]
            lStr += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            lStr += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0'); //LEV: 05/ POS: 009-013/ TIPO: Num/ [N]
            lStr += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1); //LEV: 01/ POS: 015-015/ TIPO: // / [BRANCOS]
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2); //LEV: 02/ POS: 016-017/ TIPO: Num/ [N]
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myPagador_Tipo_Inscricao).ToString(), 1);
            // The payer inscription is padded on the left with zeros to 15, and any mask
            // characters are kept.
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPagador_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.ePegar_Texto_Largura_Fixa_Lado_Direita);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40, ' ');
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPagador_Sufixo_CEP, 3);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)mySacador_Avalista_Tipo_Inscricao).ToString(), 1);
            // When there is no guarantor, the number field is all zeros rather than spaces,
            // whatever value is stored.
            if (mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.NAO)
                lStr += "000000000000000";
            else 
                lStr += Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.ePegar_Texto_Largura_Fixa_Lado_Direita);
            lStr += Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Nome, 40, ' ');
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Banco_Correspondente_Compensacao, 3);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 20, ' ');
            // This defaults to empty, so the final 8 positions rely on the padding inside
            // Pegar_Texto_Largura_Fixa.
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 8);

            //Retornando
            return (Texto.Remover_Acentos(lStr));
        }

    }
}
