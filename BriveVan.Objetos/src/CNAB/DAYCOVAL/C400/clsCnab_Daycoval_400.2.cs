/*
 * Produces and reads Daycoval CNAB 400 files. Montar_Arquivo_Remessa turns a list of receivable
 * titles into remittance text: a header, then a detail record per title, an invoice record right
 * after it for NFE or CFE invoices, and finally a trailer. One counter numbers the records in the
 * order they are built. Per-account settings (transmission code, issue code and correspondent
 * bank) come from clsParametro, keyed by the bank account's Pkey. Montar_Classe_Retorno reads a
 * return file and converts each detail line into a record through _Montar_Detalhe.
 */
using CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400;
using CALTARIX.Exceptions.Std;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using static CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsTipos_Enum;
using REMESSA = CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsRegistro_Detalhe;
using RETORNO = CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsRegistro_Retorno;

namespace BriveVan.Objetos.CNAB.DAYCOVAL.C400
{
    public class clsCnab_Daycoval_400
    {
        /// <summary>
        /// Returns the file text rather than writing it. The list must hold at least one title,
        /// because the header reads the first title's branch. Example: with two titles where the
        /// first has an NFE, the header gets 1, detail 2, invoice 3, detail 4 and trailer 5.
        /// </summary>
        public string Montar_Arquivo_Remessa(CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            var numero_sequencia = 1;
            var sArquivo = new StringBuilder();

            var HEADER = new CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsRegistro_Header();
            HEADER.Codigo_Empresa = clsParametro.Pegar(objConexao, "Day_400_CodTransmissao", objContaBancario.Pkey.ToString()).Valor;
            HEADER.Nome_Empresa = objTitulos[0].Filial.Razao_Social;
            HEADER.Data_Gravacao = objConexao.Pegar_Data_Servidor();
            // The header takes 1, and every later record pre-increments the counter before using
            // it.
            HEADER.Sequencial1 = numero_sequencia;
            sArquivo.AppendLine(HEADER.ToString());

            foreach (var objTitulo in objTitulos)
            {
                var DETALHE = new REMESSA();
                DETALHE.Tipo_Inscricao = eTipo_Inscricao_Empresa.Juridica;
                DETALHE.Codigo_Empresa = HEADER.Codigo_Empresa;
                DETALHE.Numero_Inscricao = objTitulo.Filial.CNPJ;
                DETALHE.Uso_Empresa_1 = objTitulo.Pkey;
                DETALHE.Nosso_Numero = objTitulo.Nosso_Numero;
                DETALHE.Codigo_Remessa = clsParametro.Pegar(objConexao, "Day_400_CodEmissaoBoleto", objContaBancario.Pkey.ToString()).Valor;
                DETALHE.Codigo_Ocorrencia = eCodigo_Ocorrencia.Entrada_De_Titulos;
                // Drops the first two characters of the document, left-pads with zeros and keeps
                // the first ten characters. For example, "NF12345" becomes "0000012345"; a null
                // document, or one of up to two characters, gives ten zeros.
                DETALHE.Seu_Numero = ((objTitulo.Documento ?? "").Length > 2 ? objTitulo.Documento.Substring(2) : "").PadLeft(10, '0').Substring(0, 10);
                DETALHE.Vencimento = objTitulo.Vencimento_Atual;
                DETALHE.Valor_Titulo = objTitulo.Valor_Emissao;
                DETALHE.Codigo_Banco = objContaBancario.Banco.Codigo;
                DETALHE.Data_Emissao = objTitulo.Data_Emissao;
                DETALHE.Juros_Dia = 0;

                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    DETALHE.Sacado_Tipo_Inscricao = eTipo_Inscricao_Sacado.Juridica;
                    DETALHE.Sacado_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else
                {
                    DETALHE.Sacado_Tipo_Inscricao = eTipo_Inscricao_Sacado.Fisica;
                    DETALHE.Sacado_Numero_Inscricao = objTitulo.Cliente.CPF;
                }

                DETALHE.Sacado_Nome = objTitulo.Cliente.Razao_Social;
                DETALHE.Sacado_Logradouro = objTitulo.Cliente.Endereco_Cobranca.Endereco_Completo;
                DETALHE.Sacado_Bairro = objTitulo.Cliente.Endereco_Cobranca.Bairro;
                DETALHE.Sacado_Cep = objTitulo.Cliente.Endereco_Cobranca.CEP;
                DETALHE.Sacado_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                DETALHE.Sacado_Estado = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                DETALHE.Sacador_Avalista = objTitulo.Filial.Razao_Social;
                // The detail's number is taken before the invoice check, so an invoice record,
                // when one is written, gets the next number.
                DETALHE.Numero_Sequencial = ++numero_sequencia;

                // Read from the database again for every title. Code 341 repeats the nosso número
                // and sets the complement to zeros, 707 blanks both, and any other code leaves
                // both untouched here.
                var sCodigoBanco = clsParametro.Pegar(objConexao, "Day_400_BancoCorrespondente", objContaBancario.Pkey.ToString()).Valor;
                switch (sCodigoBanco)
                {
                    case "341":
                        DETALHE.Nosso_Numero_Repetir = DETALHE.Nosso_Numero;
                        DETALHE.Complemento = "00000";
                        break;
                    case "707":
                        DETALHE.Nosso_Numero_Repetir = "";
                        DETALHE.Complemento = "";
                        break;
                }


                var objNFe = new CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsRegistro_Nfe();
                // A title with no own invoice, or whose invoice number is empty, goes to the else
                // branch as a mercantile duplicate with no invoice record.
                if (objTitulo.Nota_Fiscal_Propria != null && objTitulo.Nota_Fiscal_Propria.Numero != string.Empty)
                {
                    switch (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla)
                    {
                        case "NFE":
                        case "CFE":

                            objNFe.Numero_Nfe = objTitulo.Nota_Fiscal_Propria.Numero;
                            objNFe.Valor_Nota = objTitulo.Nota_Fiscal_Propria.Total_Nota;
                            objNFe.Data_Emissao = objTitulo.Nota_Fiscal_Propria.Data_Emissao;
                            objNFe.Valor_Titulo = objTitulo.Valor_Emissao;

                            // The access key is copied only when it is present and not blank; a
                            // missing key object yields null through ?. and is skipped.
                            if (!string.IsNullOrWhiteSpace(objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso?.Chave_Acesso))
                                objNFe.Chave_Acesso_Nfe = objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso?.Chave_Acesso;

                            objNFe.Numero_Sequencial = ++numero_sequencia;
                            DETALHE.Especie = eEspecie_Titulo.DuplicataMercantil;
                            // The detail line is written before its invoice record, matching the
                            // sequence numbers assigned above.
                            sArquivo.AppendLine(DETALHE.ToString());
                            sArquivo.AppendLine(objNFe.ToString());
                            break;
                        default:
                            // For other invoice models, 341 files a service duplicate. 707 picks
                            // invoice-or-bill for the NFSE and NF models and a promissory note for
                            // any other model.
                            if (sCodigoBanco == "341")
                            {
                                DETALHE.Especie = eEspecie_Titulo.DuplicataServico;
                                sArquivo.AppendLine(DETALHE.ToString());
                            }
                            else if (sCodigoBanco == "707")
                            {
                                if (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFSE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NF")
                                    DETALHE.Especie = eEspecie_Titulo.NotaFiscalOuFatura;
                                else
                                    DETALHE.Especie = eEspecie_Titulo.NotaPromissoria;
                                sArquivo.AppendLine(DETALHE.ToString());
                            }
                            break;
                    }
                }
                else
                {
                    DETALHE.Especie = eEspecie_Titulo.DuplicataMercantil;
                    sArquivo.AppendLine(DETALHE.ToString());
                }
            }

            // Montar classe Trailler
            var objTrailler = new CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsRegistro_Trailler();
            // The trailer is appended without a line break, so the text ends on the trailer with
            // no trailing newline.
            objTrailler.Numero_Sequencial = ++numero_sequencia;
            sArquivo.Append(objTrailler.ToString());
            return sArquivo.ToString();
        }

        /// <summary>
        /// Appends to the caller's list without clearing it. Lines that do not start with 1, such
        /// as the header and trailer, are ignored. Each line needs at least one character for the
        /// first-character check.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, List<RETORNO> objDetalhes)
        {
            using (var objLeitura = new StreamReader(sPath))
            {
                while (objLeitura.Peek() >= 0)
                {
                    var sLinha_Retorno = objLeitura.ReadLine();

                    // Detalhe
                    if (sLinha_Retorno.Substring(0, 1) == "1")
                    {
                        objDetalhes.Add(_Montar_Detalhe(sLinha_Retorno));
                    }
                }
            }
        }

        /// <summary>
        /// Reads fixed zero-based offsets, so the line must be at least 391 characters long to
        /// reach the credit date.
        /// </summary>
        private RETORNO _Montar_Detalhe(string sLinha_Retorno)
        {
            RETORNO objDetalhe = new RETORNO();

            // Credit date is read from positions 385-390 as day, month and two-digit year, whatever
            // the current culture; a blank or invalid date leaves the field unset.
            if (DateTime.TryParseExact(sLinha_Retorno.Substring(385, 6), "ddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dtCredito))
                objDetalhe.Data_Credito = dtCredito;
            objDetalhe.Documento = sLinha_Retorno.Substring(116, 10).Trim();
            objDetalhe.ID_Titulo = sLinha_Retorno.Substring(37, 25).Trim();
            // Amounts are stored as 11 integer digits followed by 2 decimals, and a comma is
            // inserted between them. For example, "0000000012345" becomes "00000000123,45" before
            // conversion.
            objDetalhe.Valor_Titulo = (sLinha_Retorno.Substring(152, 11) + "," + sLinha_Retorno.Substring(163, 2)).CALTARIX_ToDecimal();
            // Bank and occurrence both take the same two characters at offset 108.
            objDetalhe.Banco_Retorno = sLinha_Retorno.Substring(108, 2).Trim();
            objDetalhe.Ocorrencia = sLinha_Retorno.Substring(108, 2).Trim();

            // Aqui não temos as informações desses valores na descrição do arquivo, então está meio kibado mesmo.
            objDetalhe.Valor_Pago = (sLinha_Retorno.Substring(253, 11) + "," + sLinha_Retorno.Substring(264, 2)).CALTARIX_ToDecimal();
            objDetalhe.Valor_Acrescimo = (sLinha_Retorno.Substring(266, 11) + "," + sLinha_Retorno.Substring(277, 2)).CALTARIX_ToDecimal();
            // Rebate and other expenses are not read from the line and are always zero.
            objDetalhe.Valor_Abatimento = decimal.Zero;
            objDetalhe.Valor_Desconto = (sLinha_Retorno.Substring(240, 11) + "," + sLinha_Retorno.Substring(251, 2)).CALTARIX_ToDecimal();
            objDetalhe.Valor_Outras_Despesas = decimal.Zero;

            // Nosso Nº recebido no arquivo de retorno
            objDetalhe.Nosso_Numero = sLinha_Retorno.Substring(62, 8).Trim();

            return objDetalhe;
        }
    }
}
