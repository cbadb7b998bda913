using BriveVan.Objetos;
using BriveVan.Vendas.Fluxo_Vendas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Quick System dentro da venda: novo produto, copia do produto selecionado e alteracao do produto do item.
    /// </summary>
    internal static class Venda_AZ_Quick_System
    {
        /// <summary>Inclui as tres opcoes do Quick System AZ no menu do item dentro da venda.</summary>
        internal static void Adicionar_Opcoes(Venda_Itens_Avancado avancado, Action novo, Action copia, Action alterar)
        {
            avancado.Adicionar("Quick System: Novo Produto", "barButtonItem_AZ_Quick_System_Novo", novo);
            avancado.Adicionar("Quick System: Novo Produto Baseado no Selecionado", "barButtonItem_AZ_Quick_System_Copia", copia);
            avancado.Adicionar("Quick System: Alterar o Produto Selecionado", "barButtonItem_AZ_Quick_System_Alterar", alterar);
        }

        /// <summary>Cria um produto do zero. Devolve o PRODUTO_ID ou vazio.</summary>
        internal static string Novo()
        {
            string sProduto_ID = string.Empty;

            Producao.Codigo_Inteligente.Util_Codigo_Iteligente.Exibir_Quick_System(false, ref sProduto_ID, string.Empty, string.Empty);

            // Null from the ref call becomes empty, so an empty result means no product was
            // created.
            return sProduto_ID ?? string.Empty;
        }

        /// <summary>
        /// Cria um produto novo baseado no produto informado. Devolve o PRODUTO_ID ou vazio.
        /// </summary>
        internal static string Copia(string sProduto_ID)
        {
            string sProduto = sProduto_ID;

            Producao.Codigo_Inteligente.Util_Codigo_Iteligente.Exibir_Quick_System(true, ref sProduto, string.Empty, string.Empty);

            // Starts from the given product and returns whatever comes back through ref. Null
            // becomes empty, so callers never get null.
            return sProduto ?? string.Empty;
        }

        /// <summary>Pergunta se o item do documento deve ser substituido pelo produto alterado.</summary>
        internal static bool Confirmar_Substituicao(string sDocumento)
        {
            // Only an explicit Yes confirms. Any other dialog result counts as a refusal.
            return Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja substituir o item do " + sDocumento + " pelo produto alterado? "
                                                         + "Ele fica na mesma posição, com a mesma quantidade e entrega, e o preço é refeito pela lista.") == DialogResult.Yes;
        }

        /// <summary>Aviso da substituicao: restricoes que vao pedir autorizacao ao salvar e os alertas. Nunca bloqueia.</summary>
        internal static void Mostrar_Avisos(string sDocumento, List<clsRestricoes_Item> restricoes, List<string> alertas)
        {
            List<string> avisos = new List<string>();

            // A null or empty list counts as having nothing to report.
            if (restricoes != null && restricoes.Count > 0)
            {
                avisos.Add("O item entrou no " + sDocumento + ", e estas regras vão pedir autorização ao salvar:");
                avisos.AddRange(restricoes.Select(r => "- " + r.Descricao));
            }
            if (alertas != null && alertas.Count > 0)
            {
                // Alerts are appended as they are, with no header line.
                avisos.AddRange(alertas);
            }

            // With nothing to report, no dialog is shown at all.
            if (avisos.Count == 0)
            {
                return;
            }

            Util.Trabalho.Descansar();

            Util.Mensagem.Exibir_Informacao(string.Join(Environment.NewLine, avisos));
        }

        /// <summary>
        /// Abre o Quick System para alterar o produto do item informado. Devolve verdadeiro se ficou um produto.
        /// </summary>
        internal static bool Alterar(string sProduto_ID, string sPedido_Item_Chave)
        {
            string sProduto = sProduto_ID;

            // Quick System may rewrite sProduto through ref. A blank or whitespace value
            // afterwards means no product remained, so the method returns false.
            Producao.Codigo_Inteligente.Util_Codigo_Iteligente.Exibir_Quick_System(false, ref sProduto, sPedido_Item_Chave ?? string.Empty, string.Empty);

            return !string.IsNullOrWhiteSpace(sProduto);
        }
    }
}
