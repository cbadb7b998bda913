/*
 * Models the fixed-width records of a 240-column bank collection file, as the C240 namespace
 * suggests. The types are a remittance batch trailer, the file header, batch header, batch trailer
 * and file trailer of a return file, a container for one return file's records, a pairing of T and
 * U detail segments, and a holder of service fields. The five record classes inherit three control
 * fields from clsControle. Their ToString joins those fields with their own, in a fixed order,
 * through the CALTARIX.Std.Funcoes.Textos helpers, so field order and width arguments set the
 * layout. In every ToString the width arguments add up to 240. No method here reads a line back
 * into an object.
 */
using System;namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    /// <summary>
    /// Batch trailer of a remittance. It holds the batch record count, a count and an amount for
    /// each of four collection kinds, and a notice number, all as doubles. ToString lays them out
    /// as one 240-column line. Its layout matches clsRetorno_Trailler_Lote further down, field by
    /// field.
    /// </summary>
    public class clsRemessa_Trailler_Lote : clsControle
    {
        /// <summary>
        /// Filler written at width 9 right after the control prefix; it starts empty and has no
        /// property, so callers cannot set it.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Counts are stored as double. A double holds whole numbers exactly up to 2^53, far past
        /// the 6 digits each count is given. A fractional value can still be assigned; ToString
        /// passes 0 as the decimals argument for it.
        /// </summary>
        private double myQtde_Registros = 0;
        private double myTotalizacao_Cobranca_Simples_Qtd = 0;
        private double myTotalizacao_Cobranca_Simples_Valor = 0;
        private double myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private double myTotalizacao_Cobranca_Vinculada_Valor = 0;
        private double myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private double myTotalizacao_Cobranca_Caucionada_Valor = 0;
        private double myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private double myTotalizacao_Cobranca_Descontada_Valor = 0;
        /// <summary>
        /// Notice number, written near the end of the record with decimals argument 0 and width 8.
        /// </summary>
        private double myNumero_Aviso = 0;
        private string myCNAB_02 = string.Empty;

        public double Qtde_Registros
        {
            get { return myQtde_Registros; }
            set { myQtde_Registros = value; }
        }
        public double Totalizacao_Cobranca_Simples_Qtd
        {
            get { return myTotalizacao_Cobranca_Simples_Qtd; }
            set { myTotalizacao_Cobranca_Simples_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Simples_Valor
        {
            get { return myTotalizacao_Cobranca_Simples_Valor; }
            set { myTotalizacao_Cobranca_Simples_Valor = value; }
        }
        public double Totalizacao_Cobranca_Vinculada_Qtd
        {
            get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
            set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Vinculada_Valor
        {
            get { return myTotalizacao_Cobranca_Vinculada_Valor; }
            set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
        }
        public double Totalizacao_Cobranca_Caucionada_Qtd
        {
            get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
            set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Caucionada_Valor
        {
            get { return myTotalizacao_Cobranca_Caucionada_Valor; }
            set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
        }
        public double Totalizacao_Cobranca_Descontada_Qtd
        {
            get { return myTotalizacao_Cobranca_Descontada_Qtd; }
            set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Descontada_Valor
        {
            get { return myTotalizacao_Cobranca_Descontada_Valor; }
            set { myTotalizacao_Cobranca_Descontada_Valor = value; }
        }
        public double Numero_Aviso
        {
            get { return myNumero_Aviso; }
            set { myNumero_Aviso = value; }
        }

        public clsRemessa_Trailler_Lote() { }

        /// <summary>
        /// Builds the line by appending fields in a fixed order: 8 columns of control prefix
        /// (3+4+1), 9 of filler, 6 for the record count, four pairs of count (6) and amount (17), 8
        /// for the notice number and 117 of filler. Worked: 8+9+6+4×23+8+117 = 240. Moving or
        /// resizing one field shifts every column after it, so any change must keep this total.
        /// </summary>
        public override string ToString()
        {
            string Registro = "";

            // The three inherited control fields open every record in this namespace, in this
            // order and with widths 3, 4 and 1. Controle_Lote goes through the number helper with
            // '0' as an extra argument; the other two go through the text helper.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

            // Qtde_Registros is whatever the caller assigned; nothing here counts lines, so it
            // must be set before ToString to agree with the records actually written.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
            // Money totals use decimals 2 and width 17, while counts use 0 and 6. The pairs
            // alternate count then amount, for the four kinds in the same order as the fields
            // above.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);

            // The finished 240-column string goes through Remover_Acentos once, as the last step,
            // so every field passes through it, the numeric ones included.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Registro);
        }
    }

    /// <summary>
    /// Container for one return file: a file header, a batch header, a list of detail segment
    /// pairs, a batch trailer and a file trailer. It has no logic of its own. The four record
    /// references start null and stay null until a caller assigns them, so code reading them must
    /// check first.
    /// </summary>
    public class clsRetorno_Cnab
    {
        private clsRetorno_Header_Arquivo objHeader_Arquivo = null;
        private clsRetorno_Header_Lote objHeader_Lote = null;
        /// <summary>
        /// Starts as an empty list, so callers can add segment pairs without creating it; the
        /// setter below can still replace it, including with null.
        /// </summary>
        private System.Collections.Generic.List<clsSeguimentos> mySeguimentos = new System.Collections.Generic.List<clsSeguimentos>();
        private clsRetorno_Trailler_Lote objTrailler_Lote = null;
        private clsRetorno_Trailler_Arquivo objTrailler_Arquivo = null;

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
        public System.Collections.Generic.List<clsSeguimentos> Seguimentos
        {
            get { return mySeguimentos; }
            set { mySeguimentos = value; }
        }

        public clsRetorno_Cnab() { }
    }

    /// <summary>
    /// Holds one T segment and one U segment detail record side by side. Both start null and either
    /// may stay unset, so code reading a pair must check each side.
    /// </summary>
    public class clsSeguimentos
    {
        private clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U = null;
        private clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T = null;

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
    /// File header of a return file: company registration, Empresa_Convenio, agency and account
    /// with check digits, company and bank names, file code, generation date and time, sequence,
    /// layout, density and two reserved areas. ToString writes 8 prefix columns plus
    /// 9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29 = 232, so 240 in all.
    /// </summary>
    public class clsRetorno_Header_Arquivo : clsControle
    {
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ; ToString writes the enum's numeric value, not its name.
        /// </summary>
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
        /// Written with decimals 0 and width 1; the default is 1.
        /// </summary>
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// MinValue marks an unset value; never assigned, it formats as "01010001" under
        /// "ddMMyyyy", and Arquivo_Hora_Geracao likewise gives "000000" under "HHmmss". Only the
        /// date part of this field and the time part of the other are written, so one DateTime can
        /// be assigned to both.
        /// </summary>
        private System.DateTime myArquivo_Data_Geracao = System.DateTime.MinValue;
        private System.DateTime myArquivo_Hora_Geracao = System.DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// Defaults to "081" and is written through the text helper at width 3, not through the
        /// number helper.
        /// </summary>
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        private string myCNAB_03 = string.Empty;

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
        /// The property is named Arquivo_Sequencia while its field is myArquivo_Numero_Sequencial;
        /// ToString writes it with decimals 0 and width 6.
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

        public clsRetorno_Header_Arquivo() { }

        /// <summary>
        /// Order and widths here define the line; a field added or removed must be balanced
        /// elsewhere to keep 240 columns.
        /// </summary>
        public override string ToString()
        {
            string Registro = "";

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            // The 9 filler columns are built from string.Empty, not from the field's earlier
            // value. The assignment inside the expression also stores the fitted filler into
            // myCNAB_01 on each call.
            Registro += myCNAB_01 = CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(string.Empty, 9);

            // Writes the enum's underlying integer as text at width 1; for example, a member with
            // value 2 becomes "2".
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);
            // Empresa_Convenio and the two account numbers pass
            // ePegar_Texto_Largura_Fixa_Lado.Esquerda, with ' ' as fill for Empresa_Convenio and
            // '0' for the numbers. Most other text fields here use the helper's default side.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The agency code and account number go through Pegar_Numeros before being fitted;
            // their check digits are passed as they are.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(CALTARIX.Std.Funcoes.Textos.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(CALTARIX.Std.Funcoes.Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            // Empresa_CC_DV passes '0' as the fill argument, while the agency and account check
            // digits use the default fill.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            // Date and time are formatted directly with DateTime.ToString rather than through the
            // helpers, giving 8 digits (day, month, four-digit year) and 6 digits (24-hour hours,
            // minutes, seconds).
            Registro += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            Registro += myArquivo_Hora_Geracao.ToString("HHmmss");
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);
            // The closing 29 columns of filler bring the total to 240.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);

            // Remover_Acentos runs on the whole line, so Empresa_Nome and Banco_Nome pass through
            // it too.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Registro);
        }
    }

    /// <summary>
    /// Batch header of a return file: service fields, company registration and account data, two
    /// 40-column text fields, a remittance/return number and two dates. ToString writes 8 prefix
    /// columns plus 1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33 = 232, so 240 in all.
    /// </summary>
    public class clsRetorno_Header_Lote : clsControle
    {
        /// <summary>
        /// The service values "R", "01", empty and "045" fill the 1, 2, 2 and 3 columns after the
        /// prefix. These fields have no properties, so only these initial values reach the output.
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
        /// Written through the number helper with decimals 0 and width 8.
        /// </summary>
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// Unlike the other dates, this one defaults to DateTime.MaxValue, which "ddMMyyyy" renders
        /// as "31129999" when never assigned. myData_do_Credito defaults to MinValue and renders as
        /// "01010001".
        /// </summary>
        private System.DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        private DateTime myData_do_Credito = DateTime.MinValue;
        private string myCNAB_02 = string.Empty;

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
        public DateTime Data_do_Credito
        {
            get { return myData_do_Credito; }
            set { myData_do_Credito = value; }
        }

        public clsRetorno_Header_Lote() { }

        public override string ToString()
        {
            string Registro = "";

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            // The registration number gets 15 columns here, with '0' fill on the Esquerda side;
            // the file header gives it 14 columns with the default fill.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The agency code is fitted directly here, without Pegar_Numeros, while the account
            // number still goes through it; in the file header both do.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(CALTARIX.Std.Funcoes.Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            // Informacao_1 and Informacao_2 take 40 columns each, 80 of the 240.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);
            Registro += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");
            Registro += myData_do_Credito.ToString("ddMMyyyy");
            // The closing 33 columns of filler make the total 240.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);

            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Registro);
        }
    }

    /// <summary>
    /// File trailer of a return file: counts of lots, of records and Totais_Qtde_Contas_Concil, as
    /// doubles, placed between the control prefix and the filler. Widths: 8+9+6+6+6+205 = 240.
    /// </summary>
    public class clsRetorno_Trailler_Arquivo : clsControle
    {
        private string myCNAB_01 = string.Empty;
        private double myTotais_Qtde_Lotes = 0;
        private double myTotais_Qtde_Registros = 0;
        private double myTotais_Qtde_Contas_Concil = 0;
        private string myCNAB_02 = string.Empty;

        public double Totais_Qtde_Lotes
        {
            get { return myTotais_Qtde_Lotes; }
            set { myTotais_Qtde_Lotes = value; }
        }
        public double Totais_Qtde_Registros
        {
            get { return myTotais_Qtde_Registros; }
            set { myTotais_Qtde_Registros = value; }
        }
        public double Totais_Qtde_Contas_Concil
        {
            get { return myTotais_Qtde_Contas_Concil; }
            set { myTotais_Qtde_Contas_Concil = value; }
        }

        public clsRetorno_Trailler_Arquivo() { }

        public override string ToString()
        {
            string Registro = "";

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

            // Each count uses decimals 0 and width 6. Like the batch trailer, these totals are
            // whatever the caller assigned; nothing here computes them.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);
            // The 205 columns of trailing filler pass ' ' as the fill argument.
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');

            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Registro);
        }
    }

    /// <summary>
    /// Batch trailer of a return file. It has the same fields, types and ToString layout as
    /// clsRemessa_Trailler_Lote above, so a layout change made to one must also be made to the
    /// other for them to keep matching.
    /// </summary>
    public class clsRetorno_Trailler_Lote : clsControle
    {
        private string myCNAB_01 = string.Empty;
        private double myQtde_Registros = 0;
        private double myTotalizacao_Cobranca_Simples_Qtd = 0;
        private double myTotalizacao_Cobranca_Simples_Valor = 0;
        private double myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private double myTotalizacao_Cobranca_Vinculada_Valor = 0;
        private double myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private double myTotalizacao_Cobranca_Caucionada_Valor = 0;
        private double myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private double myTotalizacao_Cobranca_Descontada_Valor = 0;
        private double myNumero_Aviso = 0;
        private string myCNAB_02 = string.Empty;

        public double Qtde_Registros
        {
            get { return myQtde_Registros; }
            set { myQtde_Registros = value; }
        }
        public double Totalizacao_Cobranca_Simples_Qtd
        {
            get { return myTotalizacao_Cobranca_Simples_Qtd; }
            set { myTotalizacao_Cobranca_Simples_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Simples_Valor
        {
            get { return myTotalizacao_Cobranca_Simples_Valor; }
            set { myTotalizacao_Cobranca_Simples_Valor = value; }
        }
        public double Totalizacao_Cobranca_Vinculada_Qtd
        {
            get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
            set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Vinculada_Valor
        {
            get { return myTotalizacao_Cobranca_Vinculada_Valor; }
            set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
        }
        public double Totalizacao_Cobranca_Caucionada_Qtd
        {
            get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
            set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Caucionada_Valor
        {
            get { return myTotalizacao_Cobranca_Caucionada_Valor; }
            set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
        }
        public double Totalizacao_Cobranca_Descontada_Qtd
        {
            get { return myTotalizacao_Cobranca_Descontada_Qtd; }
            set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Descontada_Valor
        {
            get { return myTotalizacao_Cobranca_Descontada_Valor; }
            set { myTotalizacao_Cobranca_Descontada_Valor = value; }
        }
        public double Numero_Aviso
        {
            get { return myNumero_Aviso; }
            set { myNumero_Aviso = value; }
        }

        public clsRetorno_Trailler_Lote() { }

        /// <summary>
        /// Same 240-column sequence as the remittance batch trailer: 8 of prefix, 9 of filler, 6
        /// for the record count, four count/amount pairs of 6 and 17, 8 for the notice number and
        /// 117 of filler.
        /// </summary>
        public override string ToString()
        {
            string Registro = "";

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);

            Registro += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);

            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Registro);
        }
    }


    /// <summary>
    /// Holds a record's sequence number, a segment letter, a CNAB text field, and both a remittance
    /// and a return movement code. It neither inherits clsControle nor overrides ToString. Each
    /// field starts with a default and changes only through its property.
    /// </summary>
    public class clsServico
    {
        private double mySequencia_Registro = 0;
        /// <summary>
        /// The segment defaults to "P", and the movement codes to Entrada_de_Titulos and
        /// Entrada_Confirmada, so a new instance carries these values before any property is set.
        /// </summary>
        private string mySegmento = "P";
        private string myCNAB = string.Empty;
        private clsTipos_Enum.eCodigo_Movimento_Remessa myCod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
        private clsTipos_Enum.eCodigo_Movimento_Retorno myCod_Mov_Retorno = clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada;

        /// <summary>
        /// Sequencia_Registro is a double, like the counts in the trailers, and starts at 0.
        /// </summary>
        public double Sequencia_Registro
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
