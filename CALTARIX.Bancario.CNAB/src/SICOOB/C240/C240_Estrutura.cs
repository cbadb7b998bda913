using System;
using System.Reflection.Emit;

using CALTARIX.Std;
using CALTARIX.Std.Funcoes;

using CALTARIX;


namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    /// <summary>
    /// Header de lote;
    /// </summary>
    public class clsRetorno_Header_Lote : clsControle
    {
        /// <summary>
        /// Each field below feeds a fixed slot in ToString, so a field's default is what appears in
        /// the line when a caller never sets it.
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

        private int myControle_Cobrança_Num_Rem_Ret = 0;
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        private DateTime myData_do_Credito = DateTime.MinValue;

        private string myCNAB_02 = string.Empty;

        public clsRetorno_Header_Lote() { }

        /// <summary>
        /// Tipo de Inscrição da Empresa;
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get { return this.myEmpresa_Inscricao_Tipo; } set { this.myEmpresa_Inscricao_Tipo = value; } }
        /// <summary>
        /// Número de Inscrição da Empresa;
        /// </summary>
        public string Empresa_Inscricao_Numero { get { return this.myEmpresa_Inscricao_Numero; } set { this.myEmpresa_Inscricao_Numero = value; } }
        /// <summary>
        /// Código do Convênio no Banco;
        /// </summary>
        public string Empresa_Convenio { get { return this.myEmpresa_Convenio; } set { this.myEmpresa_Convenio = value; } }
        /// <summary>
        /// Agência Mantenedora da Conta;
        /// </summary>
        public string Empresa_CC_Agencia_Codigo { get { return this.myEmpresa_CC_Agencia_Codigo; } set { this.myEmpresa_CC_Agencia_Codigo = value; } }
        /// <summary>
        /// DV da Agência Mantenedora da Conta;
        /// </summary>
        public string Empresa_CC_Agencia_DV { get { return this.myEmpresa_CC_Agencia_DV; } set { this.myEmpresa_CC_Agencia_DV = value; } }
        /// <summary>
        /// Número da Conta Corrente;
        /// </summary>
        public string Empresa_CC_Conta_Numero { get { return this.myEmpresa_CC_Conta_Numero; } set { this.myEmpresa_CC_Conta_Numero = value; } }
        /// <summary>
        /// DV da Conta Corrente;
        /// </summary>
        public string Empresa_CC_Conta_DV { get { return this.myEmpresa_CC_Conta_DV; } set { this.myEmpresa_CC_Conta_DV = value; } }
        /// <summary>
        /// DV da Agências/Conta Corrente;
        /// </summary>
        public string Empresa_CC_DV { get { return this.myEmpresa_CC_DV; } set { this.myEmpresa_CC_DV = value; } }
        /// <summary>
        /// Nome da Empresa;
        /// </summary>
        public string Empresa_Nome { get { return this.myEmpresa_Nome; } set { this.myEmpresa_Nome = value; } }
        /// <summary>
        /// Informações 1 a 40;
        /// </summary>
        public string Informacao_1 { get { return this.myInformacao_1; } set { this.myInformacao_1 = value; } }
        /// <summary>
        /// Informações 2 a 40;
        /// </summary>
        public string Informacao_2 { get { return this.myInformacao_2; } set { this.myInformacao_2 = value; } }
        /// <summary>
        /// Número Sequencial de Arquivo de Retorno;
        /// </summary>
        public Int32 Controle_Cobrança_Num_Rem_Ret { get { return this.myControle_Cobrança_Num_Rem_Ret; } set { this.myControle_Cobrança_Num_Rem_Ret = value; } }
        /// <summary>
        /// Data de Gravação do Arquivo;
        /// </summary>
        public DateTime Controle_Cobranca_Data_Gravacao { get { return this.myControle_Cobranca_Data_Gravacao; } set { this.myControle_Cobranca_Data_Gravacao = value; } }
        /// <summary>
        /// Data do Crédito;
        /// </summary>
        public DateTime Data_do_Credito { get { return this.myData_do_Credito; } set { this.myData_do_Credito = value; } }

        /// <summary>
        /// Builds one 240-character line: 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33 =
        /// 240. A change to any field width shifts every later column, so the widths must still add
        /// up to 240.
        /// </summary>
        public override string ToString()
        {
            String t = "";

            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);    //Código do Banco na compensação
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');    //Lote de serviço
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);         //Tipo de registro
            t += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);   //Tipo de operação
            t += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);            //Tipo de serviço
            t += Textos.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);            //Complemento do regitro
            t += Textos.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);//Versão do layout do lote

            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);//Complemento do regitro

            // The enum's numeric value goes into one character, so the inscription type enum must
            // keep single-digit values.
            t += Textos.Pegar_Texto_Largura_Fixa(((Int32)myEmpresa_Inscricao_Tipo).ToString(), 1); //Tipo de inscrição da empresa
            // Zeros are padded on the left so a short number keeps its digits at the right, for
            // example "123" becomes "000000000000123".
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);        //CNPJ
            // Padded on the left with spaces rather than zeros, so the agreement code lines up at
            // the right of its 20 characters.
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);        //Código de convênio no banco

            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda); //Agência mantenedora da conta
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);   //Digito verificador da agência
            // Only the digits of the account number are kept before zero-padding, so a value such
            // as "12.345-6" becomes "000000123456".
            t += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);        //Número da conta corrente
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);  //Digito verificador da conta corrente
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);           //Digito verificador das agências / conta corrente
            // The company name is fitted to 30 characters. Accents are removed only at the end,
            // for the whole line.
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');     //Nome da empresa

            t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);          //Informação 1 até 40
            t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);          //Informação 2 até 40

            // Sequence number with no decimals in 8 positions, for example 15 becomes "00000015".
            t += Textos.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);//Número remessa retorno
            // If no date is set, the default DateTime.MaxValue prints as "31129999".
            t += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");       //Data da gravação
            // If no credit date is set, DateTime.MinValue prints here as "01010001".
            t += myData_do_Credito.ToString("ddMMyyyy");                       //Data do crédito

            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);               //Complemento do registro

            // Accents are removed after the line is assembled, so every text field is covered by
            // one call. Any field added later is covered too, as long as it is appended before
            // this return.
            return Textos.Remover_Acentos(t);
        }
    }

    /// <summary>
    /// Header de lote;
    /// </summary>
    public class clsRemessa_Header_Lote : clsControle
    {
        /// <summary>
        /// The fields and defaults match the return header above. Only the credit-date output in
        /// ToString differs, and this class also exposes the layout version.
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

        private int myControle_Cobrança_Num_Rem_Ret = 0;
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        private DateTime myData_do_Credito = DateTime.MinValue;

        private string myCNAB_02 = string.Empty;

        public clsRemessa_Header_Lote() { }

        /// <summary>
        /// Tipo de Inscrição da Empresa;
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get { return this.myEmpresa_Inscricao_Tipo; } set { this.myEmpresa_Inscricao_Tipo = value; } }
        /// <summary>
        /// Número de Inscrição da Empresa;
        /// </summary>
        public string Empresa_Inscricao_Numero { get { return this.myEmpresa_Inscricao_Numero; } set { this.myEmpresa_Inscricao_Numero = value; } }
        /// <summary>
        /// Código do Convênio no Banco;
        /// </summary>
        public string Empresa_Convenio { get { return this.myEmpresa_Convenio; } set { this.myEmpresa_Convenio = value; } }
        /// <summary>
        /// Agência Mantenedora da Conta;
        /// </summary>
        public string Empresa_CC_Agencia_Codigo { get { return this.myEmpresa_CC_Agencia_Codigo; } set { this.myEmpresa_CC_Agencia_Codigo = value; } }
        /// <summary>
        /// DV da Agência Mantenedora da Conta;
        /// </summary>
        public string Empresa_CC_Agencia_DV { get { return this.myEmpresa_CC_Agencia_DV; } set { this.myEmpresa_CC_Agencia_DV = value; } }
        /// <summary>
        /// Número da Conta Corrente;
        /// </summary>
        public string Empresa_CC_Conta_Numero { get { return this.myEmpresa_CC_Conta_Numero; } set { this.myEmpresa_CC_Conta_Numero = value; } }
        /// <summary>
        /// DV da Conta Corrente;
        /// </summary>
        public string Empresa_CC_Conta_DV { get { return this.myEmpresa_CC_Conta_DV; } set { this.myEmpresa_CC_Conta_DV = value; } }
        /// <summary>
        /// DV da Agências/Conta Corrente;
        /// </summary>
        public string Empresa_CC_DV { get { return this.myEmpresa_CC_DV; } set { this.myEmpresa_CC_DV = value; } }
        /// <summary>
        /// Nome da Empresa;
        /// </summary>
        public string Empresa_Nome { get { return this.myEmpresa_Nome; } set { this.myEmpresa_Nome = value; } }
        /// <summary>
        /// Informações 1 a 40;
        /// </summary>
        public string Informacao_1 { get { return this.myInformacao_1; } set { this.myInformacao_1 = value; } }
        /// <summary>
        /// Informações 2 a 40;
        /// </summary>
        public string Informacao_2 { get { return this.myInformacao_2; } set { this.myInformacao_2 = value; } }
        /// <summary>
        /// Número Sequencial de Arquivo de Retorno;
        /// </summary>
        public Int32 Controle_Cobrança_Num_Rem_Ret { get { return this.myControle_Cobrança_Num_Rem_Ret; } set { this.myControle_Cobrança_Num_Rem_Ret = value; } }
        /// <summary>
        /// Data de Gravação do Arquivo;
        /// </summary>
        public DateTime Controle_Cobranca_Data_Gravacao { get { return this.myControle_Cobranca_Data_Gravacao; } set { this.myControle_Cobranca_Data_Gravacao = value; } }
        /// <summary>
        /// Data do Crédito;
        /// </summary>
        public DateTime Data_do_Credito { get { return this.myData_do_Credito; } set { this.myData_do_Credito = value; } }
        /// <summary>
        /// Layout da versão do arquivo no banco;
        /// </summary>
        public string Servico_Layout_Lote_Versao { get { return this.myServico_Layout_Lote_Versao; } set { this.myServico_Layout_Lote_Versao = value; } }

        /// <summary>
        /// Produces the same 240-character layout as the return header:
        /// 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33.
        /// </summary>
        public override string ToString()
        {
            String t = "";

            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);    //Código do Banco na compensação
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');    //Lote de serviço
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);         //Tipo de registro
            t += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);   //Tipo de operação
            t += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);            //Tipo de serviço
            t += Textos.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);            //Complemento do regitro
            // The layout version defaults to "045" and can be replaced through
            // Servico_Layout_Lote_Versao. It is fitted to 3 characters.
            t += Textos.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);//Versão do layout do lote

            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);//Complemento do regitro

            t += Textos.Pegar_Texto_Largura_Fixa(((Int32)myEmpresa_Inscricao_Tipo).ToString(), 1); //Tipo de inscrição da empresa
            // Zeros are padded on the left, so "123" becomes "000000000000123".
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);        //CNPJ
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);        //Código de convênio no banco

            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda); //Agência mantenedora da conta
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);   //Digito verificador da agência
            // Non-digit characters are removed from the account number before it is zero-padded to
            // 12 positions.
            t += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);        //Número da conta corrente
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);  //Digito verificador da conta corrente
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);           //Digito verificador das agências / conta corrente
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');     //Nome da empresa

            t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);          //Informação 1 até 40
            t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);          //Informação 2 até 40

            t += Textos.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);//Número remessa retorno
            // If no date is set, the default DateTime.MaxValue prints as "31129999".
            t += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");       //Data da gravação
            // An unset credit date is sent as eight zeros instead of a date. The "0" characters
            // are not date specifiers, so they are written as they are. Any other date prints as
            // ddMMyyyy, for example 5 March 2024 becomes "05032024".
            if (myData_do_Credito == DateTime.MinValue) t += myData_do_Credito.ToString("00000000");//Data do crédito
            else t += myData_do_Credito.ToString("ddMMyyyy");                       //Data do crédito

            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);               //Complemento do registro

            // Accents are removed once, over the whole assembled line.
            return Textos.Remover_Acentos(t);
        }
    }

    /// <summary>
    /// Trailler de arquivo;
    /// </summary>
    public class clsRetorno_Trailler_Arquivo : clsControle
    {
        /// <summary>
        /// The totals are held as Double but written with no decimals, so any fraction given here
        /// does not show up as a fraction in the line.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Ao fechar o arquivo;
        /// </summary>
        private Double myTotais_Qtde_Lotes = 0;
        /// <summary>
        /// Ao fechar o arquivo;
        /// </summary>
        private Double myTotais_Qtde_Registros = 0;
        private Double myTotais_Qtde_Contas_Concil = 0;

        private string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Arquivo() { }

        /// <summary>
        /// Ao fechar o arquivo;
        /// </summary>
        public Double Totais_Qtde_Lotes { get { return this.myTotais_Qtde_Lotes; } set { this.myTotais_Qtde_Lotes = value; } }
        /// <summary>
        /// Ao fechar o arquivo;
        /// </summary>
        public Double Totais_Qtde_Registros { get { return this.myTotais_Qtde_Registros; } set { this.myTotais_Qtde_Registros = value; } }
        public Double Totais_Qtde_Contas_Concil { get { return this.myTotais_Qtde_Contas_Concil; } set { this.myTotais_Qtde_Contas_Concil = value; } }

        /// <summary>
        /// Builds a 240-character line: 3+4+1+9+6+6+6+205 = 240.
        /// </summary>
        public override string ToString()
        {
            String t = "";

            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);            //Código do Banco na compensação
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');            //Lote de serviço
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);                 //Tipo de registro
            // A 9-character filler. With the default empty value, only padding is written here.
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);    //Complemento do registro
            // Count of lots in 6 positions with no decimals, for example 2 becomes "000002".
            t += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);           //Quantidade de lotes
            t += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);           //Quantidade de registros
            t += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);           //Quantidade de contas para conciliação
            // A 205-character space filler that closes the line at 240 characters.
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');    //Complemento do registro

            // Accents are removed over the whole line before it is returned.
            return Textos.Remover_Acentos(t);
        }
    }
    /// <summary>
    /// Trailler de arquivo;
    /// </summary>
    public class clsRemessa_Trailler_Arquivo : clsControle
    {
        /// <summary>
        /// The fields and layout match the return file trailer above.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Ao fechar o arquivo;
        /// </summary>
        private Double myTotais_Qtde_Lotes = 0;
        /// <summary>
        /// Ao fechar o arquivo;
        /// </summary>
        private Double myTotais_Qtde_Registros = 0;
        private Double myTotais_Qtde_Contas_Concil = 0;

        private string myCNAB_02 = string.Empty;

        public clsRemessa_Trailler_Arquivo() { }

        /// <summary>
        /// Ao fechar o arquivo;
        /// </summary>
        public Double Totais_Qtde_Lotes { get { return this.myTotais_Qtde_Lotes; } set { this.myTotais_Qtde_Lotes = value; } }
        /// <summary>
        /// Ao fechar o arquivo;
        /// </summary>
        public Double Totais_Qtde_Registros { get { return this.myTotais_Qtde_Registros; } set { this.myTotais_Qtde_Registros = value; } }
        public Double Totais_Qtde_Contas_Concil { get { return this.myTotais_Qtde_Contas_Concil; } set { this.myTotais_Qtde_Contas_Concil = value; } }

        /// <summary>
        /// Builds the same 240-character layout: 3+4+1+9+6+6+6+205.
        /// </summary>
        public override string ToString()
        {
            String t = "";

            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);            //Código do Banco na compensação
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');            //Lote de serviço
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);                 //Tipo de registro
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);    //Complemento do registro
            // Count of lots in 6 positions with no decimals, for example 2 becomes "000002".
            t += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);           //Quantidade de lotes
            t += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);           //Quantidade de registros
            t += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);           //Quantidade de contas para conciliação
            // A 205-character space filler that brings the line to 240 characters.
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');    //Complemento do registro

            return Textos.Remover_Acentos(t);
        }
    }

    /// <summary>
    /// Trailler de lote;
    /// </summary>
    public class clsRetorno_Trailler_Lote : clsControle
    {
        /// <summary>
        /// Holds counts and values for four charge types: simple, linked, pledged and discounted.
        /// Each is written as a 6-digit count followed by a 17-digit value.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        private Double myQtde_Registros = 0;

        private Double myTotalizacao_Cobranca_Simples_Qtd = 0;
        private Double myTotalizacao_Cobranca_Simples_Valor = 0;
        private Double myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private Double myTotalizacao_Cobranca_Vinculada_Valor = 0;
        private Double myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private Double myTotalizacao_Cobranca_Caucionada_Valor = 0;
        private Double myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private Double myTotalizacao_Cobranca_Descontada_Valor = 0;

        private Double myNumero_Aviso = 0;

        private string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Lote() { }

        public Double Qtde_Registros { get { return this.myQtde_Registros; } set { this.myQtde_Registros = value; } }

        public Double Totalizacao_Cobranca_Simples_Qtd { get { return this.myTotalizacao_Cobranca_Simples_Qtd; } set { this.myTotalizacao_Cobranca_Simples_Qtd = value; } }
        public Double Totalizacao_Cobranca_Simples_Valor { get { return this.myTotalizacao_Cobranca_Simples_Valor; } set { this.myTotalizacao_Cobranca_Simples_Valor = value; } }
        public Double Totalizacao_Cobranca_Vinculada_Qtd { get { return this.myTotalizacao_Cobranca_Vinculada_Qtd; } set { this.myTotalizacao_Cobranca_Vinculada_Qtd = value; } }
        public Double Totalizacao_Cobranca_Vinculada_Valor { get { return this.myTotalizacao_Cobranca_Vinculada_Valor; } set { this.myTotalizacao_Cobranca_Vinculada_Valor = value; } }
        public Double Totalizacao_Cobranca_Caucionada_Qtd { get { return this.myTotalizacao_Cobranca_Caucionada_Qtd; } set { this.myTotalizacao_Cobranca_Caucionada_Qtd = value; } }
        public Double Totalizacao_Cobranca_Caucionada_Valor { get { return this.myTotalizacao_Cobranca_Caucionada_Valor; } set { this.myTotalizacao_Cobranca_Caucionada_Valor = value; } }
        public Double Totalizacao_Cobranca_Descontada_Qtd { get { return this.myTotalizacao_Cobranca_Descontada_Qtd; } set { this.myTotalizacao_Cobranca_Descontada_Qtd = value; } }
        public Double Totalizacao_Cobranca_Descontada_Valor { get { return this.myTotalizacao_Cobranca_Descontada_Valor; } set { this.myTotalizacao_Cobranca_Descontada_Valor = value; } }

        public Double Numero_Aviso { get { return this.myNumero_Aviso; } set { this.myNumero_Aviso = value; } }

        /// <summary>
        /// Builds a 240-character line: 3+4+1+9+6+(6+17)*4+8+117 = 240.
        /// </summary>
        public override string ToString()
        {
            String t = "";

            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);    //Código do Banco na compensação
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');    //Lote de serviço
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);         //Tipo de registro
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);    //Complemento do registro

            // Record count in 6 positions with no decimals.
            t += Textos.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);  //Qtde de registros

            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);  //Qtde de títulos
            // The value takes 17 positions including 2 decimal places, for example 1234.5 occupies
            // 17 positions with "123450" at the right.
            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);//Valor total dos títulos

            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);  //Qtde de títulos
            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);//Valor total dos títulos

            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);  //Qtde de títulos
            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);//Valor total dos títulos

            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);  //Qtde de títulos
            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);//Valor total dos títulos

            // Notice number in 8 positions with no decimals.
            t += Textos.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);  //Número do aviso

            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);    //Complemento do registro 

            // Accents are removed over the whole line before it is returned.
            return Textos.Remover_Acentos(t);
        }
    }

    /// <summary>
    /// Trailler de lote;
    /// </summary>
    public class clsRemessa_Trailler_Lote : clsControle
    {
        /// <summary>
        /// The fields match the return lot trailer above.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        private Double myQtde_Registros = 0;

        private Double myTotalizacao_Cobranca_Simples_Qtd = 0;
        private Double myTotalizacao_Cobranca_Simples_Valor = 0;
        private Double myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private Double myTotalizacao_Cobranca_Vinculada_Valor = 0;
        private Double myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private Double myTotalizacao_Cobranca_Caucionada_Valor = 0;
        private Double myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private Double myTotalizacao_Cobranca_Descontada_Valor = 0;

        private Double myNumero_Aviso = 0;

        private string myCNAB_02 = string.Empty;

        public clsRemessa_Trailler_Lote() { }

        public Double Qtde_Registros { get { return this.myQtde_Registros; } set { this.myQtde_Registros = value; } }

        public Double Totalizacao_Cobranca_Simples_Qtd { get { return this.myTotalizacao_Cobranca_Simples_Qtd; } set { this.myTotalizacao_Cobranca_Simples_Qtd = value; } }
        public Double Totalizacao_Cobranca_Simples_Valor { get { return this.myTotalizacao_Cobranca_Simples_Valor; } set { this.myTotalizacao_Cobranca_Simples_Valor = value; } }
        public Double Totalizacao_Cobranca_Vinculada_Qtd { get { return this.myTotalizacao_Cobranca_Vinculada_Qtd; } set { this.myTotalizacao_Cobranca_Vinculada_Qtd = value; } }
        public Double Totalizacao_Cobranca_Vinculada_Valor { get { return this.myTotalizacao_Cobranca_Vinculada_Valor; } set { this.myTotalizacao_Cobranca_Vinculada_Valor = value; } }
        public Double Totalizacao_Cobranca_Caucionada_Qtd { get { return this.myTotalizacao_Cobranca_Caucionada_Qtd; } set { this.myTotalizacao_Cobranca_Caucionada_Qtd = value; } }
        public Double Totalizacao_Cobranca_Caucionada_Valor { get { return this.myTotalizacao_Cobranca_Caucionada_Valor; } set { this.myTotalizacao_Cobranca_Caucionada_Valor = value; } }
        public Double Totalizacao_Cobranca_Descontada_Qtd { get { return this.myTotalizacao_Cobranca_Descontada_Qtd; } set { this.myTotalizacao_Cobranca_Descontada_Qtd = value; } }
        public Double Totalizacao_Cobranca_Descontada_Valor { get { return this.myTotalizacao_Cobranca_Descontada_Valor; } set { this.myTotalizacao_Cobranca_Descontada_Valor = value; } }

        public Double Numero_Aviso { get { return this.myNumero_Aviso; } set { this.myNumero_Aviso = value; } }

        /// <summary>
        /// Builds the same 240-character layout: 3+4+1+9+6+(6+17)*4+8+117.
        /// </summary>
        public override string ToString()
        {
            String t = "";

            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);    //Código do Banco na compensação
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');    //Lote de serviço
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);         //Tipo de registro
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);    //Complemento do registro

            // Record count in 6 positions with no decimals.
            t += Textos.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);  //Qtde de registros

            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);  //Qtde de títulos
            // The value takes 17 positions including 2 decimal places, for example 1234.5 occupies
            // 17 positions with "123450" at the right.
            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);//Valor total dos títulos

            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);  //Qtde de títulos
            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);//Valor total dos títulos

            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);  //Qtde de títulos
            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);//Valor total dos títulos

            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);  //Qtde de títulos
            t += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);//Valor total dos títulos
            if(myNumero_Aviso  != 0) t += Textos.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);  //Número do aviso
            else t += Textos.Pegar_Texto_Largura_Fixa("", 8, ' ');  //Número do aviso

            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);    //Complemento do registro

            // Accents are removed over the whole line before it is returned.
            return Textos.Remover_Acentos(t);
        }
    }

    /// <summary>
    /// Per-record service data. The segment defaults to "P", the movement defaults to a title entry
    /// on the sending side, and the return side defaults to a confirmed entry.
    /// </summary>
    public class clsServico
    {
        /// <summary>
        /// Kept as Double even though it holds a record sequence number.
        /// </summary>
        private double mySequencia_Registro = 0;

        private string mySegmento = "P";
        private string myCNAB = string.Empty;

        private clsTipos_Enum.eCodigo_Movimento_Remessa myCod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
        private clsTipos_Enum.eCodigo_Movimento_Retorno myCod_Mov_Retorno = clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada;

        public clsServico() { }

        /// <summary>
        /// Numérico sequencial do registro;
        /// </summary>
        public Double Sequencia_Registro { get { return this.mySequencia_Registro; } set { this.mySequencia_Registro = value; } }

        /// <summary>
        /// Código do Segmento do Registro Detalhe;
        /// </summary>
        public String Segmento { get { return this.mySegmento; } set { this.mySegmento = value; } }
        /// <summary>
        /// Complemento do registro;
        /// </summary>
        public string CNAB { get { return this.myCNAB; } set { this.myCNAB = value; } }

        public clsTipos_Enum.eCodigo_Movimento_Remessa Cod_Mov_Remessa { get { return this.myCod_Mov_Remessa; } set { this.myCod_Mov_Remessa = value; } }
        public clsTipos_Enum.eCodigo_Movimento_Retorno Cod_Mov_Retorno { get { return this.myCod_Mov_Retorno; } set { this.myCod_Mov_Retorno = value; } }
    }
}
