/*
 * Represents one write-off record tied to a quality record. It keeps five foreign keys as strings
 * (quality record, own-invoice item, production order, output warehouse and movement type), and
 * each key is exposed both as a read-only ID and as an object loaded lazily from the database.
 * Tipo_Baixa works out the kind of write-off from which keys are filled in. Carregar reads the row
 * by ID through a stored procedure, and _Carregar_Campos copies its columns into the keys and
 * clears every cached object so the getters reload from the new keys. Inserir requires the quality
 * record key and stores the procedure's return value as ID.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The session, connection and loaded flag used below (mySessao, myConexao, myCarregado) are
    /// not declared here and are inherited from ClasseBase.
    /// </summary>
    public class clsRegistro_Qualidade_Baixa : ClasseBase
    {
        /// <summary>
        /// Enumeração usado para descrever os tipos de baixa que podem ser aplicados para os registros de acordo com os preenchimentos de campo. Utilizado para a rotina de gestão de fator de qualidade.
        /// </summary>
        public enum eTipo_Baixa
        {
            /// <summary>
            /// Default value of the enum; the Tipo_Baixa getter never returns it, because every
            /// path ends in one of the other five members.
            /// </summary>
            Desconhecido = 0,
            ///<summary>
            ///Descrição: Registro de Ocorrência. Aplicado quando o registro de qualidade é marcado como registro de ocorrência.
            ///</summary>
            Registro_Ocorrencia_Simples = 1,
            ///<summary>
            ///Descrição: NF de Devolução. Aplicado quando há o preenchimento do campo de Nota Fiscal Própria Item.
            ///</summary>
            NF_Devolucao = 2,
            ///<summary>
            ///Descrição: Sucata com movimento. Aplicado quando há o preenchimento dos campos Almoxarifado de Saída e Tipo de Movimento de Saída.
            ///</summary>
            Sucata_Com_Movimento = 3,
            ///<summary>
            ///Descrição: Sucata sem movimento. Aplicado quando não há preenchimento de ambos, Almoxarifado de Saída e Tipo de Movimento de Saída.
            ///</summary>
            Sucata_Sem_Movimento = 4,
            ///<summary>
            ///Descrição: Retrabalho de OP. Aplicado quando há o preenchimento da Ordem de Produção, independente da sequência.
            ///</summary>
            OP_Retrabalho = 5,
        }

        /// <summary>
        /// Passes a null session to the base class, so lazily loaded objects created later also
        /// receive a null session.
        /// </summary>
        public clsRegistro_Qualidade_Baixa() : base(null)
        {

        }

        public clsRegistro_Qualidade_Baixa(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsRegistro_Qualidade_Baixa(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// With a shared connection that is open, the lazy getters load related objects on that
        /// same connection rather than opening their own.
        /// </summary>
        public clsRegistro_Qualidade_Baixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Carregar parses this text with Guid.Parse, so it must hold GUID text before loading;
        /// Inserir and _Carregar_Campos overwrite it.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Backing key for Registro_Qualidade_ID. Outside code cannot set it directly; it changes
        /// only through the Registro_Qualidade setter or when a row is loaded.
        /// </summary>
        private string myRqdd_rrqd_fkey = string.Empty;
        private clsRegistro_Qualidade myRegistro_Qualidade;
        public string Registro_Qualidade_ID
        {
            get
            {
                return myRqdd_rrqd_fkey;
            }
        }
        public clsRegistro_Qualidade Registro_Qualidade
        {
            // Loads only when nothing is cached and the key is not blank, so a blank key returns
            // null. If the connection is open it is reused; otherwise a new object is built from
            // the connection string and its connection is closed after loading. The result is
            // cached until the setter or _Carregar_Campos replaces or clears it.
            get
            {
                if (myRegistro_Qualidade == null)
                {
                    if (!myRqdd_rrqd_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myRegistro_Qualidade = new clsRegistro_Qualidade(mySessao, myConexao);
                            myRegistro_Qualidade.ID = myRqdd_rrqd_fkey;
                            myRegistro_Qualidade.Carregar();
                        }
                        else
                        {
                            myRegistro_Qualidade = new clsRegistro_Qualidade(mySessao, myConexao.String_Conexao);
                            myRegistro_Qualidade.ID = myRqdd_rrqd_fkey;
                            myRegistro_Qualidade.Carregar();
                            // Closes the connection that this object opened for the load, so it
                            // does not stay open after the getter returns.
                            myRegistro_Qualidade.Conexao.Fechar();
                        }
                    }
                }
                return myRegistro_Qualidade;
            }
            set
            {
                myRegistro_Qualidade = value;
                if (value != null)
                {
                    // The key is copied from the object's ID when it is assigned, so a later
                    // change to that object's ID does not reach this key. Assigning null clears
                    // both the object and the key.
                    myRqdd_rrqd_fkey = myRegistro_Qualidade.ID;
                }
                else
                {
                    myRqdd_rrqd_fkey = string.Empty;
                }
            }
        }


        private string myRqdd_fiot_fkey = string.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item;
        public string Nota_Fiscal_Propria_Item_ID
        {
            get
            {
                return myRqdd_fiot_fkey;
            }
        }
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            // Same lazy-load pattern as Registro_Qualidade, but the key is matched against the
            // item's Pkey.
            get
            {
                if (myNota_Fiscal_Propria_Item == null)
                {
                    if (!myRqdd_fiot_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                            myNota_Fiscal_Propria_Item.Pkey = myRqdd_fiot_fkey;
                            myNota_Fiscal_Propria_Item.Carregar();
                        }
                        else
                        {
                            myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                            myNota_Fiscal_Propria_Item.Pkey = myRqdd_fiot_fkey;
                            myNota_Fiscal_Propria_Item.Carregar();
                            myNota_Fiscal_Propria_Item.Conexao.Fechar();
                        }
                    }
                }
                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;
                if (value != null)
                {
                    // Keeps the key in step with the assigned item; a non-blank key here makes
                    // Tipo_Baixa report NF_Devolucao unless the quality record is an occurrence.
                    myRqdd_fiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
                }
                else
                {
                    myRqdd_fiot_fkey = string.Empty;
                }
            }
        }

        private string myRqdd_pror_fkey = string.Empty;
        private clsOrdem_Producao myOrdem_Producao;
        public string Ordem_Producao_ID
        {
            get
            {
                return myRqdd_pror_fkey;
            }
        }
        public clsOrdem_Producao Ordem_Producao
        {
            // Same lazy-load pattern, using the production order's Pkey.
            get
            {
                if (myOrdem_Producao == null)
                {
                    if (!myRqdd_pror_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                            myOrdem_Producao.Pkey = myRqdd_pror_fkey;
                            myOrdem_Producao.Carregar();
                        }
                        else
                        {
                            myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                            myOrdem_Producao.Pkey = myRqdd_pror_fkey;
                            myOrdem_Producao.Carregar();
                            myOrdem_Producao.Conexao.Fechar();
                        }
                    }
                }
                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                if (value != null)
                {
                    myRqdd_pror_fkey = myOrdem_Producao.Pkey;
                }
                else
                {
                    myRqdd_pror_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Int32.MinValue stands for "no sequence" and matches a database null in _Carregar_Campos.
        /// Tipo_Baixa does not read this value.
        /// </summary>
        public int Sequencia_Retrabalho { get; set; } = Int32.MinValue;

        private string myRqdd_almx_saida_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado_Saida;
        public string Almoxarifado_Saida_ID
        {
            get
            {
                return myRqdd_almx_saida_fkey;
            }
        }
        public clsAlmoxarifado Almoxarifado_Saida
        {
            // Same lazy-load pattern, using the warehouse's Pkey.
            get
            {
                if (myAlmoxarifado_Saida == null)
                {
                    if (!myRqdd_almx_saida_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAlmoxarifado_Saida = new clsAlmoxarifado(mySessao, myConexao);
                            myAlmoxarifado_Saida.Pkey = myRqdd_almx_saida_fkey;
                            myAlmoxarifado_Saida.Carregar();
                        }
                        else
                        {
                            myAlmoxarifado_Saida = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                            myAlmoxarifado_Saida.Pkey = myRqdd_almx_saida_fkey;
                            myAlmoxarifado_Saida.Carregar();
                            myAlmoxarifado_Saida.Conexao.Fechar();
                        }
                    }
                }
                return myAlmoxarifado_Saida;
            }
            set
            {
                myAlmoxarifado_Saida = value;
                if (value != null)
                {
                    myRqdd_almx_saida_fkey = myAlmoxarifado_Saida.Pkey;
                }
                else
                {
                    myRqdd_almx_saida_fkey = string.Empty;
                }
            }
        }

        private string myRqdd_moty_saida_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento_Saida;
        public string Tipo_Movimento_ID
        {
            get
            {
                return myRqdd_moty_saida_fkey;
            }
        }
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            // Same lazy-load pattern for the movement type. Its key is exposed as
            // Tipo_Movimento_ID.
            get
            {
                if (myTipo_Movimento_Saida == null)
                {
                    if (!myRqdd_moty_saida_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao);
                            myTipo_Movimento_Saida.Pkey = myRqdd_moty_saida_fkey;
                            myTipo_Movimento_Saida.Carregar();
                        }
                        else
                        {
                            myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                            myTipo_Movimento_Saida.Pkey = myRqdd_moty_saida_fkey;
                            myTipo_Movimento_Saida.Carregar();
                            myTipo_Movimento_Saida.Conexao.Fechar();
                        }
                    }
                }
                return myTipo_Movimento_Saida;
            }
            set
            {
                myTipo_Movimento_Saida = value;
                if (value != null)
                {
                    myRqdd_moty_saida_fkey = myTipo_Movimento_Saida.Pkey;
                }
                else
                {
                    myRqdd_moty_saida_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Checks the cases in a fixed priority. An occurrence-type quality record wins over
        /// everything, the invoice item key comes next, then the production order key, then
        /// warehouse and movement type together. Example: a blank invoice key, a blank order key, a
        /// filled warehouse and a blank movement type give Sucata_Sem_Movimento, because the
        /// movement case needs both keys.
        /// </summary>
        public eTipo_Baixa Tipo_Baixa
        {
            get
            {
                // Reading Registro_Qualidade may query the database on first access, so this
                // getter can cause a load even though it looks like a plain property.
                if (this.Registro_Qualidade != null && this.Registro_Qualidade.Registro_Ocorrencia)
                {
                    return eTipo_Baixa.Registro_Ocorrencia_Simples;
                }                
                else if (!myRqdd_fiot_fkey.IsNullOrWhiteSpace())
                {
                    return eTipo_Baixa.NF_Devolucao;
                }
                else if (!myRqdd_pror_fkey.IsNullOrWhiteSpace())
                {
                    return eTipo_Baixa.OP_Retrabalho;
                }
                else if (!myRqdd_almx_saida_fkey.IsNullOrWhiteSpace() &&
                         !myRqdd_moty_saida_fkey.IsNullOrWhiteSpace())
                {
                    return eTipo_Baixa.Sucata_Com_Movimento;
                }

                return eTipo_Baixa.Sucata_Sem_Movimento;
            }
        }

        private void Salvar()
        {

        }

        public void Inserir()
        {

            // The quality record key is the only field checked; the other keys may be blank when
            // inserting.
            if (string.IsNullOrWhiteSpace(myRqdd_rrqd_fkey)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("RQ"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsClasse_Inserir");
            // The procedure's return value becomes ID as text once the call succeeds.
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objStored_Procedure.Adicionar_Parametro("@campo", SqlDbType.VarChar, myRqdd_rrqd_fkey);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                ID = objStored_Procedure.Retorno_Valor.ToString();
                // The loaded flag is set only after a successful execution; if the call throws,
                // neither ID nor the flag changes.
                myCarregado = true;
            }
            catch(Exception ex)
            {
                // Any failure from the connection is rethrown after passing through
                // Erros.Traduzir_Erro, so callers see the translated error.
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when the procedure returns at least one row. When no row is found it
        /// returns false and leaves every field, including the cached objects, as it was.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRegistro_Qualidade_Baixa_Carregar_ID");
            // Guid.Parse runs outside the try block, so an ID that is not GUID text throws a
            // FormatException that is not translated.
            objStored_Procedure.Adicionar_Parametro("@rqdd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Executa_SQL_Retorna_Campos);
            }
            catch(Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is used, even if more rows come back.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            Boolean bAchou = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The data set is released after the fields have been copied, so nothing keeps a
            // reference to it.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return bAchou;
        }

        /// <summary>
        /// Expects at least one row in the first table, which Carregar checks before calling.
        /// DBNull.ToString gives an empty string, so null key columns become blank keys that the
        /// lazy getters and Tipo_Baixa treat as not filled.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["rqdd_pkey"].ToString();
            myRqdd_rrqd_fkey = dsQry.Tables[0].Rows[0]["rqdd_rrqd_fkey"].ToString();
            // Each cached object is cleared right after its key is replaced, so the next getter
            // call loads the object that matches the new key instead of returning a stale one.
            myRegistro_Qualidade = null;
            myRqdd_fiot_fkey = dsQry.Tables[0].Rows[0]["rqdd_fiot_fkey"].ToString();
            myNota_Fiscal_Propria_Item = null;
            myRqdd_pror_fkey = dsQry.Tables[0].Rows[0]["rqdd_pror_fkey"].ToString();
            myOrdem_Producao = null;
            myRqdd_almx_saida_fkey = dsQry.Tables[0].Rows[0]["rqdd_almx_saida_fkey"].ToString();
            myAlmoxarifado_Saida = null;
            myRqdd_moty_saida_fkey = dsQry.Tables[0].Rows[0]["rqdd_moty_saida_fkey"].ToString();
            myTipo_Movimento_Saida = null;

            // A null sequence column is mapped back to Int32.MinValue, so a reload of an existing
            // record always sets this property.
            if (!dsQry.Tables[0].Rows[0]["rqdd_sequencia_retrabalho"].Equals(DBNull.Value))
            {
                Sequencia_Retrabalho = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rqdd_sequencia_retrabalho"]);
            }
            else
            {
                Sequencia_Retrabalho = Int32.MinValue;
            }
            
        }
    }
}
