/*
 * Builds the file header line of a CAIXA CNAB 240 remittance. Callers set the public properties
 * and then call ToString, which joins every field in layout order and then removes accents. Each
 * field goes through the Std.Funcoes.Textos fixed-width helpers. The widths requested add up to
 * 240: 17 for control and filler, 55 for the company block, 30 each for the company and bank
 * names, 10 filler, 29 for the file data, 40 reserved and 29 closing filler.
 */
namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    /// <summary>
    /// Controle_Codigo_Caixa, Controle_Lote and Controle_Registro come from clsControle and fill
    /// the first 8 positions (3, 4 and 1), so they must be set on the base before ToString.
    /// </summary>
    public class clsRemessa_Header_Arquivo : clsControle
    {
        #region ======================== Dados do Objeto ========================

        #region :: Empresa ::

        /// <summary>
        /// Código de inscrição da empresa - 1 -  Normalmente Caixa aceita somente CNPJ
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }

        /// <summary>
        /// Tamanho 14 - Número de inscrição da Empresa - No caso de escola federal pode ser 9CCCCSSSSFFFF  
        /// - onde 
        /// - 9 = master 
        /// - CCCC=Código 
        /// - SSSS=Subunidade 
        /// - FFFF=filial
        /// </summary>
        public string Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }

        /// <summary>
        /// Original do Primeiro bloco do Conevio. do CALTARIX-Lib.  Posições de 21 a 53
        /// </summary>
        public string Empresa_Convenio
        {
            get { return myEmpresa_Convenio; }
            set { myEmpresa_Convenio = value; }
        }

        /// <summary>
        /// Tamanho 5 - Código da agência na Caixa - Número de -1 a 99999
        /// </summary>
        public string Empresa_CC_Agencia_Codigo
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }

        /// <summary>
        /// Tamanho 1 - Dígito verificador da AG/CÓD.BENEFICIÁRIO
        /// </summary>
        public string Empresa_CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }

        /// <summary>
        /// Tamanho 6 - Código do Beneficiário - Número de 1 a 999999 
        /// </summary>
        public string Empresa_Codigo_Beneficiario
        {
            get { return myEmpresa_Codigo_Beneficiario; }
            set { myEmpresa_Codigo_Beneficiario = value; }
        }

        /// <summary>
        /// Tamanho 1 - Dígito verificador de AG/CÓD.BENEFICIO
        /// </summary>
        public string Empresa_Codigo_Beneficiario_Digito
        {
            get { return myEmpresa_Codigo_Beneficiario_Digito; }
            set { myEmpresa_Codigo_Beneficiario_Digito = value; }
        }

        /// <summary>
        /// Tamanho 7 - Claves de Uso Exclusivo 1
        /// </summary>
        public string Empresa_Uso_Exclusivo
        {
            get { return myEmpresa_Uso_Exclusivo; }
            set { myEmpresa_Uso_Exclusivo = value; }
        }

        /// <summary>
        /// Tamanho 30 - Nome do Beneficiário, que deve corresponder a razão social 
        /// </summary>
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        #endregion

        /// <summary>
        /// Cada banco tem um nome - Não sei porque precisa disso.
        /// </summary>
        public string Banco_Nome
        {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }

        #region :: Arquivo ::

        /// <summary>
        /// Código do arquivo de remessa / retorno
        /// - Normalmente = 1 
        /// </summary>
        public int Arquivo_Codigo
        {
            get { return myArquivo_Codigo; }
            set { myArquivo_Codigo = value; }
        }

        /// <summary>
        /// Data do Arquivo - ddmmaaaaa
        /// </summary>
        public System.DateTime Arquivo_Data_Geracao
        {
            get { return myArquivo_Data_Geracao; }
            set { myArquivo_Data_Geracao = value; }
        }

        /// <summary>
        /// Hora de Geração do Arquivo - hhmmss 
        /// </summary>
        public System.DateTime Arquivo_Hora_Geracao
        {
            get { return myArquivo_Hora_Geracao; }
            set { myArquivo_Hora_Geracao = value; }
        }

        /// <summary>
        /// Número seqüencial deste arquivo - Informado entre 000001 e 999999 
        /// </summary>
        public int Arquivo_Sequencia
        {
            // The public name differs from the backing field myArquivo_Numero_Sequencial. ToString
            // writes this value in 6 positions, so the documented range up to 999999 is what fits.
            get { return myArquivo_Numero_Sequencial; }
            set { myArquivo_Numero_Sequencial = value; }
        }

        /// <summary>
        /// Code - Cobrança - 081  
        /// </summary>
        public string Arquivo_Layout
        {
            get { return myArquivo_Layout; }
            set { myArquivo_Layout = value; }
        }

        /// <summary>
        /// Densidade – Não usado. Normalmente zeros.
        /// </summary>
        public int Arquivo_Desnsidade
        {
            get { return myArquivo_Desnsidade; }
            set { myArquivo_Desnsidade = value; }
        }

        #endregion

        #region :: Outros ::

        /// <summary>
        /// Numérico - Normalmente 0s
        /// </summary>
        public string Reservado_Banco
        {
            get { return myReservado_Banco; }
            set { myReservado_Banco = value; }
        }

        /// <summary>
        /// Texto normalmente em branco ''
        /// </summary>
        public string Reservado_Empresa
        {
            get { return myReservado_Empresa; }
            set { myReservado_Empresa = value; }
        }



        #endregion

        #endregion

        #region ======================== Campos de Memoria ========================

        //-- 1
        private string myCNAB_01 = string.Empty;

        //-- 2
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_Codigo_Beneficiario = string.Empty;
        private string myEmpresa_Codigo_Beneficiario_Digito = string.Empty;
        private string myEmpresa_Uso_Exclusivo = string.Empty; // Uso exclusivo Caixa - Composição: Branco (07) = Norma (pagamento em carteira / prova no protesto em branco)

        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;

        //-- 4
        private string myCNAB_02 = string.Empty;

        //-- 5
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// MinValue is a real date, so an unset generation date is written as "01010001" and an
        /// unset time as "000000". No special case turns them into blanks.
        /// </summary>
        private System.DateTime myArquivo_Data_Geracao = System.DateTime.MinValue;
        private System.DateTime myArquivo_Hora_Geracao = System.DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// The default layout version fills the 3-character layout field at positions 164 to 166.
        /// Assign Arquivo_Layout to send another value.
        /// </summary>
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade = 0;

        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;

        //-- 6
        private string myCNAB_03 = string.Empty;

        #endregion

        #region ======================== Construtor ========================

        public clsRemessa_Header_Arquivo()
        {
            //-- Construtor de Classe,
        }

        #endregion

        #region ======================== Função de Criar a Linha ========================

        /// <summary>
        /// The order of the concatenations is the record layout itself. Moving or resizing any step
        /// shifts every later field, so a reader expecting fixed offsets gets the wrong values from
        /// that point on.
        /// </summary>
        public override string ToString()
        {
            #region :: Monta Mensagem ::

            string t = string.Empty;

            //-- 1
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Caixa, 3);
            // The lot number is requested 4 wide with '0' as the fill character, unlike the two
            // text control fields around it.
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            // The 9 blank positions are also assigned into myCNAB_01. Whatever that field held is
            // replaced on every call, so the output filler never depends on it.
            t += this.myCNAB_01 = Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(string.Empty, 9);

            //-- 2
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)this.myEmpresa_Inscricao_Tipo).ToString(), 1);
            // Unlike the agency and beneficiary code below, the inscription number is not passed
            // through Pegar_Numeros first. The caller must supply it in the form the 14 positions
            // expect.
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Inscricao_Numero, 14);
            // The convenio gets 20 positions with blank fill on the Direita side. It follows 17
            // control positions, 1 type digit and 14 inscription positions, so it lands at
            // positions 33 to 52.
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Convenio, 20, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // The agency and beneficiary code go through Pegar_Numeros before the width step. They
            // are then '0'-filled on the Esquerda side to 5 and 6 positions.
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Std.Funcoes.Textos.Pegar_Numeros(this.myEmpresa_CC_Agencia_Codigo), 5, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_CC_Agencia_DV, 1);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Std.Funcoes.Textos.Pegar_Numeros(this.myEmpresa_Codigo_Beneficiario), 6, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The beneficiary digit and the 7-position exclusive-use field both use '0' as fill,
            // so leaving them empty produces zeros rather than blanks.
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Codigo_Beneficiario_Digito, 1, '0');
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Uso_Exclusivo, 7, '0');


            // The company name here and the bank name after it are each blank-filled to 30
            // positions. No case conversion is done, so text goes out as supplied apart from
            // accent removal.
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Nome, 30, ' ');

            //-- 3
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myBanco_Nome, 30, ' ');

            //-- 4
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_02, 10);

            //-- 5
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myArquivo_Codigo, 0, 1);
            // The date and time use fixed formats of 8 and 6 characters, so they need no padding
            // helper. Only the date part of Arquivo_Data_Geracao and the time part of
            // Arquivo_Hora_Geracao are used.
            t += this.myArquivo_Data_Geracao.ToString("ddMMyyyy");
            t += this.myArquivo_Hora_Geracao.ToString("HHmmss");
            // The file data block covers positions 143 to 163: 1 for the code, 8 for the date, 6
            // for the time and 6 for the sequence.
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myArquivo_Numero_Sequencial, 0, 6);

            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myArquivo_Layout, 3);
            // Density takes 5 positions, 167 to 171, right after the 3-character layout.
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myArquivo_Desnsidade, 0, 5);


            // The bank reserved area takes 20 positions. The company reserved area takes another
            // 20, filled on the Esquerda side, ending at position 211. The closing 29 filler
            // positions then bring the line to 240.
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myReservado_Banco, 20);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myReservado_Empresa, 20, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //-- 6
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_03, 29);

            //-- Retorna
            return Std.Funcoes.Textos.Remover_Acentos(t);

            #endregion
        }

        #endregion
    }
}
