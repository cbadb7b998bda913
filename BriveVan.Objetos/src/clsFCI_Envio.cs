/*
 * Tracks one submission batch of FCI records and reconciles it with the return file. Inserir
 * creates the batch row from a file name and keeps the generated key. Carregar reads the reception
 * and validation fields and then rebuilds the list of clsFCI records belonging to the batch.
 * Processar_Retorno parses a return file, reloads the batch, checks that the record counts agree,
 * and then inside a transaction gives each local record the control code from its matching 5020
 * register. It rolls back and throws on the first mismatch or save failure. Atualizar_Envio writes
 * the status fields directly by ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Exceptions.FCI;

namespace BriveVan.Objetos
{
    public class clsFCI_Envio : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// _Carregar_Fichas swaps in a new list, so a reference taken from Fichas before Carregar
        /// still points at the old contents.
        /// </summary>
        private List<clsFCI> myFichas = new List<clsFCI>();
        public List<clsFCI> Fichas { get { return myFichas; } }
        public DateTime Data_Emissao { get; } = DateTime.MinValue;
        public string Indicador_Validacao { get; private set; } = string.Empty;
        public DateTime Data_Validacao { get; private set; } = DateTime.MinValue;
        public string Protocolo_Recepcao { get; private set; } = string.Empty;
        public DateTime Data_Recepcao { get; private set; } = DateTime.MinValue;
        public string Arquivo_Nome { get; set; } = string.Empty;

        /// <summary>
        /// ------ Construtor para criação de uma nova instancia de Objeto Envio da FCI, utilizando como referencia uma sessao logada no caso a sessao principal do sistema, as interaçoes com o banco de dados serão feitas com base na string de conexao padrao da classe.
        /// </summary>
        /// <param name="objSessao">instancia de Objeto Sessao para Inicialização do Objeto</param>
        public clsFCI_Envio(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsFCI_Envio(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsFCI_Envio(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Needs a non-blank Arquivo_Nome. ID is set and the object marked loaded only after the
        /// procedure succeeds; on failure ID stays as it was.
        /// </summary>
        public void Inserir()
        {
            if (String.IsNullOrWhiteSpace(Arquivo_Nome))
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo_Nome")));

            Stored_Procedure stpInserir = new Stored_Procedure("sp_clsFCI_Envio_Inserir");
            stpInserir.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            stpInserir.Adicionar_Parametro("@fcie_arquivo_nome", SqlDbType.VarChar, Arquivo_Nome, false);
            try
            {
                myConexao.Executar_Stored_Procedure(stpInserir);

                ID = stpInserir.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Needs a non-blank ID. When a row is found it fills the status fields and reloads the
        /// records; it returns false without touching them when none is found.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure stpCarregar = new Stored_Procedure("sp_EVRANO_clsFCI_Envio_Carregar_ID");
            stpCarregar.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;

                ID = stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcie_pkey"].ToString();
                Arquivo_Nome = stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcie_arquivo_nome"].ToString();
                // A null reception or validation date is mapped to DateTime.MinValue, which is
                // also the properties' initial value for "no date".
                if(stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcie_data_recepcao_arquivo"].Equals(DBNull.Value))
                    Data_Recepcao = DateTime.MinValue;
                else
                    Data_Recepcao = Convert.ToDateTime(stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcie_data_recepcao_arquivo"]);
                Protocolo_Recepcao = stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcie_protocolo_recepcao"].ToString();
                if (stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcie_data_validacao_arquivo"].Equals(DBNull.Value))
                    Data_Validacao = DateTime.MinValue;
                else
                    Data_Validacao = Convert.ToDateTime(stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcie_data_validacao_arquivo"]);
                Indicador_Validacao = stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcie_indicador_validacao_arquivo"].ToString();

                // The records are loaded only after ID has been refreshed, since _Carregar_Fichas
                // queries by this.ID.
                _Carregar_Fichas();
            }
            bool boReturn = stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stpCarregar.Retorno_DataSet.Dispose();
            stpCarregar = null;

            return (boReturn);
        }

        /// <summary>
        /// Each record is loaded with its own Carregar on the same connection and a null session,
        /// so this costs one extra query per record.
        /// </summary>
        private void _Carregar_Fichas()
        {
            myFichas = new List<clsFCI>();
            
            Stored_Procedure stpCarregar = new Stored_Procedure("sp_clsFCI_Envio_Carregar_Fichas");
            stpCarregar.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);

            myConexao.Carregar_Stored_Procedure(stpCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

            foreach(DataRow drFicha in stpCarregar.Retorno_DataSet.Tables[0].Rows)
            {
                clsFCI objFCI = new clsFCI(null, myConexao);
                objFCI.ID = drFicha["fci__pkey"].ToString();
                objFCI.Carregar();

                myFichas.Add(objFCI);
            }
        }

        /// <summary>
        /// Needs a non-blank ID. It writes the given values straight to the database without
        /// updating this object's properties, and errors are not translated here.
        /// </summary>
        public void Atualizar_Envio(DateTime dData_Recepcao, DateTime dData_Validacao, string sProtocolo_Recepcao, string sIndicador_Validacao)
        {
            if (ID.Trim() == string.Empty)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure stpAlterar = new Stored_Procedure("sp_clsFCI_Envio_Atualizar_Envio");
            stpAlterar.Adicionar_Parametro("@fcie_pkey", SqlDbType.Int, ID, false);
            stpAlterar.Adicionar_Parametro("@fcie_data_recepcao_arquivo", SqlDbType.DateTime, dData_Recepcao, false);
            stpAlterar.Adicionar_Parametro("@fcie_protocolo_recepcao", SqlDbType.VarChar, sProtocolo_Recepcao, false);
            stpAlterar.Adicionar_Parametro("@fcie_data_validacao_arquivo", SqlDbType.DateTime, dData_Validacao, false);
            stpAlterar.Adicionar_Parametro("@fcie_indicador_validacao_arquivo", SqlDbType.VarChar, sIndicador_Validacao, false);
            myConexao.Executar_Stored_Procedure(stpAlterar);
        }

        /// <summary>
        /// The count check happens before the transaction opens, so a size mismatch throws without
        /// needing a rollback.
        /// </summary>
        public void Processar_Retorno(string sArquivo_Retorno)
        {
            CALTARIX.FCI.Std.clsFCI fci_Retorno = new CALTARIX.FCI.Std.clsFCI();
            try
            {
                fci_Retorno.Carregar_Arquivo(sArquivo_Retorno);
                // Reloads the batch so myFichas reflects the database before matching; this needs
                // ID to be set already.
                this.Carregar();

                if (myFichas.Count != fci_Retorno.Registros_5020.Count)
                    throw (Erros.Traduzir_Erro(new ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno)));

                myConexao.Transacao_Begin();

                // These status values are set in memory from the return file's 0000 register.
                Data_Recepcao = fci_Retorno.Registro_0000.DT_RECEPCAO_ARQUIVO;
                Data_Validacao = fci_Retorno.Registro_0000.DT_VALIDACAO_ARQUIVO;
                Indicador_Validacao = fci_Retorno.Registro_0000.IN_VALIDACAO_ARQUIVO;
                Protocolo_Recepcao = fci_Retorno.Registro_0000.COD_RECEPCAO_ARQUIVO;

                try
                {
                    Salvar();
                }
                catch
                {
                    throw;
                }


                foreach (clsFCI objFCI in myFichas)
                {
                    bool boAchado = false;
                    // A record matches a 5020 register only when product code, imported value,
                    // interstate outgoing value and product name are all equal. The first match
                    // wins, and matched registers are not removed, so identical records would take
                    // the same code.
                    foreach (CALTARIX.FCI.Std.Bloco_5.clsReg_5020 regFCI in fci_Retorno.Registros_5020)
                    {
                        if (regFCI.CODIGO_MERCADORIA == objFCI.Codigo_Produto &&
                            regFCI.VALOR_PARCELA_IMPORTADA_EXTERIOR == objFCI.Valor_Parcela_Importada &&
                            regFCI.VALOR_SAIDA_MERCADORIA_INTERESTADUAL == objFCI.Valor_Saida_Interestadual &&
                            regFCI.NOME_MERCADORIA == objFCI.Descricao_Produto)
                        {
                            objFCI.Numero_Controle_FCI = regFCI.CODIGO_FCI;

                            try
                            {
                                objFCI.Salvar();
                            }
                            catch
                            {
                                // A save failure for any record undoes the whole batch's changes
                                // before rethrowing.
                                myConexao.Transacao_Rollback();
                                throw;
                            }

                            boAchado = true;
                            break;
                        }
                    }

                    // Any local record with no matching register rolls back every code assigned so
                    // far and throws the divergence exception.
                    if(boAchado == false)
                    {
                        myConexao.Transacao_Rollback();
                        throw (Erros.Traduzir_Erro(new ArquivoRetornoDivergenteEnvio_Exception(sArquivo_Retorno)));
                    }
                }
                // Reached only when every record matched and saved, so all control codes are
                // committed together.
                myConexao.Transacao_Commit(false);
            }
            catch
            {
                throw;
            }
        }
    }
}
