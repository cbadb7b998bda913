/*
 * Builds the FCI remittance file for a branch's pending records, then reads a returned file back
 * to store the protocol each record received. Gerar_Remessa_Pendente loads the branch and fetches
 * the pending rows through a stored procedure. In one transaction it writes a file with header
 * records 0000 and 0010 plus one 5020 record per row, registers an envio and links every row to
 * it. Processar_Retorno matches a returned file's 5020 records against a stored envio's fichas and
 * saves each matched FCI code as a Guid protocol. Both methods return null on success and return
 * the exception instead of throwing.
 */
using System;
using System.Linq;
using System.Data;

using CALTARIX;

using BriveVan.Objetos;

using CALTARIX.FCI.Std;
using CALTARIX.FCI.Std.Bloco_0;
using CALTARIX.FCI.Std.Bloco_5;

using BriveVan.Global;

using CALTARIX.Exceptions;
using CALTARIX.Exceptions.FCI;

namespace BriveVan.Negocios.Fiscal.FCI
{
    public class FCI
    {
        /// <summary>
        /// sNome_Arquivo is empty when nothing is pending or the call fails; otherwise it holds the
        /// name returned by Gerar_Arquivo.
        /// </summary>
        public static Exception Gerar_Remessa_Pendente(ConexaoSqlClient objConexao, clsFilial objFilial, string sCaminho, out string sNome_Arquivo)
        {
            try
            {
                // A fresh clsFilial bound to objConexao is loaded by ID, so the header uses the
                // stored branch data rather than whatever the passed object holds.
                var objFilial_Grava = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objFilial_Grava.ID = objFilial.ID;
                objFilial_Grava.Carregar();

                var objSP = new Stored_Procedure("sp_Negocios_FCI_Gerar_Remessa_Pendente_Pegar_Registros");
                objSP.Adicionar_Parametro("@Filial", SqlDbType.VarChar, objFilial_Grava.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Em_DataSet);

                // The transaction is opened only when pending rows exist; with zero rows no file,
                // envio or link is created.
                if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    objConexao.Transacao_Begin();

                    // Gerando o arquivo segundo o Leiaute
                    var objFCI = new CALTARIX.FCI.Std.clsFCI();

                    objFCI.Registro_0000.CNPJ_CONTRIBUINTE = Funcoes.Documentos.Limpar_CNPJ_CPF(objFilial_Grava.CNPJ);
                    objFCI.Registro_0000.NOME_CONTRIBUINTE = objFilial_Grava.Razao_Social;

                    objFCI.Registro_0010.NOME_RAZAO_SOCIAL = objFilial_Grava.Razao_Social;
                    objFCI.Registro_0010.CNPJ_CONTRIBUINTE = Funcoes.Documentos.Limpar_CNPJ_CPF(objFilial_Grava.CNPJ);
                    objFCI.Registro_0010.UF = objFilial_Grava.Endereco.UF;
                    objFCI.Registro_0010.INSCRICAO_ESTADUAL = Funcoes.Texto.Pegar_Numeros(objFilial_Grava.IE);
                    // The address becomes one string of the form Logradouro, Numero - Bairro, e.g.
                    // Rua A, 10 - Centro.
                    objFCI.Registro_0010.ENDERECO_ESTABELECIMENTO = (objFilial_Grava.Endereco.Logradouro + ", " + objFilial_Grava.Endereco.Numero + " - " + objFilial_Grava.Endereco.Bairro);
                    objFCI.Registro_0010.CEP = Funcoes.Texto.Pegar_Numeros(objFilial_Grava.Endereco.CEP);
                    objFCI.Registro_0010.MUNICIPIO = objFilial_Grava.Endereco.Cidade.Codigo_IBGE;

                    foreach (DataRow dr_registro in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        clsReg_5020 objReg5020 = new clsReg_5020();

                        objReg5020.NOME_MERCADORIA = dr_registro["fci__prod_desc"].ToString().Trim();
                        objReg5020.CODIGO_NCM = dr_registro["fci__prod_ncm"].ToString().Trim();
                        objReg5020.CODIGO_MERCADORIA = dr_registro["fci__prod_bar__code"].ToString().Trim();
                        objReg5020.CODIGO_GTIN = Funcoes.Texto.Pegar_Numeros(dr_registro["fci__prod_gtin"].ToString());
                        objReg5020.UNIDADE_MERCADORIA = "unid";
                        // Convert.ToDecimal throws on a DBNull value, which lands in the catch and
                        // rolls the transaction back.
                        objReg5020.VALOR_SAIDA_MERCADORIA_INTERESTADUAL = Convert.ToDecimal(dr_registro["fci__valor_saida_interestadual"]);
                        objReg5020.VALOR_PARCELA_IMPORTADA_EXTERIOR = Convert.ToDecimal(dr_registro["fci__valor_parcela_importada"]);
                        objReg5020.CONTEUDO_IMPORTACAO_CI = Convert.ToDecimal(dr_registro["fci__conteudo_importacao_real"]);

                        objFCI.Registros_5020.Add(objReg5020);
                    }

                    // The file is generated before the envio is inserted because the envio stores
                    // the name that Gerar_Arquivo returns.
                    sNome_Arquivo = objFCI.Gerar_Arquivo(sCaminho);

                    // Gravando na base o envio
                    var objEnvio = new clsFCI_Envio(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objEnvio.Arquivo_Nome = sNome_Arquivo;
                    // Inserir must run before the link loop, since each link uses objEnvio.ID.
                    objEnvio.Inserir();

                    // Associando os registroes ao envio
                    foreach (DataRow dr_registro in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        // The foreach expression was evaluated once, so reassigning objSP here
                        // does not change the rows being walked; they remain the pending rows from
                        // the first procedure.
                        objSP = new Stored_Procedure("sp_Negocios_FCI_Gerar_Remessa_Pendente_Associar_Envio");
                        objSP.Adicionar_Parametro("@fci__pkey", SqlDbType.Int, Convert.ToInt32(dr_registro["fci__pkey"].ToString()), false);
                        objSP.Adicionar_Parametro("@fcie_pkey", SqlDbType.Int, Convert.ToInt32(objEnvio.ID), false);

                        objConexao.Executar_Stored_Procedure(objSP);
                    }

                    // Commit comes only after every row is linked, so the envio and its links are
                    // saved together or not at all.
                    objConexao.Transacao_Commit(false);
                }
                else
                {
                    sNome_Arquivo = string.Empty;
                }

                return null;
            }
            catch(Exception ex)
            {
                // A failure before Transacao_Begin, such as while loading the branch or running
                // the first procedure, leaves no transaction open, hence the check.
                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                sNome_Arquivo = string.Empty;
                return ex;
            }
        }

