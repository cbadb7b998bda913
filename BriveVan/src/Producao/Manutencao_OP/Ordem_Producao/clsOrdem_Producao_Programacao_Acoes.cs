/*
 * Runs the user actions on a production order schedule entry: posting it (Baixar), reversing the
 * posting, cancelling it by romaneio, deleting it, editing its sequence identification, opening
 * the lot, tracking-sheet and romaneio screens, and linking it to map positions. Most actions
 * build a schedule object from the ID and Pkey, ask for confirmation or permission where needed,
 * open their own SQL connection and call the business layer. A returned Exception counts as
 * failure and goes to the shared error handler. The bool results report whether the change was
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Estoque.Identificacao_Lote;
using BriveVan.Negocios.Estoque.Identificacao_Lote;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Negocios.Producao.OP_Programacao;
using BriveVan.Objetos;
using BriveVan.Producao.Manutencao_OP.Ficha_Circulante;
using BriveVan.Producao.Manutencao_OP.Mapa;
using BriveVan._Util.Seguranca;
using CALTARIX;
using BriveVan.Componentes;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public static class clsOrdem_Producao_Programacao_Acoes
    {
        /// <summary>
        /// Builds a schedule object that carries only ID and Pkey, passing null to the constructor;
        /// Baixar, Executar, Excluir and Editar_Sequencia hand this object to the business layer.
        /// </summary>
        private static clsOrdem_Producao_Programacao Programacao(int iProm_ID, string sProm_Pkey)
        {
            return new clsOrdem_Producao_Programacao(null) { ID = iProm_ID, Pkey = sProm_Pkey };
        }

        /// <summary>
        /// Posts the schedule in two steps over one connection. First the business layer prepares
        /// the posting parameters, then the user reviews them in the posting form, and only an OK
        /// result leads to Produzir. Returns true only when both calls return no exception.
        /// </summary>
        public static bool Baixar(int iProm_ID, string sProm_Pkey)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Exception excRetorno = Ordem_Producao_Programacao.Requisitar_Baixa_da_Programacao(Programacao(iProm_ID, sProm_Pkey), out BriveVan.Negocios.Producao.OP_Programacao.Ordem_Producao_Programacao.ParametrosBaixa objParametros, objConexao);
                if (excRetorno != null)
                {
                    Util.Erros.Processar_Erro(excRetorno);
                    return false;
                }

                frmOrdem_Producao_Programacao_Baixa objBaixa = new frmOrdem_Producao_Programacao_Baixa();
                // The parameters are passed by ref, so the form may replace or alter them, and
                // Produzir receives the resulting values.
                objBaixa.Carregar(ref objParametros);
                if (objBaixa.ShowDialog() != DialogResult.OK)
                    return false;

                excRetorno = Ordem_Producao_Programacao.Produzir(objParametros, objConexao);
                if (excRetorno != null)
                {
                    Util.Erros.Processar_Erro(excRetorno);
                    return false;
                }

                return true;
            }
            catch (Exception excErro)
            {
                Util.Erros.Processar_Erro(excErro);
                return false;
            }
            finally
            {
                // Closes the connection only if it is still open, so a null objConexao after a
                // failed constructor or an already closed connection is skipped.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        public static bool Cancelar_Baixa(int iProm_ID, string sProm_Pkey)
        {
            // Answering No returns before any connection is opened; the reversal itself runs
            // through Executar.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento da baixa?\r\n\r\nA programação não será excluída e voltará ao estado de pendente de baixa.") == DialogResult.No)
                return false;

            return Executar(delegate (clsOrdem_Producao_Programacao prom, ConexaoSqlClient objConexao) { return Ordem_Producao_Programacao.Estornar_Producao(prom, objConexao); }, iProm_ID, sProm_Pkey);
        }

        public static bool Cancelar_Romaneio(int iProm_ID, string sProm_Pkey)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento desta programação por romaneio?") == DialogResult.No)
                return false;

            return Executar(delegate (clsOrdem_Producao_Programacao prom, ConexaoSqlClient objConexao) { return Ordem_Producao_Programacao.Cancelar_Romaneio(prom, objConexao); }, iProm_ID, sProm_Pkey);
        }

        /// <summary>
        /// Shared runner for single-call actions. It shows the busy indicator and invokes acao with
        /// a fresh schedule object and a new connection. It then closes the connection and clears
        /// the indicator before any error dialog, and maps a returned exception to false. An
        /// exception thrown by acao takes the catch path, which does the same cleanup.
        /// </summary>
        private static bool Executar(Func<clsOrdem_Producao_Programacao, ConexaoSqlClient, Exception> acao, int iProm_ID, string sProm_Pkey)
        {
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Exception excRetorno = acao.Invoke(Programacao(iProm_ID, sProm_Pkey), objConexao);

                objConexao.Fechar();
                Util.Trabalho.Descansar();

                if (excRetorno != null)
                {
                    Util.Erros.Processar_Erro(excRetorno);
                    return false;
                }

                return true;
            }
            catch (Exception excErro)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(excErro);
                return false;
            }
        }

        /// <summary>
        /// Deletion is refused while any product of the schedule has picking in progress.
        /// Pegar_Pickings_Em_Andamento returns a tuple whose Item1 is an error and whose Item2 is
        /// the list of products still being picked. For example, a list with one product shows that
        /// product in the grid and returns false, and Excluir_Programacao is never called.
        /// </summary>
        public static bool Excluir(int iProm_ID, string sProm_Pkey)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                return false;

            Util.Trabalho.Iniciar(true);

            clsOrdem_Producao_Programacao prom = Programacao(iProm_ID, sProm_Pkey);

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var picking = Ordem_Producao_Programacao.Pegar_Pickings_Em_Andamento(prom, objConexao);
                if (picking.Item1 != null)
                {
                    objConexao.Fechar();
                    Util.Trabalho.Descansar();

                    Util.Erros.Processar_Erro(picking.Item1);
                    return false;
                }

                // Any non-empty list blocks deletion. The connection is closed and the indicator
                // cleared first, so the connection is not held open while the modal grid waits for
                // the user.
                if (picking.Item2.Count > 0)
                {
                    objConexao.Fechar();
                    Util.Trabalho.Descansar();

                    Exibir_Pickings_Em_Andamento(picking.Item2);
                    return false;
                }

                Exception excRetorno = Ordem_Producao_Programacao.Excluir_Programacao(prom, objConexao);

                objConexao.Fechar();

                Util.Trabalho.Descansar();

                if (excRetorno != null)
                {
                    Util.Erros.Processar_Erro(excRetorno);
                    return false;
                }

                return true;
            }
            catch (Exception excErro)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(excErro);
                return false;
            }
        }

        /// <summary>
        /// Copies the tuples into a DataTable so the generic grid can bind them. The column names
        /// must match those passed to CALTARIX_Adicionar_Coluna.
        /// </summary>
        private static void Exibir_Pickings_Em_Andamento(List<(string Codigo_Produto, string Descricao, string Unidade, decimal Quantidade)> listProdutos)
        {
            System.Data.DataTable dtProdutos = new System.Data.DataTable();
            dtProdutos.Columns.Add("Codigo_Produto", typeof(string));
            dtProdutos.Columns.Add("Descricao", typeof(string));
            dtProdutos.Columns.Add("Unidade", typeof(string));
            dtProdutos.Columns.Add("Quantidade", typeof(decimal));

            foreach ((string Codigo_Produto, string Descricao, string Unidade, decimal Quantidade) item in listProdutos)
                dtProdutos.Rows.Add(item.Codigo_Produto, item.Descricao, item.Unidade, item.Quantidade);

            frmGenerico_GridView objLista = CALTARIXFormularios.CALTARIX_Pegar_Janela_GridView_Informativa("Picking em Andamento",
                "Esta programação não pode ser excluída: os produtos abaixo têm picking em andamento. Conclua ou cancele o picking desses itens antes de excluir a programação.");

            objLista.CALTARIX_Adicionar_Coluna("Codigo_Produto", "Código", 120, "", FormatType.Numeric, false);
            objLista.CALTARIX_Adicionar_Coluna("Descricao", "Descrição", "", FormatType.Numeric, false);
            objLista.CALTARIX_Adicionar_Coluna("Unidade", "UN", 50, "", FormatType.Numeric, false);
            // Only the quantity column gets a format string, N4, which shows four decimal places.
            objLista.CALTARIX_Adicionar_Coluna("Quantidade", "Quantidade", 110, "N4", FormatType.Numeric, true);

            objLista.CALTARIX_Carregar(dtProdutos);
            objLista.ShowDialog();

            objLista.Dispose();
        }

        /// <summary>
        /// Opens the romaneio editor for the given key and returns nothing, so the caller cannot
        /// tell whether anything changed.
        /// </summary>
        public static void Detalhar_Romaneio(string sProm_Pkey)
        {
            frmOrdem_Producao_Programacao_Editar_Romaneio objDetalhes = new frmOrdem_Producao_Programacao_Editar_Romaneio();
            objDetalhes.Carregar(sProm_Pkey);
            objDetalhes.ShowDialog();
        }

        /// <summary>
        /// Always returns true. The busy indicator covers only the form loading and is cleared
        /// before the modal dialog opens.
        /// </summary>
        public static bool Ficha_Circulante(string sPror_Pkey, string sProm_Pkey)
        {
            Util.Trabalho.Iniciar(true);

            frmFicha_Circulante frmFicha = new frmFicha_Circulante();
            frmFicha.Carregar(sPror_Pkey, sProm_Pkey);

            Util.Trabalho.Descansar();
            frmFicha.ShowDialog();

            return true;
        }

        public static void Lote_Item_Fabricado(string sProm_Pkey)
        {
            Identificar_Lotes(sProm_Pkey, Identificacao_Lote.PromTipo.Pai);
        }

        public static void Lote_Componentes(string sProm_Pkey)
        {
            Identificar_Lotes(sProm_Pkey, Identificacao_Lote.PromTipo.Filho);
        }

        /// <summary>
        /// Shared by Lote_Item_Fabricado (Pai) and Lote_Componentes (Filho); here the schedule
        /// object carries only the Pkey. If Carregar returns an error, it is reported and the form
        /// is not shown.
        /// </summary>
        private static void Identificar_Lotes(string sProm_Pkey, Identificacao_Lote.PromTipo tipo)
        {
            Util.Trabalho.Iniciar(true);

            frmIdentificacao_Lote frm = new frmIdentificacao_Lote();
            Exception excErro = frm.Carregar(new clsOrdem_Producao_Programacao(null) { Pkey = sProm_Pkey }, tipo);

            Util.Trabalho.Descansar();

            if (excErro != null)
            {
                Util.Erros.Processar_Erro(excErro);
                return;
            }

            frm.ShowDialog();
        }

        /// <summary>
        /// First checks the edit permission for sFonte, returning false when Validar fails. It then
        /// lets the user enter a new sequence and a reason and writes them through
        /// Editar_Identificacao_Sequencia. The busy indicator is off while the dialog waits for
        /// input and on again for the save.
        /// </summary>
        public static bool Editar_Sequencia(int iProm_ID, string sProm_Pkey, string sFonte)
        {
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_PCP_EDITAR_SEQ_PROGR");

            if (!objRestricoes.Validar(string.Empty, string.Empty, sFonte))
                return false;

            Util.Trabalho.Iniciar(true);

            clsOrdem_Producao_Programacao objProgramacao = Programacao(iProm_ID, sProm_Pkey);

            frmOrdem_Producao_Editar_Sequencia frm = new frmOrdem_Producao_Editar_Sequencia();
            frm.Carregar(objProgramacao);

            Util.Trabalho.Descansar();

            // Only Cancel aborts. Any other dialog result proceeds to the save, using the form's
            // trimmed Nova_Sequencia and Motivo.
            if (frm.ShowDialog() == DialogResult.Cancel)
                return false;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Exception excRetorno = Ordem_Producao_Programacao.Editar_Identificacao_Sequencia(
                    objProgramacao, sFonte, frm.Nova_Sequencia, frm.Motivo, objConexao);

                objConexao.Fechar();

                Util.Trabalho.Descansar();

                if (excRetorno != null)
                {
                    Util.Erros.Processar_Erro(excRetorno);
                    return false;
                }

                return true;
            }
            catch (Exception excErro)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(excErro);
                return false;
            }
        }

        /// <summary>
        /// Vincula a programação às posições do mapa selecionadas na tela.
        /// Bloqueia quantidade que não cabe ou fração, avisando o usuário.
        /// </summary>
        public static void Vincular_Mapa(int iPror_ID, int iProm_ID, decimal dQtde_Programada, Control parent)
        {
            // Rejects fractions and non-positive values. For 2.5, Truncate gives 2, which differs,
            // so it is refused; 0 fails the second test; 3.0 passes and becomes 3 below.
            if (dQtde_Programada != decimal.Truncate(dQtde_Programada) || dQtde_Programada <= 0)
            {
                Util.Mensagem.Exibir_Aviso($"Esta programação é de {dQtde_Programada} unidade(s). O mapa só trabalha com quantidade inteira, pois é uma posição por unidade.", parent);
                return;
            }

            int iQtde = Convert.ToInt32(dQtde_Programada);

            Exception excRetorno;

            excRetorno = Ordem_Producao_Mapa.Pegar_Quantidade_Aberta(iPror_ID, out int iQtdeAberta, out int iQtdeNaoVinculada, null);
            if (excRetorno != null)
            {
                Util.Erros.Processar_Erro(excRetorno);
                return;
            }

            // A zero open quantity is treated as the OP having no open map, so the user is warned
            // and nothing is linked.
            if (iQtdeAberta == 0)
            {
                Util.Mensagem.Exibir_Aviso("Esta Ordem de Produção não possui mapa aberto. Gere o mapa da OP antes de vincular posições a uma programação.", parent);
                return;
            }

            excRetorno = Ordem_Producao_Mapa.Pegar_Quantidade_Da_Programacao(iPror_ID, iProm_ID, out int iQtdeJaVinculada, null);
            if (excRetorno != null)
            {
                Util.Erros.Processar_Erro(excRetorno);
                return;
            }

            // Free positions plus those already linked to this schedule must cover the whole
            // quantity. Example: 5 units with 3 free and 1 already linked gives 4 < 5, so it is
            // blocked; with 2 already linked the total is 5 and it passes.
            if (iQtdeNaoVinculada + iQtdeJaVinculada < iQtde)
            {
                Util.Mensagem.Exibir_Aviso(
                    $"Esta programação é de {iQtde} unidade(s), mas o mapa oferece apenas " +
                    $"{iQtdeNaoVinculada + iQtdeJaVinculada} posição(ões) entre livres e já vinculadas a ela. " +
                    $"Libere posições em outra programação antes de vincular esta.", parent);
                return;
            }

            // The browse form receives the required count iQtde. Only after OK are the selected
            // positions sent, by Pomap_ID, to Alreraizar_Programacao.
            frmMapa_Browse frmBrowse = new frmMapa_Browse(iPror_ID, iProm_ID, iQtde, false);

            if (frmBrowse.ShowDialog() != DialogResult.OK)
                return;

            Util.Trabalho.Iniciar(true);
            excRetorno = Ordem_Producao_Mapa.Alreraizar_Programacao(iPror_ID, iProm_ID, frmBrowse.Posicoes_Selecionadas.Select(posicao => posicao.Pomap_ID).ToList(), null);
            Util.Trabalho.Descansar();

            if (excRetorno != null)
            {
                Util.Erros.Processar_Erro(excRetorno);
                return;
            }

            Util.Mensagem.Exibir_Informacao($"Programação vinculada a {iQtde} posição(ões) do mapa.", parent);
        }
    }
}
