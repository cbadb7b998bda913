/*
 * Produces fixed-width 240-position lines for a payment file, one object per record. clsControle
 * carries the bank code, batch number and record type that every record writes first. Each derived
 * class adds its own fields and overrides ToString, which appends them in layout order through the
 * Texto helpers and strips accents at the end. The caller sets properties and then calls ToString.
 * Instances share no state, and ToString changes no field. clsHeader_Arquivo and clsSegmento_J
 * write full records, while clsSegmento_A and clsSegmento_B write only the control prefix.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// Base holding the three fields that open every 240-position record: bank code (3), batch
    /// number (4, zero padded) and record type (1).
    /// </summary>
    public class clsControle
    {
        /// <summary>
        /// Default bank code, written at positions 1-3 of every record built from this base.
        /// </summary>
        private string myControle_Codigo_Banco = "341";
        /// <summary>
        /// Written as four zero-filled digits at positions 4-7, so batch 12 appears as "0012".
        /// Numbers above 9999 have more digits than that width.
        /// </summary>
        private int myControle_Codigo_Lote = 0;
        /// <summary>
        /// Defaults to "0"; records that derive from this class inherit that value unless the
        /// caller sets it.
        /// </summary>
        private string myControle_Tipo_Registro = "0";

        /// <summary>
        /// Does nothing; every default comes from the field initializers above.
        /// </summary>
        public clsControle() { }

        /// <summary>
        /// Every derived ToString reads these three properties, so they are the only path by which
        /// the control prefix reaches the output.
        /// </summary>
        public string Controle_Codigo_Banco { get => myControle_Codigo_Banco; set => myControle_Codigo_Banco = value; }
        public int Controle_Codigo_Lote { get => myControle_Codigo_Lote; set => myControle_Codigo_Lote = value; }
        public string Controle_Tipo_Registro { get => myControle_Tipo_Registro; set => myControle_Tipo_Registro = value; }
    }


    /// <summary>
    /// File header record. ToString lays the fields out in the fixed order and widths of the
    /// layout; the widths there must add up to 240.
    /// </summary>
    public class clsHeader_Arquivo : clsControle
    {
        /// <summary>
        /// Six-column filler at positions 9-14, right after the 8-column control prefix.
        /// </summary>
        private string myBrancos_0 = string.Empty;
        private string myVersao_Layout = string.Empty;
        /// <summary>
        /// Written as one digit at position 18, between the three-column Versao_Layout and the
        /// 14-column Cnpj.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao myTipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        private string myCnpj = string.Empty;
        private string myBrancos_1 = string.Empty;
        private string myNumero_Agencia_Debitada = string.Empty;
        private string myBrancos_2 = string.Empty;
        private string myNumero_CC_Debitada = string.Empty;
        private string myBrancos_3 = string.Empty;
        private string myDAC_CC_Debitada = string.Empty;
        private string myNome_Empresa = string.Empty;
        private string myNome_Banco = string.Empty;
        private string myBrancos_4 = string.Empty;
        /// <summary>
        /// Defaults to Arquivo_Remessa and is written as one digit at position 143.
        /// </summary>
        private clsTipos_Enum.eTipo_Arquivo myArquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa;
        /// <summary>
        /// Left as the minimum date, this field is still written as an 8-digit day-month-year date,
        /// not as blanks.
        /// </summary>
        private DateTime myData_Geracao = DateTime.MinValue;
        /// <summary>
        /// Written as the caller supplies it, fitted to six columns at 152-157. Unlike
        /// Data_Geracao, it is not formatted from a DateTime here.
        /// </summary>
        private string myHora_Geracao = string.Empty;
        private string myBrancos_5 = string.Empty;
        private string myUnidade_Densidade_Arquivo = string.Empty;
        private string myBrancos_6 = string.Empty;

        /// <summary>
        /// Runs only the base constructor, so the control defaults come from clsControle.
        /// </summary>
        public clsHeader_Arquivo() : base() { }

        public string Brancos_0 { get => myBrancos_0; set => myBrancos_0 = value; }
        public string Versao_Layout { get => myVersao_Layout; set => myVersao_Layout = value; }
        public clsTipos_Enum.eTipo_Inscricao Tipo_Inscricao { get => myTipo_Inscricao; set => myTipo_Inscricao = value; }
        public string Cnpj { get => myCnpj; set => myCnpj = value; }
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }
        public string Numero_Agencia_Debitada { get => myNumero_Agencia_Debitada; set => myNumero_Agencia_Debitada = value; }
        public string Brancos_2 { get => myBrancos_2; set => myBrancos_2 = value; }
        public string Numero_CC_Debitada { get => myNumero_CC_Debitada; set => myNumero_CC_Debitada = value; }
        public string Brancos_3 { get => myBrancos_3; set => myBrancos_3 = value; }
        public string DAC_CC_Debitada { get => myDAC_CC_Debitada; set => myDAC_CC_Debitada = value; }
        public string Nome_Empresa { get => myNome_Empresa; set => myNome_Empresa = value; }
        public string Nome_Banco { get => myNome_Banco; set => myNome_Banco = value; }
        public string Brancos_4 { get => myBrancos_4; set => myBrancos_4 = value; }
        public clsTipos_Enum.eTipo_Arquivo Arquivo_Codigo { get => myArquivo_Codigo; set => myArquivo_Codigo = value; }
        public DateTime Data_Geracao { get => myData_Geracao; set => myData_Geracao = value; }
        public string Hora_Geracao { get => myHora_Geracao; set => myHora_Geracao = value; }
        public string Brancos_5 { get => myBrancos_5; set => myBrancos_5 = value; }
        public string Unidade_Densidade_Arquivo { get => myUnidade_Densidade_Arquivo; set => myUnidade_Densidade_Arquivo = value; }
        public string Brancos_6 { get => myBrancos_6; set => myBrancos_6 = value; }

        /// <summary>
        /// Field order matters: each value lands at a position fixed only by the sum of the widths
        /// before it, so moving or resizing one field shifts every later field.
        /// </summary>
        public override string ToString()
        {
            // 240 posicoes
            string _retorno = string.Empty;

            // Positions 1-8 are the control prefix. With the defaults "341", batch 0 and type "0",
            // they read "34100000".
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa((decimal)Controle_Codigo_Lote, 0, 4, '0');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBrancos_0, 6, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myVersao_Layout, 3, ' ');
            // The enum's numeric value is written as one character, so each member of the enum
            // must have a single-digit value.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Inscricao).ToString(), 1);
            // Cnpj is space-filled to 14 columns at 19-32, and a 20-column filler follows at
            // 33-52.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myCnpj, 14, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 20, ' ');
            // Agency takes 53-57, then a one-column filler at 58.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myNumero_Agencia_Debitada, 5, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 1, ' ');
            // Account takes 59-70, a one-column filler sits at 71, and the account check digit is
            // at 72.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myNumero_CC_Debitada, 12, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBrancos_3, 1, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myDAC_CC_Debitada, 1, ' ');
            // Nome_Empresa takes 73-102 and Nome_Banco 103-132, 30 columns each; a name longer
            // than 30 does not fit its slot.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myNome_Banco, 30, ' ');
            // Ten-column filler at 133-142, just before the one-digit file code at 143.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBrancos_4, 10, ' ');
            // Same single-digit rule as the registration type applies to the file type enum.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(((int)myArquivo_Codigo).ToString(), 1);
            // Written directly instead of through a fixed-width helper; the "ddMMyyyy" format
            // always gives 8 characters.
            _retorno = _retorno + myData_Geracao.ToString("ddMMyyyy");
            // Six columns at 152-157, right after the 8-digit date at 144-151.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myHora_Geracao, 6, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBrancos_5, 9, ' ');
            // Five columns at 167-171; the 69-column filler then covers 172-240.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myUnidade_Densidade_Arquivo, 5, ' ');
            // The closing filler of 69 positions takes the record to 240.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBrancos_6, 69, ' ');

            // Accented letters are stripped after assembly, so names supplied with accents are
            // written without them.
            return Texto.Remover_Acentos(_retorno);
        }
    }


    /// <summary>
    /// These fields share names with the private fields in the base class but are separate;
    /// ToString reads the base properties, so setting these has no effect on the output.
    /// </summary>
    public class clsSegmento_A : clsControle
    {
        private string myControle_Codigo_Banco = "341";
        private int myControle_Codigo_Lote = 0;
        private string myControle_Tipo_Registro = "0";

        private int myNumero_Registro = 0;
        private string myCodigo_Segmento = "A";
        private clsTipos_Enum.eTipo_Movimento myTipo_Movimento = clsTipos_Enum.eTipo_Movimento.Inclusao_de_pagamento;

        private string myCodigo_Camara = string.Empty;
        private string myBanco_Favorecido = string.Empty;
        private string myAgencia_Conta_Favorecido = string.Empty;
        private string myNome_Favorecido = string.Empty;
        private string mySeu_Numero = string.Empty;
        private DateTime myData_Pagamento_Prevista = DateTime.MinValue;
        private string myTipo_Moeda = string.Empty;
        private string myCodigo_ISPB = string.Empty;
        private string myIdentificacao_Transferencia = string.Empty;

        private int zeros = 0;
        private decimal myValor_Pagamento_Previsto = 0;
        private string myNosso_Numero = string.Empty;
        private string myBrancos = string.Empty;
        private DateTime myData_Efetiva_Pagamento = DateTime.MinValue;
        private decimal myValor_Efetivo_Pagamento = 0;
        private string myFinalidade_Detalhe = string.Empty;
        private string myNumero_Documento = string.Empty;
        private string myNumero_Inscricao_Favorecido = string.Empty;
        private string myFinalidade_Doc_Status_Funcionario = string.Empty;
        private string myFinalidade_TED = string.Empty;
        private string myBrancos_Final = string.Empty;
        private string myAviso_Favorecido = string.Empty;
        private string myOcorrencias = string.Empty;

        /// <summary>
        /// Runs only the base constructor; all other fields start from their initializers.
        /// </summary>
        public clsSegmento_A() : base() { }

        public int Numero_Registro { get => myNumero_Registro; set => myNumero_Registro = value; }
        public string Codigo_Segmento { get => myCodigo_Segmento; set => myCodigo_Segmento = value; }
        public clsTipos_Enum.eTipo_Movimento Tipo_Movimento { get => myTipo_Movimento; set => myTipo_Movimento = value; }
        public string Codigo_Camara { get => myCodigo_Camara; set => myCodigo_Camara = value; }
        public string Banco_Favorecido { get => myBanco_Favorecido; set => myBanco_Favorecido = value; }
        public string Agencia_Conta_Favorecido { get => myAgencia_Conta_Favorecido; set => myAgencia_Conta_Favorecido = value; }
        public string Nome_Favorecido { get => myNome_Favorecido; set => myNome_Favorecido = value; }
        public string Seu_Numero { get => mySeu_Numero; set => mySeu_Numero = value; }
        public DateTime Data_Pagamento_Prevista { get => myData_Pagamento_Prevista; set => myData_Pagamento_Prevista = value; }
        public string Tipo_Moeda { get => myTipo_Moeda; set => myTipo_Moeda = value; }
        public string Codigo_ISPB { get => myCodigo_ISPB; set => myCodigo_ISPB = value; }
        public string Identificacao_Transferencia { get => myIdentificacao_Transferencia; set => myIdentificacao_Transferencia = value; }
        public int Zeros { get => zeros; set => zeros = value; }
        public decimal Valor_Pagamento_Previsto { get => myValor_Pagamento_Previsto; set => myValor_Pagamento_Previsto = value; }
        public string Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }
        public string Brancos { get => myBrancos; set => myBrancos = value; }
        public DateTime Data_Efetiva_Pagamento { get => myData_Efetiva_Pagamento; set => myData_Efetiva_Pagamento = value; }
        public decimal Valor_Efetivo_Pagamento { get => myValor_Efetivo_Pagamento; set => myValor_Efetivo_Pagamento = value; }
        public string Finalidade_Detalhe { get => myFinalidade_Detalhe; set => myFinalidade_Detalhe = value; }
        public string Numero_Documento { get => myNumero_Documento; set => myNumero_Documento = value; }
        public string Numero_Inscricao_Favorecido { get => myNumero_Inscricao_Favorecido; set => myNumero_Inscricao_Favorecido = value; }
        public string Finalidade_Doc_Status_Funcionario { get => myFinalidade_Doc_Status_Funcionario; set => myFinalidade_Doc_Status_Funcionario = value; }
        public string Finalidade_TED { get => myFinalidade_TED; set => myFinalidade_TED = value; }
        public string Brancos_Final { get => myBrancos_Final; set => myBrancos_Final = value; }
        public string Aviso_Favorecido { get => myAviso_Favorecido; set => myAviso_Favorecido = value; }
        public string Ocorrencias { get => myOcorrencias; set => myOcorrencias = value; }

        /// <summary>
        /// Only the 8-character control prefix is written here; none of this class's own fields are
        /// in the output.
        /// </summary>
        public override string ToString()
        {
            string _retorno = string.Empty;
            // With the defaults this returns "34100000": bank "341", batch "0000" and type "0".
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa((decimal)Controle_Codigo_Lote, 0, 4, '0');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);

            return Texto.Remover_Acentos(_retorno);
        }
    }


    /// <summary>
    /// The segment code here defaults to "B".
    /// </summary>
    public class clsSegmento_B : clsControle
    {
        private int myNumero_Registro = 0;
        private string myCodigo_Segmento = "B";
        private string mybrancos = string.Empty;
        private int tipo_Inscricao_Favorecido = 0;
        private string myNumero_Inscricao_Favorecido = string.Empty;
        private string myEndereco = string.Empty;
        private string myNumero = string.Empty;
        private string myComplemento = string.Empty;
        private string myBairro = string.Empty;
        private string myCidade = string.Empty;
        private string myCep = string.Empty;
        private string myEstado = string.Empty;
        private string myEmail = string.Empty;
        private string myBrancos1 = string.Empty;
        private string myOcorrencias = string.Empty;

        /// <summary>
        /// Same as the other records: only the base constructor runs and the initializers supply
        /// every default.
        /// </summary>
        public clsSegmento_B() : base() { }

        public int Numero_Registro { get => myNumero_Registro; set => myNumero_Registro = value; }
        public string Codigo_Segmento { get => myCodigo_Segmento; set => myCodigo_Segmento = value; }
        public string brancos { get => mybrancos; set => mybrancos = value; }
        public int Tipo_Inscricao_Favorecido { get => tipo_Inscricao_Favorecido; set => tipo_Inscricao_Favorecido = value; }
        public string Numero_Inscricao_Favorecido { get => myNumero_Inscricao_Favorecido; set => myNumero_Inscricao_Favorecido = value; }
        public string Endereco { get => myEndereco; set => myEndereco = value; }
        public string Numero { get => myNumero; set => myNumero = value; }
        public string Complemento { get => myComplemento; set => myComplemento = value; }
        public string Bairro { get => myBairro; set => myBairro = value; }
        public string Cidade { get => myCidade; set => myCidade = value; }
        public string Cep { get => myCep; set => myCep = value; }
        public string Estado { get => myEstado; set => myEstado = value; }
        public string Email { get => myEmail; set => myEmail = value; }
        public string Brancos1 { get => myBrancos1; set => myBrancos1 = value; }
        public string Ocorrencias { get => myOcorrencias; set => myOcorrencias = value; }

        /// <summary>
        /// Like the record above, only the control prefix is written; the address fields are not
        /// included in the output.
        /// </summary>
        public override string ToString()
        {
            string _retorno = string.Empty;
            // The prefix is built exactly as in clsSegmento_A, so batch 3 with the default type
            // "0" gives "34100030".
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa((decimal)Controle_Codigo_Lote, 0, 4, '0');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);

            return Texto.Remover_Acentos(_retorno);
        }
    }


    /// <summary>
    /// Payment record for a slip: it carries the parts of the payee's barcode and the amounts and
    /// dates of the payment.
    /// </summary>
    public class clsSegmento_J : clsControle
    {
        private int myNumero_Registro = 0;
        private string myCodigo_Segmento = "J";
        /// <summary>
        /// Both Tipo_Movimento and MyTipo_Movimento read and write this one field, so the last
        /// value set through either is the one written.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myTipo_Movimento = clsTipos_Enum.eTipo_Movimento.Inclusao_de_pagamento;

        private string myBarras_Codigo_Barras_Favorecido = string.Empty;
        private string myBarras_Moeda = string.Empty;
        private string myBarras_DV = string.Empty;
        private string myBarras_Fator_Vencimento = string.Empty;
        private decimal myBarras_Valor_Codigo_Barras = 0;
        private string myBarras_Campo_Livre = string.Empty;
        private string myNome_Favorecido = string.Empty;
        private DateTime myData_Vencimengto = DateTime.MinValue;
        private decimal myValor_Titulo = 0;
        /// <summary>
        /// Stored as mValor_Desconto and exposed as Valor_Desconto; ToString writes it at 115-129.
        /// </summary>
        private decimal mValor_Desconto = 0;
        private decimal myValor_Acrescimo = 0;
        private DateTime myData_Pagamento = DateTime.MinValue;
        private decimal myValor_Pagamento = 0;
        private string myZeros_1 = string.Empty;
        private string mySeu_Numero = string.Empty;
        private string myBrancos_1 = string.Empty;
        private string myNosso_Numero = string.Empty;
        private string myCodigo_Ocorrencia = string.Empty;

        public clsSegmento_J() : base() { }

        public int Numero_Registro { get => myNumero_Registro; set => myNumero_Registro = value; }
        public string Codigo_Segmento { get => myCodigo_Segmento; set => myCodigo_Segmento = value; }
        public clsTipos_Enum.eTipo_Movimento Tipo_Movimento { get => myTipo_Movimento; set => myTipo_Movimento = value; }
        public string Barras_Codigo_Barras_Favorecido { get => myBarras_Codigo_Barras_Favorecido; set => myBarras_Codigo_Barras_Favorecido = value; }
        public string Barras_Moeda { get => myBarras_Moeda; set => myBarras_Moeda = value; }
        public string Barras_DV { get => myBarras_DV; set => myBarras_DV = value; }
        public string Barras_Fator_Vencimento { get => myBarras_Fator_Vencimento; set => myBarras_Fator_Vencimento = value; }
        public decimal Barras_Valor_Codigo_Barras { get => myBarras_Valor_Codigo_Barras; set => myBarras_Valor_Codigo_Barras = value; }
        public string Barras_Campo_Livre { get => myBarras_Campo_Livre; set => myBarras_Campo_Livre = value; }
        public string Nome_Favorecido { get => myNome_Favorecido; set => myNome_Favorecido = value; }
        public DateTime Data_Vencimengto { get => myData_Vencimengto; set => myData_Vencimengto = value; }
        public decimal Valor_Titulo { get => myValor_Titulo; set => myValor_Titulo = value; }
        public decimal Valor_Desconto { get => mValor_Desconto; set => mValor_Desconto = value; }
        /// <summary>
        /// Valor_Ascrecimo is the only property over myValor_Acrescimo; ToString writes that field
        /// at 130-144.
        /// </summary>
        public decimal Valor_Ascrecimo { get => myValor_Acrescimo; set => myValor_Acrescimo = value; }
        public DateTime Data_Pagamento { get => myData_Pagamento; set => myData_Pagamento = value; }
        public decimal Valor_Pagamento { get => myValor_Pagamento; set => myValor_Pagamento = value; }
        public string Zeros_1 { get => myZeros_1; set => myZeros_1 = value; }
        public string Seu_Numero { get => mySeu_Numero; set => mySeu_Numero = value; }
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }
        public string Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }
        public string Codigo_Ocorrencia { get => myCodigo_Ocorrencia; set => myCodigo_Ocorrencia = value; }
        /// <summary>
        /// Reads and writes the same field as Tipo_Movimento; either property sets the movement
        /// type.
        /// </summary>
        public clsTipos_Enum.eTipo_Movimento MyTipo_Movimento { get => myTipo_Movimento; set => myTipo_Movimento = value; }

        /// <summary>
        /// Positions follow the field order below, with each width fixed; amounts are written with
        /// 2 implied decimal places, so 12.34 in a 15-wide field becomes 1234 padded to 15.
        /// </summary>
        public override string ToString()
        {
            string _retorno = string.Empty;

            // Same 8-character prefix as the header, at positions 1-8; the record-specific fields
            // start at 9.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa((decimal)Controle_Codigo_Lote, 0, 4, '0');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);
            // Five zero-filled digits at 9-13, so record 7 appears as "00007". The segment code
            // "J" follows at 14, and the movement type at 15-17.
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa((decimal)myNumero_Registro, 0, 5, '0');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Segmento, 1, ' ');
            // The movement type enum value is written as a 3-wide number.
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa((decimal)(int)myTipo_Movimento, 0, 3);
            // The six barcode fields are written back to back: 3 + 1 + 1 + 4 + 10 + 25 = 44
            // columns, covering 18-61.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBarras_Codigo_Barras_Favorecido, 3, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBarras_Moeda, 1, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBarras_DV, 1, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBarras_Fator_Vencimento, 4, ' ');
            // The barcode amount takes 10 positions, the same width as the amount inside the
            // 44-digit barcode.
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa(myBarras_Valor_Codigo_Barras, 2, 10);
            // Barras_Campo_Livre takes the last 25 of those 44 columns, 37-61, after the 10-column
            // amount at 27-36.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBarras_Campo_Livre, 25, ' ');
            // Thirty columns at 62-91; the 8-digit due date follows at 92-99.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myNome_Favorecido, 30, ' ');
            // A date left at its minimum value is still written as 8 digits, not blanks, here and
            // for the payment date.
            _retorno = _retorno + myData_Vencimengto.ToString("ddMMyyyy");
            // Title, discount and additional amounts follow one another at 100-114, 115-129 and
            // 130-144, each 15 columns wide.
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa(mValor_Desconto, 2, 15);
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa(myValor_Acrescimo, 2, 15);
            _retorno = _retorno + Data_Pagamento.ToString("ddMMyyyy");
            // Payment amount at 153-167, just after the 8-digit payment date at 145-152, which
            // ToString reads through the Data_Pagamento property.
            _retorno = _retorno + Texto.Pegar_Numero_Largura_Fixa(myValor_Pagamento, 2, 15);
            // Filled with '0' rather than spaces, so an empty value comes out as fifteen zeros.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myZeros_1, 15, '0');
            // Twenty columns at 183-202, after the 15-column Zeros_1 at 168-182.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(mySeu_Numero, 20, ' ');
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 13, ' ');
            // Nosso_Numero takes 216-230, after the 13-column filler at 203-215.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero, 15, ' ');
            // The last field, 10 columns at 231-240, brings the record to exactly 240 when every
            // earlier field has its full width.
            _retorno = _retorno + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Ocorrencia, 10, ' ');

            return Texto.Remover_Acentos(_retorno);
        }
    }
}
