using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;


namespace BriveVan.Negocios.Compras.Pedido_Compra_Modelo
{
    /// <summary>
    /// O acesso da tela de modelos de pedido de compra: a lista, a exclusão e a inativação.
    /// </summary>
    public static class Manutencao_Modelos_Pedido
    {
        /// <summary>
        /// Os modelos da tela de pesquisa.
        /// Se o usuário não pode alternar filiais, só aparecem os modelos da filial atual.
        /// </summary>
        public static Exception Carregar(ConexaoSqlClient objConexao, bool bIncluir_Inativos, out DataTable dtModelos)
        {
            dtModelos = null;

            var sFilial = string.Empty;
            var objUsuario = GlobalUtil.Logon.Usuario_Logado;
            // The filter applies only when the user can't switch branches and a current branch
            // exists. Otherwise the procedure gets NULL for @site.
            if (objUsuario != null && !objUsuario.Pode_Alternar_Filiais && GlobalUtil.Logon.Filial_Atual != null)
            {
                sFilial = GlobalUtil.Logon.Filial_Atual.ID;
            }

            var objStored = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Listar");
            // An empty branch goes as NULL, not as a blank char value.
            objStored.Adicionar_Parametro("@site", SqlDbType.Char, sFilial.Length == 0 ? (object)DBNull.Value : sFilial, false);
            objStored.Adicionar_Parametro("@incluir_inativos", SqlDbType.Bit, bIncluir_Inativos, false);

            objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Only the first table of the result set is used.
            dtModelos = objStored.Retorno_DataSet.Tables[0];
            return null;
        }

        /// <summary>Quantos pedidos aquele modelo já gerou.</summary>
        public static int Pedidos_Gerados(ConexaoSqlClient objConexao, clsSessao objSessao, int iModelo_ID)
        {
            DateTime dUltimo;
            var objModelo = new clsPedido_Compra_Modelo(objSessao, objConexao) { ID = iModelo_ID };
            return objModelo.Pedidos_Gerados(out dUltimo);
        }

        /// <summary>
        /// Exclui o modelo, desde que ele ainda não tenha gerado nenhum pedido.
        /// Se já gerou, recusa e manda inativar.
        /// </summary>
        public static Exception Excluir(ConexaoSqlClient objConexao, clsSessao objSessao, int iModelo_ID)
        {
            // Checked before deleting. A model that already generated orders must be deactivated
            // instead.
            var iGerados = Pedidos_Gerados(objConexao, objSessao, iModelo_ID);
            if (iGerados > 0)
            {
                // Returned, not thrown: the caller shows it as an informative message.
                return new MensagemInformativa_Exception(
                    string.Format("O modelo já gerou {0} pedido(s) e não pode ser excluído. Inative o modelo para ele não aparecer mais.", iGerados));
            }

            var objModelo = new clsPedido_Compra_Modelo(objSessao, objConexao) { ID = iModelo_ID };
            objModelo.Excluir();
            return null;
        }

        /// <summary>Inativa o modelo.</summary>
        public static Exception Inativar(ConexaoSqlClient objConexao, clsSessao objSessao, int iModelo_ID)
        {
            var objModelo = new clsPedido_Compra_Modelo(objSessao, objConexao) { ID = iModelo_ID };
            // The model is loaded first. False means not found, and nothing is saved.
            if (!objModelo.Carregar())
            {
                return new MensagemInformativa_Exception("O modelo não foi encontrado. Atualize a lista.");
            }
            objModelo.Inativo = true;
            objModelo.Salvar();
            return null;
        }
    }
}
