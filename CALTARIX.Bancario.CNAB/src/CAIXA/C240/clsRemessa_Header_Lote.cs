namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    /// <summary>
    /// Builds the batch header line. The widths add up to 240 characters: 8 control, 8 service, 1
    /// filler, 16 registration, 20 beneficiary, 6 agency, 14 account data, 30 name, 80 of
    /// information, 24 of control dates and 33 of trailing filler.
    /// </summary>
    public class clsRemessa_Header_Lote : clsControle
    {
        #region ======================== Dados do Objeto ========================

        #region :: Serviço ::

        /// <summary>
        /// Tamanho 01 - Indicador de Tipo de Operação 
        /// -  R - Especifica uma operação para Cobrança
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        /// <summary>
        /// Tamanho 02 - Identificação de Tipo de Serviço
        /// -  01 - Cobrança
        /// </summary>
        private string myServico_Tipo = "01";
        /// <summary>
        /// Tamanho 02 - Forma de Lançamento CNAB
        /// -  00 - Padrão
        /// </summary>
        private string myServico_CNAB = "00";
        /// <summary>
        /// Tamanho 03 - Numeração da versão do CNAB que as mensagens estão de acordo
        /// -  067 = CNAB 240 – Turbinada
        /// </summary>
        private string myServico_Layout_Lote_Versao = "067";

        #endregion

        #region :: Empresa ::

        //-- CNAB

        /// <summary>
        /// A cada banco o layout desta linha é diferente
        /// - Normalmente existe um campo com caracter ' '(branco), para uso interno do banco.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Código de inscrição da empresa
        /// - 1 -  Normalmente Caixa aceita somente CNPJ
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }

        /// <summary>
        /// Tamanho 14 - Número de inscrição da Empresa
        /// - No caso de escola federal pode ser 9CCCCSSSSFFFF 
        /// - onde 
        /// -  9 = master 
        /// -  CCCC=Código 
        /// -  SSSS=Subunidade 
        /// -  FFFF=filial
        /// 
        /// </summary>
        public string Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }

        /// <summary>
        /// Varia de TAMANHO, banco retorna a sigla minha sigla com a qual a carteira foi criada
        /// Nunca se usa
        /// </summary>
        public string Empresa_Codigo_Beneficiario
        {
            get { return myEmpresa_Codigo_Beneficiario; }
            set { myEmpresa_Codigo_Beneficiario = value; }
        }

        /// <summary>
        /// Varia de TAMANHO, banco retorna o DV da sigla com a qual a carteira foi criada
        /// Nunca usado
        /// </summary>
        public string Empresa_Codigo_Beneficiario_Digito
        {
            get { return myEmpresa_Codigo_Beneficiario_Digito; }
            set { myEmpresa_Codigo_Beneficiario_Digito = value; }
        }

        /// <summary>
        /// Todo banco tem alguma coisa preenchida aqui
        /// Varia de TAMANHO, campo text preenchido com 0 ' ' alguma coisa,
        /// -  Caixa = 013 
        /// -  120+NO.DEPOSITANTE
        /// </summary>
        public string Empresa_Uso_Exclusivo_01
        {
            get { return myEmpresa_Uso_Exclusivo_01; }
            set { myEmpresa_Uso_Exclusivo_01 = value; }
        }

        /// <summary>
        /// Tamanho 5 - Código da agência
        /// </summary>
        public string Empresa_CC_Agencia_Codigo
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }

        /// <summary>
        /// Tamanho 1 - Dígito verificador da agência
        /// </summary>
        public string Empresa_CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }

        /// <summary>
        /// Tamanho 6 - Somente números
        /// </summary>
        public string Empresa_Boleto_Pers
        {
            get { return myEmpresa_Boleto_Pers; }
            set { myEmpresa_Boleto_Pers = value; }
        }

        /// <summary>
        /// Tamanho 7 - Uso Exclusivo 2
        /// </summary>
        public string Empresa_Uso_Exclusivo_02
        {
            get { return myEmpresa_Uso_Exclusivo_02; }
            set { myEmpresa_Uso_Exclusivo_02 = value; }
        }

        /// <summary>
        /// Tamanho 1 - Dígito verificador da conta
        /// </summary>
        public string Empresa_CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }

        //-- TESTO

        /// <summary>
        /// Tamanho 30 - Nome do Beneficiário, que deve corresponder a razão social 
        /// </summary>
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        //-- Concatenação dos seguintes campos serão utilizados no extrato do cliente, para auxiliar na identificação do título a que se refere o lançamento. 
        //   Caso nenhum dos campos seja informado, o extrato trará a descrição “Créditos CNR”. 
        //   Para títulos de cobrança vinculada trará a descrição “Cobrança vínculo”

        /// <summary>
        /// Tamanho 40 - Informações Relacionadas a primeira linha de descrição
        /// </summary>
        public string Informacao_1
        {
            get { return myInformacao_1; }
            set { myInformacao_1 = value; }
        }

        /// <summary>
        /// Tamanho 40 - Informações Relacionadas a segunda linha de descrição
        /// </summary>
        public string Informacao_2
        {
            get { return myInformacao_2; }
            set { myInformacao_2 = value; }
        }

        //-- Controle de Cobrança

        /// <summary>
        /// Número de controle de Arquivo Remessa/ Retorno - Informe o número seqüencial do arquivo no último header de arquivo CNAB.
        /// Número de 0 a 99999999
        /// </summary>
        public int Controle_Cobrança_Num_Rem_Ret
        {
            get { return myControle_Cobrança_Num_Rem_Ret; }
            set { myControle_Cobrança_Num_Rem_Ret = value; }
        }

        /// <summary>
        /// Data gravação do arquivo CNAB
        /// </summary>
        public System.DateTime Controle_Cobranca_Data_Gravacao
        {
            get { return myControle_Cobranca_Data_Gravacao; }
            set { myControle_Cobranca_Data_Gravacao = value; }
        }

        /// <summary>
        /// Data do Crédito - Somente para arquivo retorno
        /// Pode ser deletado. Sempre vem zero. (MinValue)
        /// </summary>
        public System.DateTime Data_do_Credito
        {
            get { return myData_do_Credito; }
            set { myData_do_Credito = value; }
        }


        #endregion




        //-- 2
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        /// <summary>
        /// Written with a width of 15 and zero-padded on the Direita side. This is one wider than
        /// the 14 used in the file header.
        /// </summary>
        private string myEmpresa_Inscricao_Numero = string.Empty;

        //-- 3
        private string myEmpresa_Codigo_Beneficiario = string.Empty;
        private string myEmpresa_Codigo_Beneficiario_Digito = string.Empty;
        /// <summary>
        /// Written as 13 characters, padded with '0'. A shorter value is filled with zeros up to
        /// that width.
        /// </summary>
        private string myEmpresa_Uso_Exclusivo_01 = string.Empty;

        //-- 4
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        /// <summary>
        /// Written as exactly 1 character.
        /// </summary>
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        /// <summary>
        /// Only the digits are kept, zero-padded to 6 characters.
        /// </summary>
        private string myEmpresa_Boleto_Pers = string.Empty;
        private string myEmpresa_Uso_Exclusivo_02 = string.Empty;
        /// <summary>
        /// A missing account check digit is written as '0'.
        /// </summary>
        private string myEmpresa_CC_DV = string.Empty;

        //-- 5
        private string myEmpresa_Nome = string.Empty;

        //-- 6
        private string myInformacao_1 = string.Empty;

        //-- 7
        private string myInformacao_2 = string.Empty;

        //-- 8
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// This default is MaxValue. If it is never set, the recording date goes out as "31129999".
        /// </summary>
        private System.DateTime myControle_Cobranca_Data_Gravacao = System.DateTime.MaxValue;
        /// <summary>
        /// This default is MinValue. If it is never set, the credit date goes out as "00000000".
        /// </summary>
        private System.DateTime myData_do_Credito = System.DateTime.MinValue;

        //-- 9
        private string myCNAB_02 = string.Empty;

        #endregion

        #region ======================== Construtor ========================

        /// <summary>
        /// No setup happens here. Every field starts from its declared default.
        /// </summary>
        public clsRemessa_Header_Lote()
        {
            //-- Construtor de Classe,
        }

        #endregion

        #region ======================== Função de Criar a Linha ========================

        /// <summary>
        /// Joins the batch header fields into one fixed-width line. Each field's position depends
        /// on the widths of all the fields before it.
        /// </summary>
        public override string ToString()
        {
            #region :: Monta Mensagem ::

            string t = string.Empty;

            //-- 
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Caixa, 3);
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            //-- 1
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myServico_Tipo_Operacao, 1);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myServico_Tipo, 2);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myServico_CNAB, 2);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myServico_Layout_Lote_Versao, 3);

            // This is a one-character filler between the service block and the registration type.
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_01, 1);

            //-- 2
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)this.myEmpresa_Inscricao_Tipo).ToString(), 1);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Inscricao_Numero, 15, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //-- 3
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Codigo_Beneficiario, 6, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Codigo_Beneficiario_Digito, 1, '0');
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Uso_Exclusivo_01, 13, '0');

            //-- 4
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_CC_Agencia_Codigo, 5, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_CC_Agencia_DV, 1);

            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Std.Funcoes.Textos.Pegar_Numeros(this.myEmpresa_Boleto_Pers), 6, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Uso_Exclusivo_02, 7, '0');

            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_CC_DV, 1, '0');

            //-- 5
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Nome, 30, ' ');

            //-- 6
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myInformacao_1, 40);

            //-- 7
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myInformacao_2, 40);

            //-- 8
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myControle_Cobrança_Num_Rem_Ret, 0, 8);
            // Both dates are written as ddMMyyyy with no separators.
            t += this.myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");


            t += (this.myData_do_Credito == System.DateTime.MinValue) ? "00000000" : this.myData_do_Credito.ToString("ddMMyyyy");

            //-- 9
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_02, 33);


            //-- Retorna
            return Std.Funcoes.Textos.Remover_Acentos(t);

            #endregion
        }

        #endregion
    }
}
