/*
 * Represents one disposal record for a quality record and reads it back from the database by GUID
 * key. Each linked entity (quality record, own-invoice item, production order, outgoing warehouse,
 * movement type) is held as a string key plus a cached object. The property getter loads that
 * object on first access, and the setter keeps the key in step with it. After Carregar finds a
 * row, _Carregar_Campos fills every key and clears every cache, so later getter calls load fresh
 * objects. Tipo_Baixa is not stored; it derives the kind of disposal from which keys are filled.
 */
using System;
using System.Data;
using EVRANO;
using EVRANO.ConexaoSqlClient;
using CALTARIX.Std.Extensions;
using CALTARIX.UI;
using CALTARIX.Exceptions;
using System.Xml.Serialization;
using CALTARIX.NFe.Schemas;
using CALTARIX.Sistema.Lib.Consulta_SEFAZ;
using CALTARIX.Sistema.Lib.Emissao_NFe;

namespace BriveVan.Objetos
{
    public class clsRegistro_Qualidade_Baixa : ClasseBase
    {
        /// <summary>
        /// Tipo_Baixa returns every member of this enum except Desconhecido.
        /// </summary>
        public enum eTipo_Baixa { Desconhecido = 0, Registro_Ocorrencia_Simples, NF_Devolucao, Sucata_Com_Movimento, Sucata_Sem_Movimento, OP_Retrabalho }

