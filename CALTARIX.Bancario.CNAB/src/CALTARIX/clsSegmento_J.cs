/*
 * Models a CNAB 240 Segmento J line for paying a bar-coded title. It holds the movement type and
 * instruction code, the bar code, the beneficiary name, the due and payment dates, the title,
 * discount, increase and payment values, a currency quantity, the payer reference, the nosso
 * número, a filler and the occurrences. Properties are plain get/set over private fields. The
 * segment letter "J" and the currency code 9 are constants exposed read-only. ToString
 * concatenates the clsControle control values and then these fields in a fixed order through
 * Std.Funcoes.Textos, with requested widths that sum to 240. It then passes the line through
 * Remover_Acentos, reading every value at call time.
 */
using System;
namespace CALTARIX
{
    namespace Bancario
    {
        namespace CNAB
        {
            namespace BB
            {
                namespace SISPAG
                {
                    namespace C240
                    {
                        // Segmento S240R
                        public class clsSegmento_J : clsControle
                        {

                            #region Variaveis

                            /// <summary>
                            /// This is a constant, so the line always carries J at the segment
                            /// position. Given the widths 3+4+1+5 before it, that is the fourteenth
                            /// column.
                            /// </summary>
                            private const string myServico_Segmento = "J";

                            /// <summary>
                            /// Has no initializer, so until set it holds the enum's zero value and
                            /// ToString writes "0" in its one position.
                            /// </summary>
                            private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;

                            /// <summary>
                            /// Written as its integer value in 2 positions with '0' fill on the
                            /// Esquerda side, so a single-digit member is filled out to two
                            /// positions.
                            /// </summary>
                            private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;

                            /// <summary>
                            /// This is the only string field here without an initializer, so it is
                            /// null until set. ToString passes it directly to the width helper for
                            /// 44 positions with '0' fill.
                            /// </summary>
                            private string myPagamento_Codigo_Barras;

                            /// <summary>
                            /// Written through Pegar_Numero_Largura_Fixa with 5 as its second
                            /// argument, where the money values use 2, in 15 positions.
                            /// </summary>
                            private double myPagamento_Quantidade_Moeda;

                            /// <summary>
                            /// Converted to the one-character text "9", then requested at width 2
                            /// with '0' fill on the Esquerda side, which matches the '09' named in
                            /// its property summary.
                            /// </summary>
                            private const int myCodigo_Moeda = 9;
                            /// <summary>
                            /// Defaults to 1, so a lot built without renumbering gives every J
                            /// record the same number.
                            /// </summary>
                            private int myServico_Registro_Lote = 1;
                            /// <summary>
                            /// ToString requests 30 positions with ' ' fill on the Esquerda side.
                            /// The 28-characters-plus-dot convention in the property summary is
                            /// left to the caller; nothing here shortens the name.
                            /// </summary>
                            private string myPagamento_Nome_Beneficiario = string.Empty;

                            /// <summary>
                            /// Holds DateTime.MinValue until set, which ddMMyyyy formats as
                            /// 01010001. The same applies to the payment date.
                            /// </summary>
                            private DateTime myPagamento_Data_Vencimento = DateTime.MinValue;

                            /// <summary>
                            /// The title, discount, increase and payment values are doubles.
                            /// ToString passes each with the arguments 2 and 15 and no fill
                            /// argument, whereas Segmento B passes '0' explicitly.
                            /// </summary>
                            private double myPagamento_Valor_Titulo = 0;

                            private double myPagamento_Valor_Desconto = 0;

                            private double myPagamento_Valor_Acrescimo = 0;

                            private DateTime myPagamento_Data_Pagamento = DateTime.MinValue;

                            private double myPagamento_Valor_Pagamento = 0;

                            /// <summary>
                            /// Written in 20 positions with ' ' fill on the Esquerda side, directly
                            /// before the nosso número, which uses the same width and fill.
                            /// </summary>
                            private string myPagamento_Referencia_Pagador = string.Empty;

                            private string myNosso_Numero = string.Empty;

