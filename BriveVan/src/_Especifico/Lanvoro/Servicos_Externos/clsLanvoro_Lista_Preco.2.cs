/*
 * Stores one price-list entry (a product key, an operation id, a price-table key and a price)
 * through a database stored procedure, and removes it through another. Inserir sends all four
 * values, while Excluir sends only the three keys. The same three key values must therefore be set
 * before calling Excluir for it to target the row that Inserir stored. Both methods run on the
 * connection set up by the base-class constructor and rethrow any failure after passing it through
 * Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan._Especifico.Lanvoro.Servicos_Externos
{
    public class clsLanvoro_Lista_Preco : ClasseBase
    {
        #region Campos

        /// <summary>
        /// The key fields default to empty strings rather than null.
        /// </summary>
        public string Prod_Pkey { get; set; } = string.Empty;
        public string Oper_ID { get; set; } = string.Empty;
        public string Tcpr_Pkey { get; set; } = string.Empty;

        private decimal _preco = 0;
        public decimal Preco { get => _preco; set => _preco = value; }

        #endregion

        #region Construtor

        /// <summary>
        /// The cast on null picks the clsSessao overload of the base constructor.
        /// </summary>
        public clsLanvoro_Lista_Preco() : base((clsSessao)null) { }
        public clsLanvoro_Lista_Preco(clsSessao objSessao) : base(objSessao) { }
        public clsLanvoro_Lista_Preco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsLanvoro_Lista_Preco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        private void Salvar()
        {

        }

        public void Inserir()
        {
            Stored_Procedure sp = new("sp_clsLanvoro_Lista_Preco_Inserir");

            sp.Adicionar_Parametro("@namlp_prod_fkey", SqlDbType.Char, Prod_Pkey);
            sp.Adicionar_Parametro("@namlp_oper_id", SqlDbType.Int, Oper_ID);
            sp.Adicionar_Parametro("@namlp_tcpr_fkey", SqlDbType.Char, Tcpr_Pkey);
            sp.Adicionar_Parametro("@namlp_preco", SqlDbType.Money, Preco);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                // The loaded flag is set only after the procedure call returns without throwing,
                // so a failed insert leaves it unchanged.
                myCarregado = true;
            }
            catch (Exception ep)
            {
                throw Erros.Traduzir_Erro(ep);
            }
        }

        public void Excluir()
        {
            Stored_Procedure sp = new("sp_clsLanvoro_Lista_Preco_Excluir");
            // Only the key fields are sent, so Preco has no effect on which row is deleted.
            sp.Adicionar_Parametro("@namlp_prod_fkey", SqlDbType.Char, Prod_Pkey);
            sp.Adicionar_Parametro("@namlp_oper_id", SqlDbType.Int, Oper_ID);
            sp.Adicionar_Parametro("@namlp_tcpr_fkey", SqlDbType.Char, Tcpr_Pkey);

            try
            {
                // Unlike Inserir, a successful delete does not change myCarregado.
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ep)
            {
                throw Erros.Traduzir_Erro(ep);
            }
        }
    }
}
