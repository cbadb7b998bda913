/*
 * Maps one cost-centre split row (parent contabilization ID, cost-centre key and percentage) onto
 * an object through stored procedures on the connection kept by ClasseBase. The parent
 * contabilization and the cost centre are kept as string keys, and their objects are loaded lazily
 * on first read. Inserir writes a new row and records the returned ID. Carregar reads one row by
 * ID through _Carregar_Campos. clsTipo_Movimento_Contabilizacao.Adicionar_Centro_de_Custo creates
 * these objects on its own connection, so their inserts share its transaction.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTipo_Movimento_Contabilizacao_CC : ClasseBase
    {
        /// <summary>
        /// On first read, with a non-blank key, this loads the parent and caches it. An open
        /// connection is reused, and otherwise a separate one is opened and then closed.
        /// </summary>
        public clsTipo_Movimento_Contabilizacao Tipo_Movimento_Contabilizacao
        {
            get
            {
                if (myTipo_Movimento_Contabilizacao == null && !myMtacc_mtylc_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Contabilizacao = new clsTipo_Movimento_Contabilizacao(mySessao, myConexao);
                        myTipo_Movimento_Contabilizacao.ID = myMtacc_mtylc_id;
                        myTipo_Movimento_Contabilizacao.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Contabilizacao = new clsTipo_Movimento_Contabilizacao(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Contabilizacao.ID = myMtacc_mtylc_id;
                        myTipo_Movimento_Contabilizacao.Carregar();
                        myTipo_Movimento_Contabilizacao.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento_Contabilizacao;
            }
            set
            {
                myTipo_Movimento_Contabilizacao = value;
                // Setting the parent copies its ID into myMtacc_mtylc_id. For example, a parent
                // with ID "15" makes Inserir send 15 as @mtacc_mtylc_id, and null clears the key.
                if (value != null)
                    myMtacc_mtylc_id = myTipo_Movimento_Contabilizacao.ID;
                else
                    myMtacc_mtylc_id = string.Empty;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern for the cost centre, keyed by myMtacc_acco_fkey.
        /// </summary>
        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            get
            {
                if (myCentro_Custo_Receita == null && !myMtacc_acco_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCentro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                        myCentro_Custo_Receita.ID = myMtacc_acco_fkey;
                        myCentro_Custo_Receita.Carregar();
                    }
                    else
                    {
                        myCentro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao);
                        myCentro_Custo_Receita.ID = myMtacc_acco_fkey;
                        myCentro_Custo_Receita.Carregar();
                        myCentro_Custo_Receita.Conexao.Fechar();
                    }
                }
                return myCentro_Custo_Receita;
            }
            set
            {
                myCentro_Custo_Receita = value;
                // The setter keeps the key in step, so Inserir sends the cost centre's ID rather
                // than reading the object again.
                if (value != null)
                    myMtacc_acco_fkey = myCentro_Custo_Receita.ID;
                else
                    myMtacc_acco_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Sent as a Decimal and read back with Convert.ToDecimal. This class does not check its
        /// range.
        /// </summary>
        public decimal Percentual { get; set; } = 0;
        public string ID { get; set; } = string.Empty;
        private string myMtacc_mtylc_id = string.Empty;
        private clsTipo_Movimento_Contabilizacao myTipo_Movimento_Contabilizacao = null;
        private string myMtacc_acco_fkey = string.Empty;
        private clsCentro_Custo_Receita myCentro_Custo_Receita = null;

        public clsTipo_Movimento_Contabilizacao_CC(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsTipo_Movimento_Contabilizacao_CC(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsTipo_Movimento_Contabilizacao_CC(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// No fields are validated before the call, so a blank parent key goes to the procedure as
        /// it is.
        /// </summary>
        public void Inserir()
        {
            var objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_CC_Inserir");
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objStored.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, myMtacc_mtylc_id, false);

            // Reading the getter here can itself query the database when only the key is set. When
            // neither a key nor an object exists, the column receives DBNull instead of an empty
            // string.
            if (Centro_Custo_Receita != null)
                objStored.Adicionar_Parametro("@mtacc_acco_fkey", SqlDbType.Char, myMtacc_acco_fkey, false);
            else
                objStored.Adicionar_Parametro("@mtacc_acco_fkey", SqlDbType.Char, DBNull.Value, false);

            objStored.Adicionar_Parametro("@mtacc_percent", SqlDbType.Decimal, Percentual, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                // The return value becomes ID, and the object is marked as loaded even though
                // Carregar was never called.
                ID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception Erro)
            {
                throw Erro.Traduzir_Erro();
            }
        }

        /// <summary>
        /// Returns true when a row exists for ID. Otherwise the fields are left unchanged and the
        /// method returns false.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw new CampoNaoPreenchido_Exception("ID").Traduzir_Erro();

            var objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_CC_Carregar_ID");
            objStored.Adicionar_Parametro("@mtacc_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Erro)
            {
                throw Erro.Traduzir_Erro();
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bExisteRegistro = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bExisteRegistro;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["mtacc_id"].ToString();
            myMtacc_mtylc_id = dsQry.Tables[0].Rows[0]["mtacc_mtylc_id"].ToString();
            // The caches are cleared so the next read of either property reloads from the freshly
            // read keys.
            myTipo_Movimento_Contabilizacao = null;
            myMtacc_acco_fkey = dsQry.Tables[0].Rows[0]["mtacc_acco_fkey"].ToString();
            myCentro_Custo_Receita = null;
            Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mtacc_percent"]);
        }
    }
}
