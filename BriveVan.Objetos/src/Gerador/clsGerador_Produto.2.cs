/*
 * Keeps one Gerador_Produto row in sync with this object. Carregar reads the row by ID through a
 * stored procedure, and _Carregar_Campos copies its columns into the properties. Salvar inserts
 * the row when ID is still int.MinValue, after rejecting a TAG already in use; otherwise it
 * updates the row. The static helpers read and write the two formula columns with direct SQL and
 * do not touch loaded instances. int.MinValue, DateTime.MinValue and empty strings stand for unset
 * values. The session that last changed the row is kept as an ID string, and its object is built
 * only when first read.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.FCI.Bitola;
using CALTARIX.FCI.Pictograma;
using CALTARIX.FCI.StatusProduto;
using CALTARIX.FCI.Sugestao_Descricao;
using Microsoft.Data.SqlClient;

namespace BriveVan.Objetos.Gerador
{
    public class clsGerador_Produto : ClasseBase
    {
        public string Sessao_ID
        {
            get { return this.myGerad_alteracao_sessa_id; }
        }
        /// <summary>
        /// Builds the clsSessao from the stored id on the first get, and only when that id is
        /// non-empty. An open connection is reused; otherwise a connection is made from the
        /// connection string and closed after loading. The object is cached until the setter runs
        /// or a new load clears it.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null &&
                    myGerad_alteracao_sessa_id != string.Empty)
                {
                    //Inicializa sessão
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Alteracao.ID = this.myGerad_alteracao_sessa_id;
                        this.mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Alteracao.ID = this.myGerad_alteracao_sessa_id;
                        this.mySessao_Alteracao.Carregar();
                        this.mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return this.mySessao_Alteracao;
            }
            set
            {
                this.mySessao_Alteracao = value;

                // Keeps the id in step with the object; assigning null empties the id so the
                // getter does not rebuild a session.
                if(value != null) 
                    myGerad_alteracao_sessa_id = mySessao_Alteracao.ID;
                else 
                    myGerad_alteracao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// int.MinValue means the row is not saved yet: Salvar then inserts, and Carregar throws.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string TAG { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public int Ordem { get; set; } = int.MinValue;
        public string Formula_Codigo { get; set; } = string.Empty;
        public string Formula_Descricao { get; set; } = string.Empty;
        /// <summary>
        /// The setters are private, so these dates come only from a load; Salvar does not refresh
        /// them.
        /// </summary>
        public DateTime Data_Inativacao { get; private set; } = DateTime.MinValue;   
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        public string Prod_un { get; set; } = string.Empty;
        public string Prod_fal3_fkey { get; set; } = string.Empty;
        public string Prod_tipr_fkey { get; set; } = string.Empty;
        public string Prod_fact_fkey { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue is written as NULL by Salvar and read back from a NULL column by
        /// _Carregar_Campos.
        /// </summary>
        public int Prod_grprd_id { get; set; } = int.MinValue;
        public string Prod_spti_fkey { get; set; } = string.Empty;



        /// <summary>
        /// This id is what gets saved and loaded; mySessao_Alteracao is only a cache built from it.
        /// </summary>
        private string myGerad_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;


        public clsGerador_Produto(clsSessao objSessao) : base(objSessao)
        {
            
        }
        public clsGerador_Produto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsGerador_Produto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }


        /// <summary>
        /// Returns false and leaves the properties as they were when no row matches. Database
        /// errors come back through Erros.Traduzir_Erro. The DataSet is disposed once the row count
        /// has been read.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID") ) ;
            }

           
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Carregar_ID");
            objSP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Dados);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();

            return bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read, so any extra rows returned by the procedure are ignored.
            this.myCarregado = true;

            DataRow dr = dsQry.Tables[0].Rows[0];

            ID = Convert.ToInt32(dr["gerad_id"]);

            Nome = dr["gerad_nome"].ToString();
            TAG = dr["gerad_tag"].ToString();
            Observacoes = dr["gerad_observacoes"].ToString();
            Formula_Codigo = dr["gerad_formula_codigo"].ToString();
            Formula_Descricao = dr["gerad_formula_descricao"].ToString();
            Ordem = Convert.ToInt32(dr["gerad_ordem"]);
            // A NULL inactivation date becomes DateTime.MinValue, which overwrites any value left
            // from an earlier load.
            if (!dr["gerad_data_inativacao"].Equals(DBNull.Value)) 
                Data_Inativacao = Convert.ToDateTime(dr["gerad_data_inativacao"]);
            else 
                Data_Inativacao = DateTime.MinValue;
            Data_Alteracao = Convert.ToDateTime(dr["gerad_alteracao_data"]);
            myGerad_alteracao_sessa_id = dr["gerad_alteracao_sessa_id"].ToString();            
            // Clears the cached session so the next read of Sessao_Alteracao builds it for the id
            // just loaded, not for a stale one.
            mySessao_Alteracao = null;
            Prod_fal3_fkey = dr["gerad_prod_fal3_fkey"].ToString();
           
            Prod_un = dr["gerad_prod_un"].ToString();
            Prod_tipr_fkey = dr["gerad_prod_tipr_fkey"].ToString();
            Prod_fact_fkey = dr["gerad_prod_fact_fkey"].ToString();
            if (!dr["gerad_prod_grprd_id"].Equals(DBNull.Value)) 
                Prod_grprd_id = Convert.ToInt32(dr["gerad_prod_grprd_id"]);
            else 
                Prod_grprd_id = int.MinValue;
            Prod_spti_fkey = dr["gerad_prod_spti_fkey"].ToString();
        }
                    
        /// <summary>
        /// The TAG check and the TAG parameter are used only on insert, so changing TAG on a saved
        /// row is not written by this method. The formula columns are not sent either way; they
        /// change only through the static helpers.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure sp;


            if (ID == int.MinValue)
            {
                if (Existe_TAG())
                {
                    throw Erros.Traduzir_Erro(new CampoPresente_Exception("TAG"));
                }

                sp = new Stored_Procedure("sp_clsGerador_Produto_Inserir");
                // The new key comes back in @chave and is read after execution.
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                sp.Adicionar_Parametro("@gerad_tag", SqlDbType.VarChar, TAG);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsGerador_Produto_Atualizar");
                sp.Adicionar_Parametro("@gerad_id", SqlDbType.Int, ID);
            }

            sp.Adicionar_Parametro("@gerad_nome", SqlDbType.VarChar, Nome);
            sp.Adicionar_Parametro("@gerad_observacoes", SqlDbType.VarChar, Observacoes);
            sp.Adicionar_Parametro("@gerad_icone_base64", SqlDbType.VarChar, DBNull.Value);
            sp.Adicionar_Parametro("@gerad_ordem", SqlDbType.Int, Ordem);
            // The audit column records the current session (mySessao), not Sessao_Alteracao.
            sp.Adicionar_Parametro("@gerad_alteracao_sessa_id", SqlDbType.Int, this.mySessao.ID);

            sp.Adicionar_Parametro("@gerad_prod_un", SqlDbType.VarChar, Prod_un);
            sp.Adicionar_Parametro("@gerad_prod_fal3_fkey", SqlDbType.VarChar, Prod_fal3_fkey);
            // A blank or whitespace-only key is stored as NULL instead of an empty string.
            if(Prod_tipr_fkey.IsNullOrWhiteSpace())
                sp.Adicionar_Parametro("@gerad_prod_tipr_fkey", SqlDbType.VarChar, DBNull.Value);
            else
                sp.Adicionar_Parametro("@gerad_prod_tipr_fkey", SqlDbType.VarChar, Prod_tipr_fkey);
            sp.Adicionar_Parametro("@gerad_prod_fact_fkey", SqlDbType.VarChar, Prod_fact_fkey);
            if (Prod_grprd_id == int.MinValue)
                sp.Adicionar_Parametro("@gerad_prod_grprd_id", SqlDbType.Int, DBNull.Value);
            else
                sp.Adicionar_Parametro("@gerad_prod_grprd_id", SqlDbType.Int, Prod_grprd_id);
            sp.Adicionar_Parametro("@gerad_prod_spti_fkey", SqlDbType.VarChar, Prod_spti_fkey);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // This test still sees int.MinValue after an insert because ID is assigned only here,
            // from the @chave return value.
            if(ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(sp.Retorno_Valor);
                this.myCarregado = true;
            }
        }

        public bool Existe_TAG()
        {
            // Single quotes in TAG are doubled by Texto.Duplicar_Aspa before being placed inside
            // the literal. Whether the match ignores case depends on the database collation.
            int iRetorno = Convert.ToInt32(this.myConexao.Pegar_Campo("SELECT COUNT(0) FROM Gerador_Produto WHERE gerad_tag = '" + Texto.Duplicar_Aspa(this.TAG) + "'", null));            
            return iRetorno > 0;
        }    
        /// <summary>
        /// Returns one more than the highest order, or 1 when the table is empty or every order is
        /// NULL. For example, with orders 3 and 7 it returns 8.
        /// </summary>
        public static int Pegar_Proxima_Ordem(ConexaoSqlClient objConexao)
        {
            return Convert.ToInt32(objConexao.Pegar_Campo("SELECT ISNULL(MAX(gerad_ordem),0)+1 FROM Gerador_Produto", null));
        }


        /// <summary>
        /// Also stamps the session id and the server time, so the row's audit columns change even
        /// though Salvar is not called.
        /// </summary>
        public static void Alterar_Formula_Codigo(ConexaoSqlClient objConexao, int gerad_id, string formula_codigo, string sessa_id)
        {
            objConexao.Executar_Sql($"UPDATE Gerador_Produto SET gerad_formula_codigo = '{Texto.Duplicar_Aspa(formula_codigo)}', gerad_alteracao_sessa_id = '{Texto.Duplicar_Aspa(sessa_id)}', gerad_alteracao_data = GETDATE() WHERE gerad_id = {gerad_id}");
        }
        public static void Alterar_Formula_Descricao(ConexaoSqlClient objConexao, int gerad_id, string formula_descricao, string sessa_id)
        {
            objConexao.Executar_Sql($"UPDATE Gerador_Produto SET gerad_formula_descricao = '{Texto.Duplicar_Aspa(formula_descricao)}', gerad_alteracao_sessa_id = '{Texto.Duplicar_Aspa(sessa_id)}', gerad_alteracao_data = GETDATE() WHERE gerad_id = {gerad_id}");
        }

        /// <summary>
        /// ISNULL turns a NULL formula into an empty string.
        /// </summary>
        public static string Pegar_Formula_Codigo(ConexaoSqlClient objConexao, int gerad_id)
        {
            return Convert.ToString(objConexao.Pegar_Campo($"SELECT ISNULL(gerad_formula_codigo,'') FROM Gerador_Produto WHERE gerad_id = {gerad_id}", null));
        }
        public static string Pegar_Formula_Descricao(ConexaoSqlClient objConexao, int gerad_id)
        {
            return Convert.ToString(objConexao.Pegar_Campo($"SELECT ISNULL(gerad_formula_descricao,'') FROM Gerador_Produto WHERE gerad_id = {gerad_id}", null));
        }
        
    }
}