        #region Propriedades
        /// <summary>
        /// Holds the record key as text; Carregar parses it as a GUID.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Registro_Qualidade_ID => myRqdd_rrqd_fkey;
        /// <summary>
        /// Key of the linked quality record, where empty means none. Registro_Qualidade_ID exposes
        /// it read-only, so it changes only through the Registro_Qualidade setter or a load.
        /// </summary>
        private string myRqdd_rrqd_fkey = string.Empty;
        public clsRegistro_Qualidade Registro_Qualidade
        {
            get
            {
                // Loads at most once per key, because the cache stays filled until the setter or
                // _Carregar_Campos replaces it. An empty or whitespace key yields null without
                // touching the database.
                if (myRegistro_Qualidade == null && !myRqdd_rrqd_fkey.IsNullOrWhiteSpace())
                {
                    // With an open shared connection the child object reuses it and leaves it
                    // open. Otherwise the child gets its own connection built from the connection
                    // string, which is closed right after Carregar. The Carregar result is not
                    // checked, so a key with no matching row still yields a non-null object.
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
                        myRegistro_Qualidade.Conexao.Fechar();
                    };
                };

                return myRegistro_Qualidade;
            }
            set
            {
                myRegistro_Qualidade = value;

                // Assigning an object copies its ID into the key. Assigning null clears the key,
                // which also changes what Tipo_Baixa returns.
                if (value != null)
                    myRqdd_rrqd_fkey = myRegistro_Qualidade.ID;
                else
                    myRqdd_rrqd_fkey = string.Empty;
            }
        }
        private clsRegistro_Qualidade myRegistro_Qualidade = null;
        public string Nota_Fiscal_Propria_Item_ID => myRqdd_fiot_fkey;
        private string myRqdd_fiot_fkey = string.Empty;
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // Same lazy load and connection handling as Registro_Qualidade, but the child is
                // keyed through Pkey.
                if (myNota_Fiscal_Propria_Item == null && !myRqdd_fiot_fkey.IsNullOrWhiteSpace())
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
                    };
                };

                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;

                if (value != null)
                    myRqdd_fiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
                else
                    myRqdd_fiot_fkey = string.Empty;
            }
        }
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        public string Ordem_Producao_ID => myRqdd_pror_fkey;
        private string myRqdd_pror_fkey = string.Empty;
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                // Same lazy load pattern, keyed through the production order's Pkey; a filled key
                // here makes Tipo_Baixa report OP_Retrabalho unless an earlier check wins.
                if (myOrdem_Producao == null && !myRqdd_pror_fkey.IsNullOrWhiteSpace())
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
                    };
                };

                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;

                if (value != null)
                    myRqdd_pror_fkey = myOrdem_Producao.Pkey;
                else
                    myRqdd_pror_fkey = string.Empty;
            }
        }
        private clsOrdem_Producao myOrdem_Producao = null;
        public string Almoxarifado_Saida_ID => myRqdd_almx_saida_fkey;
        private string myRqdd_almx_saida_fkey = string.Empty;
        public clsAlmoxarifado Almoxarifado_Saida
        {
            get
            {
                // Same lazy load pattern for the outgoing warehouse. Its key is only half of the
                // Sucata_Com_Movimento condition in Tipo_Baixa.
                if (myAlmoxarifado_Saida == null && !myRqdd_almx_saida_fkey.IsNullOrWhiteSpace())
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
                    };
                };

                return myAlmoxarifado_Saida;
            }
            set
            {
                myAlmoxarifado_Saida = value;

                if (value != null)
                    myRqdd_almx_saida_fkey = myAlmoxarifado_Saida.Pkey;
                else
                    myRqdd_almx_saida_fkey = string.Empty;
            }
        }
        private clsAlmoxarifado myAlmoxarifado_Saida = null;
        public string Tipo_Movimento_ID => myRqdd_moty_saida_fkey;
        private string myRqdd_moty_saida_fkey = string.Empty;
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            get
            {
                // Same lazy load pattern for the outgoing movement type, which is the other half
                // of the Sucata_Com_Movimento condition.
                if (myTipo_Movimento_Saida == null && !myRqdd_moty_saida_fkey.IsNullOrWhiteSpace())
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
                    };
                };

                return myTipo_Movimento_Saida;
            }
            set
            {
                myTipo_Movimento_Saida = value;

                if (value != null)
                    myRqdd_moty_saida_fkey = myTipo_Movimento_Saida.Pkey;
                else
                    myRqdd_moty_saida_fkey = string.Empty;
            }
        }
        private clsTipo_Movimento myTipo_Movimento_Saida = null;
        /// <summary>
        /// int.MinValue marks that no rework sequence is set; _Carregar_Campos writes it back when
        /// the column is NULL.
        /// </summary>
        public int Sequencia_Retrabalho { get; set; } = int.MinValue;
        /// <summary>
        /// Checks run in a fixed order and the first match wins, so a record with both an invoice
        /// item key and a production order key is NF_Devolucao. Example: with no occurrence flag,
        /// empty invoice and order keys, a warehouse key set and an empty movement key, the result
        /// is Sucata_Sem_Movimento, because Sucata_Com_Movimento needs both keys.
        /// </summary>
        public eTipo_Baixa Tipo_Baixa
        {
            get
            {
                // Reading Registro_Qualidade here can trigger its lazy database load.
                if (Registro_Qualidade != null && Registro_Qualidade.Registro_Ocorrencia)
                    return eTipo_Baixa.Registro_Ocorrencia_Simples;
                else if (!myRqdd_fiot_fkey.IsNullOrWhiteSpace())
                    return eTipo_Baixa.NF_Devolucao;
                else if (!myRqdd_pror_fkey.IsNullOrWhiteSpace())
                    return eTipo_Baixa.OP_Retrabalho;
                else if (!myRqdd_almx_saida_fkey.IsNullOrWhiteSpace() && !myRqdd_moty_saida_fkey.IsNullOrWhiteSpace())
                    return eTipo_Baixa.Sucata_Com_Movimento;
                else
                    return eTipo_Baixa.Sucata_Sem_Movimento;
            }
        }
        #endregion
        #region Construtores
        /// <summary>
        /// Passes a null session to the base class.
        /// </summary>
        public clsRegistro_Qualidade_Baixa() : base(null) { }
        public clsRegistro_Qualidade_Baixa(clsSessao objSessao) : base(objSessao) { }
        public clsRegistro_Qualidade_Baixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRegistro_Qualidade_Baixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region Métodos
        private void Salvar() { }
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myRqdd_rrqd_fkey))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("RQ"));

            Stored_Procedure oCmd = new Stored_Procedure("sp_clsClasse_Inserir");
            oCmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            oCmd.Adicionar_Parametro("@campo", SqlDbType.VarChar, myRqdd_rrqd_fkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oCmd);

                ID = oCmd.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception ex)
            {
                // Any failure inside the try, including ToString on the return value, is rethrown
                // through Traduzir_Erro.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            };
        }
        /// <summary>
        /// Returns true when the procedure yields at least one row, and only the first row is read.
        /// When no row comes back, all fields keep their previous values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oCmd = new Stored_Procedure("sp_clsRegistro_Qualidade_Baixa_Carregar_ID");
            // ID must be GUID text; Guid.Parse throws FormatException for anything else. This call
            // sits outside the try, so that error does not pass through Traduzir_Erro.
            oCmd.Adicionar_Parametro("@rqdd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oCmd, ConexaoSqlClient.eTipo_Retorno_SP.Dados);
            }
            catch (Exception oErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(oErro);
            };

            if (oCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oCmd.Retorno_DataSet);
            };

            bool fRetorno = (oCmd.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed only after its row has been copied into the fields.
            oCmd.Retorno_DataSet.Dispose();
            oCmd = null;

            return fRetorno;
        }
        /// <summary>
        /// Expects at least one row in the first table, which Carregar checks before calling.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["rqdd_pkey"].ToString();
            myRqdd_rrqd_fkey = dsQry.Tables[0].Rows[0]["rqdd_rrqd_fkey"].ToString();
            // Each cached object is cleared right after its key is written, so the matching getter
            // reloads for the new key instead of returning the old object. DBNull.ToString() gives
            // an empty string, so NULL key columns become empty keys that the getters and
            // Tipo_Baixa treat as absent.
            myRegistro_Qualidade = null;
            myRqdd_fiot_fkey = dsQry.Tables[0].Rows[0]["rqdd_fiot_fkey"].ToString();
            myNota_Fiscal_Propria_Item = null;
            myRqdd_pror_fkey = dsQry.Tables[0].Rows[0]["rqdd_pror_fkey"].ToString();
            myOrdem_Producao = null;
            myRqdd_almx_saida_fkey = dsQry.Tables[0].Rows[0]["rqdd_almx_saida_fkey"].ToString();
            myAlmoxarifado_Saida = null;
            myRqdd_moty_saida_fkey = dsQry.Tables[0].Rows[0]["rqdd_moty_saida_fkey"].ToString();
            myTipo_Movimento_Saida = null;

            // A NULL column maps back to the int.MinValue sentinel; any other value goes through
            // Convert.ToInt32.
            if (!dsQry.Tables[0].Rows[0]["rqdd_sequencia_retrabalho"].Equals(DBNull.Value))
                Sequencia_Retrabalho = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["rqdd_sequencia_retrabalho"]);
            else
                Sequencia_Retrabalho = int.MinValue;
        }
        #endregion
    }
}
