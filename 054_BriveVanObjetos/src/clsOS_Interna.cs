/*
 * Maps one internal service order row to an object, with stored procedures to insert or update it,
 * read it by ID, close it, check for open entries, and change its opening date or equipment.
 * Related records (type, equipment, area, issuing employee) are held as key strings and become
 * loaded objects only the first time their property is read. The list of clsApontamento entries is
 * filled the first time Apontamentos is read. Carregar or the setters fill the keys those getters
 * follow, so they must run first. Most database calls rethrow their errors through
 * Erros.Traduzir_Erro.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsOS_Interna : ClasseBase
    {
        private string myID = string.Empty;
        /// <summary>
        /// Key strings hold related-record IDs. string.Empty means "none": it stops the lazy
        /// getters from loading, and for the type and area keys Salvar writes it as NULL.
        /// </summary>
        private string myTosi_Fkey = string.Empty;
        private clsOS_Interna_Tipo myOS_Interna_Tipo = null;
        private string myOuqu_Fkey = string.Empty;
        private clsEquipamento myEquipamento = null;
        private string myArfab_fkey = string.Empty;
        private clsAreas_Fabris myAreas_Fabris = null;
        private string myEmpl_Fkey = string.Empty;
        private clsFuncionario myEmitente = null;
        private string myDocumento = string.Empty;
        /// <summary>
        /// MinValue stands for an unset date. Data_Emissao is only ever filled from the database,
        /// since Salvar never sends it.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        private DateTime myData_Abertura = DateTime.MinValue;
        private DateTime myData_Fechamento = DateTime.MinValue;
        private string myDescricao_Problema = string.Empty;
        private string myAcao_Tomada = string.Empty;
        private string myNatureza = string.Empty;
        /// <summary>
        /// Starts as an empty list and is never null. Carregar_Apontamentos only appends to it.
        /// </summary>
        private List<clsApontamento> myApontamento = new List<clsApontamento>();

        public string ID { get { return myID; } set { myID = value; } }
        public string Tosi_Fkey { get { return myTosi_Fkey; } set { myTosi_Fkey = value; } }
        public string Ouqu_Fkey { get { return myOuqu_Fkey; } set { myOuqu_Fkey = value; } }
        public string Documento { get { return myDocumento; } set { myDocumento = value; } }
        public DateTime Data_Emissao { get { return myData_Emissao; } set { myData_Emissao = value; } }
        public DateTime Data_Abertura { get { return myData_Abertura; } set { myData_Abertura = value; } }
        public DateTime Data_Fechamento { get { return myData_Fechamento; } set { myData_Fechamento = value; } }
        public string Descricao_Problema { get { return myDescricao_Problema; } set { myDescricao_Problema = value; } }
        public string Acao_Tomada { get { return myAcao_Tomada; } set { myAcao_Tomada = value; } }
        public string Natureza { get { return myNatureza; } set { myNatureza = value; } }
        public clsOS_Interna_Tipo Tipo {
            get
            {
                // Loads only when nothing is cached and the key is non-empty. An open connection
                // is shared; otherwise the object gets a connection from the connection string,
                // which is closed after Carregar.
                if (myOS_Interna_Tipo == null && myTosi_Fkey != string.Empty)
                {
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
            set
            {
                myOS_Interna_Tipo = value;
                // The setter copies the object's ID into the key so that Salvar writes the newly
                // chosen type.
                myTosi_Fkey = myOS_Interna_Tipo.ID;
            }
        }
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
                // As with Tipo, the key follows the assigned equipment so that Salvar stores it.
                myOuqu_Fkey = myEquipamento.ID;
            }
        }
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
        public List<clsApontamento> Apontamentos
        {
            get
            {
                // Loading runs whenever the list is empty, so for an order with no entries each
                // read queries again. Once the list holds entries, it is returned as is and never
                // refreshed.
                if (myApontamento.Count == 0) //Somente uma vez
                    Carregar_Apontamentos();

                return myApontamento;
            }
        }
        public clsFuncionario Emitente //Quem emitiu essa OS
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
                // Unlike the Tipo, Equipamento and Areas_Fabris setters, a null value is accepted
                // here, and it sets the key to null rather than string.Empty.
                myEmpl_Fkey = myEmitente == null ? null : myEmitente.ID;
            }
        }

        #region "Construtores"
        /// <summary>
        /// INICIALIZAR SUAS VARIAVEIS
        /// </summary>
        /// <param name="objSessao"></param>
        public clsOS_Interna(clsSessao objSessao) : base(objSessao) { }
        public clsOS_Interna(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOS_Interna(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        public void Salvar()
        {
            Stored_Procedure objQry;
            if (string.IsNullOrWhiteSpace(myID))
            {
                //INSERÇÃO
                objQry = new Stored_Procedure("sp_clsOS_Interna_Salvar_Inserir");
                objQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The registration date is stamped from the local clock on insert only.
                // Data_Emissao itself is never sent.
                objQry.Adicionar_Parametro("@osin_regi_date", SqlDbType.DateTime, DateTime.Now);
            }
            else
            {
                //ATUALIZAÇÃO
                objQry = new Stored_Procedure("sp_clsOS_Interna_Salvar_Atualizar");
                objQry.Adicionar_Parametro("@osin_id", SqlDbType.Int, myID);
            }
            // A blank type or area key is stored as NULL. The other keys are passed exactly as held.
            if (myTosi_Fkey != string.Empty)
                objQry.Adicionar_Parametro("@osin_tosi_fkey", SqlDbType.Char, myTosi_Fkey);
            else
                objQry.Adicionar_Parametro("@osin_tosi_fkey", SqlDbType.Char, System.DBNull.Value);
            objQry.Adicionar_Parametro("@osin_ouqu_fkey", SqlDbType.Char, myOuqu_Fkey);
            objQry.Adicionar_Parametro("@osin_data_hora_abertura", SqlDbType.DateTime, myData_Abertura);
            // Mirrors the read in _Carregar_Campos: MinValue goes out as NULL and NULL comes back
            // as MinValue, so an order that is not closed round-trips unchanged.
            if (myData_Fechamento != DateTime.MinValue)
                objQry.Adicionar_Parametro("@osin_data_hora_fechamento", SqlDbType.DateTime, myData_Fechamento);
            else
                objQry.Adicionar_Parametro("@osin_data_hora_fechamento", SqlDbType.DateTime, System.DBNull.Value);
            objQry.Adicionar_Parametro("@osin_descricao_problema", SqlDbType.VarChar, myDescricao_Problema);
            objQry.Adicionar_Parametro("@osin_acao_tomada", SqlDbType.VarChar, myAcao_Tomada);
            objQry.Adicionar_Parametro("@osin_natureza", SqlDbType.VarChar, myNatureza);
            if (myArfab_fkey != string.Empty)
                objQry.Adicionar_Parametro("@osin_arfab_id", SqlDbType.Int, myArfab_fkey);
            else
                objQry.Adicionar_Parametro("@osin_arfab_id", SqlDbType.Int, System.DBNull.Value);
            objQry.Adicionar_Parametro("@osin_emitente_empl_fkey", SqlDbType.Char, myEmpl_Fkey);
            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // myID is still blank here only on the insert path. If the procedure threw, this point
            // is never reached and the ID stays blank.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objQry.Retorno_Valor.ToString();
                // After an insert the object counts as loaded, even though Documento and
                // Data_Emissao were not read back.
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true when the ID matched a row. With no match, every field keeps its previous
        /// value and false is returned.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any query, with a translated
            // CampoNaoPreenchido_Exception.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objQry = new Stored_Procedure("sp_clsOS_Interna_Carregar_ID");
            objQry.Adicionar_Parametro("@osin_id", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //OK...ACHOU!!!!
                _Carregar_Campos(objQry.Retorno_DataSet);
            }
            // The row count is taken again here so the dataset can be disposed once the fields
            // have been copied out.
            bool _bRetorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQry.Retorno_DataSet.Dispose();
            objQry = null;
            return _bRetorno;
        }
        /// <summary>
        /// Copies only the first row; Carregar has already checked that one exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["osin_id"].ToString();
            myTosi_Fkey = dsQry.Tables[0].Rows[0]["osin_tosi_fkey"].ToString();
            myDocumento = dsQry.Tables[0].Rows[0]["osin_docu_numb"].ToString();
            myOuqu_Fkey = dsQry.Tables[0].Rows[0]["osin_ouqu_fkey"].ToString();
            // Data_Emissao comes from the registration-date column that Salvar stamps on insert.
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osin_regi_date"]);
            myData_Abertura = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osin_data_hora_abertura"]);
            // A NULL close date resets the field to MinValue, the marker for "not closed".
            if (dsQry.Tables[0].Rows[0]["osin_data_hora_fechamento"] != System.DBNull.Value)
                myData_Fechamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osin_data_hora_fechamento"]);
            else
                myData_Fechamento = DateTime.MinValue;
            myDescricao_Problema = dsQry.Tables[0].Rows[0]["osin_descricao_problema"].ToString();
            myAcao_Tomada = dsQry.Tables[0].Rows[0]["osin_acao_tomada"].ToString();
            myNatureza = dsQry.Tables[0].Rows[0]["osin_natureza"].ToString();
            myArfab_fkey = dsQry.Tables[0].Rows[0]["osin_arfab_id"].ToString();
            // Going through the setter with null also nulls the key. The key must therefore be
            // assigned after this line, as it is, so that Emitente loads the employee from the row
            // just read.
            Emitente = null;
            myEmpl_Fkey = dsQry.Tables[0].Rows[0]["osin_emitente_empl_fkey"].ToString();
        }
        /// <summary>
        /// Runs one query for the entry keys, then one Carregar per entry on the same connection,
        /// and appends each result. Errors here are not passed through Erros.Traduzir_Erro.
        /// </summary>
        private void Carregar_Apontamentos()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsOs_Interna_Apontamentos_Carregar");
            objQry.Adicionar_Parametro("@prmd_osin_id", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (DataRow objDR in objQry.Retorno_DataSet.Tables[0].Rows)
            {
                clsApontamento objItem = new clsApontamento(mySessao, myConexao);
                objItem.ID = objDR["prmd_pkey"].ToString();
                objItem.Carregar();
                myApontamento.Add(objItem);
            }
        }
        /// <summary>
        /// Sends whatever myData_Fechamento currently holds, so set Data_Fechamento before calling.
        /// None of the object's fields are changed by the call.
        /// </summary>
        public void Encerrar()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsOS_Interna_Encerrar");
            objQry.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            objQry.Adicionar_Parametro("@osin_data_hora_fechamento", SqlDbType.DateTime, myData_Fechamento);
            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Reads two counts from the first row. With bSomente_Apontamento_de_Parada set, only
        /// Equipamento_Parado_Sim counts; otherwise the two are added. Example: Sim 0 and Nao 2
        /// gives false when limited to stops and true otherwise. No row gives false.
        /// </summary>
        public bool Possui_Apontamento_Em_Aberto(bool bSomente_Apontamento_de_Parada = false)
        {
            if (myID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objQry = new Stored_Procedure("sp_clsOS_Interna_Possui_Apontamento_Em_Aberto");
            objQry.Adicionar_Parametro("@osin_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objQry);
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (bSomente_Apontamento_de_Parada)
                    return Convert.ToInt32(objQry.Retorno_DataSet.Tables[0].Rows[0]["Equipamento_Parado_Sim"]) > 0;
                else
                    return Convert.ToInt32(objQry.Retorno_DataSet.Tables[0].Rows[0]["Equipamento_Parado_Sim"]) + Convert.ToInt32(objQry.Retorno_DataSet.Tables[0].Rows[0]["Equipamento_Parado_Nao"]) > 0;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Writes only the database column. The myData_Abertura field keeps its old value until the
        /// next Carregar.
        /// </summary>
        public void Atualizar_Data_Abertura(DateTime dData_Hora_Abertura)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsOS_Interna_Atualizar_Data_Abertura");
            objQry.Adicionar_Parametro("@osin_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@osin_data_hora_abertura", SqlDbType.DateTime, dData_Hora_Abertura);
            myConexao.Executar_Stored_Procedure(objQry);
        }
        /// <summary>
        /// Updates only the stored equipment key. myOuqu_Fkey and any cached Equipamento stay as
        /// they were.
        /// </summary>
        public void Atualizar_Equipamento(clsEquipamento objEquipamento)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsOS_Interna_Atualizar_Equipamento");
            objQry.Adicionar_Parametro("@osin_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@osin_ouqu_fkey", SqlDbType.Char, objEquipamento.ID);
            myConexao.Executar_Stored_Procedure(objQry);
        }
    }
}
