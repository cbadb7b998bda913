/*
 * Holds the complementary favorecido data of a CNAB 240 Segmento B line and turns it into one text
 * line in ToString. The data covers inscription, address, due date, five money values, a document
 * code, a UG code and an ISPB code. Properties are plain get/set over private fields with no
 * checks or formatting on set, so all padding and conversion happens when ToString runs. ToString
 * reads the control values of the base class clsControle first, then this class's fields in a
 * fixed order. Each value goes through Std.Funcoes.Textos with a requested width, and the widths
 * add up to 240. Every property must hold its final value before ToString is called. Aviso is the
 * one value that cannot be set, because it comes from a constant.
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
                        // Classe para tratar o Segmento B S240R
                        public class clsSegmento_B : clsControle
                        {
                            /// <summary>
                            /// Backs the read-only Aviso property. ToString appends
                            /// Aviso.ToString() with no width call, so this takes exactly one
                            /// column only while it stays a single digit. A two-digit constant
                            /// would push every later field one column to the right.
                            /// </summary>
                            const int myAviso = 0;

                            /// <summary>
                            /// Written in 3 positions with ' ' fill, between the segment letter and
                            /// the inscription type. Defaults to empty.
                            /// </summary>
                            private string myCNAB = string.Empty;
                            /// <summary>
                            /// Must not be null when ToString runs, because it calls .ToString() on
                            /// this string, which throws NullReferenceException on null. It is
                            /// written in 14 positions with '0' fill on the Esquerda side, so an
                            /// 11-digit CPF and a 14-digit CNPJ both go into the same 14-column
                            /// range.
                            /// </summary>
                            private string myDados_Complementares_Favorecido_Inscricao_Numero = string.Empty;
                            /// <summary>
                            /// ToString writes this field and the following address fields in this
                            /// order: logradouro (30 positions), número (5, '0' fill), complemento
                            /// (15), bairro (15), cidade (20), CEP (5, '0' fill), CEP complement
                            /// (3, '0' fill) and UF (2). Free text uses ' ' fill and the
                            /// numeric-looking fields use '0' fill.
                            /// </summary>
                            private string myDados_Complementares_Favorecido_Logradouro = string.Empty;
                            /// <summary>
                            /// Kept as a string but written like a number, in 5 positions with '0'
                            /// fill on the Esquerda side. It has the same non-null rule as the
                            /// inscription number, since ToString calls .ToString() on it.
                            /// </summary>
                            private string myDados_Complementares_Favorecido_Numero = string.Empty;
                            private string myDados_Complementares_Favorecido_Complemento = string.Empty;
                            private string myDados_Complementares_Favorecido_Bairro = string.Empty;
                            private string myDados_Complementares_Favorecido_Cidade = string.Empty;
                            /// <summary>
                            /// Only 5 positions are requested here, and the 3 positions of the next
                            /// field follow directly. A full eight-digit CEP is therefore entered
                            /// as its first 5 digits here and the last 3 in
                            /// Dados_Complementares_Favorecido_Complemento_CEP. ToString calls
                            /// .ToString() on it, so it must not be null.
                            /// </summary>
                            private string myDados_Complementares_Favorecido_CEP = string.Empty;
                            private string myDados_Complementares_Favorecido_Complemento_CEP = string.Empty;
                            private string myDados_Complementares_Favorecido_UF = string.Empty;
                            /// <summary>
                            /// Holds DateTime.MinValue until set. ToString formats it as ddMMyyyy,
                            /// so an unset date is written as 01010001 (day 01, month 01, year
                            /// 0001) rather than as blanks.
                            /// </summary>
                            private DateTime myDados_Complementares_Pagto_Data_Vencimento = DateTime.MinValue;
                            /// <summary>
                            /// This value and the next four money values are doubles with no
                            /// rounding on set. ToString passes each one to
                            /// Pegar_Numero_Largura_Fixa with the arguments 2 and 15 and '0' fill,
                            /// in the order documento, abatimento, desconto, mora, multa.
                            /// </summary>
                            private double myDados_Complementares_Pagto_Valor_Documento = 0;
                            private double myDados_Complementares_Pagto_Valor_Abatimento = 0;
                            private double myDados_Complementares_Pagto_Valor_Desconto = 0;
                            private double myDados_Complementares_Pagto_Valor_Mora = 0;
                            private double myDados_Complementares_Pagto_Valor_Multa = 0;
                            /// <summary>
                            /// Written in 15 positions with ' ' fill, immediately before the single
                            /// Aviso digit.
                            /// </summary>
                            private string myDados_Complementares_Codigo_Documento_Favorecido = string.Empty;
                            /// <summary>
                            /// Written in 6 positions with '0' fill on the Esquerda side. It must
                            /// not be null, because ToString calls .ToString() on it.
                            /// </summary>
                            private string myCodigo_UG_Centralizadora = string.Empty;
                            /// <summary>
                            /// The last field of the line: 8 positions with ' ' fill on the Direita
                            /// side. It has the same non-null rule as the UG code.
                            /// </summary>
                            private string myIdentificacao_Banco_ISPB = string.Empty;
                            /// <summary>
                            /// Unlike the constant segment letters of the J, J52 and N classes,
                            /// this one can be set. It defaults to "B", and ToString requests one
                            /// position for it.
                            /// </summary>
                            private string myServico_Segmento = "B";

                            /// <summary>
                            /// Starts at 0 here, while the J, J52 and N classes start at 1.
                            /// ToString writes it in 5 positions with '0' fill on the Esquerda
                            /// side; for example, record 3 is passed as "3" for those 5 positions.
                            /// </summary>
                            private int myServico_Registro_Lote = 0;
                            /// <summary>
                            /// Has no initializer, so until it is set it holds the enum's zero
                            /// value and ToString writes "0". Otherwise the digit written is the
                            /// integer of the chosen member; the property summary lists 1 for CPF
                            /// and 2 for CNPJ.
                            /// </summary>
                            private clsTipos_Enum.eTipo_Inscricao_Favorecido myDados_Complementares_Favorecido_Inscricao_Tipo;

                            /// <summary>
                            /// Número do registro no lote.
                            /// </summary>
                            public int Servico_Numero_Registro
                            {
                                get { return myServico_Registro_Lote; }
                                // Accepts any int, including 0 or negative numbers; nothing here
                                // keeps the numbers unique within a lot.
                                set { myServico_Registro_Lote = (int)value; }
                            }

                            public string Servico_Segmento
                            {
                                get { return myServico_Segmento; }
                                // A value set here replaces the default "B" in the line; only one
                                // position is requested for it.
                                set { myServico_Segmento = value; }
                            }

                            /// <summary>
                            /// CNAB - Uso exclusivo FEBRABAN/CNAB.
                            /// Deverá ser preenchido com brancos se a movimentação não pertencer ao SISPAG.
                            /// </summary>
                            public string CNAB
                            {
                                get { return myCNAB; }
                                set { myCNAB = value; }
                            }


                            /// <summary>
                            /// 1- CPF , 2- CNPJ
                            /// </summary>
                            public clsTipos_Enum.eTipo_Inscricao_Favorecido Dados_Complementares_Favorecido_Inscricao_Tipo
                            {
                                get { return myDados_Complementares_Favorecido_Inscricao_Tipo; }
                                set { myDados_Complementares_Favorecido_Inscricao_Tipo = value; }
                            }

                            /// <summary>
                            /// Número de Inscrição do Favorecido
                            /// CPF / CGC/CNPJ
                            /// </summary>
                            public string Dados_Complementares_Favorecido_Inscricao_Numero
                            {
                                get { return myDados_Complementares_Favorecido_Inscricao_Numero; }
                                set { myDados_Complementares_Favorecido_Inscricao_Numero = value; }
                            }

                            /// <summary>
                            ///     - Logradouro do Favorecido
                            /// </summary>
                            public string Dados_Complementares_Favorecido_Logradouro
                            {
                                get { return myDados_Complementares_Favorecido_Logradouro; }
                                set { myDados_Complementares_Favorecido_Logradouro = value; }
                            }

                            /// <summary>
                            ///     - Número do endereço do Favorecido.
                            /// </summary>
                            public string Dados_Complementares_Favorecido_Numero
                            {
                                get { return myDados_Complementares_Favorecido_Numero; }
                                set { myDados_Complementares_Favorecido_Numero = value; }
                            }

                            /// <summary>
                            ///     - Complemento do endereco do Favorecido.
                            /// </summary>
                            public string Dados_Complementares_Favorecido_Complemento
                            {
                                get { return myDados_Complementares_Favorecido_Complemento; }
                                set { myDados_Complementares_Favorecido_Complemento = value; }
                            }

                            /// <summary>
                            ///     - Bairro do endereço do Favorecido.
                            /// </summary>
                            public string Dados_Complementares_Favorecido_Bairro
                            {
                                get { return myDados_Complementares_Favorecido_Bairro; }
                                set { myDados_Complementares_Favorecido_Bairro = value; }
                            }

                            /// <summary>
                            ///     - Cidade do Favorecido.
                            /// </summary>
                            public string Dados_Complementares_Favorecido_Cidade
                            {
                                get { return myDados_Complementares_Favorecido_Cidade; }
                                set { myDados_Complementares_Favorecido_Cidade = value; }
                            }

                            /// <summary>
                            ///     - Código de Endereçamento Postal.
                            /// </summary>
                            public string Dados_Complementares_Favorecido_CEP
                            {
                                get { return myDados_Complementares_Favorecido_CEP; }
                                set { myDados_Complementares_Favorecido_CEP = value; }
                            }

                            /// <summary>
                            ///     - Complemento do CEP do Favorecido. Necessário somente quando no arquivo retorno,
                            /// a razão do CEP estiver diferente. Caso contrário, campo zerado.
                            /// </summary>
                            public string Dados_Complementares_Favorecido_Complemento_CEP
                            {
                                get { return myDados_Complementares_Favorecido_Complemento_CEP; }
                                set { myDados_Complementares_Favorecido_Complemento_CEP = value; }
                            }

                            /// <summary>
                            ///     - Sigla da Unidade da Federação do Favorecido.
                            /// </summary>
                            public string Dados_Complementares_Favorecido_UF
                            {
                                get { return myDados_Complementares_Favorecido_UF; }
                                set { myDados_Complementares_Favorecido_UF = value; }
                            }

                            /// <summary>
                            ///     - Data de Vencimento do Título Fiscal/Concessionária.
                            /// </summary>
                            public DateTime Dados_Complementares_Pagto_Data_Vencimento
                            {
                                get { return myDados_Complementares_Pagto_Data_Vencimento; }
                                set { myDados_Complementares_Pagto_Data_Vencimento = value; }
                            }

                            /// <summary>
                            ///     - Valor Nominal ou Valor do documento. Se na consulta a razão DT VENCTO VENCIDO ou
                            /// VENCE HOJE, aparecerá o valor Atualizado na exibição da tela. Caso contrário,
                            /// o valor nominal do documento será exibido.                        
                            /// </summary>
                            public double Dados_Complementares_Pagto_Valor_Documento
                            {
                                get { return myDados_Complementares_Pagto_Valor_Documento; }
                                set { myDados_Complementares_Pagto_Valor_Documento = value; }
                            }

                            /// <summary>
                            ///     - Abatimento Concedido sobre o documento.
                            /// </summary>
                            public double Dados_Complementares_Pagto_Valor_Abatimento
                            {
                                get { return myDados_Complementares_Pagto_Valor_Abatimento; }
                                set { myDados_Complementares_Pagto_Valor_Abatimento = value; }
                            }

                            /// <summary>
                            ///     - Desconto concedido sobre o documento.
                            ///  
                            /// </summary>
                            public double Dados_Complementares_Pagto_Valor_Desconto
                            {
                                get { return myDados_Complementares_Pagto_Valor_Desconto; }
                                set { myDados_Complementares_Pagto_Valor_Desconto = value; }
                            }

                            /// <summary>
                            ///     - Valor da Mora (Juros sobre o documento).
                            /// </summary>
                            public double Dados_Complementares_Pagto_Valor_Mora
                            {
                                get { return myDados_Complementares_Pagto_Valor_Mora; }
                                set { myDados_Complementares_Pagto_Valor_Mora = value; }
                            }

                            /// <summary>
                            ///     - Valor da Multa concedida sobre o documento.
                            /// </summary>
                            public double Dados_Complementares_Pagto_Valor_Multa
                            {
                                get { return myDados_Complementares_Pagto_Valor_Multa; }
                                set { myDados_Complementares_Pagto_Valor_Multa = value; }
                            }

                            /// <summary>
                            ///     - Código do Documento do Favorecido (Fatura, Nota, Parcela, etc)
                            /// </summary>
                            public string Dados_Complementares_Codigo_Documento_Favorecido
                            {
                                get { return myDados_Complementares_Codigo_Documento_Favorecido; }
                                set { myDados_Complementares_Codigo_Documento_Favorecido = value; }
                            }

                            /// <summary>
                            /// Aviso ao Favorecido, utilizar constate Aviso
                            /// </summary>
                            public int Aviso
                            {
                                // There is no setter, so this value can change only by editing the
                                // constant.
                                get { return myAviso; }
                            }

                            /// <summary>
                            /// Código da UG desembolsadora - Parâmetro específico para pagamentos a fornecedores pelo
                            /// Centro de Pagamentos do Governo Federal - CPGF. Para os demais que não se aplicam, deixar
                            /// em branco.
                            /// </summary>
                            public string Codigo_UG_Centralizadora
                            {
                                get { return myCodigo_UG_Centralizadora; }
                                set { myCodigo_UG_Centralizadora = value; }
                            }

                            /// <summary>
                            /// Identificação do Banco na Base ISPB do Beneficiário - Preencher com zeros se os bancos
                            /// intermediários não conseguirem realizar a transação.
                            /// </summary>
                            public string Identificacao_Banco_ISPB
                            {
                                get { return myIdentificacao_Banco_ISPB; }
                                set { myIdentificacao_Banco_ISPB = value; }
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
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
                                // ToString builds the line by string concatenation in strict
                                // column order. It starts with the three base-class control values
                                // (3, 4 and 1 positions), then the record number (5) and the
                                // segment letter (1), then this class's fields. Moving any
                                // statement shifts every later column, and changing any requested
                                // width changes the total of 240. Nothing is cached, so each call
                                // reads the current values. Numbers go through
                                // Pegar_Numero_Largura_Fixa; the lot takes 0 as its second
                                // argument and 4 positions with '0' fill.
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
                                // The record number is converted to text first, then requested at
                                // width 5 with '0' fill on the Esquerda side.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Servico_Segmento, 1, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
                                // The filler is requested at width 3 with ' ' fill and no side
                                // argument, so the helper's default side applies.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(CNAB, 3, ' ');
                                // The enum is cast to int before conversion, so the line carries
                                // the member's number, not its name.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)Dados_Complementares_Favorecido_Inscricao_Tipo).ToString(), 1, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
                                // This .ToString() call is why the inscription number must not be
                                // null.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Favorecido_Inscricao_Numero.ToString(), 14, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Favorecido_Logradouro, 30, ' ');
                                // The address number is treated as numeric: '0' fill on the
                                // Esquerda side in 5 positions.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Favorecido_Numero.ToString(), 5, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Favorecido_Complemento, 15, ' ');
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Favorecido_Bairro, 15, ' ');
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Favorecido_Cidade, 20, ' ');
                                // The CEP is filled on the Esquerda side with '0' in 5 positions;
                                // the 3-position complement follows directly.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Favorecido_CEP.ToString(), 5, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Favorecido_Complemento_CEP, 3, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Favorecido_UF, 2, ' ');
                                // ddMMyyyy already produces 8 characters, because yyyy pads the
                                // year to four digits even for DateTime.MinValue. The 8-position
                                // request with '0' fill keeps the same width.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Pagto_Data_Vencimento.ToString("ddMMyyyy"), 8, '0');
                                // Each of the five money values uses the same call shape, with
                                // arguments 2 and 15 and '0' fill. Their 75 positions together sit
                                // between the due date and the document code.
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Dados_Complementares_Pagto_Valor_Documento, 2, 15, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Dados_Complementares_Pagto_Valor_Abatimento, 2, 15, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Dados_Complementares_Pagto_Valor_Desconto, 2, 15, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Dados_Complementares_Pagto_Valor_Mora, 2, 15, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Dados_Complementares_Pagto_Valor_Multa, 2, 15, '0');
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Dados_Complementares_Codigo_Documento_Favorecido, 15, ' ');
                                // Appended raw, with no width call. The constant 0 gives exactly
                                // one character.
                                strRetorno += Aviso.ToString();
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Codigo_UG_Centralizadora.ToString(), 6, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                                // With its 8 positions the requested widths reach 240, so this is
                                // the last column of the line.
                                strRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Identificacao_Banco_ISPB.ToString(), 8, ' ', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);

                                // The whole assembled line goes through Remover_Acentos as a final
                                // step, so whatever that helper changes applies at once to every
                                // field, including the names and addresses set by the caller.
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
