/*
 * Builds an in-memory model of a CNAB 240-style return file and can write each header and trailer
 * record back out as a single text line. clsRetorno_Cnab is the container: it holds one file
 * header, one batch header, a list of clsSeguimentos entries that each pair a T and a U detail
 * record, one batch trailer and one file trailer. Each record class inherits its code, batch and
 * record-type fields from clsControle. Each record's ToString concatenates fixed-width pieces
 * built with the CALTARIX.Funcoes.Texto helpers and then removes accents from the whole line.
 * clsServico is a separate holder for a sequence number, segment letter and movement codes.
 */
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    /// <summary>
    /// Plain aggregate with no parsing or validation of its own; whoever reads or builds a file
    /// fills each slot through the properties, and the class never checks that headers, details and
    /// trailers agree with each other.
    /// </summary>
    public class clsRetorno_Cnab
    {
        /// <summary>
        /// Header and trailer slots start as null and stay null until assigned, so callers must
        /// check them before calling ToString or reading fields.
        /// </summary>
        private clsRetorno_Header_Arquivo objHeader_Arquivo = null;
        private clsRetorno_Header_Lote objHeader_Lote = null;

        /// <summary>
        /// Created empty so detail pairs can be added at once; unlike the header and trailer slots
        /// it is never null unless a caller assigns null through the setter.
        /// </summary>
        private System.Collections.Generic.List<clsSeguimentos> mySeguimentos = new System.Collections.Generic.List<clsSeguimentos>();

        private clsRetorno_Trailler_Lote objTrailler_Lote = null;
        private clsRetorno_Trailler_Arquivo objTrailler_Arquivo = null;

        public clsRetorno_Cnab() 
        {  }

        public clsRetorno_Header_Arquivo Header_Arquivo
        {
            get { return objHeader_Arquivo; }
            set { objHeader_Arquivo = value; }
        }

        public clsRetorno_Header_Lote Header_Lote
        {
            get { return objHeader_Lote; }
            set { objHeader_Lote = value; }
        }

        public clsRetorno_Trailler_Lote Trailler_Lote
        {
            get { return objTrailler_Lote; }
            set { objTrailler_Lote = value; }
        }

        public clsRetorno_Trailler_Arquivo Trailler_Arquivo
        {
            get { return objTrailler_Arquivo; }
            set { objTrailler_Arquivo = value; }
        }

        /// <summary>
        /// The setter swaps the whole list reference, so a list obtained earlier from the getter no
        /// longer reflects this object after a replacement.
        /// </summary>
        public System.Collections.Generic.List<clsSeguimentos> Seguimentos
        {
            get { return mySeguimentos; }
            set { mySeguimentos = value; }
        }
    }

    /// <summary>
    /// One detail entry holding a T record and a U record side by side; both start as null, and
    /// nothing here requires both to be set or links them to each other.
    /// </summary>
    public class clsSeguimentos
    {
        private clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U = null;
        private clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T = null;

        public clsSeguimentos()
        {
        }


        public clsRegistro_Detalhe_Seg_U Registro_Detalhe_Seg_U
        {
            get { return myRegistro_Detalhe_Seg_U; }
            set { myRegistro_Detalhe_Seg_U = value; }
        }

        public clsRegistro_Detalhe_Seg_T Registro_Detalhe_Seg_T
        {
            get { return myRegistro_Detalhe_Seg_T; }
            set { myRegistro_Detalhe_Seg_T = value; }
        }
    }

    /// <summary>
    /// File header record; ToString lays out 240 characters when each helper returns exactly the
    /// width it is given (3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29).
    /// </summary>
    public class clsRetorno_Header_Arquivo : clsControle
    {
        private string myCNAB_01 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;
        private string myCNAB_02 = string.Empty;
        /// <summary>
        /// Written as one digit by ToString, so a value of 10 or more cannot fit its single
        /// position.
        /// </summary>
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// With the MinValue default, the date is written as "01010001" if no generation date is
        /// assigned.
        /// </summary>
        private System.DateTime myArquivo_Data_Geracao = System.DateTime.MinValue;
        /// <summary>
        /// Only the time of day is written from this value; with the MinValue default it comes out
        /// as "000000".
        /// </summary>
        private System.DateTime myArquivo_Hora_Geracao = System.DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// Default layout text written in the 3-position layout field unless a caller sets
        /// Arquivo_Layout.
        /// </summary>
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        /// <summary>
        /// The three filler fields have no properties, so in this class they are only set by their
        /// initializers or, for myCNAB_01, by ToString itself.
        /// </summary>
        private string myCNAB_03 = string.Empty;

        public clsRetorno_Header_Arquivo()
        {
        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo 
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }

        public string Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }

        public string Empresa_Convenio
        {
            get { return myEmpresa_Convenio; }
            set { myEmpresa_Convenio = value; }
        }

        public string Empresa_CC_Agencia_Codigo 
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }

        public string Empresa_CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }

        public string Empresa_CC_Conta_Numero
        {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }

        public string Empresa_CC_Conta_DV
        {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }

        public string Empresa_CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }

        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        public string Banco_Nome
        {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }

        public int Arquivo_Codigo
        {
            get { return myArquivo_Codigo; }
            set { myArquivo_Codigo = value; }
        }

        public System.DateTime Arquivo_Data_Geracao
        {
            get { return myArquivo_Data_Geracao; }
            set { myArquivo_Data_Geracao = value; }
        }

        public System.DateTime Arquivo_Hora_Geracao
        {
            get { return myArquivo_Hora_Geracao; }
            set { myArquivo_Hora_Geracao = value; }
        }

        /// <summary>
        /// Exposes myArquivo_Numero_Sequencial under a shorter name; ToString writes it in 6
        /// positions.
        /// </summary>
        public int Arquivo_Sequencia
        {
            get { return myArquivo_Numero_Sequencial; }
            set { myArquivo_Numero_Sequencial = value; }
        }

        public string Arquivo_Layout
        {
            get { return myArquivo_Layout; }
            set { myArquivo_Layout = value; }
        }

        public int Arquivo_Desnsidade
        {
            get { return myArquivo_Desnsidade; }
            set { myArquivo_Desnsidade = value; }
        }

        public string Reservado_Banco
        {
            get { return myReservado_Banco; }
            set { myReservado_Banco = value; }
        }

        public string Reservado_Empresa
        {
            get { return myReservado_Empresa; }
            set { myReservado_Empresa = value; }
        }

        /// <summary>
        /// Fields are appended strictly in record order, so adding, removing or resizing one piece
        /// shifts every later position in the line.
        /// </summary>
        public override string ToString()
        {
            string u = "";

            // Code, batch and record type come from the clsControle base; the batch number is
            // fitted to 4 positions with '0' as fill.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            // Builds the 9-position blank filler from an empty string and also stores the result
            // in myCNAB_01 as a side effect of the assignment.
            u = u + (myCNAB_01 = CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9));

            // The enum's underlying integer, not its name, is written into the single position.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);

            // Inscription number is fitted to 14 positions with '0' added on the left side.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The agency code passes through Pegar_Numeros first and is then fitted to 5 positions
            // with '0' on the left; the account number below is handled the same way at 12
            // positions.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);

            // Unlike the agency and account check digits, this combined check digit is given '0'
            // as its fill character.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);

            // Date is formatted day, month, four-digit year with no separators, giving 8
            // characters.
            u = u + myArquivo_Data_Geracao.ToString("ddMMyyyy");

            // Formatted hours (24-hour), minutes, seconds with no separators, giving 6 characters.
            u = u + myArquivo_Hora_Geracao.ToString("HHmmss");

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);

            // Same 5-position numeric formatting as the sequence number, passing 0 as the second
            // argument.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);

            // Accent removal runs once on the finished line, so accented names are converted after
            // all padding has been applied.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(u);
        }
    }

    /// <summary>
    /// Batch header record; its ToString widths also add up to 240
    /// (3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33).
    /// </summary>
    public class clsRetorno_Header_Lote : clsControle
    {
        /// <summary>
        /// Defaults for operation type, service type and batch layout version, written as they
        /// stand unless changed; no properties expose these three or myServico_CNAB, so only the
        /// initializers set them.
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        private string myServico_Tipo = "01";
        private string myServico_CNAB = string.Empty;
        private string myServico_Layout_Lote_Versao = "045";
        private string myCNAB_01 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_1 = string.Empty;
        private string myInformacao_2 = string.Empty;
        /// <summary>
        /// The field and property name contain a 'ç'; Remover_Acentos only affects the output text,
        /// not identifiers.
        /// </summary>
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// Defaults to MaxValue, which ToString writes as "31129999", while the credit date below
        /// defaults to MinValue and is written as "01010001".
        /// </summary>
        private System.DateTime myControle_Cobranca_Data_Gravacao = System.DateTime.MaxValue;
        private System.DateTime myData_do_Credito = System.DateTime.MinValue;
        private string myCNAB_02 = string.Empty;

        public clsRetorno_Header_Lote()
        {
        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo 
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }

        public string Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }

        public string Empresa_Convenio
        {
            get { return myEmpresa_Convenio; }
            set { myEmpresa_Convenio = value; }
        }

        public string Empresa_CC_Agencia_Codigo 
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }

        public string Empresa_CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }

        public string Empresa_CC_Conta_Numero
        {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }

        public string Empresa_CC_Conta_DV
        {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }

        public string Empresa_CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        public string Informacao_1 
        {
            get { return myInformacao_1; }
            set { myInformacao_1 = value; }
        }

        public string Informacao_2
        {
            get { return myInformacao_2; }
            set { myInformacao_2 = value; }
        }

        public int Controle_Cobrança_Num_Rem_Ret
        {
            get { return myControle_Cobrança_Num_Rem_Ret; }
            set { myControle_Cobrança_Num_Rem_Ret = value; }
        }

        public System.DateTime Controle_Cobranca_Data_Gravacao
        {
            get { return myControle_Cobranca_Data_Gravacao; }
            set { myControle_Cobranca_Data_Gravacao = value; }
        }

        public System.DateTime Data_do_Credito
        {
            get { return myData_do_Credito; }
            set { myData_do_Credito = value; }
        }

        /// <summary>
        /// Same build pattern as the file header: fixed-width pieces appended in order, then
        /// accents removed.
        /// </summary>
        public override string ToString()
        {
            string u = "";

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);

            // Here the inscription number takes 15 positions, one more than in the file header,
            // padded with '0' on the left.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Unlike the account number two fields below, the agency code goes in without
            // Pegar_Numeros, fitted to 5 positions with '0' on the left.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');

            // Each of the two free-text fields takes 40 positions.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);

            // The remittance/return number is written in 8 positions, passing 0 as the second
            // argument.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);

            // Both dates use the 8-character day, month, year form.
            u = u + myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");

            u = u + myData_do_Credito.ToString("ddMMyyyy");

            // Closing 33-position filler built from the empty myCNAB_02.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);

            return CALTARIX.Funcoes.Texto.Remover_Acentos(u);
        }
    }

    /// <summary>
    /// File trailer record; its ToString widths add up to 240 (3+4+1+9+6+6+6+205).
    /// </summary>
    public class clsRetorno_Trailler_Arquivo : clsControle
    {
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Totals are decimals but are written in 6 positions with 0 passed as the second argument.
        /// </summary>
        private decimal myTotais_Qtde_Lotes = 0;
        private decimal myTotais_Qtde_Registros = 0;
        private decimal myTotais_Qtde_Contas_Concil = 0;
        private string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Arquivo()
        {
        }
        public decimal Totais_Qtde_Lotes
        {
            get { return myTotais_Qtde_Lotes; }
            set { myTotais_Qtde_Lotes = value; }
        }

        public decimal Totais_Qtde_Registros
        {
            get { return myTotais_Qtde_Registros; }
            set { myTotais_Qtde_Registros = value; }
        }

        public decimal Totais_Qtde_Contas_Concil
        {
            get { return myTotais_Qtde_Contas_Concil; }
            set { myTotais_Qtde_Contas_Concil = value; }
        }

        /// <summary>
        /// Appends control fields, a 9-position filler, the three counts, then a long blank tail.
        /// </summary>
        public override string ToString()
        {
            string u = "";

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);

            // Blank tail of 205 positions, filled with spaces from the empty myCNAB_02.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');

            return CALTARIX.Funcoes.Texto.Remover_Acentos(u);
        }
    }

    /// <summary>
    /// Batch trailer record; its ToString widths add up to 240 (3+4+1+9+6 for the record count,
    /// four pairs of 6 and 17 for quantity and value, 8 for the notice number, 117 of filler).
    /// </summary>
    public class clsRetorno_Trailler_Lote : clsControle
    {
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// All totals are decimals; the quantity fields are written with 0 as the second argument
        /// and the value fields with 2.
        /// </summary>
        private decimal myQtde_Registros = 0;
        private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Simples_Valor = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;
        private decimal myNumero_Aviso = 0;
        private string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Lote()
        {
        }

        public decimal Qtde_Registros
        {
            get { return myQtde_Registros; }
            set { myQtde_Registros = value; }
        }

        public decimal Totalizacao_Cobranca_Simples_Qtd
        {
            get { return myTotalizacao_Cobranca_Simples_Qtd; }
            set { myTotalizacao_Cobranca_Simples_Qtd = value; }
        }

        public decimal Totalizacao_Cobranca_Simples_Valor
        {
            get { return myTotalizacao_Cobranca_Simples_Valor; }
            set { myTotalizacao_Cobranca_Simples_Valor = value; }
        }

        public decimal Totalizacao_Cobranca_Vinculada_Qtd
        {
            get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
            set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        }

        public decimal Totalizacao_Cobranca_Vinculada_Valor
        {
            get { return myTotalizacao_Cobranca_Vinculada_Valor; }
            set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
        }

        public decimal Totalizacao_Cobranca_Caucionada_Qtd
        {
            get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
            set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        }

        public decimal Totalizacao_Cobranca_Caucionada_Valor
        {
            get { return myTotalizacao_Cobranca_Caucionada_Valor; }
            set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
        }

        public decimal Totalizacao_Cobranca_Descontada_Qtd
        {
            get { return myTotalizacao_Cobranca_Descontada_Qtd; }
            set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
        }

        public decimal Totalizacao_Cobranca_Descontada_Valor
        {
            get { return myTotalizacao_Cobranca_Descontada_Valor; }
            set { myTotalizacao_Cobranca_Descontada_Valor = value; }
        }

        public decimal Numero_Aviso 
        {
            get { return myNumero_Aviso; }
            set { myNumero_Aviso = value; }
        }

        /// <summary>
        /// Order matters: each collection type contributes its quantity immediately followed by its
        /// value, simple, then linked, then pledged, then discounted.
        /// </summary>
        public override string ToString()
        {
            string u = "";

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);

            // Quantity of simple-collection titles in 6 positions.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);

            // Money totals pass 2 as the second argument and use 17 positions, unlike the
            // 6-position counts around them.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);

            // Notice number in 8 positions, passing 0 as the second argument.
            u = u + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);

            u = u + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);

            return CALTARIX.Funcoes.Texto.Remover_Acentos(u);
        }
    }

    /// <summary>
    /// Holder for service fields of a detail record; it has no ToString override and no shown code
    /// in this file uses it.
    /// </summary>
    public class clsServico
    {
        /// <summary>
        /// Kept as decimal like the trailer counts.
        /// </summary>
        private decimal mySequencia_Registro = 0;
        /// <summary>
        /// Segment letter defaults to "P".
        /// </summary>
        private string mySegmento = "P";
        private string myCNAB = string.Empty;
        /// <summary>
        /// Keeps both a remittance movement code and a return movement code, each with its own
        /// default; nothing here ties one to the other.
        /// </summary>
        private clsTipos_Enum.eCodigo_Movimento_Remessa myCod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
        private clsTipos_Enum.eCodigo_Movimento_Retorno myCod_Mov_Retorno = clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada;

        public clsServico()
        {
        }

        public decimal Sequencia_Registro
        {
            get { return mySequencia_Registro; }
            set { mySequencia_Registro = value; }
        }

        public string Segmento
        {
            get { return mySegmento; }
            set { mySegmento = value; }
        }

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        public clsTipos_Enum.eCodigo_Movimento_Remessa Cod_Mov_Remessa
        {
            get { return myCod_Mov_Remessa; }
            set { myCod_Mov_Remessa = value; }
        }

        public clsTipos_Enum.eCodigo_Movimento_Retorno Cod_Mov_Retorno 
        {
            get { return myCod_Mov_Retorno; }
            set { myCod_Mov_Retorno = value; }
        }
    }
}
