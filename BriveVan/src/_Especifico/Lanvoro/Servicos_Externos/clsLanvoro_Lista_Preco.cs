/*
 * Writes and deletes one price-list entry through two stored procedures. Inserir sends the
 * product, operation and price-table keys plus the price, while Excluir removes the entry matching
 * those same three keys. Both run on the connection held by the base class and rethrow any failure
 * as the translated exception.
 */
using System;
using BriveVan.Objetos;
using System.Data;

namespace BriveVan._Especifico.Lanvoro.Servicos_Externos
{
    /// <summary>
    /// One price-list entry for the Lanvoro integration, identified by product, operation and
    /// price-table code.
    /// </summary>
    public class clsLanvoro_Lista_Preco : ClasseBase
    {
        /// <summary>
        /// The three key properties start as empty strings rather than null, so an entry that was
        /// never filled in still sends a value for each key parameter.
        /// </summary>
        public string Prod_Pkey { get; set; } = string.Empty;
        public string Oper_ID { get; set; } = string.Empty;
        public string Tcpr_Pkey { get; set; } = string.Empty;
        public Decimal Preco { get; set; }

        //-----------------------------------------------------------------
        public clsLanvoro_Lista_Preco() : base() { }
        public clsLanvoro_Lista_Preco(clsSessao objSessao) : base(objSessao) { }
        public clsLanvoro_Lista_Preco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Each constructor hands its session and optional connection or connection string to the
        /// base class, which holds the connection that Inserir and Excluir use.
        /// </summary>
        public clsLanvoro_Lista_Preco(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            CALTARIX.Stored_Procedure StoredProc = new CALTARIX.Stored_Procedure("sp_clsLanvoro_Lista_Preco_Inserir");
            StoredProc.Adicionar_Parametro("@namlp_prod_fkey", SqlDbType.Char, Prod_Pkey);
            StoredProc.Adicionar_Parametro("@namlp_oper_id", SqlDbType.Int, Oper_ID);
            StoredProc.Adicionar_Parametro("@namlp_tcpr_fkey", SqlDbType.Char, Tcpr_Pkey);
            StoredProc.Adicionar_Parametro("@namlp_preco", SqlDbType.Money, Preco);
            try
            {
                myConexao.Executar_Stored_Procedure(StoredProc);
                // The loaded flag is set only after the procedure returns, so a failed insert
                // leaves it unchanged.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                // The original exception is passed to the translator and its result is thrown in
                // its place.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        public void Excluir()
        {
            // Only the three keys are sent and Preco is ignored; unlike Inserir, this does not
            // change the loaded flag.
            CALTARIX.Stored_Procedure StoredProc = new CALTARIX.Stored_Procedure("sp_clsLanvoro_Lista_Preco_Excluir");
            StoredProc.Adicionar_Parametro("@namlp_prod_fkey", SqlDbType.Char, Prod_Pkey);
            StoredProc.Adicionar_Parametro("@namlp_oper_id", SqlDbType.Int, Oper_ID);
            StoredProc.Adicionar_Parametro("@namlp_tcpr_fkey", SqlDbType.Char, Tcpr_Pkey);
            try
            {
                myConexao.Executar_Stored_Procedure(StoredProc);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
    }
}
