/*
 * Builds the text of a 400-column remittance from receivable titles and reads a return file back
 * into clsRegistro_Retorno records. The remittance has a header, one detail line per title with an
 * invoice line after it for NFE or CFE notes, and a trailer, all numbered from one counter. The
 * detail line here carries only the company code, branch CNPJ, title ID, Nosso_Numero, occurrence,
 * document, due date, amount and payer identity. In the return file, only lines starting with 1
 * are parsed, by fixed zero-based positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EVRANO;
using CALTARIX.Bancario.CNAB.INTER.C400;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos.CNAB.INTER.C400
{
    public class clsCnab_Inter_400
    {
        /// <summary>
		/// Remessa
		/// </summary>
		public String Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, String sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // The counter starts at 1 for the header, although the header here sets no sequence
            // field. The first detail takes 2; with one NFE title, the invoice line takes 3 and
            // the trailer 4.
            int Controle_Registro_Remessa = 1;
            StringBuilder objArquivo_Memoria = new StringBuilder();

            clsRegistro_Header objRegistroHeader = new clsRegistro_Header();
            // The code is read from the parameter named Day_400_CodTransmissao for this account's
            // Pkey, then copied into every detail line.
            objRegistroHeader.Codigo_Empresa = clsParametro.Pegar(objConexao, "Day_400_CodTransmissao", objContaBancario.Pkey.ToString()).Valor;
            // The first title supplies the company name, so an empty list throws here.
            objRegistroHeader.Nome_Empresa = objTitulos[0].Filial.Razao_Social;
            objRegistroHeader.Data_Gravacao = objConexao.Pegar_Data_Servidor();
            objArquivo_Memoria.AppendLine(objRegistroHeader.ToString());
            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {
                clsRegistro_Detalhe objRegistroDetalhe = new clsRegistro_Detalhe();
                objRegistroDetalhe.Codigo_Empresa = objRegistroHeader.Codigo_Empresa;
                objRegistroDetalhe.Numero_Inscricao = objTitulo.Filial.CNPJ;
                objRegistroDetalhe.Uso_Empresa_1 = objTitulo.ID;
                objRegistroDetalhe.Nosso_Numero = objTitulo.Nosso_Numero;
                objRegistroDetalhe.Codigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia.Remessa;
                // Ten characters from index 2 means Documento must be at least 12 characters long,
                // or Substring throws.
                objRegistroDetalhe.Seu_Numero = objTitulo.Documento.Substring(2, 10);
                objRegistroDetalhe.Vencimento = objTitulo.Vencimento_Atual;
                objRegistroDetalhe.Valor_Titulo = objTitulo.Valor_Emissao;
                // Legal entities use CNPJ; any other person type uses CPF.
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
                // Assigned before the invoice line's number, so detail and invoice numbers follow
                // the order they are appended in.
                objRegistroDetalhe.Numero_Sequencial = ++Controle_Registro_Remessa;

                clsRegistro_Nfe objRegistroNfe = new clsRegistro_Nfe();
                // A null Numero passes this test; only an exactly empty number is treated as
                // having no invoice.
                if (objTitulo.Nota_Fiscal_Propria != null && objTitulo.Nota_Fiscal_Propria.Numero != string.Empty)
                {
                    // Case-sensitive match; only NFE and CFE produce the extra invoice line.
                    if (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "CFE")
                    {
                        objRegistroNfe.Numero_Nfe = objTitulo.Nota_Fiscal_Propria.Numero;
                        objRegistroNfe.Valor_Nota = objTitulo.Nota_Fiscal_Propria.Total_Nota;
                        objRegistroNfe.Data_Emissao = objTitulo.Nota_Fiscal_Propria.Data_Emissao;
                        objRegistroNfe.Valor_Titulo = objTitulo.Valor_Emissao;
                        // With no access key, the invoice line keeps the field's default value.
                        if (objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null)
                            objRegistroNfe.Chave_Acesso_Nfe = objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        objRegistroNfe.Numero_Sequencial = ++Controle_Registro_Remessa;
                        objRegistroDetalhe.Especie = clsTipos_Enum.eEspecie_Titulo.NotaFiscal;
                        objArquivo_Memoria.AppendLine(objRegistroDetalhe.ToString());
                        objArquivo_Memoria.AppendLine(objRegistroNfe.ToString());
                    }
                    else
                    {
                        // NFSE and NF become service invoices and other models Outros, each with
                        // only a detail line.
                        if (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFSE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NF")
                            objRegistroDetalhe.Especie = clsTipos_Enum.eEspecie_Titulo.NotaFiscalDeServico;
                        else
                            objRegistroDetalhe.Especie = clsTipos_Enum.eEspecie_Titulo.Outros;
                        objArquivo_Memoria.AppendLine(objRegistroDetalhe.ToString());
                    }
                }
                else
                {
                    // No own invoice, or an empty number, gives a single Outros detail line.
                    objRegistroDetalhe.Especie = clsTipos_Enum.eEspecie_Titulo.Outros;
                    objArquivo_Memoria.AppendLine(objRegistroDetalhe.ToString());
                }
            }
            clsRegistro_Trailler objRegistroTrailler = new clsRegistro_Trailler();
            objRegistroTrailler.Numero_Sequencial = ++Controle_Registro_Remessa;
            // No line break follows the trailer in the returned text.
            objArquivo_Memoria.Append(objRegistroTrailler.ToString());
            return objArquivo_Memoria.ToString();
        }

        /// <summary>
        /// Retorno
        /// </summary>
        public void Montar_Classe_Retorno(String sPath, List<clsRegistro_Retorno> objDetalhes)
        {
            String sLinhaRetorno;
            // Records are appended to the caller's list, which is never cleared here.
            using (StreamReader objLeitura = new StreamReader(sPath))
            {
                while (objLeitura.Peek() >= 0)
                {
                    sLinhaRetorno = objLeitura.ReadLine();
                    // Every line needs at least eight characters for these checks, including the
                    // check below, or Substring throws.
                    if (sLinhaRetorno.Substring(0, 1) == "0") { }

                    // Only lines starting with 1 produce records.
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
            // The credit date is day/month/year in two-digit parts at 110-115, read whatever the
            // current culture; a blank or zero date leaves the field unset.
            DateTime dtCredito;
            if (DateTime.TryParseExact(sLinha_Retorno.Substring(110, 6), "ddMMyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtCredito))
                objRegistroRetorno.Data_Credito = dtCredito;
            objRegistroRetorno.Documento = sLinha_Retorno.Substring(116, 10).Trim();
            // The title ID is read from positions 37 to 61 and trimmed.
            objRegistroRetorno.ID_Titulo = sLinha_Retorno.Substring(37, 25).Trim();
            // Eleven integer digits at 152-162 and two decimals at 163-164, for example
            // 00000012345 and 67, become the string 00000012345,67.
            objRegistroRetorno.Valor_Titulo = (sLinha_Retorno.Substring(152, 11) + "," + sLinha_Retorno.Substring(163, 2)).CALTARIX_ToDouble();
            // Bank return code and occurrence read the same two characters at positions 108 and
            // 109.
            objRegistroRetorno.Banco_Retorno = sLinha_Retorno.Substring(108, 2).Trim();  // código ocorrência
            objRegistroRetorno.Ocorrencia = sLinha_Retorno.Substring(108, 2).Trim();
            objRegistroRetorno.Valor_Pago = (sLinha_Retorno.Substring(253, 11) + "," + sLinha_Retorno.Substring(264, 2)).CALTARIX_ToDouble();
            // Reads up to index 278, so a detail line shorter than 279 characters throws.
            objRegistroRetorno.Valor_Acrescimo = (sLinha_Retorno.Substring(266, 11) + "," + sLinha_Retorno.Substring(277, 2)).CALTARIX_ToDouble();
            // Rebate and other expenses are not taken from the line and are always zero.
            objRegistroRetorno.Valor_Abatimento = 0;
            objRegistroRetorno.Valor_Desconto = (sLinha_Retorno.Substring(240, 11) + "," + sLinha_Retorno.Substring(251, 2)).CALTARIX_ToDouble();
            objRegistroRetorno.Valor_Outras_Despesas = 0;
            objRegistroRetorno.Nosso_Numero = sLinha_Retorno.Substring(62, 8).Trim();

            return objRegistroRetorno;
        }

    }
}
