using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using CALTARIX.Exceptions;
using CALTARIX.Exceptions.FCI;
using CALTARIX.FCI;
using CALTARIX.FCI.Bloco_5;
using BriveVan.Global;
using BriveVan.Negocios.Fiscal.FCI;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Negocios.Fiscal.FCI
{
    /// <summary>
    /// Builds the remittance file of pending sheets for a branch and reads the authority's return
    /// file, linking each sheet to its protocol.
    /// </summary>
    public class FCI
    {
        /// <summary>
        /// Método para gerar remessa das Fichas pendentes
        /// </summary>
        /// <param name="objConexao">Conexão com o Banco de Dados do Sistema</param>
        /// <param name="objFilial">Instância de Filial para gerar remessa do FCI</param>
        /// <param name="sCaminho">Caminho em que o arquivo será salvo</param>
        /// <param name="sNome_Arquivo">Variável que retornará o nome do arquivo gerado</param>
        /// <returns>Exception com o erro ocorrido ou null</returns>
        public static Exception Gerar_Remessa_Pendente(ConexaoSqlClient objConexao, clsFilial objFilial, String sCaminho, out string sNome_Arquivo)
        {
            // Errors are returned rather than thrown. The caller must check the returned
            // exception, and on failure the file name is empty.
            try
            {
                //Carregar Filial para preencher Registro 0000 e 0010
                var c_Filial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                // A fresh branch is loaded from its ID, so the header records use stored data and
                // not whatever the caller's instance holds.
                c_Filial.ID = objFilial.ID;

                c_Filial.Carregar();

                //SP
                var oSP = new Stored_Procedure("sp_Negocios_FCI_Gerar_Remessa_Pendente_Pegar_Registros");

                // The pending sheets are read before any transaction is opened, so a branch with
                // nothing pending does no writes.
                oSP.Adicionar_Parametro("@Filial", SqlDbType.VarChar, c_Filial.ID);

                objConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);

                //Gerar Arquivo Caso Tenha Pendências
                if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // The transaction starts only after there are rows to send. Saving the
                    // remittance and linking the sheets then commit or roll back together.
                    objConexao.Transacao_Begin();

                    CALTARIX.FCI.clsFCI c_FCI = new CALTARIX.FCI.clsFCI();

                    //Registro 0000
                    c_FCI.Registro_0000.CNPJ_CONTRIBUINTE = EVRANO.Funcoes.Texto.Pegar_Numeros(c_Filial.CNPJ); //CNPJ Contribuinte
                    c_FCI.Registro_0000.NOME_CONTRIBUINTE = c_Filial.Razao_Social; //Nome Contribuinte

                    //Registro 0010
                    c_FCI.Registro_0010.NOME_RAZAO_SOCIAL = c_Filial.Razao_Social; //Nome Contribuinte
                    c_FCI.Registro_0010.CNPJ_CONTRIBUINTE = EVRANO.Funcoes.Texto.Pegar_Numeros(c_Filial.CNPJ); //CNPJ Contribuinte
                    c_FCI.Registro_0010.UF = c_Filial.Endereco.UF;
                    c_FCI.Registro_0010.INSCRICAO_ESTADUAL = EVRANO.Funcoes.Texto.Pegar_Numeros(c_Filial.IE);
                    // The address is built as "street, number - district", for example "Rua A, 10
                    // - Centro".
                    c_FCI.Registro_0010.ENDERECO_ESTABELECIMENTO = c_Filial.Endereco.Logradouro + ", " + c_Filial.Endereco.Numero + " - " + c_Filial.Endereco.Bairro;
                    c_FCI.Registro_0010.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(c_Filial.Endereco.CEP);
                    c_FCI.Registro_0010.MUNICIPIO = c_Filial.Endereco.Cidade.Codigo_IBGE; //Município da Filial


                    foreach (DataRow oRow_Itens in oSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        clsReg_5020 oReg = new clsReg_5020();

                        oReg.NOME_MERCADORIA = oRow_Itens["fci__prod_desc"].ToString().Trim(); //Descrição do Item
                        oReg.CODIGO_NCM = oRow_Itens["fci__prod_ncm"].ToString().Trim(); //NCM
                        oReg.CODIGO_MERCADORIA = oRow_Itens["fci__prod_bar__code"].ToString().Trim(); //CBarra do Item  
                        oReg.CODIGO_GTIN = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow_Itens["fci__prod_gtin"].ToString()); //GTIN do Item
                        // Every item is sent with the fixed unit "unid", whatever unit the product
                        // uses.
                        oReg.UNIDADE_MERCADORIA = "unid";//Valor default.
                        oReg.VALOR_SAIDA_MERCADORIA_INTERESTADUAL = Convert.ToDouble(oRow_Itens["fci__valor_saida_interestadual"]); //Valor da Saída Interestadual
                        oReg.VALOR_PARCELA_IMPORTADA_EXTERIOR = Convert.ToDouble(oRow_Itens["fci__valor_parcela_importada"]); //Valor Parcela Importada
                        oReg.CONTEUDO_IMPORTACAO_CI = Convert.ToDouble(oRow_Itens["fci__conteudo_importacao_real"]); //Conteúdo de Importação

                        // The order of these records follows the order of the rows returned by the
                        // procedure.
                        c_FCI.Registros_5020.Add(oReg);
                    }

                    //Gerar Arquivo
                    sNome_Arquivo = c_FCI.Gerar_Arquivo(sCaminho);

                    //Salvar Envio
                    clsFCI_Envio c_Envio = new clsFCI_Envio(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                    c_Envio.Arquivo_Nome = sNome_Arquivo;

                    // The remittance must be inserted before the loop, because each sheet is
                    // linked to the new remittance ID.
                    c_Envio.Inserir();

                    foreach (DataRow oRow_Itens in oSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        // One call per sheet, all inside the open transaction. A failure on any
                        // sheet rolls back the saved remittance and every link made so far.
                        oSP = new Stored_Procedure("sp_Negocios_FCI_Gerar_Remessa_Pendente_Associar_Envio");

                        oSP.Adicionar_Parametro("@fci__pkey", SqlDbType.Int, Convert.ToInt32(oRow_Itens["fci__pkey"].ToString()));
                        oSP.Adicionar_Parametro("@fcie_pkey", SqlDbType.Int, Convert.ToInt32(c_Envio.ID));

                        objConexao.Executar_Stored_Procedure(oSP);
                    }

                    // The file is written to disk before the commit, so a rollback leaves the file
                    // in place with no remittance recorded for it.
                    objConexao.Transacao_Commit();

                    // Tudo ok retorna nulo.
                    return null;
                }
                else{
                    // With nothing pending, the result is success with an empty file name and no
                    // file written.
                    sNome_Arquivo = string.Empty;
                }

                // Tudo ok retorna nulo.
                return null;
            }
            catch (Exception e)
            {
                // A rollback is attempted only when a transaction is open, because a failure while
                // loading the branch or reading the rows happens before any transaction starts.
                if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                sNome_Arquivo = string.Empty;
                return e;
            }
        }

        /// <summary>
        /// Método para processar o arquivo de retorno de uma remessa
        /// </summary>
        /// <param name="objConexao">Conexão com o Banco de Dados do Sistema</param>
        /// <param name="envio">Envio que será vinculado com o retorno e para qual a ficha será vinculada.</param>
        /// <param name="sArquivo_Retorno">Arquivo de retorno Carregado</param>
        /// <returns>Exception com o erro ocorrido ou null</returns>
        public static Exception Processar_Retorno(ConexaoSqlClient objConexao, clsFCI_Envio envio, String sArquivo_Retorno)
        {
            // Instância do FCI
            CALTARIX.FCI.clsFCI c_FCI = new CALTARIX.FCI.clsFCI();

            // Loading the file validates it, and a failure at that point happens before any
            // transaction is opened.
            try
            {
                // Carregar Arquivo/Validar arquivo
                c_FCI.Carregar_Arquivo(sArquivo_Retorno);

                //Carregar Envio para poder atualizar os Registro 9900 e as fichas
                var c_Envio = new BriveVan.Objetos.clsFCI_Envio(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                //
                c_Envio.ID = envio.ID;
                // The remittance is reloaded from its ID so that its list of sheets comes from the
                // database.
                c_Envio.Carregar();

                //Validar se possuem o mesmo tamanho
                if (c_Envio.Fichas.Count != c_FCI.Registros_5020.Count)
                    throw Erros.Traduzir_Erro(new ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno));

                // The remittance header and every sheet's protocol are committed together. One
                // unmatched sheet undoes all of them.
                objConexao.Transacao_Begin();

                //Atualizar Dados do Envio
                c_Envio.Atualizar_Envio(c_FCI.Registro_0000.DT_RECEPCAO_ARQUIVO,
                                        c_FCI.Registro_0000.DT_VALIDACAO_ARQUIVO,
                                        c_FCI.Registro_0000.COD_RECEPCAO_ARQUIVO,
                                        c_FCI.Registro_0000.IN_VALIDACAO_ARQUIVO);

                //Atualizar Fichas com o Código do FCI
                foreach (BriveVan.Objetos.clsFCI objFCI in c_Envio.Fichas)
                {
                    // Each sheet must match one record of the return file. Several identical
                    // records would all satisfy the first sheet.
                    Boolean bAtualizou = false;

                    foreach (CALTARIX.FCI.Bloco_5.clsReg_5020 objReg5020 in c_FCI.Registros_5020)
                    {
                        // The match needs product code, both values and the description to be
                        // equal. The file's doubles are compared exactly, as decimals, so any rounding difference between
                        // the file and the database breaks the match.
                        if (objReg5020.CODIGO_MERCADORIA == objFCI.Codigo_Produto &&
                            (decimal)objReg5020.VALOR_PARCELA_IMPORTADA_EXTERIOR == objFCI.Valor_Parcela_Importada &&
                            (decimal)objReg5020.VALOR_SAIDA_MERCADORIA_INTERESTADUAL == objFCI.Valor_Saida_Interestadual &&
                            objReg5020.NOME_MERCADORIA == objFCI.Descricao_Produto)
                        {
                            // Guid.Parse throws on a malformed code. That exception reaches the
                            // catch below, which rolls back the open transaction.
                            objFCI.Atualizar_Protocolo(Guid.Parse(objReg5020.CODIGO_FCI));

                            bAtualizou = true;
                            break;
                        }
                    }

                    if (!bAtualizou)
                    {
                        // The rollback is done here because an error returned from this point
                        // skips the catch block.
                        objConexao.Transacao_Rollback();
                        return Erros.Traduzir_Erro(new ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno));
                    }
                }

                objConexao.Transacao_Commit();

                // Tudo ok retorna nulo.
                return null;
            }
            catch (Exception e)
            {
                // A rollback is attempted only when a transaction is open, because a failure while
                // loading the file or the remittance happens before any transaction starts.
                if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                return e;
            }
        }
    }
}
