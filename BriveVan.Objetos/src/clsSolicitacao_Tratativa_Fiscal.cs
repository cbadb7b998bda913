/*
 * Maps one fiscal handling request record to an object: Carregar reads it through a stored
 * procedure into public fields and private keys, Salvar inserts or updates it, and Excluir deletes
 * it by ID. Six related records (branch, own invoice, type, return, creating session and altering
 * session) are held as a raw key plus a cached object. Each getter loads its object on first read,
 * either on the shared connection when it is open or on a separate connection built from the
 * connection string. Setters and _Carregar_Campos write a key and its cache together, so a later
 * getter read never returns an object for an old key. ID decides the path in Salvar: blank
 * inserts, anything else updates.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Fiscal handling request linked to a branch, an issued invoice, a type and a return. Each
    /// *_ID property exposes the raw key without loading anything. The object properties load on
    /// first read and cache while non-null.
    /// </summary>
    public class clsSolicitacao_Tratativa_Fiscal : ClasseBase
    {
        /// <summary>
        /// Cache for the branch object; null means either not yet read or no branch key.
        /// </summary>
        private clsFilial myFilial;
        public string Filial_ID { get => myStfis_site; }
        public clsFilial Filial
        {
            get
            {
                // An empty key means no branch, and the getter returns null.
                if(myFilial == null && myStfis_site != string.Empty)
                {
                    // An open shared connection is reused and left open; otherwise the related
                    // object gets its own connection from the connection string.
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myStfis_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myStfis_site;
                        myFilial.Carregar();
                        // The separate connection is closed right after loading, so a getter read
                        // on a closed shared connection leaves no extra connection open.
                        myFilial.Conexao.Fechar();
                    }
                }
                // While the cache is non-null, further reads return the same instance with no
                // database call, even if the stored record changes.
                return myFilial;
            }
            // Setting null clears the key as well, so the cache and key never disagree.
            set
            {
                // The key is taken from the object's ID at the time of setting; changing that
                // object's ID later does not update this key.
                myFilial = value;
                if(value != null)
                    myStfis_site = myFilial.ID;
                else
                    myStfis_site = string.Empty;
            }
        }

        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        /// <summary>
        /// Returns int.MinValue when no invoice is linked.
        /// </summary>
        public int Nota_Fiscal_Propria_ID { get => myStfis_fiou_id; }
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // int.MinValue is the "no invoice" value for this key.
                if (myNota_Fiscal_Propria == null && myStfis_fiou_id != int.MinValue)
                {
                    // Same load pattern as Filial: reuse an open connection, or open, load and
                    // close a separate one.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.ID = myStfis_fiou_id;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.ID = myStfis_fiou_id;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                // A null value resets the key to int.MinValue, the no-invoice value.
                if (value != null)
                    myStfis_fiou_id = myNota_Fiscal_Propria.ID;
                else
                    myStfis_fiou_id = int.MinValue;
            }
        }

        private clsSolicitacao_Tratativa_Fiscal_Tipo myTipo;
        /// <summary>
        /// Raw type key; empty until loaded or set.
        /// </summary>
        public string Tipo_ID { get => myStfis_stftp_id; }
        public clsSolicitacao_Tratativa_Fiscal_Tipo Tipo
        {
            get
            {
                // Whitespace-only keys count as absent here, unlike the string.Empty check used
                // for Filial.
                if (myTipo == null && !myStfis_stftp_id.IsNullOrWhiteSpace())
                {
                    // Same connection choice as the other related objects.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo = new clsSolicitacao_Tratativa_Fiscal_Tipo(mySessao, myConexao);
                        myTipo.ID = myStfis_stftp_id;
                        myTipo.Carregar();
                    }
                    else
                    {
                        myTipo = new clsSolicitacao_Tratativa_Fiscal_Tipo(mySessao, myConexao.String_Conexao);
                        myTipo.ID = myStfis_stftp_id;
                        myTipo.Carregar();
                        myTipo.Conexao.Fechar();
                    }
                }
                return myTipo;
            }
            set
            {
                // Setting null empties the key, which the getter then treats as absent.
                myTipo = value;
                if (value != null)
                    myStfis_stftp_id = myTipo.ID;
                else
                    myStfis_stftp_id = string.Empty;
            }
        }

        private clsSolicitacao_Tratativa_Fiscal_Retorno myRetorno;
        /// <summary>
        /// Raw return key; empty until loaded or set.
        /// </summary>
        public string Retorno_ID { get => myStfis_stfsr_id; }
        public clsSolicitacao_Tratativa_Fiscal_Retorno Retorno
        {
            get
            {
                // Uses the same whitespace rule as Tipo, so a blank-but-not-empty key loads
                // nothing.
                if (myRetorno == null && !myStfis_stfsr_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRetorno = new clsSolicitacao_Tratativa_Fiscal_Retorno(mySessao, myConexao);
                        myRetorno.ID = myStfis_stfsr_id;
                        myRetorno.Carregar();
                    }
                    else
                    {
                        myRetorno = new clsSolicitacao_Tratativa_Fiscal_Retorno(mySessao, myConexao.String_Conexao);
                        myRetorno.ID = myStfis_stfsr_id;
                        myRetorno.Carregar();
                        myRetorno.Conexao.Fechar();
                    }
                }
                return myRetorno;
            }
            set
            {
                myRetorno = value;
                if (value != null)
                    myStfis_stfsr_id = myRetorno.ID;
                else
                    myStfis_stfsr_id = string.Empty;
            }
        }

        private clsSessao mySessao_Criacao;
        /// <summary>
        /// Key of the session that created the record, filled only by Carregar or the setter.
        /// </summary>
        public string Sessao_Criacao_ID { get => myStfis_criacao_sessa_id; }
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Only string.Empty counts as absent here, as with Filial.
                if (mySessao_Criacao == null && myStfis_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Sessions are built with the base class user, not with mySessao.
                        mySessao_Criacao = new clsSessao(myUsuario,myConexao);
                        mySessao_Criacao.ID = myStfis_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        // The separate connection is built from the shared connection's string,
                        // then closed after Carregar.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myStfis_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                // Setting this changes only the local key; Salvar does not send the creating
                // session.
                mySessao_Criacao = value;
                if (value != null)
                    myStfis_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myStfis_criacao_sessa_id = string.Empty;
            }
        }

        private clsSessao mySessao_Alteracao;
        /// <summary>
        /// Despite its name, this exposes the altering session key, not the creating one.
        /// </summary>
        public string Sessao_ID { get => myStfis_alteracao_sessa_id; }
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Empty key means no altering session and the getter returns null.
                if (mySessao_Alteracao == null && myStfis_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myStfis_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myStfis_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                // As with Sessao_Criacao, the key is local; Salvar sends mySessao.ID instead.
                mySessao_Alteracao = value;
                if (value != null)
                    myStfis_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myStfis_alteracao_sessa_id = string.Empty;
            }
        }
        
        /// <summary>
        /// Kept as text; blank means not yet saved and sends Salvar down the insert path.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Both dates stay DateTime.MinValue until Carregar; Salvar never sends them.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;                
        /// <summary>
        /// Branch key, sent as VarChar on insert.
        /// </summary>
        private string myStfis_site = string.Empty;
        /// <summary>
        /// int.MinValue until loaded or set; the Nota_Fiscal_Propria getter treats it as no
        /// invoice.
        /// </summary>
        private int myStfis_fiou_id = int.MinValue;
        private string myStfis_stftp_id = string.Empty;
        private string myStfis_stfsr_id = string.Empty;        
        private string myStfis_criacao_sessa_id = string.Empty;
        private string myStfis_alteracao_sessa_id = string.Empty;

        #region Construtor
        /// <summary>
        /// The three constructors only forward to ClasseBase.
        /// </summary>
        public clsSolicitacao_Tratativa_Fiscal(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsSolicitacao_Tratativa_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsSolicitacao_Tratativa_Fiscal(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion        

        #region Carregar
        /// <summary>
        /// Throws when ID is blank. Returns false and changes nothing when no row matches.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID)) 
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Looks the record up by its numeric key.
            Stored_Procedure objSP =
                new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Carregar_ID");
            // ID is sent as an Int parameter, so it must hold integer text.
            objSP.Adicionar_Parametro("@stfis_id", SqlDbType.Int, ID);

            try 
            {
                // Any failure is rethrown through Erros.Traduzir_Erro, so callers see the
                // translated exception rather than the raw one.
                myConexao.Carregar_Stored_Procedure(objSP);
            } 
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With zero rows, all fields, keys and caches keep their previous values.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) 
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, since the result depends on
            // it.
            var bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();            
            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row. The date columns and stfis_fiou_id must not be null, since
        /// Convert.ToDateTime and Convert.ToInt32 throw on DBNull.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) 
        {
            // Marks the object as loaded before any column is read.
            myCarregado = true;

            //Campos
            ID = dsQry.Tables[0].Rows[0]["stfis_id"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["stfis_observacoes"].ToString();
            // Creation and alteration dates come straight from the row.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stfis_criacao_data"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stfis_alteracao_data"]);

            myStfis_site = dsQry.Tables[0].Rows[0]["stfis_site"].ToString();
            // Each cached object is cleared right after its key, so later reads load the new
            // record.
            myFilial = null;

            // A stored value becomes the key as is; only a stored int.MinValue would read as no
            // invoice.
            myStfis_fiou_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["stfis_fiou_id"]);
            myNota_Fiscal_Propria = null;

            // Type and return keys become the text of their columns; a DBNull column gives an
            // empty string.
            myStfis_stftp_id = dsQry.Tables[0].Rows[0]["stfis_stftp_id"].ToString();
            myTipo = null;

            myStfis_stfsr_id = dsQry.Tables[0].Rows[0]["stfis_stfsr_id"].ToString();
            myRetorno = null;

            // Session keys are read as text, like the other string keys.
            myStfis_criacao_sessa_id = dsQry.Tables[0].Rows[0]["stfis_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;

            myStfis_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["stfis_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
        }
        #endregion

        #region Salvar
        /// <summary>
        /// A blank ID inserts; otherwise the record is updated. Only the insert sends branch,
        /// invoice, type and return, so this method cannot change those links afterwards. Both
        /// paths record this object's session and the notes.
        /// </summary>
        public void Salvar()
        {
            // Chosen below by whether ID is blank.
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(ID)) // é novo
            {
                objSP = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Salvar_Inserir");
                // The new key comes back through this return parameter and is read only after
                // execution.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Insert-only parameters: the links are fixed when the record is created.
                objSP.Adicionar_Parametro("@stfis_site", SqlDbType.VarChar, myStfis_site);
                // With no invoice set, int.MinValue is sent as is.
                objSP.Adicionar_Parametro("@stfis_fiou_id", SqlDbType.Int, myStfis_fiou_id);
                // Type and return keys are held as strings but sent as Int, so they need integer
                // text.
                objSP.Adicionar_Parametro("@stfis_stftp_id", SqlDbType.Int, myStfis_stftp_id);
                objSP.Adicionar_Parametro("@stfis_stfsr_id", SqlDbType.Int, myStfis_stfsr_id);
            }
            else {
                objSP =
                    new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Salvar_Atualizar");
                // The update path sends only the key, the session and the notes.
                objSP.Adicionar_Parametro("@stfis_id", SqlDbType.Int, ID);
            }
            // Both paths send this object's own session, not Sessao_Criacao or Sessao_Alteracao.
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            // Notes are sent on both paths, so an update rewrites them with the current value.
            objSP.Adicionar_Parametro("@stfis_observacoes", SqlDbType.VarChar, Observacoes);

            
            try {
                // Executes without reading a result set; on insert, the new key arrives in the
                // return parameter.
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank here only on the insert path, so this adopts the generated key.
            if (string.IsNullOrWhiteSpace(ID)) // é novo
            {
                // Example: if the procedure returns 57, ID becomes "57", and the next Salvar calls
                // the update procedure with @stfis_id 57.
                ID = objSP.Retorno_Valor.ToString();
                // Dates and session keys are not refreshed here; they keep their prior values
                // until Carregar runs.
                myCarregado = true;
            }
        } 
        #endregion

        #region Excluir
        public void Excluir()
        {
            // Fails before any database call when there is no ID.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP =
                new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Excluir");
            // Sent as Int, so ID must hold integer text, as in Carregar.
            objSP.Adicionar_Parametro("@stfis_id", SqlDbType.Int, ID);

            try {
                // Fields are left as they were after the delete; ID stays set, so a later Salvar
                // would take the update path.
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception ex) 
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
