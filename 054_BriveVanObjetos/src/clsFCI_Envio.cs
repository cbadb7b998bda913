using System;
using System.Data;
using EVRANO;
using CALTARIX.FCI;
using System.Collections.Generic;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Descreve um pacote (envio) de fichas de conteúdo de importação
    /// </summary>
    public class clsFCI_Envio : ClasseBase
    {
        #region Atributos...
        /// <summary>
        /// Guarda a chave primária do envio do FCI
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Recupera a lista de fichas que pertencem ao pacote de envio
        /// </summary>
        public List<clsFCI> Fichas { get { return myFichas; } }

        /// <summary>
        /// Recupera a data de emissão do envio de fichas
        /// </summary>
        public DateTime Data_Emissao { get; } = DateTime.MinValue;

        /// <summary>
        /// Retorna ou atualiza o indicador de validação do arquivo (após retorno da SEFAZ)
        /// </summary>
        public string Indicador_Validacao { get; private set; } = string.Empty;

        /// <summary>
        /// Retorna ou define a data de validação do envio
        /// </summary>
        public DateTime Data_Validacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Retorna o protocolo de recepção do envio.
        /// </summary>
        public string Protocolo_Recepcao { get; private set; } = string.Empty;

        /// <summary>
        /// Recupera a data de recepção do arquivo.
        /// </summary>
        public DateTime Data_Recepcao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Guarda/Recupera o nome do arquivo do envio
        /// </summary>
        public string Arquivo_Nome { get; set; } = string.Empty;

        /// <summary>
        /// Guarda as fichas no envio
        /// </summary>
        private List<clsFCI> myFichas = new List<clsFCI>();
        #endregion

        #region Construtores
        /// <summary>
        /// Inicia uma nova instância de clsFCI_Envio
        /// </summary>
        /// <param name="objSessao">Parametro de controle de conexão com o ERP</param>
        public clsFCI_Envio(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Most members use the shared connection given at construction.
        /// </summary>
        public clsFCI_Envio(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsFCI_Envio(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos de ação
        private void Salvar() { }

        /// <summary>
        /// Cria um novo "pacote" de fichas
        /// </summary>
        public void Inserir() 
        {
            if (string.IsNullOrWhiteSpace(Arquivo_Nome)) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Arquivo_Nome")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFCI_Envio_Inserir");
            // The procedure's return value becomes the new integer key, which is kept as text in
            // ID.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@fcie_arquivo_nome", SqlDbType.VarChar, Arquivo_Nome);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carrega as informações da base de dados
        /// </summary>
        /// <returns>Retorna resultado verdadeiro caso a operação tenha sucesso</returns>
        public bool Carregar()
        {
            // Unlike the other classes this check calls Trim directly, so a null ID throws
            // NullReferenceException instead of a missing-field error.
            if (ID.Trim() == string.Empty) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFCI_Envio_Carregar_ID");
            // ID is text sent as Int, so it must hold a valid integer.
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;
                ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["fcie_pkey"].ToString();
                Arquivo_Nome = objSP.Retorno_DataSet.Tables[0].Rows[0]["fcie_arquivo_nome"].ToString();
                if (objSP.Retorno_DataSet.Tables[0].Rows[0]["fcie_data_recepcao_arquivo"].Equals(DBNull.Value)) Data_Recepcao = DateTime.MinValue;
                else Data_Recepcao = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["fcie_data_recepcao_arquivo"]);
                Protocolo_Recepcao = objSP.Retorno_DataSet.Tables[0].Rows[0]["fcie_protocolo_recepcao"].ToString();
                if (objSP.Retorno_DataSet.Tables[0].Rows[0]["fcie_data_validacao_arquivo"].Equals(DBNull.Value)) Data_Validacao = DateTime.MinValue;
                else Data_Validacao = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["fcie_data_validacao_arquivo"]);
                Indicador_Validacao = objSP.Retorno_DataSet.Tables[0].Rows[0]["fcie_indicador_validacao_arquivo"].ToString();
                // Runs only when the header row exists. It replaces the list of sheets, so
                // references to the old list become detached.
                _Carregar_Fichas();
            }
            bool bSucesso = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bSucesso;
        }

        /// <summary>
        /// Carrega os objetos FCI do envio
        /// </summary>
        private void _Carregar_Fichas()
        {
            myFichas = new List<clsFCI>();
            Stored_Procedure objSP = new Stored_Procedure("sp_clsFCI_Envio_Carregar_Fichas");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each sheet is created with a null session and reuses this connection. That means
                // one extra load per sheet.
                clsFCI objFCI = new clsFCI(null, myConexao);
                objFCI.ID = dr["fci__pkey"].ToString();
                objFCI.Carregar();
                myFichas.Add(objFCI);
            }
        }

        /// <summary>
        /// Atualiza as informações do envio desse objeto na base de dados
        /// </summary>
        public void Atualizar_Envio(DateTime dData_Recepcao, DateTime dData_Validacao, string sProtocolo_Recepcao, string sIndicador_Validacao)
        {
            // The dates are sent as given. DateTime.MinValue falls outside the SQL DateTime range
            // and is not converted to NULL.
            if (ID.Trim() == string.Empty) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFCI_Envio_Atualizar_Envio");
            objSP.Adicionar_Parametro("@fcie_pkey", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@fcie_data_recepcao_arquivo", SqlDbType.DateTime, dData_Recepcao);
            objSP.Adicionar_Parametro("@fcie_protocolo_recepcao", SqlDbType.VarChar, sProtocolo_Recepcao);
            objSP.Adicionar_Parametro("@fcie_data_validacao_arquivo", SqlDbType.DateTime, dData_Validacao);
            objSP.Adicionar_Parametro("@fcie_indicador_validacao_arquivo", SqlDbType.VarChar, sIndicador_Validacao);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Processa o arquivo de retorno e atualiza as informações de envio e número de controle das Fichas de Conteúdo de Importação que fazem parte do “pacote” de fichas originais
        /// </summary>
        /// <param name="sArquivo_Retorno">Caminho físico do arquivo de retorno que recebeu da SEFAZ</param>
        public void Processar_Retorno(string sArquivo_Retorno)
        {
            //Instanciar o obj arquivo de leitura
            CALTARIX.FCI.clsFCI objFCI_Retorno = new CALTARIX.FCI.clsFCI();
            try
            {
                // The file is parsed first and Carregar is called next, so the sheet list compared
                // below comes fresh from the database.
                objFCI_Retorno.Carregar_Arquivo(sArquivo_Retorno);
                Carregar();
                //Confirmar que o total de fichas do envio correspondem ao total de fichas do retorno
                if (myFichas.Count != objFCI_Retorno.Registros_5020.Count) 
                { 
                    throw Exceptions.Erros.Traduzir_Erro(new Exceptions.FCI.ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno)); 
                }
                //Confirmado! Atualizar primeiro esse objeto_envio
                myConexao.Transacao_Begin();
                Data_Recepcao = objFCI_Retorno.Registro_0000.DT_RECEPCAO_ARQUIVO;
                Data_Validacao = objFCI_Retorno.Registro_0000.DT_VALIDACAO_ARQUIVO;
                Indicador_Validacao = objFCI_Retorno.Registro_0000.IN_VALIDACAO_ARQUIVO;
                Protocolo_Recepcao = objFCI_Retorno.Registro_0000.COD_RECEPCAO_ARQUIVO;
                try
                {
                    // Salvar has an empty body, so the header fields set above are kept in memory
                    // only. Atualizar_Envio is the method that persists them.
                    Salvar();
                }
                catch 
                { 
                    throw; 
                }
                //Agora... atualize as fichas com as informações de retorno
                foreach (clsFCI objFicha in myFichas)
                {
                    bool bEncontrado = false;
                    foreach (CALTARIX.FCI.Bloco_5.clsReg_5020 objLinha in objFCI_Retorno.Registros_5020)
                    {
                        // A match needs all four fields to be equal: product code, imported value,
                        // interstate value and name. The first match wins, so two sheets with
                        // identical fields both receive the same control number.
                        if (objLinha.CODIGO_MERCADORIA == objFicha.Codigo_Produto && objLinha.VALOR_PARCELA_IMPORTADA_EXTERIOR == objFicha.Valor_Parcela_Importada
                            && objLinha.VALOR_SAIDA_MERCADORIA_INTERESTADUAL == objFicha.Valor_Saida_Interestadual && objLinha.NOME_MERCADORIA == objFicha.Descricao_Produto)
                        {
                            objFicha.Numero_Controle_FCI = objLinha.CODIGO_FCI;
                            try
                            {
                                objFicha.Salvar();
                            }
                            catch
                            {
                                myConexao.Transacao_Rollback();
                                throw;
                            }
                            bEncontrado = true;
                            break;
                        }
                    }
                    // A sheet with no matching record rolls back the whole transaction, including
                    // sheets already saved in this loop, as does a failed save above.
                    if (bEncontrado == false) 
                    { 
                        //A ficha faz parte do envio mas não faz parte do retorno: desfazer a transação
                        myConexao.Transacao_Rollback();
                        throw Exceptions.Erros.Traduzir_Erro(new Exceptions.FCI.ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno)); 
                    }
                }
                myConexao.Transacao_Commit(false);
            }
            catch 
            { 
                throw; 
            }
        }
        #endregion
    }
}
