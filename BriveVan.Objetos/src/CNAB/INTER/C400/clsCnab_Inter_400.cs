/*
 * Builds the text of a bank remittance file from receivable titles and reads detail lines of a
 * bank return file into records. Montar_Arquivo_Remessa writes a header, one detail per title, an
 * extra invoice record for some titles, and a trailer into a StringBuilder and returns the text.
 * One sequence counter is shared by all of these records, so the order in which they are appended
 * must match their numbers. Montar_Classe_Retorno reads a file line by line and passes each detail
 * line to _Montar_Detalhe, which cuts fields at fixed zero-based offsets.
 */
using System;
using System.Text;
using System.Collections.Generic;

using BriveVan.Objetos;

using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.INTER.C400;
using CALTARIX.Extensions;



namespace BriveVan.Objetos.CNAB.INTER.C400
{
    public class clsCnab_Inter_400
    {
        /// <summary>
        /// Função principal da classe
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        /// <param name="sCaminho_Arquivo">Caminho que será salvo o arquivo</param>
        /// <param name="objTitulos">Titulos que montarão o boleto, podendo ser mais de um titulo</param>
        /// <param name="objContaBancario">Conta bancaria que o boleto se refere</param>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // The counter starts at 1 and every later record takes a pre-incremented value, so the
            // first detail gets 2. With two titles where only the first has an NF-e, the numbers
            // are: detail 2, NF-e 3, detail 4, trailer 5.
            int iSequencial = 1;
            StringBuilder sSB = new StringBuilder();

            var objRegistro_Header = new clsRegistro_Header();
            // The company code is a parameter looked up by the account's Pkey, and each detail
            // reuses this header value.
            objRegistro_Header.Codigo_Empresa = clsParametro.Pegar(objConexao, "Day_400_CodTransmissao", objContaBancario.Pkey.ToString()).Valor;
            // The company name comes from the first title's branch, so an empty list throws
            // ArgumentOutOfRangeException here, before anything is built.
            objRegistro_Header.Nome_Empresa = objTitulos[0].Filial.Razao_Social;
            objRegistro_Header.Data_Gravacao = objConexao.Pegar_Data_Servidor();
            sSB.AppendLine(objRegistro_Header.ToString());

