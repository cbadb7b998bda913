/*
 * Stores one recurring service, a product with a recurring value and notes, under a contract
 * period, and provides insert, load and delete through stored procedures. Two lazy properties
 * resolve the period and the service from the keys kept in the fields: an int key with
 * int.MinValue for none, and a string key with empty for none. Inserir needs the period key and
 * records the returned ID, and Carregar and Excluir need ID. _Carregar_Campos is the only place
 * that fills Ordem.
 */
using System;
using System.Data;
using CALTARIX.Std;
using EVRANO;
using System.Data.SqlClient;
using CALTARIXLib;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using CALTARIX;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Servico", "ctrsv_id", false)]
    public class clsContrato_Vigencia_Servico : ClasseBaseV2<clsContrato_Vigencia_Servico>
    {
        #region Propriedade

        /// <summary>
        /// Exposes the raw period key; it is int.MinValue when no period has been assigned or
        /// loaded.
        /// </summary>
        public int Vigencia_ID { get => myCtrsv_ctrvg_id; }

        /// <summary>
        /// Loads the period on first read and caches it; the cached object is replaced only by a
        /// set or a load.
        /// </summary>
        public clsContrato_Vigencia Vigencia
        {
            get
            {
                if (myVigencia == null && myCtrsv_ctrvg_id != int.MinValue)
                {
                    // The period reuses this object's connection when that connection is open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myVigencia = new clsContrato_Vigencia(this.mySessao, myConexao);
                        this.myVigencia.ID = myCtrsv_ctrvg_id;
                        this.myVigencia.Carregar();
                    }
                    else
                    {
                        // With the connection closed, the period opens its own connection from the
                        // connection string and closes it after loading.
                        this.myVigencia = new clsContrato_Vigencia(this.mySessao, myConexao.String_Conexao);
                        this.myVigencia.ID = myCtrsv_ctrvg_id;
                        this.myVigencia.Carregar();
                        this.myVigencia.Conexao.Fechar();
                    }
                }

                return myVigencia;
            }
            // Assigning copies the period's current ID into the key, and null resets the key to
            // int.MinValue.
            set
            {
                this.myVigencia = value;

                if (value != null)
                    myCtrsv_ctrvg_id = myVigencia.ID;
                else
                    myCtrsv_ctrvg_id = int.MinValue;
            }
        }

        /// <summary>
        /// Exposes the raw service key; it is an empty string when none is set.
        /// </summary>
        public string Servico_ID { get => myCtrsv_prod_fkey; }

        /// <summary>
        /// Resolves the service as a product, lazily, with the same connection handling as
        /// Vigencia.
        /// </summary>
        public clsProduto Servico
        {
            get
            {
                // A whitespace-only key is treated as absent, so no query runs and the getter
                // returns null.
                if (myServico == null && !myCtrsv_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myServico = new clsProduto(this.mySessao, myConexao);
                        this.myServico.ID = myCtrsv_prod_fkey;
                        this.myServico.Carregar();
                    }
                    else
                    {
                        this.myServico = new clsProduto(this.mySessao, myConexao.String_Conexao);
                        this.myServico.ID = myCtrsv_prod_fkey;
                        this.myServico.Carregar();
                        this.myServico.Conexao.Fechar();
                    }
                }

                return myServico;
            }
            set
            {
                this.myServico = value;

                // The key follows the product's ID when the product is assigned; null clears it to
                // an empty string.
                if (value != null)
                    myCtrsv_prod_fkey = myServico.ID;
                else
                    myCtrsv_prod_fkey = string.Empty;
            }
        }

        #endregion Propriedade

        #region Atributos

        /// <summary>
        /// The keys are what Inserir sends; the cached objects serve only the two properties.
        /// </summary>
        private int myCtrsv_ctrvg_id = int.MinValue;
        private clsContrato_Vigencia myVigencia = null;
        private string myCtrsv_prod_fkey = string.Empty;
        private clsProduto myServico = null;
        #endregion Atributos

        #region Propriedade

        /// <summary>
        /// int.MinValue marks a service that has not been inserted or loaded.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        [CALTARIX_CampometaDado("ctrsv_ordem")]
        public int Ordem { get; set; } = int.MinValue;

        [CALTARIX_CampometaDado("ctrsv_valor_recorrente")]
        public double Valor_Recorrente { get; set; } = double.MinValue;

        [CALTARIX_CampometaDado("ctrsv_observacoes")]
        public string Observacoes { get; set; } = string.Empty;

        #endregion Propriedade

        #region Construtor

        public clsContrato_Vigencia_Servico(clsSessao objSessao) : base(objSessao) { }

        public clsContrato_Vigencia_Servico(clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao)
        {
        }

        public clsContrato_Vigencia_Servico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        private void Salvar()
        {

        }
        
        public void Inserir()
        {
            // The period key must be set; only that key is checked, and the service key is sent as
            // it stands.
            if(myCtrsv_ctrvg_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Contrato"));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Servico_Inserir");
            myProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            myProcedure.Adicionar_Parametro("@ctrsv_ctrvg_id", SqlDbType.VarChar, myCtrsv_ctrvg_id, false);
            myProcedure.Adicionar_Parametro("@ctrsv_prod_fkey", SqlDbType.Char, myCtrsv_prod_fkey, false);
            myProcedure.Adicionar_Parametro("@ctrsv_valor_recorrente", SqlDbType.Decimal, Valor_Recorrente, false);
            myProcedure.Adicionar_Parametro("@ctrsv_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myProcedure);
                // ID and the loaded flag change only once the procedure has run without error.
                ID = Convert.ToInt32(myProcedure.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes the row for ID; ID and the fields remain set on this object afterwards.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Servico_Excluir");
            myProcedure.Adicionar_Parametro("@ctrsv_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Loads the row for ID and returns whether one was found; with no row, nothing is changed.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Servico_Carregar_ID");
            myProcedure.Adicionar_Parametro("@ctrsv_id", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myProcedure, ConexaoSqlClient.eTipo_Retorno_SP.retDataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read.
            if (myProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myProcedure.Retorno_DataSet);
            }

            // The count is read before the DataSet is disposed, because the result depends on it.
            bool ok = (myProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
            myProcedure.Retorno_DataSet.Dispose();
            myProcedure = null;

            return ok;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // The cached period and service are cleared with their keys so the next read reloads
            // them.
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrsv_id"]);
            myCtrsv_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrsv_ctrvg_id"]);
            myVigencia = null;
            // Order and value are converted without null checks. The null notes and key become ""
            // through ToString.
            Ordem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrsv_ordem"]);
            myCtrsv_prod_fkey = dsQry.Tables[0].Rows[0]["ctrsv_prod_fkey"].ToString();
            this.myServico = null;
            Valor_Recorrente = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ctrsv_valor_recorrente"]);
            Observacoes = dsQry.Tables[0].Rows[0]["ctrsv_observacoes"].ToString();
        }

        #endregion
    }
}
