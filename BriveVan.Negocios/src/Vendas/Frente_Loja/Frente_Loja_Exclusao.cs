using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Frente_Loja
{
    ///<summary>
    /// Exclusão de pedido de venda feita pela frente de loja.
    ///
    /// A exclusão sempre exige a autorização da diretiva 
    /// `DRTV_FL_EXCLUIR_PEDIDO_LIBERADO`, além das restrições da própria exclusão 
    /// de pedido. Se o pedido estiver liberado, a liberação é desfeita antes da 
    /// exclusão, na mesma transação.
    ///</summary>
    public static class Frente_Loja_Exclusao
    {
        /// <summary>
        /// Directive that every deletion must carry. It is added as a confirmation, so it always
        /// needs a matching authorization.
        /// </summary>
        public const string cntDRTV_FL_EXCLUIR_PEDIDO_LIBERADO = "DRTV_FL_EXCLUIR_PEDIDO_LIBERADO";
        public const string cntMENSAGEM_DIRETIVA = "A exclusão de pedido pela frente de loja requer autorização.";

        ///<summary>
        /// Valida a exclusão do pedido (não executa nada). Devolve as restrições -- a 
        /// diretiva da frente de loja, as da própria exclusão de pedido e, se o pedido 
        /// está liberado, as da abertura da liberação.
        ///</summary>
        public static Exception Validar(int iSelo_ID, out List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao = null)
        {
            restricoes = new List<clsRestricoes_Item>();

            bool bFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                return _Validar(objConexao, iSelo_ID, restricoes);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Only a connection opened here is closed. A caller's connection is left open.
                if (bFecharConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        ///<summary>
        /// Executa a exclusão. `autorizacoes` deve trazer as autorizações das 
        /// restrições devolvidas pela validação (inclusive a diretiva 
        /// `DRTV_FL_EXCLUIR_PEDIDO_LIBERADO`).
        ///</summary>
        public static Exception Excluir(
            int iSelo_ID,
            List<clsRestricoes_Item> autorizacoes,
            out Pedido_Venda_Exclusao.Resultado resultado,
            ConexaoSqlClient objConexao = null)
        {
            resultado = new Pedido_Venda_Exclusao.Resultado() { Pedido_ID = iSelo_ID };

            bool bFecharConexao = false;
            bool bUsouTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                // ---------------------- 01) Validacoes com as autorizacoes atuais

                List<clsRestricoes_Item> colRestrs = new List<clsRestricoes_Item>();

                // Validates again against the current state rather than relying on an earlier call
                // to Validar.
                Exception err = _Validar(objConexao, iSelo_ID, colRestrs);

                if (err != null)
                    return err;

                // Restrições definitivas e restrições sem autorização correspondente 
                // bloqueiam a exclusão
                List<clsRestricoes_Item> colBloqueios = colRestrs
                    .Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao
                        || autorizacoes == null
                        || !autorizacoes.Any(a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao
                            && a.Descricao == r.Descricao
                            && (a.Diretiva ?? string.Empty) == (r.Diretiva ?? string.Empty)))
                    .ToList();

                if (colBloqueios.Count > 0)
                    return new Venda_Restricoes_Exception(colBloqueios);

                // ---------------------- 02) Transacao: desfaz a liberacao (se houver) e executa a exclusao do pedido

                objConexao.Transacao_Begin();

                bUsouTransacao = true;

                // The release is checked again inside the transaction. This keeps the cancellation
                // and the deletion on the same snapshot.
                if (_Tem_Liberacao(objConexao, iSelo_ID))
                {
                    Pedido_Venda_Liberacao.Resultado resultLiberacao;

                    err = Pedido_Venda_Liberacao.Cancelar(
                        new List<int>() { iSelo_ID }, autorizacoes, out resultLiberacao, objConexao);

                    // Thrown rather than returned so that the catch block rolls back the
                    // transaction.
                    if (err != null)
                        throw err;
                }

                err = Pedido_Venda_Exclusao.Excluir(iSelo_ID, autorizacoes, out resultado, objConexao);

                if (err != null)
                    throw err;

                objConexao.Transacao_Commit(false);

                // After the commit the flag is cleared, so a later failure cannot roll back
                // committed work.
                bUsouTransacao = false;

                return null;
            }
            catch (Exception ex)
            {
                if (bUsouTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // With its own connection, every open transaction level is rolled back. With a
                    // caller's connection, only the level begun here is rolled back.
                    if (bFecharConexao)
                        while (objConexao.Contador_Transacoes > 0)
                            objConexao.Transacao_Rollback();
                    else
                        objConexao.Transacao_Rollback();
                }

                // Se a exclusão fracassou, os avisos do resultado não valem.
                resultado.Avisos.Clear();

                return ex;
            }
            finally
            {
                if (bFecharConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private static Exception _Validar(ConexaoSqlClient objConexao, int iSelo_ID, List<clsRestricoes_Item> restricoes)
        {
            // The directive always comes first in the list. The exclusion restrictions follow it,
            // and then the release-opening restrictions when they apply.
            restricoes.Add(new clsRestricoes_Item()
            {
                Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                Descricao = cntMENSAGEM_DIRETIVA,
                Diretiva = cntDRTV_FL_EXCLUIR_PEDIDO_LIBERADO,
            });

            List<clsRestricoes_Item> colRestricoesExclusao;

            Exception err = Pedido_Venda_Exclusao.Validar(out colRestricoesExclusao, objConexao);

            if (err != null)
                return err;

            restricoes.AddRange(colRestricoesExclusao);

            // Pedido liberado: soma as restrições da abertura da liberação
            if (_Tem_Liberacao(objConexao, iSelo_ID))
            {
                err = Pedido_Venda_Liberacao.Validar_Abertura(true, out colRestricoesExclusao, objConexao);

                if (err != null)
                    return err;

                restricoes.AddRange(colRestricoesExclusao);
            }

            return null;
        }

        /// <summary>
        /// True when any item of the order has a nonzero `Liberado_Atual`. An order with no loaded
        /// items gives false.
        /// </summary>
        private static bool _Tem_Liberacao(ConexaoSqlClient objConexao, int iSelo_ID)
        {
            List<Pedido_Venda_Liberacao.Pedido> pedidosLib;

            Exception err = Pedido_Venda_Liberacao.Carregar(
                new List<int>() { iSelo_ID }, true, true, out pedidosLib, objConexao);

            if (err != null)
                throw err;

            return pedidosLib.Any(p => p.Itens.Any(i => i.Liberado_Atual != 0));
        }
    }
}
