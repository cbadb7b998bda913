/*
 * Decides whether a restriction points at an Orçamento or a Pedido de Venda, and opens that
 * document. Pode_Abrir is the shared guard: each of the other two methods calls it first and does
 * nothing when it fails. Detalhar opens the item detail screen and returns whether it succeeded.
 * Abrir_Central_Informacoes loads the document by key and shows its information form as a modal
 * dialog.
 */
using BriveVan.Consultas.Central_Informacoes.Orcamento;
using BriveVan.Consultas.Central_Informacoes.Pedido_Venda;
using static BriveVan.Negocios.Seguranca.Restricao_Asalreraa;
using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Restricao_Asalreraa.Liberacao
{
    /// <summary>
    /// Ações sobre o documento que originou uma restrição (Orçamento ou Pedido de Venda).
    /// </summary>
    internal static class clsLiberacao_Asalreraa_Documento
    {
        /// <summary>
        /// Diz se a restrição referencia um documento que possa ser detalhado ou aberto.
        /// </summary>
        internal static bool Pode_Abrir(Restricao restricao)
        {
            // A null restriction, or a key left at int.MinValue (no document key), can't be
            // opened.
            if (restricao == null || restricao.GridCol_crevt_chave_int == int.MinValue)
                return false;

            // Any other entity type returns false, even when it has a key.
            return restricao.Tipo_Entidade == Restricao.eTipo_Entidade.Orcamento ||
                   restricao.Tipo_Entidade == Restricao.eTipo_Entidade.Pedido_Venda;
        }

        /// <summary>
        /// Abre o detalhamento dos itens do documento.
        /// </summary>
        internal static bool Detalhar(System.Windows.Forms.Form owner, Restricao restricao)
        {
            // Because of this guard, the else branch below only ever receives a Pedido_Venda.
            if (!Pode_Abrir(restricao))
                return false;

            System.Exception mErro;
            if (restricao.Tipo_Entidade == Restricao.eTipo_Entidade.Orcamento)
                mErro = Util.Navegacao_Rapida.Detalhar_Tela_Orcamento(owner, restricao.GridCol_crevt_chave_int, false, out _);
            else
                mErro = Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(owner, restricao.GridCol_crevt_chave_int, false, out _);

            // The navigation helpers return the error instead of throwing it, so it is reported
            // here and the caller gets false.
            if (mErro != null)
            {
                Util.Erros.Processar_Erro(mErro);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Abre a Central de Informações do documento.
        /// </summary>
        internal static void Abrir_Central_Informacoes(Restricao restricao)
        {
            if (!Pode_Abrir(restricao))
                return;

            int iChave_Int = restricao.GridCol_crevt_chave_int;

            // Anything that isn't an Orcamento falls through to the Pedido de Venda branch, which
            // Pode_Abrir limits to Pedido_Venda.
            if (restricao.Tipo_Entidade == Restricao.eTipo_Entidade.Orcamento)
            {
                clsOrcamento mOrc = new clsOrcamento(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                mOrc.ID = iChave_Int;
                mOrc.Carregar();

                frmInfo_ORC mFrm = new frmInfo_ORC();
                mFrm.Carregar(mOrc);
                mFrm.ShowDialog();
                // Without this return, the Pedido de Venda form would also open after the
                // Orçamento dialog closes.
                return;
            }

            clsPedido_Venda mPV = new clsPedido_Venda(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            mPV.ID = iChave_Int;
            mPV.Carregar();

            frmInfo_PV mFrmPV = new frmInfo_PV();
            mFrmPV.Carregar(mPV);
            mFrmPV.ShowDialog();
        }
    }
}
