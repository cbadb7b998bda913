/*
 * Models the Segmento J-52 line of a CNAB 240 batch. It carries the three parties of a title:
 * pagador, beneficiário and pagador avalista, each as inscription type, inscription number and
 * name. It shares the segment letter J with clsSegmento_J and differs from it by the constant
 * operational record code 52, written right after the movement code. Properties are plain get/set
 * over private fields. ToString concatenates the clsControle control values and these fields in a
 * fixed order, with requested widths that sum to 240, then passes the line through
 * Remover_Acentos. The three inscription numbers have no initializer and must be set before
 * ToString, which calls .ToString() on them.
 */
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
                        /// <summary>
                        /// Classe para tratar o Segmento J52 do BB
                        /// </summary>
                        public class clsSegmento_J52 : clsControle
                        {
                            #region _Variaveis

                            /// <summary>
                            /// This is the same letter used by Segmento J; only the 52 written from
                            /// Codigo_Registro_Operacinal tells the two line kinds apart.
                            /// </summary>
                            const string myServico_Segmento = "J";

                            /// <summary>
                            /// The remessa movement code is written as its integer value in 2
                            /// positions with '0' fill on the Esquerda side. Unset, it is the
                            /// enum's zero.
                            /// </summary>
                            private clsTipos_Enum.eCodigo_Movimento_Remessa myServico_Codigo_Movimento;

                            /// <summary>
                            /// Written as "52" in 2 positions, at columns 18 and 19 given the
                            /// widths 3, 4, 1, 5, 1, 1 and 2 before it.
                            /// </summary>
                            const int myCodigo_Registro_Operacinal = 52;

                            /// <summary>
                            /// The three inscription-type fields have no initializer, so an unset
                            /// one holds the enum's zero value and is written as "0". Each is
                            /// requested at width 1.
                            /// </summary>
                            private clsTipos_Enum.eTipo_Inscricao_Pagador myDados_Pagador_Inscricao_Tipo;

                            /// <summary>
                            /// Has no initializer, so it is null until set. ToString calls
                            /// .ToString() on it, which throws NullReferenceException on null. It
                            /// is written in 15 positions with '0' fill on the Esquerda side, one
                            /// more than the 14 that Segmento B uses for its favorecido.
                            /// </summary>
                            private string myDados_Pagador_Inscricao_Numero;

                            private clsTipos_Enum.eTipo_Inscricao_Beneficiario myDados_Beneficiario_Inscricao_Tipo;

                            /// <summary>
                            /// Same rule as the pagador number: must be non-null before ToString,
                            /// and written in 15 positions with '0' fill on the Esquerda side.
                            /// </summary>
                            private string myDados_Beneficiario_Inscricao_Numero;

                            private clsTipos_Enum.eTipo_Inscricao_Pagador_Avalista myDados_Pagador_Avalista_Inscricao_Tipo;

                            /// <summary>
                            /// Same rule again. If there is no avalista, this still has to be set,
                            /// for example to an empty string, before ToString runs.
                            /// </summary>
                            private string myDados_Pagador_Avalista_Inscricao_Numero;
                            /// <summary>
                            /// Defaults to 1, so records that are not renumbered share sequence 1.
                            /// </summary>
                            private int myServico_Registro_Lote = 1;

                            /// <summary>
                            /// A one-position filler written right after the segment letter with '
                            /// ' fill. It is separate from the 53-position CNAB field that closes
                            /// the line.
                            /// </summary>
                            private string myServico_CNAB = string.Empty;

                            /// <summary>
                            /// The three names are each written in 40 positions with ' ' fill on
                            /// the Esquerda side, right after their own inscription number.
                            /// </summary>
                            private string myDados_Pagador_Nome = string.Empty;

                            private string myDados_Beneficiario_Nome = string.Empty;

                            private string myDados_Pagador_Avalista_Nome = string.Empty;

                            /// <summary>
                            /// The last field of the line: 53 positions with ' ' fill on the
                            /// Esquerda side. The INVALIDA marker in the property summary is never
                            /// placed here by this class; the caller sets it.
                            /// </summary>
                            private string myCNAB = string.Empty;

                            #endregion

                            #region _Propriedades
                            /// <summary>
                            /// This is named Servico_Registro_Lote here, whereas J and B expose the
                            /// same value as Servico_Numero_Registro. ToString writes it in 5
                            /// positions with '0' fill on the Esquerda side.
                            /// </summary>
                            public int Servico_Registro_Lote
                            {
                                get { return myServico_Registro_Lote; }
                                set { myServico_Registro_Lote = (int)value; }
                            }

                            /// <summary>
                            /// Anteriormente chamado de Campo T ou Servico_Segmento
                            /// </summary>
                            public string Servico_Segmento
                            {
                                get { return myServico_Segmento; }
                            }

                            /// <summary>
                            /// Campo Reservado para uso Exclusivo da Febraban - Preencher em branco
                            /// </summary>
                            public string Servico_CNAB
                            {
                                get { return myServico_CNAB; }
                                set { myServico_CNAB = value; }
                            }

                            /// <summary>
                            /// Código do Movimento
                            /// </summary>
                            public clsTipos_Enum.eCodigo_Movimento_Remessa Servico_Codigo_Movimento
                            {
                                get { return myServico_Codigo_Movimento; }
                                set { myServico_Codigo_Movimento = value; }
                            }

                            /// <summary>
                            /// Código do Registro Operacional - Utilizar a constante desta classe.
                            /// </summary>
                            public int Codigo_Registro_Operacinal
                            {
                                // There is no setter, so every J-52 line carries 52.
                                get { return myCodigo_Registro_Operacinal; }
                            }

                            /// <summary>
                            /// Tipo Inscrição do Pagador.
                            /// </summary>
                            public clsTipos_Enum.eTipo_Inscricao_Pagador Dados_Pagador_Inscricao_Tipo
                            {
                                get { return myDados_Pagador_Inscricao_Tipo; }
                                set { myDados_Pagador_Inscricao_Tipo = value; }
                            }

                            /// <summary>
                            /// Número de Inscrição do Pagador.
                            /// CNPJ
                            /// </summary>
                            public string Dados_Pagador_Inscricao_Numero
                            {
                                get { return myDados_Pagador_Inscricao_Numero; }
                                set { myDados_Pagador_Inscricao_Numero = value; }
                            }

                            /// <summary>
                            /// Nome do Pagador (Cliente)
                            /// </summary>
                            public string Dados_Pagador_Nome
                            {
                                get { return myDados_Pagador_Nome; }
                                set { myDados_Pagador_Nome = value; }
                            }

                            /// <summary>
                            /// Tipo de Inscrição do Beneficiário
                            /// Dados do Fornecedor
                            /// </summary>
                            public clsTipos_Enum.eTipo_Inscricao_Beneficiario Dados_Beneficiario_Inscricao_Tipo
                            {
                                get { return myDados_Beneficiario_Inscricao_Tipo; }
                                set { myDados_Beneficiario_Inscricao_Tipo = value; }
                            }

                            /// <summary>
                            /// Número de Inscrição do Beneficiário
                            /// CPF / CGC/CNPJ
                            /// </summary>
                            public string Dados_Beneficiario_Inscricao_Numero
                            {
                                get { return myDados_Beneficiario_Inscricao_Numero; }
                                set { myDados_Beneficiario_Inscricao_Numero = value; }
                            }

                            /// <summary>
                            /// Nome do Beneficiário (Fornecedor)
                            /// </summary>
                            public string Dados_Beneficiario_Nome
                            {
                                get { return myDados_Beneficiario_Nome; }
                                set { myDados_Beneficiario_Nome = value; }
                            }

                            /// <summary>
                            /// Tipo de Inscrição do Pagador Avalista
                            /// </summary>
                            public clsTipos_Enum.eTipo_Inscricao_Pagador_Avalista Dados_Pagador_Avalista_Inscricao_Tipo
                            {
                                get { return myDados_Pagador_Avalista_Inscricao_Tipo; }
                                set { myDados_Pagador_Avalista_Inscricao_Tipo = value; }
                            }

                            /// <summary>
                            /// Número de Inscrição do Pagador Avalista
                            /// CPF / CNPJ
                            /// </summary>
                            public string Dados_Pagador_Avalista_Inscricao_Numero
                            {
                                get { return myDados_Pagador_Avalista_Inscricao_Numero; }
                                set { myDados_Pagador_Avalista_Inscricao_Numero = value; }
                            }

                            /// <summary>
                            /// Nome do Pagador Avalista
                            /// </summary>
                            public string Dados_Pagador_Avalista_Nome
                            {
                                get { return myDados_Pagador_Avalista_Nome; }
                                set { myDados_Pagador_Avalista_Nome = value; }
                            }

                            /// <summary>
                            /// Campo de Uso reservado da FEBRABAN/CNAB
                            /// Preencha com brancos se não se aplica
                            /// Caso linha inválida, preencher com as letras "INVALIDA" 
                            /// </summary>
                            public string CNAB
                            {
                                get { return myCNAB; }
                                set { myCNAB = value; }
                            }
                            #endregion

                            #region _Métodos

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
                                // The statement order fixes the layout: control values (3, 4, 1),
                                // record number (5), letter (1), filler (1), movement (2) and code
                                // 52 (2). Then come three groups, each of type (1), number (15)
                                // and name (40), for a total of 168 positions, and the final
                                // 53-position filler. Changing any width moves every later column
                                // and changes the 240 total.
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Servico_Segmento, 1);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_CNAB, 1, ' ');
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Codigo_Movimento).ToString(), 2, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                // The constant is converted directly to text and requested at
                                // width 2, so it occupies its two positions with no fill needed.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Registro_Operacinal.ToString(), 2);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myDados_Pagador_Inscricao_Tipo).ToString(), 1);
                                // This .ToString() call on a string is what makes a null pagador
                                // number throw. The same holds for the beneficiário and avalista
                                // numbers below.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Pagador_Inscricao_Numero.ToString(), 15, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Pagador_Nome, 40, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myDados_Beneficiario_Inscricao_Tipo).ToString(), 1);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Beneficiario_Inscricao_Numero.ToString(), 15, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Beneficiario_Nome, 40, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myDados_Pagador_Avalista_Inscricao_Tipo).ToString(), 1);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Pagador_Avalista_Inscricao_Numero.ToString(), 15, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Pagador_Avalista_Nome, 40, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                // This closing filler brings the requested widths to 240.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB, 53, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

                                // The assembled line goes through Remover_Acentos, so the three
                                // 40-position names reach the output after that helper's changes.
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
