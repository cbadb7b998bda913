/*
 * Reads and writes one record with osin_ columns through stored procedures, keeping each column in
 * a private field and loading related type, equipment, plant area, issuer and time-entry objects
 * on first read. Carregar fetches a row by ID and _Carregar_Campos copies it into the fields.
 * Salvar inserts when ID is blank and updates otherwise, taking the new key from the return
 * parameter. Related objects share this instance's session, and they share its connection when it
 * is open; otherwise each opens its own connection from the connection string and closes it after
 * loading. Encerrar, Atualizar_Data_Abertura and Atualizar_Equipamento write single columns
 * straight to the database without changing the in-memory fields.
 */
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;

namespace BriveVan.Objetos
{
    public class clsOS_Interna : ClasseBase
    {
        /// <summary>
        /// Kept as text. A blank value makes Salvar insert instead of update, and it makes Carregar
        /// throw.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Key of the related clsOS_Interna_Tipo. Empty means none: Salvar sends it as NULL, and
        /// the Tipo getter then returns null instead of loading.
        /// </summary>
        private string myTosi_Fkey = string.Empty;
        public string Tosi_Fkey
        {
            get { return myTosi_Fkey; }
            set { myTosi_Fkey = value; }
        }

        /// <summary>
        /// Key of the related clsEquipamento. Unlike the type key, Salvar sends it unchanged even
        /// when it is empty.
        /// </summary>
        private string myOuqu_Fkey = string.Empty;
        public string Ouqu_Fkey
        {
            get { return myOuqu_Fkey; }
            set { myOuqu_Fkey = value; }
        }

        private string myArfab_fkey = string.Empty;

        /// <summary>
        /// Has no public property; it is set from osin_emitente_empl_fkey on load or through the
        /// Emitente setter.
        /// </summary>
        private string myEmpl_Fkey = string.Empty;

        /// <summary>
        /// Read from osin_docu_numb on load. Salvar does not send it, so a value set here does not
        /// travel through Salvar.
        /// </summary>
        private string myDocumento;
        public string Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }

        /// <summary>
        /// Loaded from osin_regi_date. Salvar never sends this field: on insert it passes
        /// DateTime.Now for that column, and on update it passes nothing.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }

        private DateTime myData_Abertura = DateTime.MinValue;
        public DateTime Data_Abertura
        {
            get { return myData_Abertura; }
            set { myData_Abertura = value; }
        }

        private DateTime myData_Fechamento = DateTime.MinValue;
        public DateTime Data_Fechamento
        {
            get { return myData_Fechamento; }
            set { myData_Fechamento = value; }
        }

        private string myDescricao_Problema = string.Empty;
        public string Descricao_Problema
        {
            get { return myDescricao_Problema; }
            set { myDescricao_Problema = value; }
        }

        private string myAcao_Tomada = string.Empty;
        public string Acao_Tomada
        {
            get { return myAcao_Tomada; }
            set { myAcao_Tomada = value; }
        }

        private string myNatureza = string.Empty;
        public string Natureza
        {
            get { return myNatureza; }
            set { myNatureza = value; }
        }

