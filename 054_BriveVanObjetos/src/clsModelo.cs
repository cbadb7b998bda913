/*
 * Holds one model record, with its number, description and timestamps, and the two child lists of
 * quotas and media loaded with it. Salvar inserts when ID is blank and updates otherwise, then
 * takes the new key from the procedure's return value. Carregar (by ID) and Carregar_Por_Numero
 * share _Carregar_Campos, which fills the scalar fields and then runs one more call for the quotas
 * and one more per media item. Resetar_Cotas and Resetar_Midias delete the children in the
 * database only; the lists in memory stay as they were until the next load.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsModelo : ClasseBase
    {
        #region Variaveis Locais

        private String myID = String.Empty;
        private String myNumero = String.Empty;
        private String myDescricao = String.Empty;
        /// <summary>
        /// Both dates stay DateTime.MinValue until a load succeeds. Only _Carregar_Campos sets
        /// them, and their properties have no setter.
        /// </summary>
        private DateTime myData_Criacao = DateTime.MinValue;
        private DateTime myData_Alteracao = DateTime.MinValue;

        /// <summary>
        /// The lists are replaced with new instances on every load, so a list a caller fetched
        /// earlier keeps the old contents.
        /// </summary>
        private List<clsModelo_Cota> myCotas = new List<clsModelo_Cota>();
        private List<clsModelo_Midia> myMidias = new List<clsModelo_Midia>();

        #endregion Variaveis Locais

        #region Propriedades

        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public String Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        public String Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public DateTime Data_Criacao
        {
            get { return myData_Criacao; }
        }

        public DateTime Data_Alteracao
        {
            get { return myData_Alteracao; }
        }

        public List<clsModelo_Cota> Cotas
        {
            get { return myCotas; }
        }

        public List<clsModelo_Midia> Midias
        {
            get { return myMidias; }
        }

        #endregion Propriedades

        #region Construtores

        public clsModelo(clsSessao objSessao) : base(objSessao) { }

        public clsModelo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsModelo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores

        #region Metodos

        /// <summary>
        /// The same blank-ID test picks the insert or the update procedure before the call and
        /// decides after it whether to take the returned key. This works because myID does not
        /// change in between.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure objSp;
            if (String.IsNullOrWhiteSpace(this.myID))
            {
                objSp = new EVRANO.Stored_Procedure("sp_clsModelo_Salvar_Inserir");
                objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Numero is sent only on insert, so changing it on a saved model has no effect in
                // the database through this method.
                objSp.Adicionar_Parametro("@model_numero", SqlDbType.VarChar, this.myNumero, false);
            }
            else
            {
                objSp = new EVRANO.Stored_Procedure("sp_clsModelo_Salvar_Atualizar");
                objSp.Adicionar_Parametro("@model_id", SqlDbType.Int, this.myID, false);
            }

            // Both paths read mySessao.ID, so an instance built with a null session throws a
            // NullReferenceException here.
            objSp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, this.mySessao.ID, false);
            objSp.Adicionar_Parametro("@model_descricao", SqlDbType.VarChar, this.myDescricao, false);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (String.IsNullOrWhiteSpace(this.myID))
            {
                // After an insert the returned key becomes ID, so a second Salvar on the same
                // object updates instead of inserting again.
                this.myID = objSp.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true only when a row was found. The child lists are refreshed only in that case.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsModelo_Carregar");
            objSp.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(objSp.Retorno_DataSet);

            // The count is taken before the DataSet is disposed.
            Boolean bCarregado = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bCarregado;
        }

        /// <summary>
        /// Translates errors the same way as Carregar. ID, the fields and the child lists are left
        /// as they were after the delete.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsModelo_Excluir");
            objSp.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// A match overwrites ID from the row, so a later Salvar or Excluir acts on the record
        /// found by number.
        /// </summary>
        public Boolean Carregar_Por_Numero()
        {
            if (String.IsNullOrWhiteSpace(this.myNumero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsModelo_Carregar_Por_Numero");
            objSp.Adicionar_Parametro("@model_numero", SqlDbType.VarChar, this.myNumero, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(objSp.Retorno_DataSet);

            Boolean bCarregado = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bCarregado;
        }

        /// <summary>
        /// ID must be assigned before the two child loads, because both send myID as the parent
        /// key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["model_id"].ToString();
            this.myNumero = dsQry.Tables[0].Rows[0]["model_numero"].ToString();
            this.myDescricao = dsQry.Tables[0].Rows[0]["model_descricao"].ToString();
            // Convert.ToDateTime throws on DBNull, so both date columns must be filled for a load
            // to succeed.
            this.myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["model_data_criacao"]);
            this.myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["model_data_alteracao"]);
            this._Carregar_Cotas();
            this._Carregar_Midias();
        }

        /// <summary>
        /// Errors from this call are not passed through Erros.Traduzir_Erro. Each quota is filled
        /// directly from its row and points back to this model through Modelo.
        /// </summary>
        private void _Carregar_Cotas()
        {
            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsModelo_Carregar_Cotas");
            objSp.Adicionar_Parametro("@modct_model_id", SqlDbType.Int, this.myID, false);
            this.myConexao.Carregar_Stored_Procedure(objSp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            this.myCotas = new List<clsModelo_Cota>();
            foreach (DataRow rowCotas in objSp.Retorno_DataSet.Tables[0].Rows)
            {
                clsModelo_Cota objCotas = new clsModelo_Cota(mySessao, myConexao);
                objCotas.ID = rowCotas["modct_id"].ToString();
                objCotas.Modelo = this;
                objCotas.Observacoes = rowCotas["modct_observacoes"].ToString();
                objCotas.Limite_Inferior = Convert.ToDouble(rowCotas["modct_limite_inferior"]);
                objCotas.Limite_Superior = Convert.ToDouble(rowCotas["modct_limite_superior"]);
                this.myCotas.Add(objCotas);
            }
        }

        /// <summary>
        /// Unlike quotas, each media item runs its own Carregar. A model with five media items
        /// therefore costs six calls here.
        /// </summary>
        private void _Carregar_Midias()
        {
            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsModelo_Carregar_Midias");
            objSp.Adicionar_Parametro("@modmd_model_id", SqlDbType.Int, this.myID, false);
            this.myConexao.Carregar_Stored_Procedure(objSp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            this.myMidias = new List<clsModelo_Midia>();
            foreach (DataRow rowMidias in objSp.Retorno_DataSet.Tables[0].Rows)
            {
                clsModelo_Midia objMidias = new clsModelo_Midia(mySessao, myConexao);
                objMidias.ID = rowMidias["modmd_id"].ToString();
                objMidias.Carregar();
                this.myMidias.Add(objMidias);
            }
        }

        /// <summary>
        /// Deletes the quota rows for this model in the database and leaves Cotas unchanged until
        /// the next load.
        /// </summary>
        public void Resetar_Cotas()
        {
            if (String.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsModelo_Excluir_Cotas");
            objSp.Adicionar_Parametro("@modct_model_id", SqlDbType.Int, this.myID, false);

            this.myConexao.Executar_Stored_Procedure(objSp);

        }

        /// <summary>
        /// Deletes the media rows for this model and leaves Midias unchanged.
        /// </summary>
        public void Resetar_Midias()
        {
            if (String.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsModelo_Excluir_Midias");
            objSp.Adicionar_Parametro("@modmd_model_id", SqlDbType.Int, this.myID, false);

            this.myConexao.Executar_Stored_Procedure(objSp);
        }

        #endregion Metodos

    }
}
