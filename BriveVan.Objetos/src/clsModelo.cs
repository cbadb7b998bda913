/*
 * Maps one model record to and from the database through stored procedures, keeping its key,
 * number, description and timestamps in private fields. Salvar inserts when ID is blank and
 * updates otherwise, and after an insert it stores the key the procedure returns. Carregar and
 * Carregar_Por_Numero look a record up by key or by number. When a row comes back,
 * _Carregar_Campos copies its columns and then rebuilds the quota and media lists with two more
 * procedure calls. The Resetar methods delete the child quota or media rows for the current ID in
 * the database only, leaving the in-memory lists as they are.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Collections.Generic;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Procedure errors in Salvar, Carregar, Carregar_Por_Numero and Excluir are passed through
    /// Erros.Traduzir_Erro before being rethrown; errors in the child-list loaders and the Resetar
    /// methods propagate as raised.
    /// </summary>
    public class clsModelo : ClasseBase
    {
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }


        /// <summary>
        /// Read-only and set only when a row is loaded, so a new or freshly inserted model keeps
        /// DateTime.MinValue here.
        /// </summary>
        public DateTime Data_Criacao
        {
            get
            {
                return myData_Criacao;
            }
        }

        public DateTime Data_Alteracao
        {
            get
            {
                return myData_Alteracao;
            }
        }

        /// <summary>
        /// Returns the live list, so callers can change it in memory, but no method here writes
        /// quotas back, and every load replaces the list with a new instance.
        /// </summary>
        public List<clsModelo_Cota> Cotas
        {
            get
            {
                return myCotas;
            }
        }

        public List<clsModelo_Midia> Midias
        {
            get
            {
                return myMidias;
            }
        }

        #region Campos Privados
        /// <summary>
        /// A null, empty or whitespace ID marks a model not yet stored; Salvar branches on it, and
        /// Carregar, Excluir and the Resetar methods throw on it.
        /// </summary>
        private string myID = string.Empty;
        private string myNumero = string.Empty;
        private string myDescricao = string.Empty;
        private DateTime myData_Criacao = DateTime.MinValue;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private List<clsModelo_Cota> myCotas = new List<clsModelo_Cota>();
        private List<clsModelo_Midia> myMidias = new List<clsModelo_Midia>();
        #endregion

        #region Construtores
        public clsModelo(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsModelo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsModelo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Banco

        /// <summary>
        /// Example: a new model with ID "" runs the insert procedure and ends with ID holding the
        /// returned key, say "42"; a second Salvar then runs the update procedure. The update path
        /// sends no number, so Numero is only written on insert.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure SP;

            if (string.IsNullOrWhiteSpace(myID))
            {
                SP = new Stored_Procedure("sp_clsModelo_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                SP.Adicionar_Parametro("@model_numero", SqlDbType.VarChar, myNumero, false);
            }
            else
            {
                SP = new Stored_Procedure("sp_clsModelo_Salvar_Atualizar");
                SP.Adicionar_Parametro("@model_id", SqlDbType.Int, myID, false);
            }

            // Session and description are added after the branch because both procedures take
            // them.
            SP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            SP.Adicionar_Parametro("@model_descricao", SqlDbType.VarChar, myDescricao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the insert path still has a blank ID here; Retorno_Valor carries the @chave
            // return parameter, and the object is then marked as loaded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega Modelo pelo campo ID
        /// </summary>
        /// <returns>True/False - Modelo Possui Cadastro</returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Carregar");

            SP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With zero rows every field, including the child lists, keeps its value and the
            // method returns false.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bResult = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return bResult;
        }

        /// <summary>
        /// Deletes by key only; ID and the other in-memory fields keep their values afterward.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Excluir");

            SP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Same flow as Carregar but keyed by Numero; on a hit, ID and every other field are
        /// replaced from the row, so a later Salvar updates that record.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (string.IsNullOrWhiteSpace(myNumero)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Carregar_Por_Numero");

            SP.Adicionar_Parametro("@model_numero", SqlDbType.VarChar, myNumero, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bResult = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return bResult;
        }

        /// <summary>
        /// Reads only the first row of the first table. ID is filled before the child loaders run
        /// because both pass myID as the parent key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["model_id"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["model_numero"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["model_descricao"].ToString();
            // Convert.ToDateTime throws on a DBNull value, so both timestamp columns must hold a
            // date.
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["model_data_criacao"]);
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["model_data_alteracao"]);

            _Carregar_Cotas();
            _Carregar_Midias();
        }

        /// <summary>
        /// Each quota gets this instance as its Modelo, which also copies myID into the quota's
        /// parent key, so reading the quota's Modelo returns this object instead of loading a new
        /// one.
        /// </summary>
        private void _Carregar_Cotas()
        {
            Stored_Procedure Sp = new Stored_Procedure("sp_clsModelo_Carregar_Cotas");
            Sp.Adicionar_Parametro("@modct_model_id", SqlDbType.Int, myID, false);

            myConexao.Carregar_Stored_Procedure(Sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myCotas = new List<clsModelo_Cota>();
            foreach (DataRow DR in Sp.Retorno_DataSet.Tables[0].Rows)
            {
                clsModelo_Cota objCota = new clsModelo_Cota(mySessao, myConexao);

                objCota.ID = DR["modct_id"].ToString();
                objCota.Modelo = this;
                objCota.Observacoes = DR["modct_observacoes"].ToString();
                // Convert.ToDecimal throws on a DBNull value, so both limit columns must be
                // filled.
                objCota.Limite_Inferior = Convert.ToDecimal(DR["modct_limite_inferior"]);
                objCota.Limite_Superior = Convert.ToDecimal(DR["modct_limite_superior"]);

                myCotas.Add(objCota);
            }
        }

        /// <summary>
        /// Unlike quotas, each media item is filled by its own Carregar call; a model with five
        /// media rows issues five extra calls after this query.
        /// </summary>
        private void _Carregar_Midias()
        {
            Stored_Procedure Sp = new Stored_Procedure("sp_clsModelo_Carregar_Midias");
            Sp.Adicionar_Parametro("@modmd_model_id", SqlDbType.Int, myID, false);

            myConexao.Carregar_Stored_Procedure(Sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myMidias = new List<clsModelo_Midia>();
            foreach (DataRow DR in Sp.Retorno_DataSet.Tables[0].Rows)
            {
                clsModelo_Midia objMidia = new clsModelo_Midia(mySessao, myConexao);

                objMidia.ID = DR["modmd_id"].ToString();
                objMidia.Carregar();

                myMidias.Add(objMidia);
            }
        }

        /// <summary>
        /// Removes the quota rows for this model in the database; Cotas keeps its contents until
        /// the next load.
        /// </summary>
        public void Resetar_Cotas()
        {
            if (string.IsNullOrWhiteSpace(myID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure Sp = new Stored_Procedure("sp_clsModelo_Excluir_Cotas");

            Sp.Adicionar_Parametro("@modct_model_id", SqlDbType.Int, myID, false);

            myConexao.Executar_Stored_Procedure(Sp);
        }

        public void Resetar_Midias()
        {
            if (string.IsNullOrWhiteSpace(myID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure Sp = new Stored_Procedure("sp_clsModelo_Excluir_Midias");

            Sp.Adicionar_Parametro("@modmd_model_id", SqlDbType.Int, myID, false);

            myConexao.Executar_Stored_Procedure(Sp);
        }
        #endregion
    }
}
