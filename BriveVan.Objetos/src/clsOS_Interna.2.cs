/*
 * Represents one internal work order row and moves it between memory and the database through
 * stored procedures. Plain fields hold the row's columns and foreign keys. The Tipo, Equipamento,
 * Areas_Fabris and Emitente properties turn those keys into loaded objects on first read and cache
 * them, and their setters copy the object's ID back into the key. The lazy properties and
 * Apontamentos read keys filled by Carregar or Salvar, so one of these must run first. Salvar
 * inserts or updates depending on whether ID is blank. Encerrar, Atualizar_Data_Abertura and
 * Atualizar_Equipamento write a single change straight to the database.
 */
using CALTARIX.Sessao;
using System;
using System.Collections.Generic;
using CALTARIX.ConexaoSqlClient;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Methods;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOS_Interna : ClasseBase
    {
        #region Variáveis privadas
        /// <summary>
        /// Empty until Carregar fills it or an insert through Salvar stores the generated key.
        /// Salvar and Carregar both branch on it being blank.
        /// </summary>
        private string myID = string.Empty;
        private string myTosi_Fkey = string.Empty;
        /// <summary>
        /// Cache for Tipo. Null means not loaded yet, and it is only loaded while myTosi_Fkey is
        /// non-empty. The same rule holds for the other object caches below.
        /// </summary>
        private clsOS_Interna_Tipo myOS_Interna_Tipo = null;
        private string myOuqu_Fkey = string.Empty;
        private clsEquipamento myEquipamento = null;
        /// <summary>
        /// Area key, read from osin_arfab_id. Empty means no area, and Salvar writes it as NULL.
        /// </summary>
        private String myArfab_fkey = string.Empty;
        private clsAreas_Fabris myAreas_Fabris = null;
        private string myEmpl_Fkey = string.Empty;
        private clsFuncionario myEmitente = null;
        /// <summary>
        /// Only filled by _Carregar_Campos from osin_docu_numb. Salvar does not send it, so a value
        /// set here is not stored.
        /// </summary>
        private string myDocumento;
        /// <summary>
        /// Read from osin_regi_date. On insert Salvar sends the current clock time for that column
        /// instead of this field, and on update the column is not sent.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        private DateTime myData_Abertura = DateTime.MinValue;
        /// <summary>
        /// MinValue means not closed. Salvar writes it as NULL, and _Carregar_Campos turns a NULL
        /// back into MinValue.
        /// </summary>
        private DateTime myData_Fechamento = DateTime.MinValue;
        private string myDescricao_Problema = string.Empty;
        private string myAcao_Tomada = string.Empty;
        private string myNatureza = string.Empty;
        /// <summary>
        /// Filled on first read of Apontamentos. Carregar_Apontamentos only appends to it and never
        /// clears it.
        /// </summary>
        private List<clsApontamento> myApontamento = new List<clsApontamento>();
        #endregion Variáveis privadas

        #region Propriedades Públicas
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Setting the key here does not clear a cached Tipo object, so Tipo keeps returning the
        /// object already loaded.
        /// </summary>
        public string Tosi_Fkey
        {
            get { return myTosi_Fkey; }
            set { myTosi_Fkey = value; }
        }

        public string Ouqu_Fkey
        {
            get { return myOuqu_Fkey; }
            set { myOuqu_Fkey = value; }
        }

        public string Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }

        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }

        public DateTime Data_Abertura
        {
            get { return myData_Abertura; }
            set { myData_Abertura = value; }
        }

        public DateTime Data_Fechamento
        {
            get { return myData_Fechamento; }
            set { myData_Fechamento = value; }
        }

        public string Descricao_Problema
        {
            get { return myDescricao_Problema; }
            set { myDescricao_Problema = value; }
        }

        public string Acao_Tomada
        {
            get { return myAcao_Tomada; }
            set { myAcao_Tomada = value; }
        }

        public string Natureza
        {
            get { return myNatureza; }
            set { myNatureza = value; }
        }
        #endregion Propriedades Públicas

        #region Objetos
        /// <summary>
        /// Loads the type on first read when a key exists. With an open connection the child shares
        /// it. Otherwise the child opens its own connection from the same connection string and
        /// closes it after Carregar. Returns null when the key is empty.
        /// </summary>
        public clsOS_Interna_Tipo Tipo
        {
            get
            {
                if (myOS_Interna_Tipo == null && myTosi_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //abre uma conexão a partir da conexão já aberta
                        myOS_Interna_Tipo = new clsOS_Interna_Tipo(mySessao, myConexao);
                        myOS_Interna_Tipo.ID = myTosi_Fkey;
                        myOS_Interna_Tipo.Carregar();
                    }
                    else
                    {
                        //abre uma nova conexão usando a mesma string da conexão da classe
                        myOS_Interna_Tipo = new clsOS_Interna_Tipo(mySessao, myConexao.String_Conexao);
                        myOS_Interna_Tipo.ID = myTosi_Fkey;
                        myOS_Interna_Tipo.Carregar();
                        myOS_Interna_Tipo.Conexao.Fechar();
                    }
                }
                return myOS_Interna_Tipo;
            }
            set
            {
                myOS_Interna_Tipo = value;
                // The setter reads value.ID, so assigning null throws a NullReferenceException,
                // unlike Emitente, which uses ?.
                myTosi_Fkey = myOS_Interna_Tipo.ID;
            }
        }

        /// <summary>
        /// Same lazy load and connection rule as Tipo, keyed by myOuqu_Fkey.
        /// </summary>
        public clsEquipamento Equipamento
        {
            get
            {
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
            set
            {
                myEquipamento = value;
                myOuqu_Fkey = myEquipamento.ID;
            }
        }

        /// <summary>
        /// Same lazy load and connection rule as Tipo, keyed by myArfab_fkey.
        /// </summary>
        public clsAreas_Fabris Areas_Fabris
        {
            get
            {
                if (myAreas_Fabris == null && myArfab_fkey != string.Empty)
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
        /// Loads on first read through Carregar_Apontamentos. Because the test is Count == 0, an
        /// order with no entries queries the database again on every read.
        /// </summary>
        public List<clsApontamento> Apontamentos
        {
            get
            {
                if (myApontamento.Count == 0) Carregar_Apontamentos();
                return myApontamento;
            }
        }

        /// <summary>
        /// Same lazy load and connection rule as Tipo, keyed by myEmpl_Fkey.
        /// </summary>
        public clsFuncionario Emitente
        {
            get
            {
                if (myEmitente == null && myEmpl_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmitente = new clsFuncionario(mySessao, myConexao);
                        myEmitente.ID = myEmpl_Fkey;
                        myEmitente.Carregar();
                    }
                    else
                    {
                        myEmitente = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myEmitente.ID = myEmpl_Fkey;
                        myEmitente.Carregar();
                        myEmitente.Conexao.Fechar();
                    }
                }
                return myEmitente;
            }
            set
            {
                myEmitente = value;
                // Null-conditional: assigning null clears the cache and sets the key to null,
                // which _Carregar_Campos relies on.
                myEmpl_Fkey = myEmitente?.ID;
            }
        }
        #endregion

        #region Construtores
        public clsOS_Interna(clsSessao objSessao) : base(objSessao) { }

        public clsOS_Interna(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsOS_Interna(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores


        #region CRUD
        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsOS_Interna_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Only inserts send a registration date, taken from the clock at save time.
                objSP.Adicionar_Parametro("@osin_regi_date", SqlDbType.DateTime, DateTime.Now);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsOS_Interna_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@osin_id", SqlDbType.Int, myID);
            }
            // An empty type or area key is stored as NULL. The other keys are sent as they are,
            // even when empty.
            if (myTosi_Fkey != string.Empty) objSP.Adicionar_Parametro("@osin_tosi_fkey", SqlDbType.Char, myTosi_Fkey);else objSP.Adicionar_Parametro("@osin_tosi_fkey", System.Data.SqlDbType.Char, DBNull.Value);
            objSP.Adicionar_Parametro("@osin_ouqu_fkey", SqlDbType.Char, myOuqu_Fkey);
            objSP.Adicionar_Parametro("@osin_data_hora_abertura", SqlDbType.DateTime, myData_Abertura);
            // A Data_Fechamento of MinValue, as on a new order not yet closed, goes as NULL. Any
            // other date goes as is.
            if (myData_Fechamento != DateTime.MinValue) objSP.Adicionar_Parametro("@osin_data_hora_fechamento", SqlDbType.DateTime, myData_Fechamento); else objSP.Adicionar_Parametro("@osin_data_hora_fechamento", System.Data.SqlDbType.DateTime, DBNull.Value);
            objSP.Adicionar_Parametro("@osin_descricao_problema", SqlDbType.VarChar, myDescricao_Problema);
            objSP.Adicionar_Parametro("@osin_acao_tomada", SqlDbType.VarChar, myAcao_Tomada);
            objSP.Adicionar_Parametro("@osin_natureza", SqlDbType.VarChar, myNatureza);
            if (myArfab_fkey != string.Empty) objSP.Adicionar_Parametro("@osin_arfab_id", SqlDbType.Int, myArfab_fkey); else objSP.Adicionar_Parametro("@osin_arfab_id", SqlDbType.Int, DBNull.Value);
            // Sent as stored even when empty, or null after Emitente = null.
            objSP.Adicionar_Parametro("@osin_emitente_empl_fkey", SqlDbType.Char, myEmpl_Fkey);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Exceptions.Erros.Traduzir_Erro(e);
            }

            // Tested again because ID is only blank here when the insert branch ran.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws when ID is blank. When the procedure finds the order, fills every field from the
        /// first row and returns true. When no row comes back, returns false and leaves the fields
        /// as they were.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(
                    new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Carregar_ID");
            objSP.Adicionar_Parametro("@osin_id", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Exceptions.Erros.Traduzir_Erro(e);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bOK = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the fields have been copied out.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bOK;
        }

        /// <summary>
        /// Reads only the first row of the first table. Key and text columns go through ToString,
        /// so a NULL key becomes an empty string and the lazy getters then skip loading.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["osin_id"].ToString();
            myTosi_Fkey = dsQry.Tables[0].Rows[0]["osin_tosi_fkey"].ToString();
            myDocumento = dsQry.Tables[0].Rows[0]["osin_docu_numb"].ToString();
            myOuqu_Fkey = dsQry.Tables[0].Rows[0]["osin_ouqu_fkey"].ToString();
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osin_regi_date"]);
            myData_Abertura = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osin_data_hora_abertura"]);
            // A NULL closing date resets the field to MinValue, the in-memory marker for "not closed".
            if(dsQry.Tables[0].Rows[0]["osin_data_hora_fechamento"] != System.DBNull.Value) myData_Fechamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osin_data_hora_fechamento"]); else myData_Fechamento = DateTime.MinValue;
            myDescricao_Problema = dsQry.Tables[0].Rows[0]["osin_descricao_problema"].ToString();
            myAcao_Tomada = dsQry.Tables[0].Rows[0]["osin_acao_tomada"].ToString();
            myNatureza = dsQry.Tables[0].Rows[0]["osin_natureza"].ToString();
            myArfab_fkey = dsQry.Tables[0].Rows[0]["osin_arfab_id"].ToString();
            // Order matters: the Emitente setter also sets myEmpl_Fkey to null, so the key must be
            // assigned after it.
            Emitente = null; //Forçar recarregar na próxima inclusão deste operador
            myEmpl_Fkey = dsQry.Tables[0].Rows[0]["osin_emitente_empl_fkey"].ToString();
        }

        /// <summary>
        /// Runs one query for the entry keys, then one Carregar per entry on the same connection,
        /// so n entries mean n+1 calls. Each entry is appended to myApontamento. Errors here are
        /// not passed through Traduzir_Erro.
        /// </summary>
        private void Carregar_Apontamentos()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOs_Interna_Apontamentos_Carregar");
            objSP.Adicionar_Parametro("@prmd_osin_id", SqlDbType.Int, myID);

            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (DataRow r in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsApontamento objAponta = new clsApontamento(mySessao, myConexao);
                objAponta.ID = r["prmd_pkey"].ToString();
                objAponta.Carregar();
                myApontamento.Add(objAponta);
            }
        }
        #endregion CRUD


        /// <summary>
        /// Sends the closing date held in Data_Fechamento, so set that first. The in-memory order
        /// is not reloaded afterwards.
        /// </summary>
        public void Encerrar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Encerrar");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            objSP.Adicionar_Parametro("@osin_data_hora_fechamento", SqlDbType.DateTime, myData_Fechamento);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Exceptions.Erros.Traduzir_Erro(e);
            }
        }


        /// <summary>
        /// Throws when ID is blank. With the flag off, returns true if the two counts together
        /// exceed zero. With it on, only stop entries count. Example: Equipamento_Parado_Sim 0 and
        /// Equipamento_Parado_Nao 2 give true by default and false with the flag on. No row gives
        /// false.
        /// </summary>
        public bool Possui_Apontamento_Em_Aberto(bool bSomente_Apontamento_de_Parada = false)
        {
            if(myID.IsNullOrWhiteSpace())
            {
                throw Exceptions.Erros.Traduzir_Erro(
                    new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Possui_Apontamento_Em_Aberto");
            objSP.Adicionar_Parametro("@osin_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objSP);
            if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (bSomente_Apontamento_de_Parada)
                    return Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Equipamento_Parado_Sim"]) > 0;
                else
                    return Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Equipamento_Parado_Sim"]) +
                       Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Equipamento_Parado_Nao"]) > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Changes only the stored opening date. Data_Abertura in memory keeps its old value until
        /// Carregar runs again.
        /// </summary>
        public void Atualizar_Data_Abertura(DateTime dData_Hora_Abertura)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Atualizar_Data_Abertura");
            objSP.Adicionar_Parametro("@osin_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@osin_data_hora_abertura", SqlDbType.DateTime, dData_Hora_Abertura);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualizar o equipamento vinculado
        /// </summary>
        /// <param name="objEquipamento"></param>
        public void Atualizar_Equipamento(clsEquipamento objEquipamento)
        {
            // Writes only the equipment key for this order. myOuqu_Fkey and the cached Equipamento
            // stay as they were, so reload to see the change.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Atualizar_Equipamento");
            objSP.Adicionar_Parametro("@osin_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@osin_ouqu_fkey", SqlDbType.Char, objEquipamento.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
