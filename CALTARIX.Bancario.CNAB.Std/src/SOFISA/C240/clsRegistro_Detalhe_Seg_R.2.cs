using CALTARIX.Bancario.CNAB;
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    /// <summary>
    /// Builds the line for extra discounts, the fine, payer messages and direct-debit account data.
    /// It uses the same 17-column control prefix, and the widths add up to 240.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        #region Atributos Privados

        /// <summary>
        /// The second and third discounts each have a code, a date and an amount. They follow the
        /// same rules as the discount on the bill line.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        private DateTime myDesconto2_Data = DateTime.MinValue;
        private decimal myDesconto2_Valor = 0;
        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        private DateTime myDesconto3_Data = DateTime.MinValue;
        private decimal myDesconto3_Valor = 0;
        /// <summary>
        /// Defaults to Isento, with no date and a zero amount. The three fields are written
        /// independently, so a code without a date still produces an eight-zero date.
        /// </summary>
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
        private DateTime myMulta_Data = DateTime.MinValue;
        private decimal myMulta_Valor = 0;
        /// <summary>
        /// Only ten columns are given to this text. The other two message lines get 40 each.
        /// </summary>
        private string myInformação_Pagador = string.Empty;
        private string myInformacao_3 = string.Empty;
        private string myInformacao_4 = string.Empty;
        /// <summary>
        /// CNAB_1 and CNAB_2 have no properties. They always stay empty and become fill of 20 and 9
        /// columns.
        /// </summary>
        private string myCNAB_1 = string.Empty;
        /// <summary>
        /// Written with '0' fill into eight columns, so an empty value becomes a numeric field.
        /// </summary>
        private string myCodigo_Correncia_Pagador = string.Empty;
        private string myDados_Debito_Banco = string.Empty;
        private string myDados_Debito_Agencia = string.Empty;
        private string myDados_Debito_Agencia_DV = string.Empty;
        private string myDados_Debito_Conta_Corrente = string.Empty;
        private string myDados_Debito_Conta_Corrente_DV = string.Empty;
        private string myDados_Debito_DV = string.Empty;
        private string myAviso_Debito_Automatico = string.Empty;
        private string myCNAB_2 = string.Empty;
        private clsServico myServico;

        #endregion Atributos Privados

        #region Construtores

        /// <summary>
        /// Construtor da <see cref="clsRegistro_Detalhe_Seg_R"/>
        /// </summary>
        /// <param name="myServico"></param>
        public clsRegistro_Detalhe_Seg_R(clsServico myServico)
        {
            this.myServico = myServico;
        }

        #endregion Construtores

        #region Propriedades

        /// <summary>
        /// Propriedade de leitura/escrita para o código de desconto
        /// </summary>
        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo
        {
            get => myDesconto2_Codigo;
            set => myDesconto2_Codigo = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com data do desconto
        /// </summary>
        public DateTime Desconto2_Data
        {
            get => myDesconto2_Data;
            set => myDesconto2_Data = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o valor de Desconto
        /// </summary>
        public decimal Desconto2_Valor
        {
            get => myDesconto2_Valor;
            set => myDesconto2_Valor = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para o código de desconto
        /// </summary>
        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo
        {
            get => myDesconto3_Codigo;
            set => myDesconto3_Codigo = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com data do desconto
        /// </summary>
        public DateTime Desconto3_Data
        {
            get => myDesconto3_Data;
            set => myDesconto3_Data = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o valor de desconto.
        /// </summary>
        public decimal Desconto3_Valor
        {
            get => myDesconto3_Valor;
            set => myDesconto3_Valor = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita que indica o código de multa.
        /// </summary>
        public clsTipos_Enum.eCodigo_Multa Multa_Codigo
        {
            get => myMulta_Codigo;
            set => myMulta_Codigo = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com a data limite para se cobrar a multa.
        /// </summary>
        public DateTime Multa_Data
        {
            get => myMulta_Data;
            set => myMulta_Data = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o valor de multa.
        /// </summary>
        public decimal Multa_Valor
        {
            get => myMulta_Valor;
            set => myMulta_Valor = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o texto de informação do pagador.
        /// </summary>
        public string Informação_Pagador
        {
            get => myInformação_Pagador;
            set => myInformação_Pagador = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o texto que irá na segunda linha de informação ao pagador.
        /// </summary>
        public string Informacao_3
        {
            get => myInformacao_3;
            set => myInformacao_3 = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o texto que irá na terceira linha de informação ao pagador.
        /// </summary>
        public string Informacao_4
        {
            get => myInformacao_4;
            set => myInformacao_4 = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com a Informação ao sacador ou sacado.
        /// </summary>
        public string Codigo_Correncia_Pagador
        {
            get => myCodigo_Correncia_Pagador;
            set => myCodigo_Correncia_Pagador = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o banco onde está a conta do pagador.
        /// </summary>
        public string Dados_Debito_Banco
        {
            get => myDados_Debito_Banco;
            set => myDados_Debito_Banco = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com a agência onde está a conta do pagador.
        /// </summary>
        public string Dados_Debito_Agencia
        {
            get => myDados_Debito_Agencia;
            set => myDados_Debito_Agencia = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o dígito verificador da Agência.
        /// </summary>
        public string Dados_Debito_Agencia_DV
        {
            get => myDados_Debito_Agencia_DV;
            set => myDados_Debito_Agencia_DV = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o número da conta do pagador.
        /// </summary>
        public string Dados_Debito_Conta_Corrente
        {
            get => myDados_Debito_Conta_Corrente;
            set => myDados_Debito_Conta_Corrente = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o dígito verificador da Conta Corrente.
        /// </summary>
        public string Dados_Debito_Conta_Corrente_DV
        {
            get => myDados_Debito_Conta_Corrente_DV;
            set => myDados_Debito_Conta_Corrente_DV = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o dígito verificador dos dados da conta do pagador.
        /// </summary>
        public string Dados_Debito_DV
        {
            get => myDados_Debito_DV;
            set => myDados_Debito_DV = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o código que indica se o Pagador optou por receber aviso de débito em conta (“D” – Sim).
        /// </summary>
        public string Aviso_Debito_Automatico
        {
            get => myAviso_Debito_Automatico;
            set => myAviso_Debito_Automatico = value;
        }

        #endregion Propriedades

        /// <summary>
        /// Same construction as the other segments: fields appended in column order, then accents
        /// stripped.
        /// </summary>
        public override string ToString()
        {
            string u = "";

            #region Controle

            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // Each code is its enum integer with the "0" format in one column. Any value above 9
            // needs more room than the field has.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto2_Codigo).ToString("0"), 1);

            // An unset date is written as eight zeros. The same rule is applied to the third
            // discount and the fine below.
            if (myDesconto2_Data == DateTime.MinValue)
                u += "00000000";
            else
                u += myDesconto2_Data.ToString("ddMMyyyy");

            // Amounts use two decimals in 15 columns, like the bill line.
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDesconto2_Valor, 2, 15);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto3_Codigo).ToString("0"), 1);

            if (myDesconto3_Data == DateTime.MinValue)
                u += "00000000";
            else
                u += myDesconto3_Data.ToString("ddMMyyyy");

            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDesconto3_Valor, 2, 15);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString("0"), 1);

            if (myMulta_Data == DateTime.MinValue)
                u += "00000000";
            else
                u += myMulta_Data.ToString("ddMMyyyy");

            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myMulta_Valor, 2, 15);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_3, 40);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Correncia_Pagador, 8, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The bank, branch and account fields are space-filled at widths 3, 5 and 12. Each
            // check digit gets one column.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3, ' ');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia, 5, ' ');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente, 12, ' ');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente_DV, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);
            // One column. The property comment gives "D" for yes, and nothing in this code checks
            // the value.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);

            #endregion Controle

            return Texto.Remover_Acentos(u);
        }

    }
}