        private clsOS_Interna_Tipo myOS_Interna_Tipo;
        public clsOS_Interna_Tipo Tipo
        {
            // Loads only on the first read and only when a key exists; with no key it returns
            // null. The cached object is kept until the setter replaces it, and _Carregar_Campos
            // updates the key but leaves this cache as is.
            get
            {
                if (myOS_Interna_Tipo == null && myTosi_Fkey != string.Empty)
                {
                    // With the shared connection open, the child reuses it and leaves it open.
                    // Otherwise the child builds its own connection from the string and closes it
                    // right after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOS_Interna_Tipo = new clsOS_Interna_Tipo(mySessao, myConexao);
                        myOS_Interna_Tipo.ID = myTosi_Fkey;
                        myOS_Interna_Tipo.Carregar();
                    }
                    else
                    {
                        myOS_Interna_Tipo = new clsOS_Interna_Tipo(mySessao, myConexao.String_Conexao);
                        myOS_Interna_Tipo.ID = myTosi_Fkey;
                        myOS_Interna_Tipo.Carregar();
                        myOS_Interna_Tipo.Conexao.Fechar();
                    }
                }

                return myOS_Interna_Tipo;
            }
            // value must not be null, because its ID is read to keep the key in step with the
            // object.
            set
            {
                myOS_Interna_Tipo = value;
                myTosi_Fkey = myOS_Interna_Tipo.ID;
            }
        }

        private clsEquipamento myEquipamento;
        public clsEquipamento Equipamento
        {
            get
            {
                // Uses the same lazy load and connection choice as Tipo, keyed by myOuqu_Fkey, and
                // returns null when that key is empty.
                if (myEquipamento == null && myOuqu_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEquipamento = new clsEquipamento(mySessao, myConexao);
                        myEquipamento.ID = myOuqu_Fkey;
                        myEquipamento.Carregar();
                    }
                    else
                    {
                        myEquipamento = new clsEquipamento(mySessao, myConexao.String_Conexao);
                        myEquipamento.ID = myOuqu_Fkey;
                        myEquipamento.Carregar();
                        myEquipamento.Conexao.Fechar();
                    }
                }

                return myEquipamento;
            }
            // Null is not accepted here either, because the key is copied from value.ID.
            set
            {
                myEquipamento = value;
                myOuqu_Fkey = myEquipamento.ID;
            }
        }

        clsAreas_Fabris myAreas_Fabris;
        public clsAreas_Fabris Areas_Fabris
        {
            get
            {
                // Uses the same lazy load as Tipo, keyed by myArfab_fkey, which only loading or
                // this setter can fill.
                if (myAreas_Fabris == null && myArfab_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAreas_Fabris = new clsAreas_Fabris(mySessao, myConexao);
                        myAreas_Fabris.ID = myArfab_fkey;
                        myAreas_Fabris.Carregar();
                    }
                    else
                    {
                        myAreas_Fabris = new clsAreas_Fabris(mySessao, myConexao.String_Conexao);
                        myAreas_Fabris.ID = myArfab_fkey;
                        myAreas_Fabris.Carregar();
                        myAreas_Fabris.Conexao.Fechar();
                    }
                }

                return myAreas_Fabris;
            }
            set
            {
                myAreas_Fabris = value;
                myArfab_fkey = myAreas_Fabris.ID;
            }
        }

        /// <summary>
        /// Starts empty and is filled only by Carregar_Apontamentos, which appends to it.
        /// </summary>
        private List<clsApontamento> myApontamento = new List<clsApontamento>();

        public List<clsApontamento> Apontamentos
        {
            get {
                // An empty list triggers the query. A record with no entries therefore queries the
                // database again on every read, while a filled list is returned as is and never
                // refreshed.
                if (myApontamento.Count == 0)
                {
                    Carregar_Apontamentos();
                }

                return myApontamento;
            }
        }

        private clsFuncionario myEmitente;
        public clsFuncionario Emitente {
            get {
                // Same lazy load as Tipo, keyed by myEmpl_Fkey.
                if (myEmitente == null && myEmpl_Fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myEmitente = new clsFuncionario(mySessao, myConexao);
                        myEmitente.ID = myEmpl_Fkey;
                        myEmitente.Carregar();
                    } else {
                        myEmitente = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myEmitente.ID = myEmpl_Fkey;
                        myEmitente.Carregar();
                        myEmitente.Conexao.Fechar();
                    }
                }

                return myEmitente;
            }
            set {
                myEmitente = value;
                // Unlike the other setters, this one accepts null, which sets the key to null
                // rather than to an empty string.
                myEmpl_Fkey = myEmitente?.ID;
            }
        }

        public clsOS_Interna(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOS_Interna(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOS_Interna(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Picks the insert or update procedure by whether myID is blank, then sends the same
        /// column set to either one. Database errors are rethrown through Traduzir_Erro, and fields
        /// are left as they were.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure sp;
            if (string.IsNullOrWhiteSpace(myID))
            {
                sp = new Stored_Procedure("sp_clsOS_Interna_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The registration time comes from the local clock and is sent on insert only, so
                // updates keep the stored value.
                sp.Adicionar_Parametro("@osin_regi_date", SqlDbType.DateTime, DateTime.Now, false);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsOS_Interna_Salvar_Atualizar");
                sp.Adicionar_Parametro("@osin_id", SqlDbType.Int, myID);
            }

            // An empty type key is stored as NULL rather than as an empty string.
            if (this.myTosi_Fkey != string.Empty)
            {
                sp.Adicionar_Parametro("@osin_tosi_fkey", SqlDbType.Char, myTosi_Fkey);
            }
            else
            {
                sp.Adicionar_Parametro("@osin_tosi_fkey", SqlDbType.Char, DBNull.Value);
            }

            sp.Adicionar_Parametro("@osin_ouqu_fkey", SqlDbType.Char, this.myOuqu_Fkey);                        
            sp.Adicionar_Parametro("@osin_data_hora_abertura", SqlDbType.DateTime, this.myData_Abertura);
            // DateTime.MinValue means "not closed" and is stored as NULL. _Carregar_Campos maps
            // NULL back to MinValue.
            if (myData_Fechamento != DateTime.MinValue)
            {
                sp.Adicionar_Parametro("@osin_data_hora_fechamento", SqlDbType.DateTime, this.myData_Fechamento);
            }
            else {
                sp.Adicionar_Parametro("@osin_data_hora_fechamento", SqlDbType.DateTime, DBNull.Value);
            }

            sp.Adicionar_Parametro("@osin_descricao_problema", SqlDbType.VarChar, this.myDescricao_Problema);
            sp.Adicionar_Parametro("@osin_acao_tomada", SqlDbType.VarChar, this.myAcao_Tomada);
            sp.Adicionar_Parametro("@osin_natureza", SqlDbType.VarChar, this.myNatureza);
            // The cast to object gives both branches of the conditional one type. An empty plant
            // area key becomes NULL.
            sp.Adicionar_Parametro("@osin_arfab_id", SqlDbType.Int, this.myArfab_fkey != string.Empty ? (object)this.myArfab_fkey : DBNull.Value);
            sp.Adicionar_Parametro("@osin_emitente_empl_fkey", SqlDbType.Char, this.myEmpl_Fkey);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception err)
            {
                throw Exceptions.Erros.Traduzir_Erro(err);
            }

            // Checked again after the call. On the update path myID was already set, so only an
            // insert reads Retorno_Valor and marks the object as loaded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when the procedure yields at least one row. On false the fields keep their
        /// previous values, and a blank ID throws before any query runs.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsOS_Interna_Carregar_ID");
            sp.Adicionar_Parametro("@osin_id", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Exceptions.Erros.Traduzir_Erro(err);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            bool Retorno = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // Retorno is taken before this line because the DataSet is disposed here.
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return Retorno;
        }

        /// <summary>
        /// Reads only the first row of the first table. Convert.ToDateTime throws on a NULL issue
        /// or opening date, so those two columns must hold values; only the closing date is checked
        /// for NULL.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["osin_id"].ToString();
            myTosi_Fkey = dsQry.Tables[0].Rows[0]["osin_tosi_fkey"].ToString();
            myDocumento = dsQry.Tables[0].Rows[0]["osin_docu_numb"].ToString();
            myOuqu_Fkey = dsQry.Tables[0].Rows[0]["osin_ouqu_fkey"].ToString();
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osin_regi_date"]);
            myData_Abertura = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osin_data_hora_abertura"]);
            // A NULL closing date resets the field to MinValue, the marker for "not closed".
            if (dsQry.Tables[0].Rows[0]["osin_data_hora_fechamento"] != DBNull.Value)
            {
                myData_Fechamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osin_data_hora_fechamento"]);
            }
            else
            {
                myData_Fechamento = DateTime.MinValue;
            }
            myDescricao_Problema = dsQry.Tables[0].Rows[0]["osin_descricao_problema"].ToString();
            myAcao_Tomada = dsQry.Tables[0].Rows[0]["osin_acao_tomada"].ToString();
            myNatureza = dsQry.Tables[0].Rows[0]["osin_natureza"].ToString();
            myArfab_fkey = dsQry.Tables[0].Rows[0]["osin_arfab_id"].ToString();
            // Clearing Emitente through its setter sets myEmpl_Fkey to null, so the key must be
            // assigned after this line. The cleared cache makes Emitente reload for the new key on
            // its next read.
            Emitente = null;
            myEmpl_Fkey = dsQry.Tables[0].Rows[0]["osin_emitente_empl_fkey"].ToString();
        }

        /// <summary>
        /// Fetches the entry keys for myID, then runs Carregar on each clsApontamento over this
        /// object's connection, so it issues one query per entry. It appends to the list, so it
        /// depends on the Apontamentos getter calling it only when the list is empty.
        /// </summary>
        void Carregar_Apontamentos()
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsOs_Interna_Apontamentos_Carregar");
            sp.Adicionar_Parametro("@prmd_osin_id", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach(DataRow linha in sp.Retorno_DataSet.Tables[0].Rows)
            {
                clsApontamento objApontamento = new clsApontamento(mySessao, myConexao);
                objApontamento.ID = linha["prmd_pkey"].ToString();
                objApontamento.Carregar();
                myApontamento.Add(objApontamento);
            }
        }

        /// <summary>
        /// Sends myData_Fechamento exactly as it is, without the MinValue-to-NULL mapping that
        /// Salvar applies, so Data_Fechamento is set before calling. No field of this object
        /// changes.
        /// </summary>
        public void Encerrar()
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsOS_Interna_Encerrar");
            sp.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID);
            sp.Adicionar_Parametro("@osin_data_hora_fechamento", SqlDbType.DateTime, this.myData_Fechamento);
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception err)
            {
                throw Exceptions.Erros.Traduzir_Erro(err);
            }
        }

        /// <summary>
        /// Reads two counts from the first row: Equipamento_Parado_Sim alone when the flag is set,
        /// or the sum of both when it is not. With Sim = 0 and Nao = 2, the result is false with
        /// the flag and true without it. No row gives false.
        /// </summary>
        public bool Possui_Apontamento_Em_Aberto(bool bSomente_Apontamento_de_Parada = false)
        {
            if (this.ID.IsNullOrWhiteSpace())
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsOS_Interna_Possui_Apontamento_Em_Aberto");
            sp.Adicionar_Parametro("@osin_id", SqlDbType.Int, this.ID);
            myConexao.Carregar_Stored_Procedure(sp);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (bSomente_Apontamento_de_Parada)
                {
                    return Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["Equipamento_Parado_Sim"]) > 0;
                }
                else
                {
                    return Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["Equipamento_Parado_Sim"]) +
                           Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["Equipamento_Parado_Nao"]) > 0;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes only the opening date for this ID. myData_Abertura is not updated, so the object
        /// shows the old value until Carregar runs again.
        /// </summary>
        public void Atualizar_Data_Abertura(DateTime dData_Hora_Abertura)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsOS_Interna_Atualizar_Data_Abertura");
            sp.Adicionar_Parametro("@osin_id", SqlDbType.Int, this.ID);
            sp.Adicionar_Parametro("@osin_data_hora_abertura", SqlDbType.DateTime, dData_Hora_Abertura);
            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Writes only the equipment key. myOuqu_Fkey and any cached Equipamento stay unchanged,
        /// and objEquipamento must not be null because its ID is read.
        /// </summary>
        public void Atualizar_Equipamento(clsEquipamento objEquipamento)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsOS_Interna_Atualizar_Equipamento");
            sp.Adicionar_Parametro("@osin_id", SqlDbType.Int, this.ID);
            sp.Adicionar_Parametro("@osin_ouqu_fkey", SqlDbType.Char, objEquipamento.ID);
            myConexao.Executar_Stored_Procedure(sp);
        }
    }
}