                            /// <summary>
                            /// This 6-position filler comes after the currency code and before the
                            /// occurrences.
                            /// </summary>
                            private string myCNAB = string.Empty;

                            /// <summary>
                            /// The last field of the line: 10 positions with no fill or side
                            /// argument.
                            /// </summary>
                            private string myOcorrencias = string.Empty;

                            #endregion

                            #region Publics

                            #region Geral

                            /// <summary>
                            /// Número do registro no lote.
                            /// </summary>
                            public int Servico_Numero_Registro
                            {
                                get { return myServico_Registro_Lote; }
                                // Accepts any int; ToString writes it in 5 positions with '0' fill
                                // on the Esquerda side.
                                set { myServico_Registro_Lote = (int)value; }
                            }

                            /// <summary>
                            /// Caracter "J" (maiúsculo)
                            /// </summary>
                            public string Servico_Segmento
                            {
                                // There is no setter, because the letter comes from the constant.
                                get { return myServico_Segmento; }
                            }

                            /// <summary>
                            /// Tipo de Movimento.
                            /// </summary>
                            public clsTipos_Enum.eTipo_Movimento Servico_Movimento_Tipo
                            {
                                get { return myServico_Movimento_Tipo; }
                                set { myServico_Movimento_Tipo = value; }
                            }

                            /// <summary>
                            /// Código da instrução para o movimento.
                            /// </summary>
                            public clsTipos_Enum.eCodigo_Instrucao_Movimento Servico_Movimento_Codigo
                            {
                                get { return myServico_Movimento_Codigo; }
                                set { myServico_Movimento_Codigo = value; }
                            }

                            #endregion

                            #region Pagamento

                            /// <summary>
                            /// Código de Barras - Informar o código de barras que consta do título.
                            /// </summary>
                            public string Pagamento_Codigo_Barras
                            {
                                get { return myPagamento_Codigo_Barras; }
                                // Set the full bar code here. ToString requests exactly 44
                                // positions for it.
                                set { myPagamento_Codigo_Barras = value; }
                            }

                            /// <summary>
                            ///     - Nome do Beneficiário.
                            /// Se o nome da empresa (Razão Social) ultrapassar 30 caracteres, informar 
                            /// até 28 caracteres e colocar um "." Após (ponto) para informar que a razão social
                            /// ficou incompleta.
                            /// </summary>
                            public string Pagamento_Nome_Beneficiario
                            {
                                get { return myPagamento_Nome_Beneficiario; }
                                set { myPagamento_Nome_Beneficiario = value; }
                            }

                            /// <summary>
                            ///     - Data de Vencimento no Título.
                            /// </summary>
                            public DateTime Pagamento_Data_Vencimento
                            {
                                get { return myPagamento_Data_Vencimento; }
                                set { myPagamento_Data_Vencimento = value; }
                            }

                            /// <summary>
                            ///     - Valor do Título.
                            /// Informar o valor que consta do título para pagamento.
                            /// </summary>
                            public double Pagamento_Valor_Titulo
                            {
                                get { return myPagamento_Valor_Titulo; }
                                set { myPagamento_Valor_Titulo = value; }
                            }

                            /// <summary>
                            ///     - Desconto concedido sobre o título.
                            ///  
                            /// </summary>
                            public double Pagamento_Valor_Desconto
                            {
                                get { return myPagamento_Valor_Desconto; }
                                set { myPagamento_Valor_Desconto = value; }
                            }

                            /// <summary>
                            ///     - Valor do acréscimo sobre o título (juros)
                            /// </summary>
                            public double Pagamento_Valor_Acrescimo
                            {
                                get { return myPagamento_Valor_Acrescimo; }
                                set { myPagamento_Valor_Acrescimo = value; }
                            }

                            /// <summary>
                            ///     - Data para efetivação do pagamento.
                            /// </summary>
                            public DateTime Pagamento_Data_Pagamento
                            {
                                get { return myPagamento_Data_Pagamento; }
                                set { myPagamento_Data_Pagamento = value; }
                            }

