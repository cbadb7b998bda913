/*
 * Maps a certificate template record through stored procedures and keeps the product and the
 * creating and altering sessions as stored keys that become objects only on first read. Each lazy
 * getter reuses the shared connection when it is open; otherwise it builds the related object from
 * the connection string and closes that object's connection after loading. Salvar inserts or
 * updates depending on whether ID is blank. Carregar fills fields through _Carregar_Campos, which
 * clears every cached related object and then reloads the attribute list.
 * Pegar_Modelos_Por_Produto returns templates holding only their ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsModelo_Certificado : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        public string Nome_RPT { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Product key, kept in step with myProduto by the setter and by _Carregar_Campos; the
        /// getter loads from it.
        /// </summary>
        private string myMdcq_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        /// <summary>
        /// Example: after loading a row with product key "P01", the first read loads and caches
        /// that product and later reads return the cached object without a query; with an empty or
        /// whitespace key the getter returns null.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && !myMdcq_prod_fkey.IsNullOrWhiteSpace())
                {
                    // With an open shared connection the product reuses it and leaves it open;
                    // otherwise the product works on its own connection, which is closed right
                    // after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myMdcq_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myMdcq_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                // Assigning null also clears the key, so Salvar then sends DBNull for the product.
                myProduto = value;
                if (value != null)
                    myMdcq_prod_fkey = myProduto.Pkey;
                else
                    myMdcq_prod_fkey = string.Empty;
            }
        }

        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        private string myMdcq_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // The key is compared with string.Empty here, while the product getter also treats
                // whitespace as empty.
                if (mySessao_Criacao == null 
                    && myMdcq_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myMdcq_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myMdcq_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                myMdcq_sessa_id = mySessao_Criacao?.ID ?? string.Empty;
            }
        }

        private string myMdcq_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null
                    && myMdcq_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myMdcq_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myMdcq_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                myMdcq_alteracao_sessa_id = mySessao_Alteracao?.ID ?? string.Empty;
            }

        }

        /// <summary>
        /// Null until a load runs, so a newly built or only-inserted template has no attribute list
        /// rather than an empty one.
        /// </summary>
        public List<clsModelo_Certificado_Atributo> Atributos { get; private set; } = null;

        public clsModelo_Certificado( clsSessao objSessao) : base(objSessao)
        {
        }

        public clsModelo_Certificado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsModelo_Certificado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// An insert records the current session as creator; both paths record it as last modifier.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure SP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                SP = new Stored_Procedure("sp_clsModelo_Certificado_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                SP.Adicionar_Parametro("@mdcq_sessa_id", SqlDbType.Int,mySessao.ID,false);
            }
            else
            {
                SP = new Stored_Procedure("sp_clsModelo_Certificado_Salvar_Atualizar");
                SP.Adicionar_Parametro("@mdcq_id", SqlDbType.Int, ID, false);
            }

            // Reading Produto may trigger the lazy load: when a key is set but no object is
            // cached, the product is fetched before choosing between DBNull and the key.
            if (Produto == null)
                SP.Adicionar_Parametro("@mdcq_prod_fkey", SqlDbType.Char, DBNull.Value, false);
            else
                SP.Adicionar_Parametro("@mdcq_prod_fkey", SqlDbType.Char, myMdcq_prod_fkey, false);
            SP.Adicionar_Parametro("@mdcq_nome", SqlDbType.VarChar, Nome, false);
            SP.Adicionar_Parametro("@mdcq_rpt", SqlDbType.VarChar, Nome_RPT, false);
            SP.Adicionar_Parametro("@mdcq_observacoes", SqlDbType.VarChar, Observacoes, false);
            SP.Adicionar_Parametro("@mdcq_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the insert path enters here; ID then takes the value of the @chave return
            // parameter and the object is marked as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        public bool Carregar()
        {
            // A blank ID throws before any query; when no row is found the method returns false
            // and leaves every field as it was.
            if (ID.Trim() == string.Empty) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsModelo_Certificado_Carregar_ID");

            SP.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bResult = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return bResult;
        }


        #region Funções Privadas
        /// <summary>
        /// Every time a key is replaced its cached object is set to null, so each lazy getter loads
        /// objects for the new keys instead of returning earlier ones.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["mdcq_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["mdcq_nome"].ToString();
            Nome_RPT = dsQry.Tables[0].Rows[0]["mdcq_rpt"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["mdcq_observacoes"].ToString();
            myMdcq_prod_fkey = dsQry.Tables[0].Rows[0]["mdcq_prod_fkey"].ToString();
            myProduto = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["mdcq_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["mdcq_data_alteracao"]);
            myMdcq_sessa_id = dsQry.Tables[0].Rows[0]["mdcq_sessa_id"].ToString();
            mySessao_Criacao = null;
            myMdcq_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["mdcq_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;

            // Runs last so that ID already holds the loaded key used as the attribute parent.
            Carregar_Atributos();
        }

        private void Carregar_Atributos()
        {
            // The new list is assigned before the query, so an exception from the query still
            // leaves Atributos empty rather than holding earlier items.
            Atributos = new List<clsModelo_Certificado_Atributo>();

            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Certificado_Carregar_Atributos");

            SP.Adicionar_Parametro("@atrc_mdcq_id", SqlDbType.Int, ID, false);

            myConexao.Carregar_Stored_Procedure(SP);

            foreach (DataRow DR in SP.Retorno_DataSet.Tables[0].Rows)
            {
                // Attributes are built from the row with no ID and no parent key, so their
                // Modelo_Certificado getter returns null and Inserir on them throws until a parent
                // is assigned.
                clsModelo_Certificado_Atributo objAtributo = new clsModelo_Certificado_Atributo(null);

                objAtributo.Nome = DR["atrc_nome"].ToString();
                objAtributo.Formula_RPT = DR["atrc_nome_formula_crystal"].ToString();
                objAtributo.Valor_Padrao = DR["atrc_valor_default"].ToString();
                objAtributo.Especificacao = DR["atrc_especificacao"].ToString();

                Atributos.Add(objAtributo);
            }
        }

        /// <summary>
        /// Deletes this template's attribute rows in the database only; Atributos keeps its items.
        /// </summary>
        public void Excluir_Atributos()
        {
            if (ID.Trim() == string.Empty) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Certificado_Excluir_Atributos");

            SP.Adicionar_Parametro("@atrc_mdcq_id", SqlDbType.Int, ID, false);

            myConexao.Executar_Stored_Procedure(SP);

        }
        #endregion

        #region Funções Estáticas

        /// <summary>
        /// Each returned object has only ID set and was built with a null session; its other fields
        /// stay at their defaults until loaded.
        /// </summary>
        public static List<clsModelo_Certificado> Pegar_Modelos_Por_Produto(ConexaoSqlClient objConexao, clsProduto objProduto)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Certificado_Pegar_Modelos_Por_Produto");

            // objProduto is dereferenced here, so passing null throws; its Pkey is sent as the
            // product key.
            SP.Adicionar_Parametro("@mdcq_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);

            objConexao.Carregar_Stored_Procedure(SP);

            List<clsModelo_Certificado> lsModelos = new List<clsModelo_Certificado>();
            foreach (DataRow DR in SP.Retorno_DataSet.Tables[0].Rows)
            {
                clsModelo_Certificado objModelo = new clsModelo_Certificado(null);
                objModelo.ID = DR["mdcq_id"].ToString();
                lsModelos.Add(objModelo);
            }
            return lsModelos;
        }

        #endregion
    }
}
