/*
 * Builds an FCI remittance file for a branch from the pending records a stored procedure returns,
 * stores a send record and links each pending record to it. Later it reads the returned file and
 * stamps each record of that send with its FCI protocol. Neither method throws: each returns null
 * on success and the caught or translated exception on failure. Database writes in both run inside
 * one transaction on the given connection. Processing must follow generation, because the returned
 * file is matched against the records attached to the send.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Exceptions.FCI;
using CALTARIX.Funcoes;
using CALTARIX.FCI.Std;
using CALTARIX.FCI.Std.Bloco_5;
using BriveVan.Global;
using BriveVan.Objetos;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;

namespace BriveVan.Negocios.Fiscal.FCI
{
    public class FCI
    {
        /// <summary>
        /// Returns null on success. sNome_Arquivo is empty when nothing is pending or when any step
        /// fails.
        /// </summary>
        public static Exception Gerar_Remessa_Pendente(ConexaoSqlClient objConexao, clsFilial objFilial, String sCaminho, out String sNome_Arquivo)
        {
            try
            {
                // Reloads the branch by its ID so that CNPJ, IE, corporate name and address come
                // from the loaded copy; the passed object only supplies the ID.
                clsFilial objFilialComplete = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                objFilialComplete.ID = objFilial.ID;
                objFilialComplete.Carregar();

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_FCI_Gerar_Remessa_Pendente_Pegar_Registros");
                objStored.Adicionar_Parametro("@Filial", SqlDbType.VarChar, objFilialComplete.ID, false);

                objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // With no pending rows, no transaction is opened, no file is written and no send
                // record is created.
                if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // The transaction begins only after the read, so the query runs outside it.
                    // The file written by Gerar_Arquivo is on disk, not in the database, and a
                    // rollback does not remove it.
                    objConexao.Transacao_Begin();
                    CALTARIX.FCI.Std.clsFCI objFci = new CALTARIX.FCI.Std.clsFCI();

                    objFci.Registro_0000.CNPJ_CONTRIBUINTE = Documentos.Limpar_CNPJ_CPF(objFilialComplete.CNPJ);
                    objFci.Registro_0000.NOME_CONTRIBUINTE = objFilialComplete.Razao_Social;

                    objFci.Registro_0010.NOME_RAZAO_SOCIAL = objFilialComplete.Razao_Social;
                    objFci.Registro_0010.CNPJ_CONTRIBUINTE = Documentos.Limpar_CNPJ_CPF(objFilialComplete.CNPJ);
                    objFci.Registro_0010.UF = objFilialComplete.Endereco.UF;
                    objFci.Registro_0010.INSCRICAO_ESTADUAL = Texto.Pegar_Numeros(objFilialComplete.IE);
                    // Builds one address line as street, number, then district, for example "Rua
                    // A, 10 - Centro".
                    objFci.Registro_0010.ENDERECO_ESTABELECIMENTO = objFilialComplete.Endereco.Logradouro + ", " + objFilialComplete.Endereco.Numero + " - " +
                                                                     objFilialComplete.Endereco.Bairro;
                    objFci.Registro_0010.CEP = Texto.Pegar_Numeros(objFilialComplete.Endereco.CEP);
                    objFci.Registro_0010.MUNICIPIO = objFilialComplete.Endereco.Cidade.Codigo_IBGE;

                    foreach (DataRow drMovimento in objStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        clsReg_5020 objRegistro = new clsReg_5020();

                        objRegistro.NOME_MERCADORIA = drMovimento["fci__prod_desc"].ToString().Trim();
                        objRegistro.CODIGO_NCM = drMovimento["fci__prod_ncm"].ToString().Trim();
                        objRegistro.CODIGO_MERCADORIA = drMovimento["fci__prod_bar__code"].ToString().Trim();
                        objRegistro.CODIGO_GTIN = Texto.Pegar_Numeros(drMovimento["fci__prod_gtin"].ToString());
                        // The unit is fixed as "unid" for every item, whatever the product row
                        // holds.
                        objRegistro.UNIDADE_MERCADORIA = "unid";
                        objRegistro.VALOR_SAIDA_MERCADORIA_INTERESTADUAL = Convert.ToDecimal(drMovimento["fci__valor_saida_interestadual"]);
                        objRegistro.VALOR_PARCELA_IMPORTADA_EXTERIOR = Convert.ToDecimal(drMovimento["fci__valor_parcela_importada"]);
                        objRegistro.CONTEUDO_IMPORTACAO_CI = Convert.ToDecimal(drMovimento["fci__conteudo_importacao_real"]);

                        objFci.Registros_5020.Add(objRegistro);
                    }

                    sNome_Arquivo = objFci.Gerar_Arquivo(sCaminho);

                    clsFCI_Envio objEnvio = new clsFCI_Envio(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objEnvio.Arquivo_Nome = sNome_Arquivo;
                    // Inserir must run before the linking loop, because objEnvio.ID, passed as
                    // @fcie_pkey, is read there.
                    objEnvio.Inserir();

                    foreach (DataRow drMovimento in objStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Reassigning objStored here does not change the loop: the foreach took
                        // its row collection from the first result set before the loop began.
                        objStored = new Stored_Procedure("sp_Negocios_FCI_Gerar_Remessa_Pendente_Associar_Envio");
                        objStored.Adicionar_Parametro("@fci__pkey", SqlDbType.Int, Convert.ToInt32(drMovimento["fci__pkey"].ToString()), false);
                        objStored.Adicionar_Parametro("@fcie_pkey", SqlDbType.Int, Convert.ToInt32(objEnvio.ID), false);
                        objConexao.Executar_Stored_Procedure(objStored);
                    }

                    objConexao.Transacao_Commit(false);
                }
                else { sNome_Arquivo = String.Empty; }

                return null;
            }
            catch (Exception ex)
            {
                // Rollback runs only if a transaction is open. Failures before Transacao_Begin,
                // such as loading the branch, leave the connection as it was.
                if (objConexao.Em_Transacao) { objConexao.Transacao_Rollback(); }
                sNome_Arquivo = String.Empty;
                return ex;
            }
        }

        /// <summary>
        /// Returns null when every record of the send matched a line of the returned file,
        /// otherwise the exception.
        /// </summary>
        public static Exception Processar_Retorno(ConexaoSqlClient objConexao, clsFCI_Envio envio, String sArquivo_Retorno)
        {
            CALTARIX.FCI.Std.clsFCI objFci = new CALTARIX.FCI.Std.clsFCI();

            try
            {
                // The file is parsed before any transaction begins, so a parse failure changes
                // nothing in the database.
                objFci.Carregar_Arquivo(sArquivo_Retorno);

                clsFCI_Envio objEnvioComplete = new clsFCI_Envio(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objEnvioComplete.ID = envio.ID;
                objEnvioComplete.Carregar();

                // The number of records on the send must equal the number of 5020 lines. The
                // thrown error is caught below and returned.
                if (objEnvioComplete.Fichas.Count != objFci.Registros_5020.Count)
                {
                    throw Erros.Traduzir_Erro(new ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno));
                }

                objConexao.Transacao_Begin();

                objEnvioComplete.Atualizar_Envio(objFci.Registro_0000.DT_RECEPCAO_ARQUIVO, objFci.Registro_0000.DT_VALIDACAO_ARQUIVO, objFci.Registro_0000.COD_RECEPCAO_ARQUIVO,
                    objFci.Registro_0000.IN_VALIDACAO_ARQUIVO);

                // Each record needs a 5020 line with the same product code, imported value,
                // interstate value and description. The first such line wins. Lines are not
                // consumed, so two identical records can both match one line.
                foreach (BriveVan.Objetos.clsFCI objFichaEnvio in objEnvioComplete.Fichas)
                {
                    Boolean bAchou = false;
                    foreach (clsReg_5020 objReg in objFci.Registros_5020)
                    {
                        if (objReg.CODIGO_MERCADORIA == objFichaEnvio.Codigo_Produto && objReg.VALOR_PARCELA_IMPORTADA_EXTERIOR == objFichaEnvio.Valor_Parcela_Importada &&
                            objReg.VALOR_SAIDA_MERCADORIA_INTERESTADUAL == objFichaEnvio.Valor_Saida_Interestadual && objReg.NOME_MERCADORIA == objFichaEnvio.Descricao_Produto)
                        {
                            // CODIGO_FCI must parse as a Guid. A FormatException goes to the catch
                            // block, which rolls back.
                            objFichaEnvio.Atualizar_Protocolo(Guid.Parse(objReg.CODIGO_FCI));

                            bAchou = true;
                            break;
                        }
                    }

                    if (!bAchou)
                    {
                        // One unmatched record discards the header update and every protocol
                        // stored so far. The error is then returned, not thrown.
                        objConexao.Transacao_Rollback();

                        return Erros.Traduzir_Erro(new ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno));
                    }
                }

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao.Em_Transacao) { objConexao.Transacao_Rollback(); }
                return ex;
            }
        }
    }
}
