using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa a Condição de Pagamento associada a Serie Fiscal
    /// </summary>
    public class clsCondicao_Pagamento_Fiscal_Series : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Propriedade que contém a condição de Pagamento
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                // The condition is loaded lazily, and only when a key is set. With an empty key
                // this returns null until a value is assigned.
                if (myCondicao_Pagamento == null && myTall_fkey != string.Empty)
                {
                    // If the shared connection is open, it is reused. Otherwise the loaded object
                    // gets its own connection from the connection string, and that connection is
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myTall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = myTall_fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }
                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                // The key is copied from the assigned object, so Salvar and Excluir use the ID it
                // has at this moment.
                myTall_fkey = myCondicao_Pagamento.ID;
            }
        }

        /// <summary>
        /// Propriedade para obter/ativar a série fiscal da condição de pagamento
        /// </summary>
        public clsSerie_Fiscal Serie_Fiscal
        {
            get
            {
                // Same lazy load as Condicao_Pagamento: nothing is loaded while the series key is
                // empty, and a connection is only opened and closed here when the shared one is
                // not open.
                if (mySerie_Fiscal == null && mySeri_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao);
                        mySerie_Fiscal.ID = mySeri_fkey;
                        mySerie_Fiscal.Carregar();
                    }
                    else
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao.String_Conexao);
                        mySerie_Fiscal.ID = mySeri_fkey;
                        mySerie_Fiscal.Carregar();
                        mySerie_Fiscal.Conexao.Fechar();
                    }
                }
                return mySerie_Fiscal;
            }
            set
            {
                mySerie_Fiscal = value;
                mySeri_fkey = mySerie_Fiscal.ID;
            }
        }

        /// <summary>
        /// Propriedade que contém o desconto que é aplicado quando utilizada a condição de pagamento com a série fiscal
        /// </summary>
        public double Desconto { get; set; } = 0.00;
        #endregion

        #region Atributos locais
        private string myTall_fkey = string.Empty;
        private string mySeri_fkey = string.Empty;
        #endregion
        #region Atributos private
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        private clsSerie_Fiscal mySerie_Fiscal = null;
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao"></param>
        public clsCondicao_Pagamento_Fiscal_Series(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da Classe.
        /// </summary>
        /// <param name="objSessao">Sessao do Sistema.</param>
        /// <param name="sString_Conexao">String de Conexão.</param>
        public clsCondicao_Pagamento_Fiscal_Series(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da Classe.
        /// </summary>
        /// <param name="objSessao">Sessao do Sistema.</param>
        /// <param name="objConexao">Objeto de Conexão.</param>
        public clsCondicao_Pagamento_Fiscal_Series(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos
        /// <summary>
        /// Método que insere a condição de pagamento na base de dados
        /// </summary>
        public void Salvar()
        {
            // Both keys must be set, through the two object properties, before anything is
            // inserted. The discount may be zero.
            if (string.IsNullOrWhiteSpace(myTall_fkey) || string.IsNullOrWhiteSpace(mySeri_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Preecha todos os campos do objeto"));
            Stored_Procedure Stored = new Stored_Procedure("sp_clsCondicao_Pagamento_Serie_Salvar_Inserir");
            Stored.Adicionar_Parametro("@tase_tall_fkey", SqlDbType.VarChar, myTall_fkey, false);
            Stored.Adicionar_Parametro("@tase_seri_fkey", SqlDbType.VarChar, mySeri_fkey, false);
            Stored.Adicionar_Parametro("@tase_discount", SqlDbType.Float, Desconto, false);
            try
            {
                myConexao.Executar_Stored_Procedure(Stored);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            // The object is marked as loaded only after the insert succeeds. A failure throws
            // before reaching this line.
            myCarregado = true;
        }

        /// <summary>
        /// Exclui a série fiscal da condição de pagamento
        /// </summary>
        /// <returns>True se funcionar</returns>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(myTall_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure Stored = new Stored_Procedure("sp_clsCondicao_Pagamento_Serie_Excluir_ID");
            // Only the payment condition key is sent. The series key and the discount are not
            // passed to the delete.
            Stored.Adicionar_Parametro("@tase_tall_fkey", SqlDbType.Char, myTall_fkey, false);
            try
            {
                myConexao.Executar_Stored_Procedure(Stored);
                // This never returns false: on failure the translated error is thrown instead.
                return true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        private void Carregar()
        {

        }

        /// <summary>
        /// Carrega todas as condições de pagamento pela própria condição, utilizado para obter seus respectivos descontos
        /// </summary>
        /// <param name="sTall_fkey">identificador da condição de pagamento série</param>
        /// <returns>DataSet contendo os resultados</returns>
        public DataSet Carregar_Todos(string sTall_fkey)
        {
            DataSet Result = new DataSet();
            Stored_Procedure Stored = new Stored_Procedure("sp_clsCondicao_Pagamento_Serie_Carregar_Todos");
            Stored.Adicionar_Parametro("@tase_tall_fkey", SqlDbType.VarChar, sTall_fkey, false);
            try
            {
                // The timeout is set on the shared connection object, so it stays in effect for
                // later calls on that connection unless something changes it.
                myConexao.CommandTimeout = 200;
                myConexao.Carregar_Stored_Procedure(Stored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            // When no row matches, the result is a new DataSet with no tables, not an empty table.
            // Callers must check Tables.Count before reading Tables[0].
            if (Stored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                Result = Stored.Retorno_DataSet;
            }
            Stored = null;
            return Result;
        }
        #endregion
    }
}