        /// <summary>
        /// Processando o arquivo de retorno daquele envio
        /// </summary>
        /// <param name="objConexao">Conexão a ser utilizada pela procedure</param>
        /// <param name="envio">Envio procedencia deste arquivo</param>
        /// <param name="sArquivo_Retorno">Caminho do arquivo a ser processado</param>
        /// <returns>null se ocorreu tudo bem, senão ele retorna o erro tratado</returns>
        public static Exception Processar_Retorno(ConexaoSqlClient objConexao, clsFCI_Envio envio, string sArquivo_Retorno)
        {
            CALTARIX.FCI.Std.clsFCI objFCI = new CALTARIX.FCI.Std.clsFCI();
            try
            {
                // Primeiro vamos carregar o arquivo de retorno para processar os dados
                objFCI.Carregar_Arquivo(sArquivo_Retorno);

                // Vamos verificar se o processo passado é o processo correto, fazendo a comparativa
                // - Codigo do produto
                // - Valor da parcela / Exterior
                // - Valor de Saída no Mercado Interestadual
                // Carregando o processo para comparar no processamento
                var objEnvio = new clsFCI_Envio(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objEnvio.ID = envio.ID;
                objEnvio.Carregar();

                // Equal counts are required first: an envio with 3 fichas against a file with 2
                // records is rejected before any transaction is opened.
                if (objEnvio.Fichas.Count != objFCI.Registros_5020.Count)
                {
                    throw Erros.Traduzir_Erro(new ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno));
                }

                // Se chegou aqui, tudo ok, vamos achar os campos e se atualizar
                objConexao.Transacao_Begin();

                // Atualizando o envio com as informações
                objEnvio.Atualizar_Envio(objFCI.Registro_0000.DT_RECEPCAO_ARQUIVO, objFCI.Registro_0000.DT_VALIDACAO_ARQUIVO, objFCI.Registro_0000.COD_RECEPCAO_ARQUIVO, objFCI.Registro_0000.IN_VALIDACAO_ARQUIVO);

                // Atualizando as informações do envio
                foreach (var objFicha in objEnvio.Fichas)
                {
                    // Each ficha takes the first 5020 record whose product code, imported-parcel
                    // value, interstate exit value and description are all equal.
                    Boolean foundItem = false;
                    foreach (var objRegistro in objFCI.Registros_5020)
                    {
                        // Strings compare exactly, so any difference in spacing or case fails the
                        // match; decimals compare by value, so 10.0 matches 10.00.
                        if (objRegistro.CODIGO_MERCADORIA == objFicha.Codigo_Produto && objRegistro.VALOR_PARCELA_IMPORTADA_EXTERIOR == objFicha.Valor_Parcela_Importada && objRegistro.VALOR_SAIDA_MERCADORIA_INTERESTADUAL == objFicha.Valor_Saida_Interestadual && objRegistro.NOME_MERCADORIA == objFicha.Descricao_Produto)
                        {
                            // Guid.Parse throws when CODIGO_FCI is not a valid Guid, and the catch
                            // then rolls back and returns that exception.
                            objFicha.Atualizar_Protocolo(Guid.Parse(objRegistro.CODIGO_FCI));
                            foundItem = true;

                            break;
                        }
                    }

                    // One unmatched ficha rolls back the updates already made in this transaction
                    // and returns the divergence error.
                    if (!foundItem)
                    {
                        objConexao.Transacao_Rollback();
                        return Erros.Traduzir_Erro(new ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno));
                    }
                }

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch(Exception ex)
            {
                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                return ex;
            }
        }
    }
}
