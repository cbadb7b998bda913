/*
 * Represents a supply status record that is inserted, updated, loaded and deleted through stored
 * procedures. Salvar picks insert or update from whether ID is blank and adopts the returned key
 * on insert. Carregar fills the fields from the first returned row, and Excluir deletes by ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsSituacao_Fornecimento : ClasseBase
    {
        private string myID = string.Empty;

        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        private string myCodigo = string.Empty;

        /// <summary>
        /// Read-only: Codigo is set only when a record is loaded, and Salvar never sends it.
        /// </summary>
        public string Codigo
        {
            get
            {
                return myCodigo;
            }
        }

        private string myDescricao = string.Empty;

        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }

        private string myObservacao = string.Empty;

        public string Observacao
        {
            get
            {
                return myObservacao;
            }
            set
            {
                myObservacao = value;
            }
        }

        #region "Construtores"
        public clsSituacao_Fornecimento(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsSituacao_Fornecimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsSituacao_Fornecimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        /// <summary>
        /// Salva o registro identificado pelo ID e atualiza suas informações na base de dados, 
        /// Caso o ID esteja vazio, é criado um novo registro e atribuido a ID o valor gerado, atualizando este objeto
        /// e marcando como sendo carregado.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            // A blank ID selects the insert procedure, which returns the new key in @chave;
            // otherwise the row is updated by ID.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsSituacao_Fornecimento_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsSituacao_Fornecimento_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            }

            // Descricao is the only field sent in either case; Salvar writes neither Observacao
            // nor Codigo.
            objSP.Adicionar_Parametro("@posi_desc", SqlDbType.VarChar, Descricao);
            #region "Try/Catch"

            try
            {
                // On failure the error is translated and rethrown before any key is adopted, so ID
                // stays blank after a failed insert.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            #endregion

            // ID is still blank only after the insert branch ran. The returned key becomes ID and
            // the object is marked loaded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega o registro identificado pelo ID, recuperando os dados da base de dados e atualizando as informações desta instância, é disparada uma
        /// excessão caso ID esteja nulo ou retorne zero itens na query. Marca a instância como carregada.
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSituacao_Fornecimento_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            #region "Try/Catch"

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            #endregion

            // With no row the fields keep their values and the method returns false without
            // throwing.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            var _with1 = objSP.Retorno_DataSet;
            bool _Carregar = _with1.Tables[0].Rows.Count > 0;
            _with1.Dispose();
            objSP = null;
            return _Carregar;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads the first row only; Descricao comes from the sitfo_nome column.
            myID = dsQry.Tables[0].Rows[0]["sitfo_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["sitfo_codigo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["sitfo_nome"].ToString();
            myObservacao = dsQry.Tables[0].Rows[0]["sitfo_observacoes"].ToString();
            myCarregado = true;
        }

        /// <summary>
        /// Exclui o registro identificado pelo ID, caso seja nulo é disparda uma excessão.
        /// </summary>
        public void Excluir()
        {
            // A blank ID throws before any database call. A successful delete leaves this object's
            // fields as they were.
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSituacao_Fornecimento_Excluir");
            objSP.Adicionar_Parametro("@posi_pkey", SqlDbType.Char, myID);

            #region "Try/Catch"

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            #endregion
        }
    }
}
