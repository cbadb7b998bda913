/*
 * Maps one manufacturing route record to stored procedures. Salvar inserts or updates the main row
 * and then its extension row. Carregar and Carregar_Por_Nome fill every field from a multi-table
 * result and then load each item. Other methods delete, link products, copy and revise a route.
 * Related records (route type, previous and next revision, creation and alteration sessions) are
 * each kept as an id string plus a cached object; the property getter loads the object on first
 * read, reusing the shared connection if it is open and otherwise opening and closing its own. A
 * blank ID makes Salvar insert, and most other instance operations throw on a blank ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;


namespace BriveVan.Objetos
{
    public class clsRota_Fabricacao : ClasseBase
    {
        /// <summary>
        /// An empty or whitespace value marks a route not yet stored; Salvar then takes the insert
        /// path and replaces it with the key the insert returns.
        /// </summary>
        private string myID = string.Empty;
        private DateTime myData_Criacao = DateTime.MinValue;
        /// <summary>
        /// Each related record is kept as a pair: the id string read from the row and a cached
        /// object that stays null until its getter loads it. _Carregar_Campos resets every cache to
        /// null, so a reload never serves an object built for an old id.
        /// </summary>
        private string myRotaf_criacao_sessa_id = string.Empty;
        private clsSessao myCriacao_Sessao = null;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myRotaf_alteracao_sessa_id = string.Empty;
        private clsSessao myAlteracao_Sessao = null;
        private string myObservacoes = string.Empty;
        private int myRevisao_Numero = 0;
        /// <summary>
        /// Ids of the previous and next route in the revision chain; Revisar only proceeds while
        /// the next id is blank.
        /// </summary>
        private string myRotaf_revisao_anterior_rotaf_id = string.Empty;
        private clsRota_Fabricacao myRevisao_Anterior = null;
        private string myRotaf_revisao_proxima_rotaf_id = string.Empty;
        private clsRota_Fabricacao myRevisao_Proxima = null;
        /// <summary>
        /// Replaced with a new list by _Carregar_Itens on every load, so a reference taken from
        /// Itens before a reload no longer follows this object.
        /// </summary>
        private List<clsRota_Fabricacao_Item> myItens = new List<clsRota_Fabricacao_Item>();
        private string myGrupo = string.Empty;

        /// <summary>
        /// Public field holding the extension row. _Carregar_Campos swaps in a new instance on
        /// every load, so custom values from a previous record do not carry over, even when the new
        /// record has no extension row.
        /// </summary>
        public clsRota_Fabricacao_Dicionario_Personalizado Dicionario_Personalizado = new clsRota_Fabricacao_Dicionario_Personalizado();

        private string myRotaf_rotaft_id = string.Empty;
        private clsTipo_Rota myTipo_Rota = null;
        public clsTipo_Rota Tipo_Rota
        {
            get
            {
                // Loads only when nothing is cached and the id is not blank. With an open shared
                // connection the route type reuses it; otherwise it gets its own connection from
                // the string, which is closed right after Carregar.
                if (myTipo_Rota == null && !myRotaf_rotaft_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Rota = new clsTipo_Rota(mySessao, myConexao);
                        myTipo_Rota.ID = myRotaf_rotaft_id;
                        myTipo_Rota.Carregar();
                    }
                    else
                    {
                        myTipo_Rota = new clsTipo_Rota(mySessao, myConexao.String_Conexao);
                        myTipo_Rota.ID = myRotaf_rotaft_id;
                        myTipo_Rota.Carregar();
                        myTipo_Rota.Conexao.Fechar();
                    }
                }
                return myTipo_Rota;
            }
            set
            {
                // Keeps the id in step with the object: assigning null clears the id. This is why
                // _Carregar_Campos must set myRotaf_rotaft_id after calling this setter.
                myTipo_Rota = value;
                if (value != null)
                    myRotaf_rotaft_id = myTipo_Rota.ID;
                else
                    myRotaf_rotaft_id = string.Empty;
            }
        }
        /// <summary>
        /// Read-only: the id behind it comes only from a loaded row, so changing the chain means
        /// reloading.
        /// </summary>
        public clsRota_Fabricacao Revisao_Proxima
        {
            get
            {
                // Unlike Tipo_Rota, this tests only against string.Empty, so a whitespace-only id
                // would still trigger a load. For example, an id of "42" with nothing cached
                // builds a route with ID 42 and calls its Carregar, which also loads that route's
                // items.
                if (myRevisao_Proxima == null && myRotaf_revisao_proxima_rotaf_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRevisao_Proxima = new clsRota_Fabricacao(mySessao, myConexao);
                        myRevisao_Proxima.ID = myRotaf_revisao_proxima_rotaf_id;
                        myRevisao_Proxima.Carregar();
                    }
                    else {
                        myRevisao_Proxima = new clsRota_Fabricacao(mySessao, myConexao.String_Conexao);
                        myRevisao_Proxima.ID = myRotaf_revisao_proxima_rotaf_id;
                        myRevisao_Proxima.Carregar();
                        myRevisao_Proxima.Conexao.Fechar();
                    }
                }
                return myRevisao_Proxima;
            }
        }
        public clsRota_Fabricacao Revisao_Anterior
        {
            get
            {
                // Same lazy load as Revisao_Proxima, following the previous-revision id instead.
                if (myRevisao_Anterior == null && myRotaf_revisao_anterior_rotaf_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRevisao_Anterior = new clsRota_Fabricacao(mySessao, myConexao);
                        myRevisao_Anterior.ID = myRotaf_revisao_anterior_rotaf_id;
                        myRevisao_Anterior.Carregar();
                    }
                    else {
                        myRevisao_Anterior = new clsRota_Fabricacao(mySessao, myConexao.String_Conexao);
                        myRevisao_Anterior.ID = myRotaf_revisao_anterior_rotaf_id;
                        myRevisao_Anterior.Carregar();
                        myRevisao_Anterior.Conexao.Fechar();
                    }
                }
                return myRevisao_Anterior;
            }
        }
        public int Revisao_Numero
        {
            get
            {
                return myRevisao_Numero;
            }
            set
            {
                myRevisao_Numero = value;
            }
        }
        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }
        public clsSessao Alteracao_Sessao
        {
            get
            {
                // Sessions are built with myUsuario rather than a session. They load on the shared
                // connection when it is open, or on a short-lived one that is closed after
                // Carregar.
                if (myAlteracao_Sessao == null && myRotaf_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao);
                        myAlteracao_Sessao.ID = myRotaf_alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
                    }
                    else
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myAlteracao_Sessao.ID = myRotaf_alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
                        myAlteracao_Sessao.Conexao.Fechar();
                    }
                }
                return myAlteracao_Sessao;
            }
        }
        public DateTime Data_Alteracao
        {
            get
            {
                return myData_Alteracao;
            }
            set
            {
                myData_Alteracao = value;
            }
        }
        public clsSessao Criacao_Sessao
        {
            get
            {
                // Same pattern as Alteracao_Sessao, keyed by the creating session's id.
                if (myCriacao_Sessao == null && myRotaf_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao);
                        myCriacao_Sessao.ID = myRotaf_criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
                    }
                    else
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myCriacao_Sessao.ID = myRotaf_criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
                        myCriacao_Sessao.Conexao.Fechar();
                    }
                }
                return myCriacao_Sessao;
            }
        }
        /// <summary>
        /// Read-only and set only by _Carregar_Campos, so it stays DateTime.MinValue until a load
        /// succeeds.
        /// </summary>
        public DateTime Data_Criacao
        {
            get
            {
                return myData_Criacao;
            }
        }

        private string myNome;
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }
        /// <summary>
        /// Setting ID loads nothing; callers set it and then call Carregar, as the lazy getters in
        /// this class do.
        /// </summary>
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

        /// <summary>
        /// Getter only, but the list itself is mutable. Salvar does not write items; each item is
        /// saved on its own, as Duplicar does.
        /// </summary>
        public List<clsRota_Fabricacao_Item> Itens
        {
            get
            {
                return myItens;
            }
        }

        public string Grupo
        {
            get => myGrupo;
            set => myGrupo = value;
        }

        /// <summary>
        /// The three overloads differ only in what they pass to ClasseBase: a session alone, a
        /// session plus a connection string, or a session plus an existing connection.
        /// </summary>
        public clsRota_Fabricacao(clsSessao objSessao) : base(objSessao)
        {
            
        }
        public clsRota_Fabricacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsRota_Fabricacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Both the main row and the extension row are written inside one transaction, so a failure
        /// in either rolls back both.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure cmd;

            // A blank ID selects the insert procedure, which takes the creating session and
            // returns the new key. Otherwise the update procedure takes the key and the altering
            // session. Both receive the same name, group, notes and route-type parameters below.
            if (myID.IsNullOrWhiteSpace())
            {
                cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Salvar_Inserir");
                cmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                cmd.Adicionar_Parametro("@rotaf_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Salvar_Atualizar");
                cmd.Adicionar_Parametro("@rotaf_id", SqlDbType.Int, myID, false);
                cmd.Adicionar_Parametro("@rotaf_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            cmd.Adicionar_Parametro("@rotaf_nome", SqlDbType.VarChar, myNome, false);
            cmd.Adicionar_Parametro("@rotaf_grupo", SqlDbType.VarChar, myGrupo, false);
            cmd.Adicionar_Parametro("@rotaf_observacoes", SqlDbType.VarChar, myObservacoes, false);
            // A blank route-type id is sent as DBNull, so no route type is stored.
            if (!myRotaf_rotaft_id.IsNullOrWhiteSpace())
                cmd.Adicionar_Parametro("@rotaf_rotaft_id", SqlDbType.Int, myRotaf_rotaft_id, false);
            else
                cmd.Adicionar_Parametro("@rotaf_rotaft_id", SqlDbType.Int, DBNull.Value, false);
            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(cmd);

                // Read after the insert runs, because the return parameter is only filled then;
                // the extension procedure below needs this key.
                if (myID.IsNullOrWhiteSpace())
                {
                    myID = cmd.Retorno_Valor.ToString();
                }

                cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Salvar_Extensao");
                cmd.Adicionar_Parametro("@rfext_rotaf_id", SqlDbType.Int, myID, false);
                cmd.Adicionar_Parametro("@rfext_varchar_01", SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_01, false);
                cmd.Adicionar_Parametro("@rfext_varchar_02", SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_02, false);
                cmd.Adicionar_Parametro("@rfext_varchar_03", SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_03, false);
                cmd.Adicionar_Parametro("@rfext_varchar_04", SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_04, false);
                // DateTime.MinValue is the unset marker. For example, a Campo_Datetime_01 that was
                // never assigned stays MinValue and is sent as DBNull; _Carregar_Campos leaves a
                // DBNull column at MinValue, so the round trip keeps it unset.
                if (Dicionario_Personalizado.Campo_Datetime_01 != DateTime.MinValue)
                    cmd.Adicionar_Parametro("@rfext_datetime_01", SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_01, false);
                else
                    cmd.Adicionar_Parametro("@rfext_datetime_01", SqlDbType.DateTime, DBNull.Value, false);
                if (Dicionario_Personalizado.Campo_Datetime_02 != DateTime.MinValue)
                    cmd.Adicionar_Parametro("@rfext_datetime_02", SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_02, false);
                else
                    cmd.Adicionar_Parametro("@rfext_datetime_02", SqlDbType.DateTime, DBNull.Value, false);
                if (Dicionario_Personalizado.Campo_Datetime_03 != DateTime.MinValue)
                    cmd.Adicionar_Parametro("@rfext_datetime_03", SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_03, false);
                else
                    cmd.Adicionar_Parametro("@rfext_datetime_03", SqlDbType.DateTime, DBNull.Value, false);
                if (Dicionario_Personalizado.Campo_Datetime_04 != DateTime.MinValue)
                    cmd.Adicionar_Parametro("@rfext_datetime_04", SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_04, false);
                else
                    cmd.Adicionar_Parametro("@rfext_datetime_04", SqlDbType.DateTime, DBNull.Value, false);
                // Numeric fields have no such marker and are always sent as values, so an unset
                // field is stored as 0.
                cmd.Adicionar_Parametro("@rfext_numeric_01", SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_01, false);
                cmd.Adicionar_Parametro("@rfext_numeric_02", SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_02, false);
                cmd.Adicionar_Parametro("@rfext_numeric_03", SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_03, false);
                cmd.Adicionar_Parametro("@rfext_numeric_04", SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_04, false);
                myConexao.Executar_Stored_Procedure(cmd);

                myConexao.Transacao_Commit(false);
            }
            catch (Exception xError)
            {
                // The transaction is rolled back and the error is translated and rethrown.
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(xError);
            }
            // Reached only after a commit, because the catch rethrows.
            myCarregado = true;
        }
        /// <summary>
        /// Returns whether a row with this ID exists. When none does, the fields are left as they
        /// were and false is returned instead of an exception.
        /// </summary>
        public bool Carregar()
        {
            if (myID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmd;
            cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Carregar_ID");
            cmd.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                // Table 0 holds the main row, and an optional table 1 holds the extension row;
                // both are read by _Carregar_Campos.
                myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Multiplas_Tabelas);
            }
            catch (Exception xError)
            {
                throw Erros.Traduzir_Erro(xError);
            }

            if (cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmd.Retorno_DataSet);
            }
            bool bCarregado = cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cmd.Retorno_DataSet.Dispose();
            cmd = null;
            return bCarregado;
        }
        /// <summary>
        /// Same flow as Carregar, but the lookup is by name. Only the first returned row is used,
        /// and the ID it carries replaces myID.
        /// </summary>
        public bool Carregar_Por_Nome()
        {
            if (myNome.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmd;
            cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Carregar_Por_Nome");
            cmd.Adicionar_Parametro("@rotaf_nome", SqlDbType.VarChar, myNome, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Multiplas_Tabelas);
            }
            catch (Exception xError)
            {
                throw Erros.Traduzir_Erro(xError);
            }
            if (cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmd.Retorno_DataSet);
            }

            bool bCarregado = cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cmd.Retorno_DataSet.Dispose();
            cmd = null;
            return bCarregado;
        }
        /// <summary>
        /// Reads only row 0 of table 0, whose existence the callers check. All fields are filled
        /// before _Carregar_Itens runs, because it needs myID from the row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["rotaf_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["rotaf_nome"].ToString();
            myGrupo = dsQry.Tables[0].Rows[0]["rotaf_grupo"].ToString();
            // Convert.ToDateTime throws on DBNull, so the creation and alteration date columns
            // must hold values.
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rotaf_criacao_data"]);
            myRotaf_criacao_sessa_id = dsQry.Tables[0].Rows[0]["rotaf_criacao_sessa_id"].ToString();
            myCriacao_Sessao = null;
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rotaf_alteracao_data"]);
            myRotaf_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["rotaf_alteracao_sessa_id"].ToString();
            myAlteracao_Sessao = null;
            myObservacoes = dsQry.Tables[0].Rows[0]["rotaf_observacoes"].ToString();
            // Convert.ToInt16 limits the revision number to the short range; a value above 32767
            // throws OverflowException.
            myRevisao_Numero = Convert.ToInt16(dsQry.Tables[0].Rows[0]["rotaf_revisao_numero"]);
            myRotaf_revisao_anterior_rotaf_id = dsQry.Tables[0].Rows[0]["rotaf_revisao_anterior_rotaf_id"].ToString();
            myRevisao_Anterior = null;
            myRotaf_revisao_proxima_rotaf_id = dsQry.Tables[0].Rows[0]["rotaf_revisao_proxima_rotaf_id"].ToString();
            myRevisao_Proxima = null;
            // This goes through the setter, which clears myRotaf_rotaft_id. The next line must
            // come after it, or the id read here would be wiped.
            Tipo_Rota = null;
            myRotaf_rotaft_id = dsQry.Tables[0].Rows[0]["rotaf_rotaft_id"].ToString();

            Dicionario_Personalizado = new clsRota_Fabricacao_Dicionario_Personalizado();
            // The extension row is optional. With no second table, or no row in it, every custom
            // field keeps its default: empty text, MinValue dates and zero numbers.
            if (dsQry.Tables.Count > 1)
            {
                if (dsQry.Tables[1].Rows.Count > 0)
                {
                    var key = dsQry.Tables[1].Rows[0];
                    // DBNull.ToString gives an empty string, so null text columns load as empty.
                    Dicionario_Personalizado.Campo_Varchar_01 = key["rfext_varchar_01"].ToString();
                    Dicionario_Personalizado.Campo_Varchar_02 = key["rfext_varchar_02"].ToString();
                    Dicionario_Personalizado.Campo_Varchar_03 = key["rfext_varchar_03"].ToString();
                    Dicionario_Personalizado.Campo_Varchar_04 = key["rfext_varchar_04"].ToString();
                    if (!key["rfext_datetime_01"].Equals(DBNull.Value))
                        Dicionario_Personalizado.Campo_Datetime_01 = Convert.ToDateTime(key["rfext_datetime_01"]);
                    if (!key["rfext_datetime_02"].Equals(DBNull.Value))
                        Dicionario_Personalizado.Campo_Datetime_02 = Convert.ToDateTime(key["rfext_datetime_02"]);
                    if (!key["rfext_datetime_03"].Equals(DBNull.Value))
                        Dicionario_Personalizado.Campo_Datetime_03 = Convert.ToDateTime(key["rfext_datetime_03"]);
                    if (!key["rfext_datetime_04"].Equals(DBNull.Value))
                        Dicionario_Personalizado.Campo_Datetime_04 = Convert.ToDateTime(key["rfext_datetime_04"]);
                    if (!key["rfext_numeric_01"].Equals(DBNull.Value))
                        Dicionario_Personalizado.Campo_Numeric_01 = Convert.ToDecimal(key["rfext_numeric_01"]);
                    if (!key["rfext_numeric_02"].Equals(DBNull.Value))
                        Dicionario_Personalizado.Campo_Numeric_02 = Convert.ToDecimal(key["rfext_numeric_02"]);
                    if (!key["rfext_numeric_03"].Equals(DBNull.Value))
                        Dicionario_Personalizado.Campo_Numeric_03 = Convert.ToDecimal(key["rfext_numeric_03"]);
                    if (!key["rfext_numeric_04"].Equals(DBNull.Value))
                        Dicionario_Personalizado.Campo_Numeric_04 = Convert.ToDecimal(key["rfext_numeric_04"]);
                }
            }
            // Runs on every successful load, so a load costs one query for the item list plus one
            // Carregar per item.
            _Carregar_Itens();
        }
        /// <summary>
        /// Has no try block of its own, so errors here reach the caller without passing through
        /// Erros.Traduzir_Erro. Each row supplies only an item id, and the item then loads itself
        /// on the shared connection.
        /// </summary>
        private void _Carregar_Itens()
        {
            Stored_Procedure cmd;
            cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Carregar_Itens");
            cmd.Adicionar_Parametro("@rotfi_rotaf_id", SqlDbType.Int, myID, false);
            myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Multiplas_Tabelas);
            myItens = new List<clsRota_Fabricacao_Item>();
            foreach (DataRow myRow in cmd.Retorno_DataSet.Tables[0].Rows)
            {
                var tmpItem = new clsRota_Fabricacao_Item(mySessao, myConexao);
                tmpItem.ID = myRow["rotfi_id"].ToString();
                tmpItem.Carregar();
                myItens.Add(tmpItem);
            }
        }

        /// <summary>
        /// Runs only the delete procedure with the key; the in-memory fields, including ID, stay as
        /// they were.
        /// </summary>
        public void Excluir()
        {
            if (myID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmd;
            cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Excluir");
            cmd.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(cmd);
            }
            catch (Exception xError)
            {
                throw Erros.Traduzir_Erro(xError);
            }
        }

        /// <summary>
        /// Deletes the route's items through its own procedure without touching the Itens list in
        /// memory.
        /// </summary>
        public void Excluir_Itens()
        {
            if (myID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmd;
            cmd = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Excluir_Itens");
            cmd.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(cmd);
            }
            catch (Exception xError)
            {
                throw Erros.Traduzir_Erro(xError);
            }
        }

        /// <summary>
        /// The product is identified by its Pkey, sent as Char, and objProduto must not be null.
        /// </summary>
        public void Associar_Produto(clsProduto objProduto)
        {
            if (myID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmd;
            cmd = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Adicionar_Produto");
            cmd.Adicionar_Parametro("@rtprd_rotaf_id", SqlDbType.Int, myID, false);
            cmd.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(cmd);
            }
            catch (Exception xError)
            {
                throw Erros.Traduzir_Erro(xError);
            }
        }

        /// <summary>
        /// Mirror of Associar_Produto, sending the same two keys to the unlink procedure.
        /// </summary>
        public void Desassociar_Produto(clsProduto objProduto)
        {
            if (myID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmd;
            cmd = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Desassociar_Produto");
            cmd.Adicionar_Parametro("@rtprd_rotaf_id", SqlDbType.Int, myID, false);
            cmd.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(cmd);
            }
            catch (Exception xError)
            {
                throw Erros.Traduzir_Erro(xError);
            }
        }

        /// <summary>
        /// Copies the route through a second instance. That instance is loaded from this ID, its ID
        /// is cleared so Salvar inserts a new row, and each item is reloaded, pointed at the copy
        /// and saved as new. Linked products are copied when asked, and a procedure resets the
        /// copy's revision data. The copy is returned; this instance is unchanged.
        /// </summary>
        public clsRota_Fabricacao Duplicar(bool bCopiar_Produtos_Associados = false)
        {
            if (myID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            var DuplicaRotaFabricacao = new clsRota_Fabricacao(mySessao, myConexao);
            DuplicaRotaFabricacao.ID = myID;
            // Loaded before Transacao_Begin, so this read happens outside the transaction.
            DuplicaRotaFabricacao.Carregar();
            myConexao.Transacao_Begin();
            try
            {

            // Clearing the ID makes Salvar take the insert path and give the copy its own key.
            DuplicaRotaFabricacao.ID = string.Empty;
            DuplicaRotaFabricacao.Salvar();

            Stored_Procedure cmd;
            // Itens were loaded with the source route, so their IDs still point to the source
            // items.
            foreach (var tmpItem in DuplicaRotaFabricacao.Itens)
            {
                var tmpItemCarregado = new clsRota_Fabricacao_Item(mySessao, myConexao);
                tmpItemCarregado.ID = tmpItem.ID;
                tmpItemCarregado.Carregar();
                
                object tmpItemCarregado_Operacao_Fabril = tmpItemCarregado.Equipamento;
                tmpItemCarregado_Operacao_Fabril = tmpItemCarregado.Operacao_Fabril;

                // Cleared so the item's Salvar inserts a new row tied to the copy instead of
                // updating the source item.
                tmpItemCarregado.ID = string.Empty;
                tmpItemCarregado.Rota_Fabricacao = DuplicaRotaFabricacao;
                tmpItemCarregado.Salvar();
            }
            if (bCopiar_Produtos_Associados)
            {
                cmd = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Duplicar_Copiar_Produtos_Associados");
                cmd.Adicionar_Parametro("@rotaf_id_Origem", SqlDbType.Int, myID, false);
                cmd.Adicionar_Parametro("@rotaf_id_Destino", SqlDbType.Int, DuplicaRotaFabricacao.ID, false);
                myConexao.Executar_Stored_Procedure(cmd);
            }

            // Runs on the new route's key whether or not products were copied.
            cmd = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Duplicar_Resetar_Revisao");
            cmd.Adicionar_Parametro("@rotaf_id", SqlDbType.Int, DuplicaRotaFabricacao.ID, false);
            myConexao.Executar_Stored_Procedure(cmd);

            myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
            return DuplicaRotaFabricacao;
        }

        /// <summary>
        /// Creates the next revision. It refuses when a next revision already exists, duplicates
        /// the route without products, then links this route as origin and the copy as destination,
        /// all under one transaction.
        /// </summary>
        public clsRota_Fabricacao Revisar()
        {
            if (myID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Loads when needed, so the next-revision id checked below comes from the database and
            // not from field defaults.
            if (!Carregado)
                Carregar();
            if (!myRotaf_revisao_proxima_rotaf_id.IsNullOrWhiteSpace())
                throw new Exception("Esta rota já possui uma revisão à frente, não podendo ser novamente revisada.");


            myConexao.Transacao_Begin();
            try
            {
            // Duplicar calls Transacao_Begin and Transacao_Commit on the same connection while the
            // transaction begun above is still open.
            clsRota_Fabricacao objRota_Duplicada = this.Duplicar();
            Stored_Procedure cmd;
            cmd = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Revisar_Vincular");
            cmd.Adicionar_Parametro("@rotaf_id_Origem", SqlDbType.Int, myID, false);
            cmd.Adicionar_Parametro("@rotaf_id_Destino", SqlDbType.Int, objRota_Duplicada.ID, false);
            myConexao.Executar_Stored_Procedure(cmd);
            myConexao.Transacao_Commit(false);
            return objRota_Duplicada;
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Replaces the whole attribute set: every stored attribute for this route is deleted
        /// first, then one row is inserted per list entry, all in one transaction. An empty list
        /// just clears the attributes. A null list throws at the loop after the delete, and the
        /// transaction is rolled back.
        /// </summary>
        public void Inserir_Atributos(List<clsProduto_Atributo_Valor_Atributo> objAtributo_Valor_Atributo)
        {
            myConexao.Transacao_Begin();
            try
            {
            this.Excluir_Atributos();
            foreach (var tmpItem in objAtributo_Valor_Atributo)
            {
                var cmd = new Stored_Procedure("sp_Rota_Fabricacao_Inserir_Atributos");
                cmd.Adicionar_Parametro("@rfatr_rotaf_id", SqlDbType.Int, myID, false);
                // The Atributo and Valor_Atributo ids must parse as GUIDs. Otherwise the Guid
                // constructor throws after the delete has run, and the transaction is rolled
                // back.
                cmd.Adicionar_Parametro("@rfatr_patd_fkey", SqlDbType.UniqueIdentifier, new System.Guid(tmpItem.Atributo.ID), false);
                cmd.Adicionar_Parametro("@rfatr_padv_fkey", SqlDbType.UniqueIdentifier, new System.Guid(tmpItem.Valor_Atributo.ID), false);
                myConexao.Executar_Stored_Procedure(cmd);
            }
            myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Does not check ID and opens no transaction of its own.
        /// </summary>
        public void Excluir_Atributos()
        {
            var cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Excluir_Atributos");
            cmd.Adicionar_Parametro("@rfatr_rotaf_id", SqlDbType.Int, myID, false);
            myConexao.Executar_Stored_Procedure(cmd);
        }


        /// <summary>
        /// Static, so it works on the connection passed in. It builds one entry per dictionary row
        /// describing a custom extension field.
        /// </summary>
        public static List<clsExtensao_Dicionario> Pegar_Dicionario(ConexaoSqlClient objConexao)
        {
            var objRetorno = new List<clsExtensao_Dicionario>();
            var cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Pegar_Dicionario");
            objConexao.Carregar_Stored_Procedure(cmd);
            foreach (DataRow myRow in cmd.Retorno_DataSet.Tables[0].Rows)
            {
                var tmpItem = new clsExtensao_Dicionario();
                tmpItem.Campo = myRow["rfedc_campo"].ToString();
                tmpItem.Nome = myRow["rfedc_campo_nome"].ToString();
                tmpItem.Descricao = myRow["rfedc_campo_descricao"].ToString();
                tmpItem.Obrigatorio = Convert.ToBoolean(myRow["rfedc_campo_obrigatorio"]);
                tmpItem.Numerico_Mascara = myRow["rfedc_campo_numeric_mascara"].ToString();
                tmpItem.Texto_Tamanho = Convert.ToInt32(myRow["rfedc_campo_varchar_tamanho"]);
                // The column stores an inactive flag, so Ativo is its negation.
                tmpItem.Ativo = !Convert.ToBoolean(myRow["rfedc_inativo"]);
                objRetorno.Add(tmpItem);
            }
            return objRetorno;
        }
        /// <summary>
        /// Returns lightweight routes with only ID and Nome filled and a null session; call
        /// Carregar on one to get its other fields.
        /// </summary>
        public static List<clsRota_Fabricacao> Pegar_Rotas_por_Produto(ConexaoSqlClient objConexao, clsProduto objProduto)
        {
            var cmd = new Stored_Procedure("sp_clsRota_Fabricacao_Pegar_Rotas_por_Produto");
            cmd.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            objConexao.Carregar_Stored_Procedure(cmd);
            var objRetorno = new List<clsRota_Fabricacao>();
            foreach (DataRow myRow in cmd.Retorno_DataSet.Tables[0].Rows)
            {
                var tmpItem = new clsRota_Fabricacao(null, objConexao);
                tmpItem.ID = myRow["rtprd_rotaf_id"].ToString();
                tmpItem.Nome = myRow["rotaf_nome"].ToString();
                objRetorno.Add(tmpItem);
            }
            return objRetorno;
        }
    }
}
