/*
 * Models a CNAB 240 Segmento N payment line. It holds the movement type and instruction code, seu
 * número and nosso número, the contribuinte name, the payment date and value, free-form
 * complementary information and the occurrences. Properties are plain get/set over private fields
 * initialized to empty strings, DateTime.MinValue or 1. ToString concatenates the clsControle
 * control values and these fields in a fixed order through Std.Funcoes.Textos, then passes the
 * result through Remover_Acentos. Every value is read when ToString runs, so all properties must
 * be set first.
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
                        // Classe para tratar o Segmento N S240R
                        public class clsSegmento_N : clsControle
                        {
                            /// <summary>
                            /// Constant exposed through the read-only Servico_Segmento property.
                            /// </summary>
                            const string myServico_Segmento = "N";
                            /// <summary>
                            /// Defaults to 1, so records that are not renumbered all carry sequence
                            /// 1.
                            /// </summary>
                            private int myServico_Registro_Lote = 1;
                            /// <summary>
                            /// ToString writes this enum through Pegar_Numero_Largura_Fixa with the
                            /// arguments 0 and 1, as a number, whereas Segmento J converts the same
                            /// enum type to text first. An unset value is the enum's zero.
                            /// </summary>
                            private clsTipos_Enum.eTipo_Movimento myServico_Tipo_Movimento;
                            /// <summary>
                            /// Written as its integer value in 2 positions with '0' fill on the
                            /// Esquerda side.
                            /// </summary>
                            private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Codigo_Movimento;
                            /// <summary>
                            /// Seu número and nosso número are each requested at width 20 with no
                            /// fill or side argument, one after the other.
                            /// </summary>
                            private string myPagto_Seu_Numero = string.Empty;
                            private string myPagto_Nosso_Numero = string.Empty;
                            /// <summary>
                            /// Written in 30 positions with ' ' fill on the Esquerda side. The
                            /// 28-characters-plus-dot convention in the summary is left to the
                            /// caller; nothing here shortens the name.
                            /// </summary>
                            private string myPagto_Contribuinte = string.Empty;
                            /// <summary>
                            /// Holds DateTime.MinValue until set, which ddMMyyyy formats as
                            /// 01010001.
                            /// </summary>
                            private DateTime myPagto_Data_Pagamento = DateTime.MinValue;
                            /// <summary>
                            /// A double with no initializer, so it starts at 0. It is written with
                            /// the arguments 2 and 15 and '0' fill.
                            /// </summary>
                            private double myPagto_Valor_Pagamento;
                            /// <summary>
                            /// The widest field in the line: 120 positions with ' ' fill on the
                            /// Esquerda side.
                            /// </summary>
                            private string myInfo_Complementares = string.Empty;
                            /// <summary>
                            /// The last field written: 10 positions with no fill or side argument.
                            /// </summary>
                            private string myOcorrencias = string.Empty;


                            /// <summary>
                            /// Número do registro no lote.
                            /// </summary>
                            public int Servico_Registro_Lote
                            {
                                get { return myServico_Registro_Lote; }
                                set { myServico_Registro_Lote = (int)value; }
                            }

                            /// <summary>
                            /// Caracter "N" (maiúsculo)
                            /// </summary>
                            public string Servico_Segmento
                            {
                                get { return myServico_Segmento; }
                            }

                            /// <summary>
                            /// Tipo de Movimento.
                            /// </summary>
                            public clsTipos_Enum.eTipo_Movimento Servico_Tipo_Movimento
                            {
                                get { return myServico_Tipo_Movimento; }
                                set { myServico_Tipo_Movimento = value; }
                            }

                            /// <summary>
                            /// Código da instrução para o movimento.
                            /// </summary>
                            public clsTipos_Enum.eCodigo_Instrucao_Movimento Servico_Codigo_Movimento
                            {
                                get { return myServico_Codigo_Movimento; }
                                set { myServico_Codigo_Movimento = value; }
                            }

                            /// <summary>
                            ///     - Seu Número.
                            /// </summary>
                            public string Pagto_Seu_Numero
                            {
                                get { return myPagto_Seu_Numero; }
                                set { myPagto_Seu_Numero = value; }
                            }

                            /// <summary>
                            ///     - Nosso Número.
                            /// </summary>
                            public string Pagto_Nosso_Numero
                            {
                                get { return myPagto_Nosso_Numero; }
                                set { myPagto_Nosso_Numero = value; }
                            }

                            /// <summary>
                            ///     - Nome do Contribuinte.
                            ///    Se o nome do contribuinte ultrapassar 30 caracteres, informar até 28 caracteres
                            /// e colocar um "." após o caracter (ponto) para informar que o nome já ficou incompleto
                            /// </summary>
                            public string Pagto_Contribuinte
                            {
                                get { return myPagto_Contribuinte; }
                                set { myPagto_Contribuinte = value; }
                            }

                            /// <summary>
                            ///     - Data do Pagamento
                            /// </summary>
                            public DateTime Pagto_Data_Pagamento
                            {
                                get { return myPagto_Data_Pagamento; }
                                set { myPagto_Data_Pagamento = value; }
                            }


                            /// <summary>
                            ///     - Valor do Pagamento
                            /// </summary>
                            public double Pagto_Valor_Pagamento
                            {
                                get { return myPagto_Valor_Pagamento; }
                                set { myPagto_Valor_Pagamento = value; }
                            }

                            /// <summary>
                            ///     - Informações Complementares
                            /// Informações a critério do cliente. Utilizaremos o BX/ &lt;cliente&gt;/ &lt;conta do pagador&gt;.
                            /// Mas o cliente pode enviar outras informações.
                            /// </summary>
                            public string Info_Complementares
                            {
                                get { return myInfo_Complementares; }
                                set { myInfo_Complementares = value; }
                            }

                            /// <summary>
                            /// Ocorrências para o registro. Para pagamentos nos retornos, utilizar constantes.
                            /// </summary>
                            public string Ocorrencias
                            {
                                get { return myOcorrencias; }
                                set { myOcorrencias = value; }
                            }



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
                                // Column order follows the statement order: control values (3, 4,
                                // 1), record number (5), movement type (1), instruction (2), then
                                // the payment fields. Moving a statement shifts every later field.
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                // The cast turns the enum into a plain int, so the helper receives
                                // the member's number with 0 as its second argument.
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa((int)myServico_Tipo_Movimento, 0, 1);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Codigo_Movimento).ToString(), 2, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagto_Seu_Numero, 20);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagto_Nosso_Numero, 20);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagto_Contribuinte, 30, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                // Appended raw, because ddMMyyyy always gives 8 characters, with
                                // the year padded to four digits.
                                strRetorno += myPagto_Data_Pagamento.ToString("ddMMyyyy");
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPagto_Valor_Pagamento, 2, 15, '0');
                                // The 120 positions here hold whatever text the caller chose for
                                // this field.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInfo_Complementares, 120, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

                                // The whole line goes through Remover_Acentos, so names and the
                                // complementary information reach the output after that helper's
                                // changes.
                                return Std.Funcoes.Textos.Remover_Acentos(strRetorno);
                            }
                            #endregion
                        }
                    }
                }
            }
        }
    }
}
