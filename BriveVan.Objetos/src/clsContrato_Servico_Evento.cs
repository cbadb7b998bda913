/*
 * Maps a contract service event, event security records, build execution restrictions and access
 * tokens to stored procedures, and holds two plain parameter objects for events. Each persistence
 * class inherits its connection, session and loaded flag from ClasseBase. Saving or inserting
 * builds a Stored_Procedure with typed parameters, runs it on that connection and, for new rows,
 * stores the returned key. Loading needs an ID or lookup fields, fetches a DataSet and copies row
 * 0 into fields through a private _Carregar_Campos. Related records are kept as a key plus a
 * cached object that a property getter loads on first read and that a load clears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Holds one event of a contracted service: a time range, four hour amounts, kilometres with a
    /// unit value, toll and other charges and a discount, linked by key to a service contract, an
    /// event type and a client.
    /// </summary>
    public class clsContrato_Servico_Evento : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Kept as text although every procedure receives it as an Int; after a first insert it
        /// holds the key returned by the database.
        /// </summary>
        private string myID = String.Empty;

        /// <summary>
        /// The contract is held twice: this key, which is what Salvar sends, and the cached object
        /// below, which the Contrato_Servico getter fills on demand.
        /// </summary>
        private string myContrato_Servico_id = String.Empty;
        private clsContrato_Servico myContrato_Servico = null;

        /// <summary>
        /// The public property for this key is Tipo_Evento_Servico_id; the object property
        /// Tipo_Servico_Evento reads the same key when it loads.
        /// </summary>
        private string myTipo_Servico_Evento_id = String.Empty;
        private clsTipo_Servico_Evento myTipo_Servico_Evento = null;

        private string myDescricao = String.Empty;

        /// <summary>
        /// Both dates start at DateTime.MinValue and are sent by Salvar exactly as held; this class
        /// checks neither that they are set nor that the end comes after the start.
        /// </summary>
        private DateTime myData_Hora_Inicio = DateTime.MinValue;
        private DateTime myData_Hora_Termino = DateTime.MinValue;

        /// <summary>
        /// The four hour amounts are stored and sent independently; nothing here derives one from
        /// another, so any total or discount relation among them is up to the caller.
        /// </summary>
        private decimal myHora_Subtotal = 0;
        private decimal myHora_Desconto = 0;
        private decimal myHora_Banco = 0;
        private decimal myHora_Valor = 0;

        /// <summary>
        /// Kilometres are a whole number, while the per-kilometre value is a decimal; no product of
        /// the two is computed in this class.
        /// </summary>
        private int mykm = 0;
        private decimal mykm_Valor_Unitario = 0;

        private decimal myValor_Pedagio = 0;
        private decimal myValor_Outros = 0;

        /// <summary>
        /// This money discount is separate from Hora_Desconto and is saved to its own column.
        /// </summary>
        private decimal myValor_Desconto = 0;

        public clsCliente Cliente
        {
            get
            {
                // Lazy load: the client is fetched only once, on first read with a key set, and
                // then cached.
                if (myCliente == null && myCliente_id != String.Empty)
                {
                    // With the shared connection open the client loads through it; otherwise it
                    // gets its own connection from the string, which is closed after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCliente_id;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCliente_id;
                        myCliente.Carregar();
                        // Fechar closes the connection the new client made for itself, not
                        // myConexao, which stays closed for this object.
                        myCliente.Conexao.Fechar();
                    }
                }
                // With no key set, this returns null without touching the database.
                return myCliente;
            }

            set
            {
                // Setting null throws here, since ID is read from the value with no null check.
                myCliente = value;
                myCliente_id = myCliente.ID;
            }
        }


        #endregion

        #region Propridades publicas

        /// <summary>
        /// Setting ID by hand and calling Carregar loads that row; setting it on a fresh object
        /// turns the next Salvar into an update of that row.
        /// </summary>
        public string ID 
        { 
            get { return myID; } 
            set { myID = value; } 
        }
        
        /// <summary>
        /// Changing the key does not clear a cached Contrato_Servico object, since the getter only
        /// loads while its cache is null; a later Carregar of this event is what clears it.
        /// </summary>
        public string Contrato_Servico_id 
        { 
            get { return myContrato_Servico_id; } 
            set { myContrato_Servico_id = value; } 
        }

        /// <summary>
        /// Like Contrato_Servico_id, writing this key leaves any cached Tipo_Servico_Evento object
        /// in place until the next load.
        /// </summary>
        public string Tipo_Evento_Servico_id
        {
            get { return myTipo_Servico_Evento_id; }
            set { myTipo_Servico_Evento_id = value; }
        }

        public string Descricao 
        { 
            get { return myDescricao; } 
            set { myDescricao = value; } 
        }

        public DateTime Data_Hora_Inicio
        {
            get { return myData_Hora_Inicio; }
            set { myData_Hora_Inicio = value; }
        }

        public DateTime Data_Hora_Termino
        {
            get { return myData_Hora_Termino; }
            set { myData_Hora_Termino = value; }
        }

        public decimal Hora_Subtotal
        {
            get { return myHora_Subtotal; }
            set { myHora_Subtotal = value; }
        }

        public decimal Hora_Desconto
        {
            get { return myHora_Desconto; }
            set { myHora_Desconto = value; }
        }

        public decimal Hora_Banco
        {
            get { return myHora_Banco; }
            set { myHora_Banco = value; }
        }

        public decimal Hora_Valor
        {
            get { return myHora_Valor; }
            set { myHora_Valor = value; }
        }

        public int km
        {
            get { return mykm; }
            set { mykm = value; }
        }

        public decimal km_Valor_Unitario
        {
            get { return mykm_Valor_Unitario; }
            set { mykm_Valor_Unitario = value; }
        }

        public decimal Valor_Pedagio
        {
            get { return myValor_Pedagio; }
            set { myValor_Pedagio = value; }
        }

        public decimal Valor_Outros
        {
            get { return myValor_Outros; }
            set { myValor_Outros = value; }
        }

        public clsContrato_Servico Contrato_Servico 
        { 
            get 
            {
                // Same load-once rule as Cliente: only a null cache together with a non-empty key
                // leads to a database read.
                if (myContrato_Servico == null && myContrato_Servico_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myContrato_Servico = new clsContrato_Servico(mySessao, myConexao);
                        myContrato_Servico.ID = myContrato_Servico_id;
                        // The boolean from Carregar is not checked, so the object is cached and
                        // returned whether or not a matching row was found.
                        myContrato_Servico.Carregar();
                    }
                    else
                    {
                        myContrato_Servico = new clsContrato_Servico(mySessao, myConexao.String_Conexao);
                        myContrato_Servico.ID = myContrato_Servico_id;
                        myContrato_Servico.Carregar();
                        myContrato_Servico.Conexao.Fechar();
                    }
                }
                return myContrato_Servico; 
            } 
            
            set 
            {
                myContrato_Servico = value;
                // Assigning the object also replaces the key, so the next Salvar writes the new
                // contract key.
                myContrato_Servico_id = myContrato_Servico.ID;
            } 
        }

        public clsTipo_Servico_Evento Tipo_Servico_Evento
        {
            get
            {
                // The event type follows the same lazy pattern: one load on first read, then the
                // cached object is returned.
                if (myTipo_Servico_Evento == null && myTipo_Servico_Evento_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Servico_Evento = new clsTipo_Servico_Evento(mySessao, myConexao);
                        myTipo_Servico_Evento.ID = myTipo_Servico_Evento_id;
                        myTipo_Servico_Evento.Carregar();
                    }
                    else
                    {
                        myTipo_Servico_Evento = new clsTipo_Servico_Evento(mySessao, myConexao.String_Conexao);
                        myTipo_Servico_Evento.ID = myTipo_Servico_Evento_id;
                        myTipo_Servico_Evento.Carregar();
                        myTipo_Servico_Evento.Conexao.Fechar();
                    }
                }
                return myTipo_Servico_Evento;
            }

            set
            {
                myTipo_Servico_Evento = value;
                // Assigning through this property is what keeps key and cached object in step;
                // writing Tipo_Evento_Servico_id alone does not.
                myTipo_Servico_Evento_id = myTipo_Servico_Evento.ID;
            }
        }

        /// <summary>
        /// Setting this before the first read of Cliente makes that getter load the given client,
        /// provided no client is cached yet.
        /// </summary>
        public string Cliente_id
        {
            get { return myCliente_id; }
            set { myCliente_id = value; }
        }

        public decimal Valor_Desconto
        {
            get { return myValor_Desconto; }
            set { myValor_Desconto = value; }
        }

        #endregion

        /// <summary>
        /// Backing fields for the Cliente property; the key comes from loads or from Cliente_id and
        /// the object from the lazy getter.
        /// </summary>
        private string myCliente_id = String.Empty;
        private clsCliente myCliente = null;

        #region Construtores

        /// <summary>
        /// The cast picks the base constructor that takes a clsSessao, so this object and the
        /// related objects it builds get a null session.
        /// </summary>
        public clsContrato_Servico_Evento() : base((clsSessao)null)
        {

        }

        public clsContrato_Servico_Evento(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsContrato_Servico_Evento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// With a shared connection, the getters see its state through myConexao.Estado_Conexao and
        /// load related objects on it while it is open.
        /// </summary>
        public clsContrato_Servico_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Save

        /// <summary>
        /// Every field is sent on each call, insert or update, so an update overwrites stored
        /// values with whatever this object holds; load the row or set every field first.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            // A blank ID selects the insert procedure; any other value is sent as an Int key to
            // the update procedure, so a non-numeric ID fails there.
            if (String.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Evento_Salvar_Inserir");
                // Only the insert path registers a return parameter, and only inserts read
                // Retorno_Valor afterwards.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            }
            else
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Evento_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@ctrse_id", System.Data.SqlDbType.Int, myID, false);
            }

            // Foreign keys are taken from the key fields, not from the cached objects, which is
            // why assigning an object through its property matters before saving.
            objSP.Adicionar_Parametro("@ctrse_conts_id", System.Data.SqlDbType.Int, myContrato_Servico_id, false);
            objSP.Adicionar_Parametro("@ctrse_tpevs_fkey", System.Data.SqlDbType.Int, myTipo_Servico_Evento_id, false);
            objSP.Adicionar_Parametro("@ctrse_descricao", System.Data.SqlDbType.VarChar, myDescricao, false);
            objSP.Adicionar_Parametro("@ctrse_data_hora_inicio", System.Data.SqlDbType.DateTime, myData_Hora_Inicio, false);
            objSP.Adicionar_Parametro("@ctrse_data_hora_termino", System.Data.SqlDbType.DateTime, myData_Hora_Termino, false);
            // Decimal values are sent as Float, so cents may not round-trip exactly and come back
            // through Convert.ToDecimal on load.
            objSP.Adicionar_Parametro("@ctrse_hora_subtotal", System.Data.SqlDbType.Float, myHora_Subtotal, false);
            objSP.Adicionar_Parametro("@ctrse_hora_desconto", System.Data.SqlDbType.Float, myHora_Desconto, false);
            objSP.Adicionar_Parametro("@ctrse_hora_banco", System.Data.SqlDbType.Float, myHora_Banco, false);
            objSP.Adicionar_Parametro("@ctrse_hora_valor", System.Data.SqlDbType.Float, myHora_Valor, false);
            // The kilometre count goes as Int, the only numeric field here not sent as Float.
            objSP.Adicionar_Parametro("@ctrse_km", System.Data.SqlDbType.Int, mykm, false);
            objSP.Adicionar_Parametro("@ctrse_km_valor_unitario", System.Data.SqlDbType.Float, mykm_Valor_Unitario, false);
            objSP.Adicionar_Parametro("@ctrse_valor_pedagio", System.Data.SqlDbType.Float, myValor_Pedagio, false);
            objSP.Adicionar_Parametro("@ctrse_valor_outros", System.Data.SqlDbType.Float, myValor_Outros, false);
            objSP.Adicionar_Parametro("@ctrse_valor_desconto", System.Data.SqlDbType.Float, myValor_Desconto, false);
            
            try
            {
                // Executar_Stored_Procedure is used because no result set is read; the loads use
                // Carregar_Stored_Procedure to get a DataSet.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // On failure the exception passes through Erros.Traduzir_Erro before it is
                // rethrown, and the key step below is skipped, so a failed insert leaves ID blank.
                throw Erros.Traduzir_Erro(ex);
            }

            // Atualizando a chave primária de um novo cadastro
            if (String.IsNullOrWhiteSpace(myID))
            {
                // Only inserts read the return value; Retorno_Valor holds the key from @chave, and
                // updates keep the ID they already had.
                myID = objSP.Retorno_Valor.ToString();
                // The loaded flag is set only after an insert; an update leaves it at its current
                // value.
                myCarregado = true;
            }
        }

        #endregion

        #region Load

        public bool Carregar()
        {
            bool bRetorno = false;
            Stored_Procedure objSP;

            // Loading needs a key; a blank ID throws before any database call.
            if (String.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            objSP = new Stored_Procedure("sp_clsContrato_Servico_Evento_Carregar_ID");
            objSP.Adicionar_Parametro("@ctrse_id", System.Data.SqlDbType.Int, myID, false);

            try
            {
                // DataSet mode makes the call fill Retorno_DataSet, which the checks below read.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // No row leaves the fields untouched and returns false; the DataSet is disposed either
            // way.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is read again after _Carregar_Campos, which only writes fields, so the
            // result matches the branch above.
            bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        #region Auxiliares

        /// <summary>
        /// Requires at least one row in table 0, which both callers check. The loaded flag is set
        /// before any field, so it is already true if a later conversion throws part way.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Every value is read from row 0 only; if the procedure returns more rows the rest are
            // ignored.
            myID = dsQry.Tables[0].Rows[0]["ctrse_id"].ToString();
            myContrato_Servico_id = dsQry.Tables[0].Rows[0]["ctrse_conts_id"].ToString();
            // The cached objects are cleared so the lazy getters reload them for the new keys.
            myContrato_Servico = null;
            myTipo_Servico_Evento_id = dsQry.Tables[0].Rows[0]["ctrse_tpevs_fkey"].ToString();
            myTipo_Servico_Evento = null;
            myDescricao = dsQry.Tables[0].Rows[0]["ctrse_descricao"].ToString();
            // A direct cast, so a null date column throws InvalidCastException.
            myData_Hora_Inicio = (DateTime)dsQry.Tables[0].Rows[0]["ctrse_data_hora_inicio"];
            myData_Hora_Termino = (DateTime)dsQry.Tables[0].Rows[0]["ctrse_data_hora_termino"];
            // Numeric columns go through Convert, which throws on a DBNull value, so these columns
            // must come back non-null.
            myHora_Subtotal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrse_hora_subtotal"]);
            myHora_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrse_hora_desconto"]);
            myHora_Banco = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrse_hora_banco"]);
            myHora_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrse_hora_valor"]);
            mykm = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrse_km"]);
            mykm_Valor_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrse_km_valor_unitario"]);
            myValor_Pedagio = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrse_valor_pedagio"]);
            myValor_Outros = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrse_valor_outros"]);
            myValor_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrse_valor_desconto"]);
            // The client key comes from the load result, not from a column this class saves, so
            // Cliente_id set by hand is never written by Salvar.
            myCliente_id = dsQry.Tables[0].Rows[0]["cust_pkey"].ToString();
            // Clearing the cached client makes the next Cliente read load the client for the new
            // key.
            myCliente = null;
        }

        #endregion
        #endregion
    }

    #region Telemetria

    /// <summary>
    /// Read-only event parameters fixed at construction.
    /// </summary>
    public class clsCALTARIX_Evento_Params_Simples
    {
        #region Propriedades

        /// <summary>
        /// Both values are set only by the constructor; a null argument is stored as null in place
        /// of the empty default.
        /// </summary>
        public string Fonte { get; } = String.Empty;
        public string Info_Observacoes { get; } = String.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// When the second argument is omitted, Info_Observacoes is an empty string.
        /// </summary>
        public clsCALTARIX_Evento_Params_Simples(string sFonte, string sInfo_Observacoes = "")
        {
            Fonte = sFonte;
            Info_Observacoes = sInfo_Observacoes;
        }

        #endregion
    }

    /// <summary>
    /// Full event parameters; extra observation entries are kept as key/value pairs and turned into
    /// XML on request.
    /// </summary>
    public class clsCALTARIX_Evento_Params_Full
    {
        #region Propriedades

        /// <summary>
        /// The plain Info_Observacoes text and the dictionary below are independent; the XML method
        /// reads only the dictionary.
        /// </summary>
        public string Fonte { get; set; } = String.Empty;
        public string Info_Observacoes { get; set; } = String.Empty;
        public string Documento { get; set; } = String.Empty;
        public string Info_Chave { get; set; } = String.Empty;

        /// <summary>
        /// The dictionary cannot be replaced but can be filled; Add with an existing key throws,
        /// while the indexer overwrites. Elements come out in the dictionary's enumeration order,
        /// so {"a":"1","b":"2"} gives a root holding &lt;a&gt;1&lt;/a&gt; then
        /// &lt;b&gt;2&lt;/b&gt;.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Info_Observacoes_XML { get; } = new System.Collections.Generic.Dictionary<string, string>();

        #endregion

        #region Construtores

        public clsCALTARIX_Evento_Params_Full()
        {
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Converter possiveis dados em XML que foram inseridos para composição das informações da observação.
        /// </summary>
        public string Pegar_Info_Observacoes_XML()
        {
            string sRetorno = String.Empty;

            // No entries gives an empty string, not an empty root element.
            if (Info_Observacoes_XML.Count == 0)
                sRetorno = String.Empty;
            else
            {
                using (System.IO.StringWriter StringWriter = new System.IO.StringWriter())
                {
                    using (System.Xml.XmlTextWriter XmlWriter = new System.Xml.XmlTextWriter(StringWriter))
                    {
                        // WriteStartDocument writes an XML declaration ahead of the root, which is
                        // the text the substring step below removes.
                        XmlWriter.WriteStartDocument();
                        // Formatting is set before the first element is written, so the root and
                        // its children come out indented.
                        XmlWriter.Formatting = System.Xml.Formatting.Indented;
                        XmlWriter.WriteStartElement("cpdev_xml_memo");  // Raiz de todos os documentos

                        foreach (KeyValuePair<string, string> sQuery in Info_Observacoes_XML)
                        {
                            // Each key becomes an element name, so keys must be valid XML names or
                            // the writer throws.
                            XmlWriter.WriteElementString(sQuery.Key, sQuery.Value);
                        }

                        XmlWriter.WriteEndElement();
                        // Close flushes the writer into the StringWriter; reading it before this
                        // could miss buffered output.
                        XmlWriter.Close();

                        sRetorno = StringWriter.ToString();

                        // Ajustando retorno caso tenha algo antes do elemento raiz do XML
                        if (sRetorno.IndexOf("<cpdev_xml_memo>") > 0)
                            sRetorno = sRetorno.Substring(sRetorno.IndexOf("<cpdev_xml_memo>")).Trim();
                    }
                }
            }

            return sRetorno;
        }

        #endregion
    } 

    #region Eventos

    /// <summary>
    /// Security authorisation record for an event, written only through Inserir.
    /// </summary>
    public class clsCALTARIX_Evento_Seg : ClasseBase
    {
        #region Propriedades

        public string ID { get; set; } = String.Empty;

        /// <summary>
        /// Loads the linked event on first read, following the same open-or-own-connection pattern
        /// as the other related objects, and caches it.
        /// </summary>
        public clsCALTARIX_Evento CALTARIX_Evento
        {
            get
            {
                if (myCALTARIX_Evento == null && myCevsg_cpdev_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCALTARIX_Evento = new clsCALTARIX_Evento(mySessao, myConexao);
                        myCALTARIX_Evento.ID = myCevsg_cpdev_id;
                        myCALTARIX_Evento.Carregar();
                    }
                    else
                    {
                        myCALTARIX_Evento = new clsCALTARIX_Evento(mySessao, myConexao.String_Conexao);
                        myCALTARIX_Evento.ID = myCevsg_cpdev_id;
                        myCALTARIX_Evento.Carregar();
                        myCALTARIX_Evento.Conexao.Fechar();
                    }
                }
                return myCALTARIX_Evento;
            }

            set
            {
                myCALTARIX_Evento = value;
                // Null is allowed here and clears the event key, so Inserir then throws.
                myCevsg_cpdev_id = myCALTARIX_Evento?.ID;
            }
        }

        public string Descricao { get; set; } = String.Empty;
        /// <summary>
        /// Defaults to Nao_Permitido until set.
        /// </summary>
        public clsRestricoes_Item.eRestricoes_Item_Tipo Situacao { get; set; } = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido;
        public string Diretiva { get; set; } = String.Empty;
        public clsRestricoes_Item.eRestricoes_Item_Modo_Autorizacao Modo_Autorizacao { get; set; } = clsRestricoes_Item.eRestricoes_Item_Modo_Autorizacao.Indefinido;
        /// <summary>
        /// Has no default, so it is null until set; Inserir sends it as a Char parameter.
        /// </summary>
        public string Usuario_Autorizador_ID { get; set; }
        #endregion

        /// <summary>
        /// The event key; in this class only the CALTARIX_Evento setter writes it.
        /// </summary>
        private string myCevsg_cpdev_id = String.Empty;
        private clsCALTARIX_Evento myCALTARIX_Evento = null;

        #region Construtores

        public clsCALTARIX_Evento_Seg(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsCALTARIX_Evento_Seg(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsCALTARIX_Evento_Seg(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Save

        private void Salvar()
        {
        }

        /// <summary>
        /// Always inserts a new row; calling it again on the same object inserts another row and
        /// replaces ID with the newer key.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure objSP;

            // The event key is required; a blank key throws before the procedure is built.
            if (String.IsNullOrWhiteSpace(myCevsg_cpdev_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Evento"));

            objSP = new Stored_Procedure("sp_clsCALTARIX_Evento_Seg_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            objSP.Adicionar_Parametro("@cevsg_cpdev_id", System.Data.SqlDbType.Int, myCevsg_cpdev_id, false);
            objSP.Adicionar_Parametro("@cevsg_descricao", System.Data.SqlDbType.VarChar, this.Descricao, false);
            objSP.Adicionar_Parametro("@cevsg_diretiva", System.Data.SqlDbType.VarChar, this.Diretiva, false);
            // The enum goes through Int16, so its values must fit that range.
            objSP.Adicionar_Parametro("@cevsg_modo_autorizacao", System.Data.SqlDbType.Int, Convert.ToInt16(this.Modo_Autorizacao), false);
            objSP.Adicionar_Parametro("@cevsg_autorizador_cuse_fkey", System.Data.SqlDbType.Char, Usuario_Autorizador_ID, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // Atualizando a chave primária de um novo cadastro
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
    }
    #endregion
    #region Build

    /// <summary>
    /// Build execution restriction found by module and build.
    /// </summary>
    public class clsCALTARIX_Restricao_Build_Exec : ClasseBase
    {
        #region Enum
        /// <summary>
        /// Numbers start at 1, so default(eTipo_Restricao), which is 0, matches no named member.
        /// </summary>
        public enum eTipo_Restricao
        {
            Global = 1,
            Por_Data_Superada = 2,
            Por_Grupo = 3,
            Por_Usuario = 4
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Holds the record key as text; Carregar parses it as a GUID.
        /// </summary>
        public string ID { get; set; } = String.Empty;
        public string Modulo { get; set; } = String.Empty;
        public string Build { get; set; } = String.Empty;
        public string Mensagem_Admin_HTML { get; set; } = String.Empty;
        #endregion

        #region Construtores

        public clsCALTARIX_Restricao_Build_Exec(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsCALTARIX_Restricao_Build_Exec(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsCALTARIX_Restricao_Build_Exec(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Load

        /// <summary>
        /// Loads by ID and returns true when a row came back, or false with fields unchanged.
        /// </summary>
        public bool Carregar()
        {
            bool bRetorno = false;
            Stored_Procedure objSP;

            // ID must parse as a GUID, or Guid.Parse throws outside the try below.
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            objSP = new Stored_Procedure("sp_clsClasse_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, System.Guid.Parse(this.ID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Looks a restriction up by the module and build pair. A match replaces ID with the found
        /// key, so a later Carregar reads the same record.
        /// </summary>
        public bool Carregar_Por_BUILD()
        {
            bool bRetorno = false;
            Stored_Procedure objSP;

            // Trim runs first, so a null Modulo throws NullReferenceException instead of the field
            // exception.
            if (Modulo.Trim().IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Modulo"));

            // The checks run in order, so a blank Modulo is reported before Build is looked at.
            if (Build.Trim().IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("BUILD"));

            objSP = new Stored_Procedure("sp_clsCALTARIX_Restricao_Build_Exec_Carregar_Por_BUILD");
            // The check trims, but the values are sent untrimmed, so surrounding spaces reach the
            // procedure.
            objSP.Adicionar_Parametro("@crsbd_modulo", System.Data.SqlDbType.VarChar, Modulo, false);
            objSP.Adicionar_Parametro("@crsbd_build", System.Data.SqlDbType.VarChar, Build, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// ToString on a DBNull column yields an empty string, so a missing message becomes "" and
        /// does not throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["crsbd_id"].ToString();
            this.Modulo = dsQry.Tables[0].Rows[0]["crsbd_modulo"].ToString();
            this.Build = dsQry.Tables[0].Rows[0]["crsbd_build"].ToString();
            this.Mensagem_Admin_HTML = dsQry.Tables[0].Rows[0]["crsbd_admin_msg"].ToString();
        }

        #endregion

    }
    #endregion

    #region Token Simplificado

    /// <summary>
    /// Session access token keyed by a client-made GUID.
    /// </summary>
    public class clsCALTARIX_Token : ClasseBase
    {
        #region Propriedades

        private string myID = String.Empty;
        /// <summary>
        /// Inserir overwrites this with a new GUID; set it by hand only to load or use an existing
        /// token.
        /// </summary>
        public string ID 
        { 
            get { return myID; } 
            set { myID = value; } 
        }

        private DateTime myData_Emissao = DateTime.MinValue;
        /// <summary>
        /// Read-only and filled only by Carregar, so it stays DateTime.MinValue after an Inserir
        /// alone.
        /// </summary>
        public DateTime Data_Emissao { get => myData_Emissao; }

        private DateTime myData_Validade = DateTime.MinValue;
        /// <summary>
        /// The one date the caller sets; Inserir sends it as the validity.
        /// </summary>
        public DateTime Data_Validade { get => myData_Validade; set => myData_Validade = value; }

        private DateTime myData_Revogacao = DateTime.MinValue;
        /// <summary>
        /// Read-only; DateTime.MinValue means no revocation was loaded.
        /// </summary>
        public DateTime Data_Revogacao { get => myData_Revogacao; }

        /// <summary>
        /// The issuing session key, filled only by Carregar or the Sessao setter.
        /// </summary>
        private string myToken_emissao_sessa_id = String.Empty;
        private clsSessao myToken_Sessao = null;
        public clsSessao Sessao
        {
            get
            {
                // Lazy load like the other related objects, but built with myUsuario, not the
                // session.
                if (myToken_Sessao == null && myToken_emissao_sessa_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myToken_Sessao = new clsSessao(myUsuario, myConexao);
                        myToken_Sessao.ID = myToken_emissao_sessa_id;
                        myToken_Sessao.Carregar();
                    }
                    else
                    {
                        myToken_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myToken_Sessao.ID = myToken_emissao_sessa_id;
                        myToken_Sessao.Carregar();
                        myToken_Sessao.Conexao.Fechar();
                    }
                }
                return myToken_Sessao;
            }

            set
            {
                myToken_Sessao = value;
                // Null is accepted and clears the key, so the getter then returns null without
                // loading.
                myToken_emissao_sessa_id = this.myToken_Sessao?.ID;
            }
        }

        private string myToken_cuse_fkey = String.Empty;
        private clsUsuario myUsuario_Token = null;
        /// <summary>
        /// Loads the token's user on first read and caches it; the user object is built with a
        /// connection or connection string only, without a session.
        /// </summary>
        public clsUsuario Usuario
        {
            get
            {
                if (myUsuario_Token == null && myToken_cuse_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Token = new clsUsuario(myConexao);
                        myUsuario_Token.ID = myToken_cuse_fkey;
                        myUsuario_Token.Carregar();
                    }
                    else
                    {
                        myUsuario_Token = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Token.ID = myToken_cuse_fkey;
                        myUsuario_Token.Carregar();
                        myUsuario_Token.Conexao.Fechar();
                    }
                }
                return myUsuario_Token;
            }

            set
            {
                myUsuario_Token = value;
                // Inserir reads the user's ID through the object, so assigning through this setter
                // is the way to give a new token its user.
                myToken_cuse_fkey = this.myUsuario_Token?.ID;
            }
        }

        private bool myLogon_Interativo = false;
        /// <summary>
        /// The interactive and background flags are independent booleans, both sent as Bit; nothing
        /// here stops both being true.
        /// </summary>
        public bool Logon_Interativo { get => myLogon_Interativo; set => myLogon_Interativo = value; }

        private bool myLogon_Background = false;
        public bool Logon_Background { get => myLogon_Background; set => myLogon_Background = value; }

        /// <summary>
        /// Int64.MinValue stands for a checksum not yet loaded; only Carregar sets it.
        /// </summary>
        private long myChecksum = Int64.MinValue;
        /// <summary>
        /// Read-only; it changes only when Carregar reads the stored value.
        /// </summary>
        public long Checksum { get => myChecksum; }

        #endregion

        #region Construtores

        public clsCALTARIX_Token(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsCALTARIX_Token(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsCALTARIX_Token(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Save

        private void Salvar()
        {
        }

        /// <summary>
        /// Data_Emissao, Data_Revogacao and Checksum are not set here; calling Carregar after
        /// Inserir is what fills them from the stored row.
        /// </summary>
        public void Inserir()
        {
            // A new GUID is made on every call, so calling Inserir twice tries two different rows
            // and the earlier ID is lost.
            myID = System.Guid.NewGuid().ToString();

            Stored_Procedure objSP = null;
            objSP = new Stored_Procedure("sp_clsCALTARIX_Token_Inserir");
            // The freshly made GUID text always parses back, so this Guid.Parse cannot fail.
            objSP.Adicionar_Parametro("@token_id", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myID), false);
            objSP.Adicionar_Parametro("@token_validade", System.Data.SqlDbType.DateTime, this.Data_Validade, false);
            // The issuing session is the one this object was built with, not the Sessao property
            // of the token.
            objSP.Adicionar_Parametro("@token_emissao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            // The user must be set through the Usuario property first; only the loaded object is
            // read here, not myToken_cuse_fkey.
            objSP.Adicionar_Parametro("@token_cuse_fkey", System.Data.SqlDbType.Char, this.myUsuario_Token.ID, false);
            objSP.Adicionar_Parametro("@token_interativo", System.Data.SqlDbType.Bit, myLogon_Interativo, false);
            objSP.Adicionar_Parametro("@token_bakground", System.Data.SqlDbType.Bit, myLogon_Background, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The loaded flag is set only after the procedure returns without error.
                this.myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion


        #region Load

        /// <summary>
        /// Returns true when the token row exists, filling every field; otherwise false with fields
        /// left as they were.
        /// </summary>
        public bool Carregar()
        {
            bool bRetorno = false;
            Stored_Procedure objSP;

            // Blank ID throws; an ID that is not a GUID throws from Guid.Parse outside the try.
            if (String.IsNullOrWhiteSpace(this.myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            objSP = new Stored_Procedure("sp_clsCALTARIX_Token_Carregar_ID");
            objSP.Adicionar_Parametro("@token_id", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["token_id"].ToString();
            // Issue and validity dates go through Convert.ToDateTime, which throws on DBNull, so
            // these columns must be present.
            this.myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["token_emissao"]);
            this.myData_Validade = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["token_validade"]);

            // A null revogacao column gives an empty string here, so the date stays
            // DateTime.MinValue, which means not revoked.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["token_revogacao"].ToString()))
                this.myData_Revogacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["token_revogacao"]);
            else
                this.myData_Revogacao = DateTime.MinValue;

            this.myToken_emissao_sessa_id = dsQry.Tables[0].Rows[0]["token_emissao_sessa_id"].ToString();
            // Clearing both caches makes Sessao and Usuario reload for the keys just read.
            this.myToken_Sessao = null;
            this.myToken_cuse_fkey = dsQry.Tables[0].Rows[0]["token_cuse_fkey"].ToString();
            this.myUsuario_Token = null;
            this.myLogon_Interativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["token_interativo"]);
            this.myLogon_Background = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["token_bakground"]);
            // Replaces the Int64.MinValue placeholder with the stored checksum.
            this.myChecksum = Convert.ToInt64(dsQry.Tables[0].Rows[0]["token_checksum"]);

        }

        #endregion

        /// <summary>
        /// Returns the DataSet when the first table has rows, otherwise null; errors here are not
        /// translated.
        /// </summary>
        public System.Data.DataSet Gerar_Token(string sSQL_Host, string sSQL_Database, string sSQL_User, string sSQL_Pass)
        {
            string sBoletosXML = String.Empty;

            // The token must have an ID, from Inserir or set by hand, before a token can be made.
            if (String.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Token_Gerar_Token");
            // An ID that is not a GUID throws here, outside any try, so that error is not
            // translated.
            objSP.Adicionar_Parametro("@token_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            objSP.Adicionar_Parametro("@SQL_Host", System.Data.SqlDbType.VarChar, sSQL_Host, false);
            objSP.Adicionar_Parametro("@SQL_Database", System.Data.SqlDbType.VarChar, sSQL_Database, false);
            objSP.Adicionar_Parametro("@SQL_User", System.Data.SqlDbType.VarChar, sSQL_User, false);
            objSP.Adicionar_Parametro("@SQL_Pass", System.Data.SqlDbType.VarChar, sSQL_Pass, false);

            // Unlike the other loads this call passes no return-type argument; the result is still
            // read from Retorno_DataSet below.
            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The DataSet is handed back undisposed, so the caller owns it and must dispose
                // it.
                return objSP.Retorno_DataSet;
            }

            // No rows gives null rather than an empty DataSet, so callers must check for null.
            return null;
        }
    }
    #endregion

    #endregion
}
