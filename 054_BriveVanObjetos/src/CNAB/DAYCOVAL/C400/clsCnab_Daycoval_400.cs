/*
 * Turns a batch of receivable titles into the text of a 400-column remittance file, and parses a
 * bank return file back into return records. Montar_Arquivo_Remessa writes a header, then one
 * detail line per title with an optional invoice line after it, then a trailer. One shared counter
 * numbers these lines, and the text is returned rather than written anywhere.
 * Montar_Classe_Retorno reads a return file line by line and passes each line whose first
 * character is 1 to _Montar_Detalhe, which cuts fixed zero-based positions into a
 * clsRegistro_Retorno.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EVRANO;
using CALTARIX.Bancario.CNAB.DAYCOVAL.C400;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos.CNAB.DAYCOVAL.C400
{
    public class clsCnab_Daycoval_400
    {
        /// <summary>
        /// Remessa
        /// </summary>
        public String Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, String sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // The header takes 1 and each later line takes the next value through the
            // pre-increments below. With two titles, the first carrying an NFE invoice and the
            // second none, the lines are numbered header 1, detail 2, invoice 3, detail 4, trailer
            // 5.
            int Controle_Registro_Remessa = 1;
            StringBuilder objArquivo_Memoria = new StringBuilder();

            clsRegistro_Header objRegistroHeader = new clsRegistro_Header();
            // The transmission code is a per-account parameter keyed by the account's Pkey, and
            // every detail line copies it from the header.
            objRegistroHeader.Codigo_Empresa = clsParametro.Pegar(objConexao, "Day_400_CodTransmissao", objContaBancario.Pkey.ToString()).Valor;
            // The company name comes from the first title's branch, so an empty title list throws
            // here before anything is built.
            objRegistroHeader.Nome_Empresa = objTitulos[0].Filial.Razao_Social;
            objRegistroHeader.Data_Gravacao = objConexao.Pegar_Data_Servidor();
            objRegistroHeader.Sequencial1 = Controle_Registro_Remessa;
            objArquivo_Memoria.AppendLine(objRegistroHeader.ToString());

            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {
                clsRegistro_Detalhe objRegistroDetalhe = new clsRegistro_Detalhe();
                objRegistroDetalhe.Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
                objRegistroDetalhe.Codigo_Empresa = objRegistroHeader.Codigo_Empresa;
                objRegistroDetalhe.Numero_Inscricao = objTitulo.Filial.CNPJ;
                objRegistroDetalhe.Uso_Empresa_1 = objTitulo.ID;
                objRegistroDetalhe.Nosso_Numero = objTitulo.Nosso_Numero;
                // This parameter is read once per title, always with the same name and the same
                // account key.
                objRegistroDetalhe.Codigo_Remessa = clsParametro.Pegar(objConexao, "Day_400_CodEmissaoBoleto", objContaBancario.Pkey.ToString()).Valor;
                objRegistroDetalhe.Codigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia.Remessa;
                // Takes ten characters starting at index 2, so Documento must have at least 12
                // characters; "AB1234567890XY" gives "1234567890".
                objRegistroDetalhe.Seu_Numero = objTitulo.Documento.Substring(2, 10);
                objRegistroDetalhe.Vencimento = objTitulo.Vencimento_Atual;
                objRegistroDetalhe.Valor_Titulo = objTitulo.Valor_Emissao;
                objRegistroDetalhe.Codigo_Banco = objContaBancario.Banco.Codigo;
                objRegistroDetalhe.Data_Emissao = objTitulo.Data_Emissao;
                objRegistroDetalhe.Juros_Dia = 0;
                // Legal-entity customers are identified by CNPJ, and every other person type falls
                // to CPF.
                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objRegistroDetalhe.Sacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.CNPJ;
                    objRegistroDetalhe.Sacado_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else
                {
                    objRegistroDetalhe.Sacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.CPF;
                    objRegistroDetalhe.Sacado_Numero_Inscricao = objTitulo.Cliente.CPF;
                }
                objRegistroDetalhe.Sacado_Nome = objTitulo.Cliente.Razao_Social;
                objRegistroDetalhe.Sacado_Logradouro = objTitulo.Cliente.Endereco_Cobranca.Endereco_Completo;
                objRegistroDetalhe.Sacado_Bairro = objTitulo.Cliente.Endereco_Cobranca.Bairro;
                objRegistroDetalhe.Sacado_Cep = objTitulo.Cliente.Endereco_Cobranca.CEP;
                objRegistroDetalhe.Sacado_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objRegistroDetalhe.Sacado_Estado = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                objRegistroDetalhe.Sacador_Avalista = objTitulo.Filial.Razao_Social;
                // The detail is numbered before the invoice line, so when both are written the
                // detail comes first in both file order and number.
                objRegistroDetalhe.Numero_Sequencial = ++Controle_Registro_Remessa;

                clsRegistro_Nfe objRegistroNfe = new clsRegistro_Nfe();
                // A null note number passes this test; only an exactly empty string sends the
                // title to the Outros branch below.
                if (objTitulo.Nota_Fiscal_Propria != null && objTitulo.Nota_Fiscal_Propria.Numero != string.Empty)
                {
                    // Only the models NFE and CFE, compared case-sensitively, get an extra invoice
                    // line after the detail.
                    if (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "CFE")
                    {
                        objRegistroNfe.Numero_Nfe = objTitulo.Nota_Fiscal_Propria.Numero;
                        objRegistroNfe.Valor_Nota = objTitulo.Nota_Fiscal_Propria.Total_Nota;
                        objRegistroNfe.Data_Emissao = objTitulo.Nota_Fiscal_Propria.Data_Emissao;
                        objRegistroNfe.Valor_Titulo = objTitulo.Valor_Emissao;
                        // Without an access key, Chave_Acesso_Nfe keeps whatever default
                        // clsRegistro_Nfe gives it.
                        if (objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null)
                            objRegistroNfe.Chave_Acesso_Nfe = objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        objRegistroNfe.Numero_Sequencial = ++Controle_Registro_Remessa;
                        objRegistroDetalhe.Especie = clsTipos_Enum.eEspecie_Titulo.NotaFiscal;
                        // The detail goes in first and the invoice second, matching the sequence
                        // numbers assigned above.
                        objArquivo_Memoria.AppendLine(objRegistroDetalhe.ToString());
                        objArquivo_Memoria.AppendLine(objRegistroNfe.ToString());
                    }
                    else
                    {
                        // NFSE and NF are marked as service invoices and any other model as
                        // Outros; neither writes an invoice line or uses a second sequence number.
                        if (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFSE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NF")
                            objRegistroDetalhe.Especie = clsTipos_Enum.eEspecie_Titulo.NotaFiscalDeServico;
                        else
                            objRegistroDetalhe.Especie = clsTipos_Enum.eEspecie_Titulo.Outros;
                        objArquivo_Memoria.AppendLine(objRegistroDetalhe.ToString());
                    }
                }
                else
                {
                    // A title with no own invoice, or with an empty invoice number, becomes a
                    // single Outros detail line.
                    objRegistroDetalhe.Especie = clsTipos_Enum.eEspecie_Titulo.Outros;
                    objArquivo_Memoria.AppendLine(objRegistroDetalhe.ToString());
                }
            }
            clsRegistro_Trailler objRegistroTrailler = new clsRegistro_Trailler();
            objRegistroTrailler.Numero_Sequencial = ++Controle_Registro_Remessa;
            // Append rather than AppendLine, so the returned text ends with the trailer and no
            // line break.
            objArquivo_Memoria.Append(objRegistroTrailler.ToString());
            return objArquivo_Memoria.ToString();
        }

        /// <summary>
        /// Retorno
        /// </summary>
        public void Montar_Classe_Retorno(String sPath, List<clsRegistro_Retorno> objDetalhes)
        {
            String sLinhaRetorno;
            // The caller's list is only added to and never cleared, so records from earlier calls
            // stay in it.
            using (StreamReader objLeitura = new StreamReader(sPath))
            {
                // Peek returns -1 at the end of the stream, which ends the loop after the last
                // line.
                while (objLeitura.Peek() >= 0)
                {
                    sLinhaRetorno = objLeitura.ReadLine();
                    // Each line needs at least one character for this check and eight for the
                    // check below, or Substring throws; header lines run an empty block.
                    if (sLinhaRetorno.Substring(0, 1) == "0") { }

                    // Only lines starting with 1 become records in the list.
                    if (sLinhaRetorno.Substring(0, 1) == "1")
                    {
                        objDetalhes.Add(_Montar_Detalhe(sLinhaRetorno));

                    }

                    if (sLinhaRetorno.Substring(7, 1) == "9") { }
                }
            }
        }

        private clsRegistro_Retorno _Montar_Detalhe(String sLinha_Retorno)
        {
            clsRegistro_Retorno objRegistroRetorno = new clsRegistro_Retorno();
            // Read as ddMMyy whatever the current culture; a blank or zero date leaves the field unset.
            DateTime dtCredito;
            if (DateTime.TryParseExact(sLinha_Retorno.Substring(110, 6), "ddMMyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtCredito))
                objRegistroRetorno.Data_Credito = dtCredito;
            objRegistroRetorno.Documento = sLinha_Retorno.Substring(116, 10).Trim();
            // The title ID is read from positions 37 to 61 and trimmed; Nosso_Numero below comes
            // from positions 62 to 69.
            objRegistroRetorno.ID_Titulo = sLinha_Retorno.Substring(37, 25).Trim();
            // Each amount is 11 integer digits plus 2 decimals, joined with a comma before
            // CALTARIX_ToDouble.
            objRegistroRetorno.Valor_Titulo = (sLinha_Retorno.Substring(152, 11) + "," + sLinha_Retorno.Substring(163, 2)).CALTARIX_ToDouble();
            // The bank return code and the occurrence are both taken from the same two characters
            // at positions 108 and 109.
            objRegistroRetorno.Banco_Retorno = sLinha_Retorno.Substring(108, 2).Trim();  // código ocorrência
            objRegistroRetorno.Ocorrencia = sLinha_Retorno.Substring(108, 2).Trim();
            // Positions 253-263 and 264-265, for example 00000012345 and 67, are joined into the
            // string 00000012345,67 before conversion.
            objRegistroRetorno.Valor_Pago = (sLinha_Retorno.Substring(253, 11) + "," + sLinha_Retorno.Substring(264, 2)).CALTARIX_ToDouble();
            // The longest read ends at index 278, so each detail line needs at least 279
            // characters or Substring throws.
            objRegistroRetorno.Valor_Acrescimo = (sLinha_Retorno.Substring(266, 11) + "," + sLinha_Retorno.Substring(277, 2)).CALTARIX_ToDouble();
            // Rebate and other expenses are not read from the line and are always zero.
            objRegistroRetorno.Valor_Abatimento = 0;
            objRegistroRetorno.Valor_Desconto = (sLinha_Retorno.Substring(240, 11) + "," + sLinha_Retorno.Substring(251, 2)).CALTARIX_ToDouble();
            objRegistroRetorno.Valor_Outras_Despesas = 0;
            objRegistroRetorno.Nosso_Numero = sLinha_Retorno.Substring(62, 8).Trim();

            return objRegistroRetorno;
        }
    }
}
