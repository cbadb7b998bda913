/*
 * Represents a file attached to a contract, stored as path, file name and extension with a
 * description and notes. An attachment is found either by its own ID through Carregar, or by
 * contract plus path, name and extension through Carregar_Por_Caminho. Both copy the first
 * returned row through _Carregar_Campos. Inserir writes a new attachment and takes the generated
 * key, and Excluir removes it by ID. The contract is held as a numeric key and loaded lazily
 * through Contrato.
 */
using CALTARIX;
using System;
using System.Data;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsContrato_Anexo : ClasseBase
    {
        #region " Campo(Privados) "

        private clsContrato myContrato;

        #endregion

        #region " Campos(Públicos) "

        /// <summary>
        /// Held as text and empty until a load or Inserir sets it. Carregar and Excluir refuse an
        /// ID that is empty or whitespace.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Key of the owning contract, where int.MinValue means none. It has no public setter of
        /// its own, so it changes only through the Contrato setter or a load. Inserir and
        /// Carregar_Por_Caminho send whatever it holds.
        /// </summary>
        private int myCtrvg_ctrto_id = int.MinValue;

        public string Caminho { get; set; } = string.Empty;

        public string Arquivo { get; set; } = string.Empty;

        public string Extensao { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        #endregion



        #region " Propriedades Auxiliares "
        /// <summary>
        /// Loads the contract on first read when a key is set. It shares this object's connection
        /// when that is open, and otherwise opens one from the connection string and closes it
        /// after the load. Assigning a contract only copies its ID and does not load it. Assigning
        /// null clears the key to int.MinValue.
        /// </summary>
        public clsContrato Contrato
        {
            get
            {
                if ((myContrato == null) && myCtrvg_ctrto_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myContrato = new clsContrato(mySessao, myConexao);
                        myContrato.ID = myCtrvg_ctrto_id;
                        myContrato.Carregar();
                    }
                    else
                    {
                        myContrato = new clsContrato(mySessao, myConexao.String_Conexao);
                        myContrato.ID = myCtrvg_ctrto_id;
                        myContrato.Carregar();
                        myContrato.Conexao.Fechar();
                    }
                }
                return myContrato;
            }
            set
            {
                myContrato = value;
                if (value != null)
                {
                    myCtrvg_ctrto_id = myContrato.ID;
                }
                else
                {
                    myCtrvg_ctrto_id = int.MinValue;
                }
            }
        }

        #endregion

        #region " Métodos de criação "

        public clsContrato_Anexo(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsContrato_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsContrato_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region " Métodos Públicos "
        /// <summary>
        /// Returns true and fills the fields when a row exists for ID, or returns false and changes
        /// nothing when none does. The result set is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@ctanx_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.QUERY);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool lRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return lRetorno;
        }

        /// <summary>
        /// Looks an attachment up by contract and location rather than by ID, so a caller must
        /// first assign Contrato. All four values are required and are checked in the order
        /// contract, Arquivo, Extensao, Caminho. The first missing one throws before the database
        /// is called. When a match exists, returns true and fills the fields, including ID.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myCtrvg_ctrto_id == int.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Ordem_Servico"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Anexo_Carregar_Por_Caminho");
            objSP.Adicionar_Parametro("@ctanx_ctrto_id", SqlDbType.Int, myCtrvg_ctrto_id, false);
            objSP.Adicionar_Parametro("@ctanx_caminho", SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@ctanx_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@ctanx_extensao", SqlDbType.VarChar, Extensao, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.QUERY);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool lRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return lRetorno;
        }

        #endregion

        #region " Métodos Privados "

        /// <summary>
        /// Reads only row 0 of table 0. The cached contract is nulled after the key is replaced, so
        /// the next Contrato read loads the matching contract.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["ctanx_id"].ToString();
            myCtrvg_ctrto_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctanx_ctrto_id"]);
            myContrato = null;
            Caminho = dsQry.Tables[0].Rows[0]["ctanx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["ctanx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["ctanx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["ctanx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ctanx_observacoes"].ToString();
        }

        private void Salvar()
        { }

        /// <summary>
        /// Only Caminho and Arquivo are required here; Extensao, Descricao and Observacoes go
        /// through as empty strings when unset. ID and the loaded flag are set inside the try,
        /// after the procedure succeeds, so a failure leaves ID empty.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Anexo_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@ctanx_ctrto_id", SqlDbType.Int, myCtrvg_ctrto_id, false);
            objSP.Adicionar_Parametro("@ctanx_caminho", SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@ctanx_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@ctanx_extensao", SqlDbType.VarChar, Extensao, false);
            objSP.Adicionar_Parametro("@ctanx_descricao", SqlDbType.VarChar, Descricao, false);
            objSP.Adicionar_Parametro("@ctanx_observacoes", SqlDbType.VarChar, Observacoes, false);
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
        /// Deletes the row for ID. The object's fields, ID included, are left as they were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Anexo_Excluir");
            objSP.Adicionar_Parametro("@ctanx_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
