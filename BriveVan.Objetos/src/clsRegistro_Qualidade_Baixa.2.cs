/*
 * Represents one write-off record tied to a quality record. It holds up to five foreign keys as
 * strings and turns each into a loaded object the first time it is read. Each reference property
 * pairs a key field with a cached object. The setter updates both, while _Carregar_Campos
 * overwrites the keys from a database row and clears the caches so later reads fetch fresh
 * objects. Tipo_Baixa classifies the record by which keys are filled, in a fixed order. Carregar
 * needs ID set to a GUID string, and Inserir needs the quality record key set.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsRegistro_Qualidade_Baixa : ClasseBase
    {
        /// <summary>
        /// Exposes the raw key without triggering a database load; it is empty when no quality
        /// record is linked.
        /// </summary>
        public string Registro_Qualidade_ID { get => myRqdd_rrqd_fkey; }
        public clsRegistro_Qualidade Registro_Qualidade
        {
            get
            {
                // Loads at most once per cached value: a cached object or a blank key skips the
                // database, and a blank key makes the getter return null.
                if (myRegistro_Qualidade == null && !myRqdd_rrqd_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is passed to the child so the load runs on it. Otherwise
                    // the child builds its own connection from the connection string, and that
                    // connection is closed right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                    }
                }

                // Later reads return this same instance until the setter or _Carregar_Campos
                // replaces or clears it.
                return myRegistro_Qualidade;
            }
            set
            {
                // Keeps key and cache in step: assigning null clears the key to empty, so the
                // getter then returns null and Tipo_Baixa stops treating this link as present.
                myRegistro_Qualidade = value;
                if (value != null)
                    myRqdd_rrqd_fkey = myRegistro_Qualidade.ID;
                else
                    myRqdd_rrqd_fkey = String.Empty;
            }
        }

        public string Nota_Fiscal_Propria_Item_ID { get => myRqdd_fiot_fkey; }
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // Same lazy-load pattern as Registro_Qualidade, but the child object is addressed
                // through Pkey instead of ID.
                if (myNota_Fiscal_Propria_Item == null && !myRqdd_fiot_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;
                if (value != null)
                    myRqdd_fiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
                else
                    myRqdd_fiot_fkey = String.Empty;
            }
        }

        public string Ordem_Producao_ID { get => myRqdd_pror_fkey; }
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                if (myOrdem_Producao == null && !myRqdd_pror_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                if (value != null)
                    myRqdd_pror_fkey = myOrdem_Producao.Pkey;
                else
                    myRqdd_pror_fkey = String.Empty;
            }
        }
        
        /// <summary>
        /// A filled exit warehouse key only counts in Tipo_Baixa when the exit movement type key is
        /// also filled.
        /// </summary>
        public string Almoxarifado_Saida_ID { get => myRqdd_almx_saida_fkey; }
        public clsAlmoxarifado Almoxarifado_Saida
        {
            get
            {
                if (myAlmoxarifado_Saida == null && !myRqdd_almx_saida_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

                return myAlmoxarifado_Saida;
            }
            set
            {
                myAlmoxarifado_Saida = value;
                if (value != null)
                    myRqdd_almx_saida_fkey = myAlmoxarifado_Saida.Pkey;
                else
                    myRqdd_almx_saida_fkey = String.Empty;
            }
        }
        
        /// <summary>
        /// Returns the key behind Tipo_Movimento_Saida, not a separate movement type.
        /// </summary>
        public string Tipo_Movimento_ID { get => myRqdd_moty_saida_fkey; }
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            get
            {
                if (myTipo_Movimento_Saida == null && !myRqdd_moty_saida_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

                return myTipo_Movimento_Saida;
            }
            set
            {
                myTipo_Movimento_Saida = value;
                if (value != null)
                    myRqdd_moty_saida_fkey = myTipo_Movimento_Saida.Pkey;
                else
                    myRqdd_moty_saida_fkey = String.Empty;
            }
        }

        public  eTipo_Baixa Tipo_Baixa
        {
            get
            {
                // The checks run in order and the first match wins. Example: with the fiot and
                // pror keys both filled and a quality record whose Registro_Ocorrencia is false,
                // the result is NF_Devolucao. With only the almx key filled and the moty key
                // empty, it is Sucata_Sem_Movimento. Reading Registro_Qualidade here can load it
                // from the database.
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
        /// <summary>
        /// Desconhecido is the enum's zero value, and the Tipo_Baixa getter never returns it.
        /// </summary>
        public enum eTipo_Baixa
        {
            Desconhecido = 0,
            Registro_Ocorrencia_Simples = 1,
            NF_Devolucao = 2,
            Sucata_Com_Movimento = 3,
            Sucata_Sem_Movimento = 4,
            OP_Retrabalho = 5
        }

        /// <summary>
        /// Empty until Inserir stores the returned key, a caller assigns it, or _Carregar_Campos
        /// reads it from the row.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Each foreign key starts as an empty string beside a null cache, so IsNullOrWhiteSpace
        /// treats an unlinked reference and a cleared one alike.
        /// </summary>
        private string myRqdd_rrqd_fkey = string.Empty;
        private clsRegistro_Qualidade myRegistro_Qualidade = null;
        
        private string myRqdd_fiot_fkey = string.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        
        private string myRqdd_pror_fkey = string.Empty;
        private clsOrdem_Producao myOrdem_Producao = null;
        
        private string myRqdd_almx_saida_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado_Saida = null;
        private string myRqdd_moty_saida_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento_Saida = null;

        /// <summary>
        /// int.MinValue marks that no rework sequence is set, and _Carregar_Campos maps a database
        /// NULL to it. Callers should test for it before using the number.
        /// </summary>
        public int Sequencia_Retrabalho { get; set; } = int.MinValue;

        public clsRegistro_Qualidade_Baixa() : base()
        {
        }
        public clsRegistro_Qualidade_Baixa(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsRegistro_Qualidade_Baixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsRegistro_Qualidade_Baixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
            
        }

        /// <summary>
        /// Refuses to insert without a quality record key, raising the translated missing-field
        /// error. The object is then marked loaded without reading any other field back from the
        /// database.
        /// </summary>
        public void Inserir()
        {
            if (String.IsNullOrWhiteSpace(myRqdd_rrqd_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("RQ"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsClasse_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@campo", SqlDbType.VarChar, myRqdd_rrqd_fkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The procedure's return value is stored as its string form in ID, replacing any
                // earlier value.
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                // Any failure from the procedure call is rethrown through Erros.Traduzir_Erro, so
                // callers receive the translated exception.
                throw Erros.Traduzir_Erro(ex);
            }
        }
        
        /// <summary>
        /// Returns true and overwrites every field when the procedure returns at least one row.
        /// With no rows it returns false and leaves the current fields and cached objects as they
        /// were.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsRegistro_Qualidade_Baixa_Carregar_ID");
            // Guid.Parse runs before the try block, so an ID that is not a GUID string raises
            // FormatException without going through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@rqdd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table of the returned DataSet is read, and it must exist or indexing
            // it throws.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            
            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the row count has been captured, since nothing else
            // keeps a reference to it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return blnRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table. DBNull columns become empty strings through
        /// ToString, so a NULL foreign key reads as unlinked. Every cache is reset to null so the
        /// next getter call reloads against the new key rather than returning an object for the old
        /// one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["rqdd_pkey"].ToString();
            myRqdd_rrqd_fkey = dsQry.Tables[0].Rows[0]["rqdd_rrqd_fkey"].ToString();
            myRegistro_Qualidade = null;
            
            myRqdd_fiot_fkey = dsQry.Tables[0].Rows[0]["rqdd_fiot_fkey"].ToString();
            myNota_Fiscal_Propria_Item = null;
            
            myRqdd_pror_fkey = dsQry.Tables[0].Rows[0]["rqdd_pror_fkey"].ToString();
            myOrdem_Producao = null;
            
            myRqdd_almx_saida_fkey = dsQry.Tables[0].Rows[0]["rqdd_almx_saida_fkey"].ToString();
            myAlmoxarifado_Saida = null;
            myRqdd_moty_saida_fkey = dsQry.Tables[0].Rows[0]["rqdd_moty_saida_fkey"].ToString();
            myTipo_Movimento_Saida = null;
            
            // Example: a NULL rqdd_sequencia_retrabalho gives int.MinValue, while a stored 3 gives
            // 3 after Convert.ToInt32.
            if (!dsQry.Tables[0].Rows[0]["rqdd_sequencia_retrabalho"].Equals(DBNull.Value))
                Sequencia_Retrabalho = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rqdd_sequencia_retrabalho"]);
            else
                Sequencia_Retrabalho = int.MinValue;
            
        }
    }
}
