/*
 * Builds a Daycoval CNAB 400 remittance file as text and reads detail lines back from a return
 * file. Montar_Arquivo_Remessa writes one header, then for each receivable title a detail record
 * that may be followed by an invoice record, then a trailer, numbering records with one running
 * counter. Account-specific values, such as the transmission code and the correspondent bank, are
 * read through clsParametro keyed by the bank account's Pkey. Montar_Classe_Retorno scans a return
 * file and turns each line starting with "1" into a clsRegistro_Retorno via _Montar_Detalhe, which
 * reads fixed zero-based column offsets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400;
using static CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsTipos_Enum;

namespace BriveVan.Objetos.CNAB.DAYCOVAL.C400
{
    public class clsCnab_Daycoval_400
    {
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Shared record counter: the header takes 1 and each later record pre-increments it,
            // so with two titles where only the first has an NFE the lines are numbered header 1,
            // detail 2, invoice 3, detail 4, trailer 5.
            int iSequencial = 1;

            StringBuilder objArquivo = new StringBuilder();

            clsRegistro_Header objHeader = new clsRegistro_Header();
            objHeader.Codigo_Empresa = clsParametro.Pegar(objConexao, "Day_400_CodTransmissao", objContaBancario.Pkey.ToString()).Valor;
            // The header name comes from the first title's branch, so the list must hold at least
            // one title.
            objHeader.Nome_Empresa = objTitulos[0].Filial.Razao_Social;
            objHeader.Data_Gravacao = objConexao.Pegar_Data_Servidor();
            objHeader.Sequencial1 = iSequencial;

            objArquivo.AppendLine(objHeader.ToString());


            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {
                clsRegistro_Detalhe objDetalhe = new clsRegistro_Detalhe();

                objDetalhe.Tipo_Inscricao = eTipo_Inscricao_Empresa.CNPJ_cedente;
                objDetalhe.Codigo_Empresa = objHeader.Codigo_Empresa;
                objDetalhe.Numero_Inscricao = objTitulo.Filial.CNPJ;
                objDetalhe.Uso_Empresa_1 = objTitulo.Pkey;
                objDetalhe.Nosso_Numero = objTitulo.Nosso_Numero;
                objDetalhe.Codigo_Remessa = clsParametro.Pegar(objConexao, "Day_400_CodEmissaoBoleto", objContaBancario.Pkey.ToString()).Valor;
                objDetalhe.Codigo_Ocorrencia = eCodigo_Ocorrencia.Remessa;
                // Drops the first two characters of Documento, left-pads to ten with zeros and
                // keeps the first ten: "AB12345" gives "0000012345", and a null or two-character
                // document gives "0000000000".
                objDetalhe.Seu_Numero = (objTitulo.Documento?.Length > 2 ? objTitulo.Documento.Substring(2) : "").PadLeft(10, '0').Substring(0, 10);
                objDetalhe.Vencimento = objTitulo.Vencimento_Atual;
                objDetalhe.Valor_Titulo = objTitulo.Valor_Emissao;
                objDetalhe.Codigo_Banco = objContaBancario.Banco.Codigo;
                objDetalhe.Data_Emissao = objTitulo.Data_Emissao;
                objDetalhe.Juros_Dia = 0;

                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objDetalhe.Sacado_Tipo_Inscricao = eTipo_Inscricao_Sacado.CNPJ;
                    objDetalhe.Sacado_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else
                {
                    objDetalhe.Sacado_Tipo_Inscricao = eTipo_Inscricao_Sacado.CPF;
                    objDetalhe.Sacado_Numero_Inscricao = objTitulo.Cliente.CPF;
                }

                objDetalhe.Sacado_Nome = objTitulo.Cliente.Razao_Social;
                objDetalhe.Sacado_Logradouro = objTitulo.Cliente.Endereco_Cobranca.Endereco_Completo;
                objDetalhe.Sacado_Bairro = objTitulo.Cliente.Endereco_Cobranca.Bairro;
                objDetalhe.Sacado_Cep = objTitulo.Cliente.Endereco_Cobranca.CEP;
                objDetalhe.Sacado_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objDetalhe.Sacado_Estado = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                objDetalhe.Sacador_Avalista = objTitulo.Filial.Razao_Social;
                objDetalhe.Numero_Sequencial = ++iSequencial;

                // Read once per title rather than once per file; the value picks both the repeated
                // Nosso Número fields here and the species code further down.
                string Banco_Correspondente = clsParametro.Pegar(objConexao, "Day_400_BancoCorrespondente", objContaBancario.Pkey.ToString()).Valor;

                // Only "341" and "707" are handled; for any other value both fields keep whatever
                // clsRegistro_Detalhe holds by default.
                switch (Banco_Correspondente)
                {
                    case "341":
                        objDetalhe.Nosso_Numero_Repetir = objDetalhe.Nosso_Numero;
                        objDetalhe.Complemento = "00000";
                        break;
                    case "707":
                        objDetalhe.Nosso_Numero_Repetir = "";
                        objDetalhe.Complemento = "";
                        break;
                }

                clsRegistro_Nfe objDetalheNfe = new clsRegistro_Nfe();

                // An own invoice with a non-empty number decides the species; without one the
                // title is sent as a plain duplicate with no invoice record.
                if (objTitulo.Nota_Fiscal_Propria != null && objTitulo.Nota_Fiscal_Propria.Numero != string.Empty)
                {
                    switch (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla)
                    {
                        // NFE and CFE models add a second record after the detail carrying the
                        // invoice number, total, date, title value and, when present and not
                        // blank, the access key.
                        case "NFE":
                        case "CFE":
                            objDetalheNfe.Numero_Nfe = objTitulo.Nota_Fiscal_Propria.Numero;
                            objDetalheNfe.Valor_Nota = objTitulo.Nota_Fiscal_Propria.Total_Nota;
                            objDetalheNfe.Data_Emissao = objTitulo.Nota_Fiscal_Propria.Data_Emissao;
                            objDetalheNfe.Valor_Titulo = objTitulo.Valor_Emissao;

                            string sChave_Acesso = objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso?.Chave_Acesso;
                            if (!string.IsNullOrWhiteSpace(sChave_Acesso))
                                objDetalheNfe.Chave_Acesso_Nfe = sChave_Acesso;

                            // Numbered after the detail's own sequence, matching the order in
                            // which the two lines are appended.
                            objDetalheNfe.Numero_Sequencial = ++iSequencial;
                            objDetalhe.Especie = eEspecie_Titulo.Duplicata;
                            objArquivo.AppendLine(objDetalhe.ToString());
                            objArquivo.AppendLine(objDetalheNfe.ToString());
                            break;
                        // Other models, such as NFSE or NF, get a single detail line whose species
                        // depends on the correspondent bank.
                        default:

                            switch (Banco_Correspondente)
                            {
                                case "341":
                                    objDetalhe.Especie = eEspecie_Titulo.Itau_Duplicata_de_Serviço;
                                    objArquivo.AppendLine(objDetalhe.ToString());
                                    break;
                                case "707":

                                    // For "707", NFSE and NF become a service duplicate and any
                                    // other model becomes Outros; "341" uses the Itaú
                                    // service-duplicate code for every such model.
                                    if (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFSE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NF")
                                        objDetalhe.Especie = eEspecie_Titulo.Duplicata_de_Serviço;
                                    else
                                        objDetalhe.Especie = eEspecie_Titulo.Outros;

                                    objArquivo.AppendLine(objDetalhe.ToString());

                                    break;
                            }

                            break;
                    }
                }
                else
                {
                    objDetalhe.Especie = eEspecie_Titulo.Duplicata;
                    objArquivo.AppendLine(objDetalhe.ToString());
                }
            }

            clsRegistro_Trailler objTrailler = new clsRegistro_Trailler();
            objTrailler.Numero_Sequencial = ++iSequencial;

            // Append rather than AppendLine, so the returned text ends without a line break after
            // the trailer.
            objArquivo.Append(objTrailler.ToString());

            return objArquivo.ToString();
        }

        /// <summary>
        /// Adds to the caller's list instead of returning a new one, so detail lines from several
        /// files can accumulate in one list.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, List<clsRegistro_Retorno> objDetalhes)
        {
            using (StreamReader objStreamReader = new StreamReader(sPath))
            {
                while (objStreamReader.Peek() >= 0)
                {
                    string linha = objStreamReader.ReadLine();

                    // Only records whose first character is "1" are kept; lines starting with any
                    // other character are skipped.
                    if (linha.Substring(0, 1) == "1")
                    {
                        objDetalhes.Add(_Montar_Detalhe(linha));
                    }
                }
            }
        }

        /// <summary>
        /// Offsets are zero-based, so Substring(37, 25) reads columns 38 to 62 of the line; a line
        /// shorter than 391 characters throws at the first Substring.
        /// </summary>
        private clsRegistro_Retorno _Montar_Detalhe(string sLinha_Retorno)
        {
            clsRegistro_Retorno objRetorno = new clsRegistro_Retorno();

            // Six digits read as day, month and two-digit year, whatever the current culture. An
            // empty, blank or invalid date ("000000") leaves the property at its default.
            DateTime dtCredito;
            if (DateTime.TryParseExact(sLinha_Retorno.Substring(385, 6), "ddMMyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtCredito))
                objRetorno.Data_Credito = dtCredito;
            objRetorno.Documento = sLinha_Retorno.Substring(116, 10).Trim();
            objRetorno.ID_Titulo = sLinha_Retorno.Substring(37, 25).Trim();
            // Money fields are eleven integer digits and two decimal digits joined with a comma:
            // "00000012345" and "67" give "00000012345,67" before conversion.
            objRetorno.Valor_Titulo = (sLinha_Retorno.Substring(152, 11) + "," + sLinha_Retorno.Substring(163, 2)).CALTARIX_ToDecimal(0M);
            objRetorno.Banco_Retorno = sLinha_Retorno.Substring(108, 2).Trim();
            objRetorno.Ocorrencia = sLinha_Retorno.Substring(108, 2).Trim();
            objRetorno.Valor_Pago = (sLinha_Retorno.Substring(253, 11) + "," + sLinha_Retorno.Substring(264, 2)).CALTARIX_ToDecimal(0M);
            objRetorno.Valor_Acrescimo = (sLinha_Retorno.Substring(266, 11) + "," + sLinha_Retorno.Substring(277, 2)).CALTARIX_ToDecimal(0M);
            // Abatimento and Outras Despesas are not read from the line and are always zero.
            objRetorno.Valor_Abatimento = 0;
            objRetorno.Valor_Desconto = (sLinha_Retorno.Substring(240, 11) + "," + sLinha_Retorno.Substring(251, 2)).CALTARIX_ToDecimal(0M);
            objRetorno.Valor_Outras_Despesas = 0;
            // Nosso Número is the eight characters right after ID_Titulo, columns 63 to 70.
            objRetorno.Nosso_Numero = sLinha_Retorno.Substring(62, 8).Trim();
            return objRetorno;
        }
    }
}
