/*
 * Builds one fixed-width payment detail line from values a caller sets through the properties and
 * the Controle_ members inherited from clsControle. ToString appends the fields in record order to
 * a local string, fitting each to its width, and passes the joined result through Remover_Acentos.
 * The segment letter, currency and Aviso value are fixed, and the record counter starts at 1 until
 * a caller sets Servico_Numero_Registro. The payee bank and account strings start as null, and two
 * of them are read with .ToString(), so those must be set before ToString is called.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_A : clsControle
    {
        /// <summary>
        /// Sequence number within the batch, written in five columns with '0' fill. It starts at 1
        /// and is reached through Servico_Numero_Registro, so callers building several segments
        /// must set it on each one.
        /// </summary>
        int myServico_Registro_Lote = 1;
        /// <summary>
        /// The fixed letter, written in one column; it has a getter only.
        /// </summary>
        private const string myServico_Segmento = "A";
        /// <summary>
        /// The movement type is written as its integer in one column. The movement code below is
        /// written as its integer in two columns with '0' fill.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;
        /// <summary>
        /// The NENHUM member writes three spaces instead of a number. Any other member writes its
        /// integer in three '0'-filled columns.
        /// </summary>
        private clsTipos_Enum.eCodigo_Camara_Centralizadora myFavorecido_Camara;
        /// <summary>
        /// This string and the payee account strings below have no initializer, so they hold null
        /// until set.
        /// </summary>
        string myFavorecido_Banco;
        string myFavorecido_Conta_Corrente_Agencia_Codigo;
        string myFavorecido_Conta_Corrente_Agencia_DV;
        string myFavorecido_Conta_Corrente_Conta_Numero;
        string myFavorecido_Conta_Corrente_Conta_DV;
        string myFavorecido_Conta_Corrente_DV;
        string myFavorecido_Nome= string.Empty;
        string myCredito_Seu_Numero = string.Empty;
        /// <summary>
        /// Defaults to DateTime.MinValue. With the "ddMMyyyy" format, an unset date is written as
        /// 01010001, eight characters rather than blanks.
        /// </summary>
        DateTime myCredito_Data_Pagamento = DateTime.MinValue;
        /// <summary>
        /// Appended raw as three letters, so every record carries BRL.
        /// </summary>
        private const string myCredito_Moeda_Tipo = "BRL";
        /// <summary>
        /// Written in fifteen columns with 5 as the helper's second argument. The payment value and
        /// real value pass 2 there instead.
        /// </summary>
        decimal myCredito_Moeda_Quantidade;
        decimal myCredito_Valor_Pagamento;
        string myCredito_Nosso_Numero = string.Empty;
        /// <summary>
        /// Has the same default as the payment date, so an unset value also writes 01010001.
        /// </summary>
        DateTime myCredito_Data_Real = DateTime.MinValue;
        decimal myCredito_Valor_Real;
        string myInformacoes_2 = string.Empty;
        /// <summary>
        /// The DOC, TED and complementary codes take two, five and two text columns, in that order.
        /// </summary>
        string myCodigo_Finalidade_DOC = string.Empty;
        string myCodigo_Finalidade_TED = string.Empty;
        string myCodigo_Finalidade_Complementar = string.Empty;
        string myCNAB = string.Empty;
        /// <summary>
        /// Appended raw as the single character 0. It has no setter, so the value cannot change.
        /// </summary>
        private string myAviso = "0";
        string myOcorrencias = string.Empty;

        public clsSegmento_A() : base() { }

        /// <summary>
        /// The property name differs from its backing field myServico_Registro_Lote.
        /// </summary>
        public int Servico_Numero_Registro
        {
            get { return myServico_Registro_Lote; }
            set { myServico_Registro_Lote = value; }
        }
        public string Servico_Segmento
        {
            get { return myServico_Segmento; }
        }
        public clsTipos_Enum.eTipo_Movimento Servico_Movimento_Tipo
        {
            get { return myServico_Movimento_Tipo; }
            set { myServico_Movimento_Tipo = value; }
        }
        public clsTipos_Enum.eCodigo_Instrucao_Movimento Servico_Movimento_Codigo
        {
            get { return myServico_Movimento_Codigo; }
            set { myServico_Movimento_Codigo = value; }
        }
        public clsTipos_Enum.eCodigo_Camara_Centralizadora Favorecido_Camara
        {
            get { return myFavorecido_Camara; }
            set { myFavorecido_Camara = value; }
        }
        public string Favorecido_Banco
        {
            get { return myFavorecido_Banco; }
            set { myFavorecido_Banco = value; }
        }
        public string Favorecido_Conta_Corrente_Agencia_Codigo
        {
            get { return myFavorecido_Conta_Corrente_Agencia_Codigo; }
            set { myFavorecido_Conta_Corrente_Agencia_Codigo = value; }
        }
        public string Favorecido_Conta_Corrente_Agencia_DV
        {
            get { return myFavorecido_Conta_Corrente_Agencia_DV; }
            set { myFavorecido_Conta_Corrente_Agencia_DV = value; }
        }
        public string Favorecido_Conta_Corrente_Conta_Numero
        {
            get { return myFavorecido_Conta_Corrente_Conta_Numero; }
            set { myFavorecido_Conta_Corrente_Conta_Numero = value; }
        }
        public string Favorecido_Conta_Corrente_Conta_DV
        {
            get { return myFavorecido_Conta_Corrente_Conta_DV; }
            set { myFavorecido_Conta_Corrente_Conta_DV = value; }
        }
        public string Favorecido_Conta_Corrente_DV
        {
            get { return myFavorecido_Conta_Corrente_DV; }
            set { myFavorecido_Conta_Corrente_DV = value; }
        }
        public string Favorecido_Nome
        {
            get { return myFavorecido_Nome; }
            set { myFavorecido_Nome = value; }
        }
        public string Credito_Seu_Numero
        {
            get { return myCredito_Seu_Numero; }
            set { myCredito_Seu_Numero = value; }
        }
        public DateTime Credito_Data_Pagamento
        {
            get { return myCredito_Data_Pagamento; }
            set { myCredito_Data_Pagamento = value; }
        }
        public string Credito_Moeda_Tipo
        {
            get { return myCredito_Moeda_Tipo; }
        }
        public decimal Credito_Moeda_Quantidade
        {
            get { return myCredito_Moeda_Quantidade; }
            set { myCredito_Moeda_Quantidade = value; }
        }
        public decimal Credito_Valor_Pagamento
        {
            get { return myCredito_Valor_Pagamento; }
            set { myCredito_Valor_Pagamento = value; }
        }
        public string Credito_Nosso_Numero
        {
            get { return myCredito_Nosso_Numero; }
            set { myCredito_Nosso_Numero = value; }
        }
        public DateTime Credito_Data_Real
        {
            get { return myCredito_Data_Real; }
            set { myCredito_Data_Real = value; }
        }
        public decimal Credito_Valor_Real
        {
            get { return myCredito_Valor_Real; }
            set { myCredito_Valor_Real = value; }
        }
        public string Informacoes_2
        {
            get { return myInformacoes_2; }
            set { myInformacoes_2 = value; }
        }
        public string Codigo_Finalidade_DOC
        {
            get { return myCodigo_Finalidade_DOC; }
            set { myCodigo_Finalidade_DOC = value; }
        }
        public string Codigo_Finalidade_TED
        {
            get { return myCodigo_Finalidade_TED; }
            set { myCodigo_Finalidade_TED = value; }
        }
        public string Codigo_Finalidade_Complementar
        {
            get { return myCodigo_Finalidade_Complementar; }
            set { myCodigo_Finalidade_Complementar = value; }
        }
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }
        public string Aviso
        {
            get { return myAviso; }
        }
        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }

        public override string ToString()
        {
            // Appending one field per line keeps each width next to its field. The widths passed,
            // plus eight characters per date, three for BRL and one for Aviso, add up to 240.
            string Registro = "";

            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Keeps an absent chamber blank; without this branch NENHUM would be written as its
            // integer value.
            if(myFavorecido_Camara != clsTipos_Enum.eCodigo_Camara_Centralizadora.NENHUM)
                Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myFavorecido_Camara).ToString(), 3, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            else
                Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa("", 3, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Banco, 3, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Calling .ToString() on a string returns the same string but throws
            // NullReferenceException if the field was never set. The same holds for the account
            // number two lines below.
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_Codigo.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_DV, 1, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_Numero.ToString(), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_DV, 1, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_DV, 1, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Nome, 30, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCredito_Seu_Numero, 20, ' ');
            // The custom format writes day, month and four-digit year with no separators, always
            // eight characters.
            Registro += myCredito_Data_Pagamento.ToString("ddMMyyyy");
            Registro += myCredito_Moeda_Tipo;
            // The quantity and the two money values each take fifteen '0'-filled columns,
            // differing only in the second argument passed.
            Registro += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myCredito_Moeda_Quantidade, 5, 15, '0');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myCredito_Valor_Pagamento, 2, 15, '0');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCredito_Nosso_Numero, 20, ' ');
            Registro += myCredito_Data_Real.ToString("ddMMyyyy");
            Registro += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myCredito_Valor_Real, 2, 15, '0');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacoes_2, 40, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_DOC, 2, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_TED, 5, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_Complementar, 2, ' ');
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 3, ' ');
            Registro += myAviso;
            Registro += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);
            // Accents are removed from the whole joined record at the end, so no single field
            // needs its own conversion.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(Registro);
        }
    }
}