                            /// <summary>
                            ///     - Valor do pagamento. Informar o valor a ser pago para o título.
                            /// </summary>
                            public double Pagamento_Valor_Pagamento
                            {
                                get { return myPagamento_Valor_Pagamento; }
                                set { myPagamento_Valor_Pagamento = value; }
                            }

                            /// <summary>
                            ///     - Quantidade de Moeda - Utilizar os códigos Genéricos na tabela classe '15'
                            /// </summary>
                            public double Pagamento_Quantidade_Moeda
                            {
                                get { return myPagamento_Quantidade_Moeda; }
                                set { myPagamento_Quantidade_Moeda = value; }
                            }

                            /// <summary>
                            /// Código de Moeda - Sempre '09' Real
                            /// </summary>
                            public int Codigo_Moeda
                            {
                                // Read-only; the value can change only by editing the constant.
                                get { return myCodigo_Moeda; }
                            }

                            /// <summary>
                            ///     - Referência do Pagador.
                            /// </summary>
                            public string Pagamento_Referencia_Pagador
                            {
                                get { return myPagamento_Referencia_Pagador; }
                                set { myPagamento_Referencia_Pagador = value; }
                            }

                            #endregion

                            #region Miscelanea

                            /// <summary>
                            ///     - Utiliza-se para preencher o nosso número.
                            /// </summary>
                            public string Nosso_Numero
                            {
                                get { return myNosso_Numero; }
                                set { myNosso_Numero = value; }
                            }

                            /// <summary>
                            /// CNAB - Uso exclusivo FEBRABAN/CNAB.
                            /// Preencher com brancos se a movimentação não pertencer ao SISPAG.
                            /// </summary>
                            public string CNAB
                            {
                                get { return myCNAB; }
                                set { myCNAB = value; }
                            }

                            /// <summary>
                            /// Ocorrências para o registro. Para pagamentos nos retornos, utilizar constantes.
                            /// </summary>
                            public string Ocorrencias
                            {
                                get { return myOcorrencias; }
                                set { myOcorrencias = value; }
                            }

                            #endregion

                            #endregion

                            #region Metodo

                            #region Metodo Override ToString()
                            /// <summary>
                            /// Retorna o texto de acordo com o Layout CNAB.
                            /// </summary>
                            /// <returns>Texto</returns>
                            public override string ToString()
                            {
                                // Inicia a string de retorno.
                                string strRetorno = "";

                                // Preenche a string.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
                                // The order of statements fixes the column positions: control
                                // values (3, 4, 1), record number (5), letter (1), movement type
                                // (1), instruction (2), bar code (44) and so on. Reordering
                                // statements or changing a width moves every later column and
                                // changes the total of 240.
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1);
                                // The enum is cast to int and converted to text, then requested at
                                // width 1, so the line carries the member's number.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                // The bar code is passed without .ToString(), so this statement
                                // does not dereference the field itself even while it is null.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagamento_Codigo_Barras, 44, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagamento_Nome_Beneficiario, 30, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                // Appended with no width call, because ddMMyyyy always yields 8
                                // characters, with the year padded to four digits.
                                strRetorno += myPagamento_Data_Vencimento.ToString("ddMMyyyy");
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Titulo, 2, 15);
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Desconto, 2, 15);
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Acrescimo, 2, 15);
                                // The payment date follows the three 15-position money values.
                                // Like the due date, it is appended raw, without a width call.
                                strRetorno += myPagamento_Data_Pagamento.ToString("ddMMyyyy");
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Pagamento, 2, 15);
                                // The currency quantity is the only numeric field here that uses 5
                                // as the second argument, whereas the money values around it use
                                // 2.
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPagamento_Quantidade_Moeda, 5, 15);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagamento_Referencia_Pagador, 20, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNosso_Numero, 20, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                // The constant currency code is converted to text and filled to 2
                                // positions on the Esquerda side.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Moeda.ToString(), 2, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB, 6, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

                                // The whole line goes through Remover_Acentos before being
                                // returned, so that helper's changes reach every text field at
                                // once.
                                return Std.Funcoes.Textos.Remover_Acentos(strRetorno);
                            }
                            #endregion

                            #endregion
                        }
                    }
                }
            }
        }
    }
}