            foreach (var objTitulo in objTitulos)
            {
                //Detalhe do titulo principal
                var objRegistro_Detalhe = new clsRegistro_Detalhe();
                objRegistro_Detalhe.Codigo_Empresa = objRegistro_Header.Codigo_Empresa;
                objRegistro_Detalhe.Numero_Inscricao = objTitulo.Filial.CNPJ;
                objRegistro_Detalhe.Uso_Empresa_1 = objTitulo.Pkey;
                objRegistro_Detalhe.Nosso_Numero = objTitulo.Nosso_Numero;
                objRegistro_Detalhe.Codigo_Ocorrencia = CALTARIX.Bancario.CNAB.Std.INTER.C400.clsTipos_Enum.eCodigo_Ocorrencia.Remessa;
                // This takes the 10 characters that start at index 2 of Documento, so a document
                // shorter than 12 characters throws.
                objRegistro_Detalhe.Seu_Numero = objTitulo.Documento.Substring(2, 10);
                objRegistro_Detalhe.Vencimento = objTitulo.Vencimento_Atual;
                objRegistro_Detalhe.Valor_Titulo = objTitulo.Valor_Emissao;
                // Only Pessoa_Juridica sends the client's CNPJ; any other person type sends the
                // CPF.
                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objRegistro_Detalhe.Sacado_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.INTER.C400.clsTipos_Enum.eTipo_Inscricao_Sacado.CNPJ;
                    objRegistro_Detalhe.Sacado_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else
                {
                    objRegistro_Detalhe.Sacado_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.INTER.C400.clsTipos_Enum.eTipo_Inscricao_Sacado.CPF;
                    objRegistro_Detalhe.Sacado_Numero_Inscricao = objTitulo.Cliente.CPF;
                }
                objRegistro_Detalhe.Sacado_Nome = objTitulo.Cliente.Razao_Social;

                // The detail takes its number before the branch below, so a following NF-e record
                // always gets the next number.
                objRegistro_Detalhe.Numero_Sequencial = ++iSequencial;

                var objRegistro_Nfe = new clsRegistro_Nfe();

                // An NFE or CFE invoice with a non-empty number makes the title a Duplicata. An
                // NF-e record is then appended directly after its detail.
                if (objTitulo.Nota_Fiscal_Propria != null && objTitulo.Nota_Fiscal_Propria.Numero != string.Empty && (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "CFE"))
                {

                    objRegistro_Nfe.Numero_Nfe = objTitulo.Nota_Fiscal_Propria.Numero;
                    objRegistro_Nfe.Valor_Nota = objTitulo.Nota_Fiscal_Propria.Total_Nota;
                    objRegistro_Nfe.Data_Emissao = objTitulo.Nota_Fiscal_Propria.Data_Emissao;
                    objRegistro_Nfe.Valor_Titulo = objTitulo.Valor_Emissao;
                    // The access key is filled in only when the invoice has one; otherwise the
                    // record keeps its default.
                    if (objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null)
                        objRegistro_Nfe.Chave_Acesso_Nfe = objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                    // The NF-e record consumes a sequence number only in this branch, so titles
                    // without one leave no gap.
                    objRegistro_Nfe.Numero_Sequencial = ++iSequencial;

                    objRegistro_Detalhe.Especie = CALTARIX.Bancario.CNAB.Std.INTER.C400.clsTipos_Enum.eEspecie_Titulo.Duplicata;
                    sSB.AppendLine(objRegistro_Detalhe.ToString());
                    sSB.AppendLine(objRegistro_Nfe.ToString());
                }
                else if (objTitulo.Nota_Fiscal_Propria != null && objTitulo.Nota_Fiscal_Propria.Numero != string.Empty &&
                        (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFSE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NF"))
                {
                    // NFSE or NF invoices mark a service duplicate and add no extra record or
                    // sequence number.
                    objRegistro_Detalhe.Especie = CALTARIX.Bancario.CNAB.Std.INTER.C400.clsTipos_Enum.eEspecie_Titulo.Duplicata_de_Serviço;
                    sSB.AppendLine(objRegistro_Detalhe.ToString());
                }
                else
                {
                    // This covers a missing invoice, an empty invoice number or any other model.
                    objRegistro_Detalhe.Especie = CALTARIX.Bancario.CNAB.Std.INTER.C400.clsTipos_Enum.eEspecie_Titulo.Outros;
                    sSB.AppendLine(objRegistro_Detalhe.ToString());
                }
            }
            var objRegistro_Trailler = new clsRegistro_Trailler();
            // This counts titles, not lines, so NF-e records do not raise the total.
            objRegistro_Trailler.Qtd_Boletos = objTitulos.Count;
            objRegistro_Trailler.Numero_Sequencial = ++iSequencial;
            // Append, not AppendLine, so the returned text has no line break after the trailer.
            sSB.Append(objRegistro_Trailler.ToString());
            
            return sSB.ToString();
        }

        /// <summary>
        /// Metodo para realizar a montagem do objeto do tipo retorno
        /// </summary>
        /// <param name="sPath">Caminho do arquivo</param>
        /// <param name="objDetalhes">Lista de retorno por referencia</param>
        public void Montar_Classe_Retorno(string sPath, List<CALTARIX.Bancario.CNAB.Std.INTER.C400.clsRegistro_Retorno> objDetalhes)
        {
            // Records are added to the caller's list without clearing it, so calling this twice
            // with the same list collects both files.
            using (System.IO.StreamReader objStreamReader = new System.IO.StreamReader(sPath))
            {
                while (objStreamReader.Peek() >= 0)
                {
                    string sLinha = objStreamReader.ReadLine();

                    // Only lines starting with "1" are treated as details, and all other lines are
                    // skipped; an empty line would make Substring throw.
                    if (sLinha.Substring(0, 1) == "1")
                    {
                        objDetalhes.Add(_Montar_Detalhe(sLinha));
                    }
                }
            }
        }

        /// <summary>
        /// Função responsavel por montar o objeto do tipo detalhe
        /// </summary>
        /// <param name="sLinha_Retorno">Linha do arquivo referente ao detalhe</param>
        private CALTARIX.Bancario.CNAB.Std.INTER.C400.clsRegistro_Retorno _Montar_Detalhe(string sLinha_Retorno)
        {
            var objRegistro_Retorno = new CALTARIX.Bancario.CNAB.Std.INTER.C400.clsRegistro_Retorno();
            // Offsets are zero-based. The credit date is read as DDMMYY; a blank or zero date
            // leaves the field unset.
            DateTime dtCredito;
            if (DateTime.TryParseExact(sLinha_Retorno.Substring(110, 6), "ddMMyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtCredito))
                objRegistro_Retorno.Data_Credito = dtCredito;

            // ID_Titulo takes 25 characters from offset 37 and Nosso_Numero takes 8 from offset
            // 62, so the two fields are adjacent.
            objRegistro_Retorno.Documento = sLinha_Retorno.Substring(116, 10).Trim();
            objRegistro_Retorno.ID_Titulo = sLinha_Retorno.Substring(37, 25).Trim();

            // Each amount is 11 integer digits and 2 decimal digits read from adjacent slices and
            // joined with a comma; here 152–162 and 163–164 form one value.
            objRegistro_Retorno.Valor_Titulo = CALTARIX.Extensions.ExtString.CALTARIX_ToDecimal(sLinha_Retorno.Substring(152, 11) + "," + sLinha_Retorno.Substring(163, 2), 0);
            // Banco_Retorno and Ocorrencia are both read from the same two characters at offset
            // 108.
            objRegistro_Retorno.Banco_Retorno = sLinha_Retorno.Substring(108, 2).Trim();
            objRegistro_Retorno.Ocorrencia = sLinha_Retorno.Substring(108, 2).Trim();
            objRegistro_Retorno.Valor_Pago = CALTARIX.Extensions.ExtString.CALTARIX_ToDecimal(sLinha_Retorno.Substring(253, 11) + "," + sLinha_Retorno.Substring(264, 2), 0);
            objRegistro_Retorno.Valor_Acrescimo = CALTARIX.Extensions.ExtString.CALTARIX_ToDecimal(sLinha_Retorno.Substring(266, 11) + "," + sLinha_Retorno.Substring(277, 2), 0);
            // Abatimento and outras despesas are not read from the line and are always set to
            // zero.
            objRegistro_Retorno.Valor_Abatimento = 0;
            // The discount is read from offsets 240–252, before the paid amount at 253 and the
            // surcharge at 266.
            objRegistro_Retorno.Valor_Desconto = CALTARIX.Extensions.ExtString.CALTARIX_ToDecimal(sLinha_Retorno.Substring(240, 11) + "," + sLinha_Retorno.Substring(251, 2), 0);
            objRegistro_Retorno.Valor_Outras_Despesas = 0;
            objRegistro_Retorno.Nosso_Numero = sLinha_Retorno.Substring(62, 8).Trim();

            return objRegistro_Retorno;
        }
    }
}
