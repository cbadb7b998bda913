/*
 * Models one scheduled payment row tied to a budget (clsOrcamento) and optionally to a payment
 * type (clsTipo_Pagamento), and inserts that row through a stored procedure. Each link is kept as
 * a key string plus a cached object: the setters keep the two in step, and the getters load the
 * object from the database on first read. Inserir reads the budget key, the payment-type key and
 * the public value properties. On success it stores the generated key in ID.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using System.Data;
using System;

namespace BriveVan.Objetos
{
    public class clsOrcamento_Duplicata : ClasseBase
    {
        /// <summary>
        /// Key of the linked payment type. Empty means no link. Only the Tipo_Pagamento setter
        /// changes it, so it always matches the cached object when one is set.
        /// </summary>
        private string mySetb_acpa_fkey = string.Empty;
        public string Tipo_Pagamento_ID
        {
            get { return mySetb_acpa_fkey; }
        }
        private clsTipo_Pagamento myTipo_Pagamento = null;
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // Loads lazily, only when nothing is cached and a key exists. After one load,
                // later reads return the same instance without querying again.
                if (myTipo_Pagamento == null && (!mySetb_acpa_fkey.IsNullOrWhiteSpace()))
                {
                    // An open shared connection is reused. Otherwise the object is built from the
                    // connection string, and its own connection is closed right after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = mySetb_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = mySetb_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                // Assigning null clears the key as well, so the getter will not reload the old
                // record. Assigning an object copies its ID into the key.
                if (value != null)
                    mySetb_acpa_fkey = myTipo_Pagamento.ID;
                else
                    mySetb_acpa_fkey = string.Empty;
            }
        }

        public string Orcamento_ID
        {
            get { return mySetb_sebu_fkey; }
        }
        private string mySetb_sebu_fkey = string.Empty;
        private clsOrcamento myOrcamento = null;
        public clsOrcamento Orcamento
        {
            get
            {
                // Same lazy pattern as Tipo_Pagamento, but the budget is identified by Pkey
                // instead of ID.
                if (myOrcamento == null && (!mySetb_sebu_fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao);
                        myOrcamento.Pkey = mySetb_sebu_fkey;
                        myOrcamento.Carregar();
                    }
                    else
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myOrcamento.Pkey = mySetb_sebu_fkey;
                        myOrcamento.Carregar();
                        myOrcamento.Conexao.Fechar();
                    }
                }
                return myOrcamento;
            }
            set
            {
                myOrcamento = value;
                if (value != null)
                    mySetb_sebu_fkey = myOrcamento.Pkey;
                else
                    mySetb_sebu_fkey = string.Empty;
            }
        }

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Numeric and date fields start at their types' minimum values. Inserir sends whatever
        /// they hold, with no check that they were assigned.
        /// </summary>
        public int Ordem { get; set; } = int.MinValue;
        public int Dias { get; set; } = int.MinValue;
        public double Percentual { get; set; } = int.MinValue;
        public DateTime Data_Prevista { get; set; } = DateTime.MinValue;
        public double Valor_Previsto { get; set; } = double.MinValue;

        public clsOrcamento_Duplicata(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsOrcamento_Duplicata(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrcamento_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        public void Inserir()
        {
            // The budget key is the only field checked before the database call. If it is missing,
            // the translated CampoNaoPreenchido_Exception is raised and no procedure is built.
            if (string.IsNullOrWhiteSpace(mySetb_sebu_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Orçamento"));
            }
            var objSP = new Stored_Procedure("sp_clsOrcamento_Duplicata_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            // Guid.Parse runs outside the try block. A key that is not a GUID therefore throws its
            // FormatException directly, without passing through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@setb_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.mySetb_sebu_fkey), false);
            objSP.Adicionar_Parametro("@setb_sequ", SqlDbType.Int, Ordem, false);
            objSP.Adicionar_Parametro("@setb_date", SqlDbType.DateTime, Data_Prevista, false);
            objSP.Adicionar_Parametro("@setb_perc", SqlDbType.Float, Percentual, false);
            objSP.Adicionar_Parametro("@setb_days", SqlDbType.Int, Dias, false);
            // These two parameters get fixed values rather than values from any property of this
            // object.
            objSP.Adicionar_Parametro("@setb_perc_acresc", SqlDbType.Float, 0, false);
            objSP.Adicionar_Parametro("@setb_type_days", SqlDbType.Int, 1, false);
            // A blank payment-type key is sent as DBNull instead of an empty string.
            if (!mySetb_acpa_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@setb_acpa_fkey", SqlDbType.Char, mySetb_acpa_fkey, false);
            else
                objSP.Adicionar_Parametro("@setb_acpa_fkey", SqlDbType.Char, System.DBNull.Value, false);
            objSP.Adicionar_Parametro("@setb_valu", SqlDbType.Money, this.Valor_Previsto, false);
            objSP.Adicionar_Parametro("@setb_cust_fkey", SqlDbType.Char, System.DBNull.Value, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The new row's key comes back in the @chave return parameter. If execution
                // throws, the exception is translated and rethrown, so ID and myCarregado keep
                // their previous values.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
