using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Global;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class uscManutencao_Extrato_Bancario_Extrato
    {
        /// <summary>
        /// Cria os grupos e botões do Ribbon da aba. No extrato de crédito aparecem Lançar
        /// Crédito e Recalcular Saldos; no extrato bancário, os botões de movimento,
        /// compensação, conta e contabilidade. O grupo Fechar aparece nos dois.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo_Extrato_Credito;
            BarButtonItem objBotao_Lancar_Credito;
            RibbonPageGroup objGrupo_Movimento;
            BarButtonItem objBotao_Novo_Movimento;
            BarButtonItem objBotao_Transferencia;
            BarButtonItem objBotao_Corrigir_Conta;
            BarButtonItem objBotao_Excluir_Movimento;
            RibbonPageGroup objGrupo_Compensacao;
            BarButtonItem objBotao_Compensar;
            BarButtonItem objBotao_Descompensar;
            RibbonPageGroup objGrupo_Conta;
            BarButtonItem objBotao_Recalcular_Saldos;
            BarButtonItem objBotao_Bloqueio;
            RibbonPageGroup objGrupo_Contabilidade;
            BarButtonItem objBotao_Exportar;
            RibbonPageGroup objGrupo_Fechar;
            BarButtonItem objBotao_Fechar;

            if (CALTARIX_Credito)
            {
                objGrupo_Extrato_Credito = objRibbonPage.CALTARIX_Criar_Grupo("Crédito", "ribbonPageGroup_Credito");
                objGrupo_Extrato_Credito.Tag = "##";
                objBotao_Lancar_Credito = objGrupo_Extrato_Credito.CALTARIX_Criar_Botao("Lançar Crédito", "barButtonItem_Lancar_Credito", svgImageCollection["lancar_credito"], null, true, false);
                objBotao_Lancar_Credito.ItemClick += (s, e) => Lancar_Credito();
            }

            if (!CALTARIX_Credito)
            {
                objGrupo_Movimento = objRibbonPage.CALTARIX_Criar_Grupo("Movimento", "ribbonPageGroup_Movimento");
                objGrupo_Movimento.Tag = "##";
                objBotao_Novo_Movimento = objGrupo_Movimento.CALTARIX_Criar_Botao("Novo\r\nMovimento", "barButtonItem_Novo_Movimento", svgImageCollection["novo_movimento"], null, true, false);
                objBotao_Novo_Movimento.ItemClick += (s, e) => Lancar_Novo_Movimento();
                objBotao_Transferencia = objGrupo_Movimento.CALTARIX_Criar_Botao("Transferência", "barButtonItem_Transferencia", svgImageCollection["transferencia"], null, true, false);
                objBotao_Transferencia.ItemClick += (s, e) => Lancar_Transferencia();
                objBotao_Corrigir_Conta = objGrupo_Movimento.CALTARIX_Criar_Botao("Corrigir Conta", "barButtonItem_Corrigir_Conta", svgImageCollection["corrigir_conta"], null, true, false);
                objBotao_Corrigir_Conta.ItemClick += (s, e) => Corrigir_Conta();
                objBotao_Excluir_Movimento = objGrupo_Movimento.CALTARIX_Criar_Botao("Excluir", "barButtonItem_Excluir_Movimento", svgImageCollection["excluir"], null, true, false);
                objBotao_Excluir_Movimento.ItemClick += (s, e) => Excluir_Movimento();
            }

            if (!CALTARIX_Credito)
            {
                objGrupo_Compensacao = objRibbonPage.CALTARIX_Criar_Grupo("Compensação", "ribbonPageGroup_Compensacao");
                objGrupo_Compensacao.Tag = "##";
                objBotao_Compensar = objGrupo_Compensacao.CALTARIX_Criar_Botao("Compensar", "barButtonItem_Compensar", svgImageCollection["compensar"], null, true, false);
                objBotao_Compensar.ItemClick += (s, e) => Compensar_Descompensar(true);
                objBotao_Descompensar = objGrupo_Compensacao.CALTARIX_Criar_Botao("Descompensar", "barButtonItem_Descompensar", svgImageCollection["descompensar"], null, true, false);
                objBotao_Descompensar.ItemClick += (s, e) => Compensar_Descompensar(false);
            }

            objGrupo_Conta = objRibbonPage.CALTARIX_Criar_Grupo("Conta", "ribbonPageGroup_Conta");
            objGrupo_Conta.Tag = "##";
            objBotao_Recalcular_Saldos = objGrupo_Conta.CALTARIX_Criar_Botao("Recalcular Saldos", "barButtonItem_Recalcular_Saldos", svgImageCollection["recalcular_saldos"], null, true, false);
            objBotao_Recalcular_Saldos.ItemClick += (s, e) => Recalcular_Saldos();
            
            if (!CALTARIX_Credito)
            {
                objBotao_Bloqueio = objGrupo_Conta.CALTARIX_Criar_Botao("Alterar Bloqueio", "barButtonItem_Alterar_Bloqueio", svgImageCollection["alterar_bloqueio"], null, true, false);
                objBotao_Bloqueio.ItemClick += (s, e) => Alterar_Bloqueio();
            }

            if (!CALTARIX_Credito)
            {
                objGrupo_Contabilidade = objRibbonPage.CALTARIX_Criar_Grupo("Contabilidade", "ribbonPageGroup_Contabilidade");
                objGrupo_Contabilidade.Tag = "##";
                objBotao_Exportar = objGrupo_Contabilidade.CALTARIX_Criar_Botao("Exportar", "barButtonItem_Exportar_Contabilidade", svgImageCollection["exportar_contabilidade"], null, true, false);
                objBotao_Exportar.ItemClick += (s, e) => Exportar_Contabilidade();
            }

            objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objBotao_Fechar = objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            objBotao_Fechar.ItemClick += (s, e) => ParentForm.Close();
        }

        #region Ações dos botões

        /// <summary>
        /// Abre o formulário do lançamento de crédito com a conta escolhida no filtro e, no OK,
        /// atualiza o extrato quando há conta escolhida.
        /// </summary>
        private void Lancar_Credito()
        {
            // With no account in the filter, int.MinValue goes to the form in place of null. The
            // grid is refreshed only when an account exists.
            int iContaId = myFiltro.Conta_Bancaria_ID ?? int.MinValue;

            using (frmLancamento_Credito objForm = new frmLancamento_Credito(iContaId))
            {
                // Refreshing without an account would only show the warning from Atualizar_Grid,
                // so the OK skips it.
                if (objForm.ShowDialog(ParentForm) == DialogResult.OK && myFiltro.Conta_Bancaria_ID != null)
                    Atualizar_Grid();
            }
        }

        /// <summary>
        /// Guarda a linha, o campo e o valor da célula quando o editor abre, para o
        /// CellValueChanged restaurar o texto anterior se a gravação falhar.
        /// </summary>
        private void Guardar_Texto_Antes()
        {
            // With no focused column there is no cell to store, and the values from the previous
            // edit stay.
            if (gridView_Extrato.FocusedColumn == null)
                return;

            myEdicao_Linha = gridView_Extrato.FocusedRowHandle;
            myEdicao_Campo = gridView_Extrato.FocusedColumn.FieldName;
            myEdicao_Texto_Antes = gridView_Extrato.GetRowCellValue(myEdicao_Linha, myEdicao_Campo);
        }

        /// <summary>
        /// Grava no banco a alteração do Documento ou do Histórico. Com erro, devolve à célula o
        /// texto de antes da edição e mostra o erro; sem erro, mostra na célula o texto que foi
        /// gravado, quando ele difere do digitado.
        /// </summary>
        private void GridView_Extrato_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The credit statement has no editable column. The check also stops the write-back
            // below from calling the save again.
            if (myEdicao_Restaurando || CALTARIX_Credito || e.Column == null)
                return;

            Edicao_Texto.eCampo Campo;

            // Only Documento and Historico are saved. Any other column changed through
            // SetRowCellValue is ignored here.
            if (e.Column.FieldName == "GridCol_Documento")
                Campo = Edicao_Texto.eCampo.Documento;
            else if (e.Column.FieldName == "GridCol_Historico")
                Campo = Edicao_Texto.eCampo.Historico;
            else
                return;

            object objChaveEdicao = gridView_Extrato.GetRowCellValue(e.RowHandle, "GridCol_Pkey");
            // Without a key the save goes ahead with an empty string, and the business class
            // decides what to do.
            string sChave = (objChaveEdicao == null || objChaveEdicao == DBNull.Value ? string.Empty : objChaveEdicao.ToString());

            // O texto de antes só vale se foi guardado para esta mesma célula.
            object objTextoAntesAviso = (myEdicao_Linha == e.RowHandle && myEdicao_Campo == e.Column.FieldName ? myEdicao_Texto_Antes : null);

            Edicao_Texto objEdicao = new Edicao_Texto(Util.Sessao.Sessao_Atual);
            // A null or DBNull cell is saved as an empty string, and that is the value compared
            // with Texto_Gravado.
            string sTexto = (e.Value == null || e.Value == DBNull.Value ? string.Empty : e.Value.ToString());
            Exception exErro = _Executar(objEdicao, () => objEdicao.Alterar(sChave, Campo, sTexto, this.Name));

            // The flag stays on during both SetRowCellValue calls, because each one raises this
            // event again.
            myEdicao_Restaurando = true;

            try
            {
                // On error the stored value is restored only if it belongs to this row and field.
                // Otherwise the cell becomes DBNull.
                if (exErro != null)
                    gridView_Extrato.SetRowCellValue(e.RowHandle, e.Column, objTextoAntesAviso ?? DBNull.Value);
                else if (objEdicao.Texto_Gravado != sTexto)
                    gridView_Extrato.SetRowCellValue(e.RowHandle, e.Column, objEdicao.Texto_Gravado);
            }
            finally
            {
                myEdicao_Restaurando = false;
            }

            // The error is shown after the flag is turned off, so the cell is already restored
            // when the message appears.
            if (exErro != null)
                Util.Erros.Processar_Erro_Flyout(exErro, this);
        }

        /// <summary>
        /// Abre o formulário do novo movimento com a conta escolhida no filtro e, no OK,
        /// atualiza o extrato para o movimento aparecer.
        /// </summary>
        private void Lancar_Novo_Movimento()
        {
            // This does nothing while the grid is loading, so no form opens over a statement that
            // is still changing.
            if (CALTARIX_Trabalhando)
                return;

            int? iConta_ID = myFiltro.Conta_Bancaria_ID;

            if (iConta_ID == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a conta corrente no filtro para lançar o novo movimento.", this);
                return;
            }

            Novo_Movimento objMovimento = new Novo_Movimento(Util.Sessao.Sessao_Atual);
            // Loading before opening the form means a load error is shown without opening it.
            Exception exErro = _Executar(objMovimento, () => objMovimento.Carregar(iConta_ID.Value));

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                return;
            }

            using (frmNovo_Movimento objForm = new frmNovo_Movimento(objMovimento))
            {
                if (objForm.ShowDialog(ParentForm) != DialogResult.OK)
                    return;
            }

            // This runs only on OK, and the account was already checked above.
            Atualizar_Grid();
        }

        /// <summary>
        /// Abre o formulário da transferência de saldo entre as contas, com a conta do filtro
        /// escolhida como origem e, no OK, atualiza o extrato.
        /// </summary>
        private void Lancar_Transferencia()
        {
            if (CALTARIX_Trabalhando)
                return;

            // The source account can be empty (int.MinValue), so the form can choose it. The
            // refresh afterwards depends on the filter.
            int iContaOrigem = myFiltro.Conta_Bancaria_ID ?? int.MinValue;
            Transferencia objTransferencia = new Transferencia(Util.Sessao.Sessao_Atual);

            using (frmTransferencia objForm = new frmTransferencia(objTransferencia, iContaOrigem))
            {
                if (objForm.ShowDialog(ParentForm) != DialogResult.OK)
                    return;
            }

            if (myFiltro.Conta_Bancaria_ID != null)
                Atualizar_Grid();
        }

        /// <summary>
        /// Abre o formulário da exportação do movimento para a contabilidade, com a
        /// conta e o período do filtro como ponto de partida.
        /// </summary>
        private void Exportar_Contabilidade()
        {
            if (CALTARIX_Trabalhando)
                return;

            // Export can open with no account in the filter, and int.MinValue is sent in place of
            // null.
            int iConta_ID = myFiltro.Conta_Bancaria_ID ?? int.MinValue;

            using (frmExportacao_Contabil objForm = new frmExportacao_Contabil(iConta_ID, myFiltro.Data_Inicial, myFiltro.Data_Final))
            {
                objForm.ShowDialog(ParentForm);
            }
        }

        /// <summary>
        /// Abre o formulário da correção do movimento lançado na conta errada e, no OK,
        /// atualiza o extrato. Trabalha com um movimento por vez: o marcado ou, sem marcado,
        /// o da linha em foco.
        /// </summary>
        private void Corrigir_Conta()
        {
            if (CALTARIX_Trabalhando)
                return;

            // Com mais de uma linha marcada não corrige, só avisa.
            List<string> lstTodasMarcadas = gridView_Extrato.CALTARIX_Pegar_Chaves("GridCol_Pkey", true);
            // CALTARIX_Pegar_Chaves is called with its own filter before Pegar_Marcados.
            // Pegar_Marcados alone would return all the checked rows, and only the first one would
            // be corrected.
            if (lstTodasMarcadas.Count > 1)
            {
                Util.Mensagem.Exibir_Aviso(
                    "Há " + lstTodasMarcadas.Count + " movimentos marcados. " +
                    "A correção de conta é de um movimento por vez. " +
                    "Para resolver, deixe marcado só o movimento a corrigir, ou desmarque todos e deixe ele em foco.", this);
                return;
            }

            // Linha marcada vale, senão linha em foco.
            List<string> lstAlvo = Pegar_Marcados();

            // An empty list means nothing is checked and the focus is not on a data row, or the
            // key is null.
            if (lstAlvo.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum movimento para corrigir. Carregue o extrato e deixe em foco o movimento lançado na conta errada.", this);
                return;
            }

            Correcao_Conta objCorrecao = new Correcao_Conta(Util.Sessao.Sessao_Atual);
            // There is exactly one key here, because more than one checked row was refused above.
            Exception exErro = _Executar(objCorrecao, () => objCorrecao.Carregar(lstAlvo[0]));

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                return;
            }

            using (frmCorrigir_Conta objForm = new frmCorrigir_Conta(objCorrecao))
            {
                if (objForm.ShowDialog(ParentForm) != DialogResult.OK)
                    return;
            }

            Atualizar_Grid();
        }

        /// <summary>
        /// Chaves das linhas marcadas no GridView_Extrato (checkbox), ou a chave da linha em foco
        /// quando nada estiver marcado.
        /// </summary>
        private List<string> Pegar_Marcados()
        {
            List<string> lstChaves = gridView_Extrato.CALTARIX_Pegar_Chaves("GridCol_Pkey", true);

            // The focused row is used only when nothing is checked. If a row is checked, the
            // focused row is not added.
            if (lstChaves.Count == 0 && gridView_Extrato.IsDataRow(gridView_Extrato.FocusedRowHandle))
            {
                object objChave = gridView_Extrato.GetFocusedRowCellValue("GridCol_Pkey");

                // A row without a key is left out, so the caller sees an empty list.
                if (objChave != null && objChave != DBNull.Value)
                    lstChaves.Add(objChave.ToString());
            }

            return lstChaves;
        }

        /// <summary>
        /// Compensa ou descompensa os movimentos marcados ou o da linha em foco. Confere antes
        /// se eles estão no estado esperado; na compensação pede a data no formulário, na
        /// descompensação confirma o que será desfeito. Quando há a outra perna de uma
        /// transferência, ela também é mostrada na confirmação.
        /// </summary>
        private void Compensar_Descompensar(bool bCompensar)
        {
            if (CALTARIX_Trabalhando)
                return;

            string sAcao = (bCompensar ? "compensar" : "descompensar");

            List<string> lstChaves = Pegar_Marcados();

            if (lstChaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum movimento para " + sAcao + ". Carregue o extrato e marque os movimentos na lista.", this);
                return;
            }

            Compensacao objCompensacao = new Compensacao(Util.Sessao.Sessao_Atual);
            Exception exErro = _Executar(objCompensacao, () => objCompensacao.Carregar(lstChaves));

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                return;
            }

            // bUm only changes the wording of the messages between singular and plural.
            bool bUm = (objCompensacao.Quantidade == 1);

            // Se algum dos movimentos marcados já está compensado, avisa na hora em vez de
            // mandar a ação ao banco.
            if (bCompensar && !objCompensacao.Nenhum_Compensado)
            {
                // If any row is already cleared, nothing is cleared. The action does not apply to
                // only part of the rows.
                Util.Mensagem.Exibir_Aviso(
                    (bUm ? "O movimento marcado já está compensado."
                         : "Os " + objCompensacao.Quantidade + " movimentos marcados já estão compensados.")
                    + " Para desfazer a compensação, use Descompensar.", this);
                return;
            }

            // Uncleared requires every row to be cleared. One row that is not cleared stops the
            // whole action.
            if (!bCompensar && !objCompensacao.Todos_Compensados)
            {
                Util.Mensagem.Exibir_Aviso(
                    (bUm ? "O movimento marcado ainda não está compensado."
                         : "Os " + objCompensacao.Quantidade + " movimentos marcados ainda não estão compensados.")
                    + " Para compensar, use Compensar.", this);
                return;
            }

            if (bCompensar)
            {
                DateTime dData;

                using (frmCompensar_Movimento objForm = new frmCompensar_Movimento(objCompensacao))
                {
                    if (objForm.ShowDialog(ParentForm) != DialogResult.OK)
                        return;    
                    // The date is read inside the using block, before the form is disposed.
                    dData = objForm.Data_Compensacao;
                }

                // Com a outra perna de transferência junto, diz quais contas e quantos
                // movimentos serão compensados junto com os marcados.
                if (objCompensacao.Itens_Outra_Perna.Count > 0)
                {
                    // This asks only when some other leg of a transfer will change. Legs with no
                    // change do not trigger the question here.
                    string sMsgPerna = Texto_Outras_Pernas(objCompensacao, true, dData) + Environment.NewLine + "Confirma a compensação?";

                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMsgPerna, this) != DialogResult.Yes)
                        return;
                }

                exErro = _Executar(objCompensacao, () => objCompensacao.Compensar(dData));
            }
            else
            {
                // The check runs before the question, so the user is not asked to confirm
                // something that will fail.
                exErro = _Executar(objCompensacao, () => objCompensacao.Validar_Descompensar());

                if (exErro != null)
                {
                    Util.Erros.Processar_Erro_Flyout(exErro, this);
                    return;
                }

                string sMsg = (bUm
                    ? "Descompensar o movimento marcado, de " + objCompensacao.Valor_Total.ToString("N2") + "?"
                    : "Descompensar os " + objCompensacao.Quantidade + " movimentos marcados, no total de " + objCompensacao.Valor_Total.ToString("N2") + "?")
                  + Environment.NewLine + "Cada movimento volta à data do pré-datado ou, sem ela, à data de registro, e o saldo da conta é recalculado.";

                // Com a outra perna de transferência junto, avisa que ela também volta.
                string sOutraPerna = Texto_Outras_Pernas(objCompensacao, false, DateTime.MinValue);
                // An empty string means no other leg, so the message stays as it is.
                if (sOutraPerna != string.Empty)
                    sMsg = sMsg + Environment.NewLine + Environment.NewLine + sOutraPerna;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMsg, this) != DialogResult.Yes)
                    return;

                exErro = _Executar(objCompensacao, () => objCompensacao.Descompensar());
            }

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                return;
            }

            Atualizar_Grid();
        }

        /// <summary>
        /// Texto do aviso da outra perna de transferência da compensação e da descompensação,
        /// vazio quando não há nenhuma: as pernas que mudam junto, somadas por conta, e a
        /// quantidade das que já estão no estado final e ficam como estão.
        /// </summary>
        private static string Texto_Outras_Pernas(Compensacao objCompensacao, bool bCompensar, DateTime dData)
        {
            // Itens_Outra_Perna changes together with the checked rows. Outras_Pernas_Sem_Mudanca
            // is already in the final state and is only counted.
            List<Compensacao.Item> lstItens = objCompensacao.Itens_Outra_Perna;
            List<Compensacao.Item> lstSemMudanca = objCompensacao.Outras_Pernas_Sem_Mudanca;

            if (lstItens.Count == 0 && lstSemMudanca.Count == 0)
                return string.Empty;

            System.Text.StringBuilder sbTexto = new System.Text.StringBuilder();

            if (lstItens.Count > 0)
            {
                if (bCompensar)
                    sbTexto.AppendLine("Há transferência entre os marcados. A outra perna também será compensada em " + dData.ToString("dd/MM/yyyy") + ":");
                else
                    sbTexto.AppendLine("Há transferência entre os marcados. A outra perna também será descompensada e volta à data do pré-datado ou, sem ela, à data de registro:");

                // Grouped and sorted by account description. Example: two legs of 100,00 and 50,00
                // in one account give "2 movimento(s), total de 150,00".
                foreach (IGrouping<string, Compensacao.Item> objGrupo in lstItens.GroupBy(i => i.Conta_Descricao).OrderBy(g => g.Key))
                    sbTexto.AppendLine("   Conta " + objGrupo.Key + ": " + objGrupo.Count() + " movimento(s), total de " + objGrupo.Sum(i => i.Valor).ToString("N2"));
            }

            if (lstSemMudanca.Count > 0)
            {
                string sEstado = (bCompensar ? "compensada(s)" : "não compensada(s)");
                sbTexto.AppendLine(lstSemMudanca.Count + " outra(s) perna(s) de transferência já está(ão) " + sEstado + " e fica(m) como está(ão).");
            }

            // TrimEnd removes the last line break from AppendLine, so the caller can add its own
            // line breaks.
            return sbTexto.ToString().TrimEnd();
        }

        /// <summary>
        /// Monta uma conexão própria para a classe de negócio, roda a operação com o
        /// indicador de trabalho ligado e devolve o erro, sem lançar. No fim fecha a conexão
        /// e a desliga da classe.
        /// </summary>
        private Exception _Executar(BriveVan.Objetos.ClasseBaseConexao objNegocio, Func<Exception> fOperacao)
        {
            ConexaoSqlClient objConexaoSQL = null;

            try
            {
                // The indicator is started inside the try, so the finally always turns it off,
                // even if the connection fails.
                Util.Trabalho.Iniciar(true);
                objConexaoSQL = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objNegocio.Conexao = objConexaoSQL;

                // An error returned by the operation and an error it throws reach the caller the
                // same way.
                return fOperacao();
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexaoSQL != null && objConexaoSQL.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexaoSQL.Fechar();

                // The business object leaves without a connection, so the next _Executar must give
                // it a new one. The same object is used for loading and then for the action.
                objNegocio.Conexao = null;
            }
        }

        /// <summary>
        /// Abre o formulário da alteração do bloqueio da conta e, no OK, grava a nova data
        /// e atualiza o extrato, para o bloqueio mostrar a data gravada.
        /// </summary>
        private void Alterar_Bloqueio()
        {
            if (CALTARIX_Trabalhando)
                return;

            int? iConta_ID = myFiltro.Conta_Bancaria_ID;

            if (iConta_ID == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a conta corrente no filtro para alterar o bloqueio.", this);
                return;
            }

            Bloqueio_Conta objBloqueio = new Bloqueio_Conta(Util.Sessao.Sessao_Atual);
            Exception exErro = _Executar(objBloqueio, () => objBloqueio.Carregar(iConta_ID.Value));

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                return;
            }

            DateTime dNova;

            using (frmAlterar_Bloqueio_Conta objForm = new frmAlterar_Bloqueio_Conta(objBloqueio))
            {
                if (objForm.ShowDialog(ParentForm) != DialogResult.OK)
                    return;

                // The date is taken from the form before it is disposed. It is saved only after
                // the form closes.
                dNova = objForm.Nova_Data;
            }

            // Saving happens outside the form. A failure here keeps the old date and the grid is
            // not refreshed.
            exErro = _Executar(objBloqueio, () => objBloqueio.Alterar(dNova));

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                return;
            }

            Atualizar_Grid();
        }

        /// <summary>
        /// Recalcula os saldos da conta a partir da data do movimento em foco no grid,
        /// partindo do saldo gravado no fim do dia anterior. Só os saldos de cada movimento
        /// são refeitos; valores, datas e situação ficam como estão.
        /// </summary>
        private void Recalcular_Saldos()
        {
            if (CALTARIX_Trabalhando)
                return;

            int? iConta_ID = myFiltro.Conta_Bancaria_ID;

            // Both the account and a focused data row are required, because the recalculation
            // starts from that row's date.
            if (iConta_ID == null || !gridView_Extrato.IsDataRow(gridView_Extrato.FocusedRowHandle))
            {
                Util.Mensagem.Exibir_Aviso("Carregue o extrato e deixe em foco o movimento a partir do qual os saldos serão recalculados.", this);
                return;
            }

            object objData = gridView_Extrato.GetFocusedRowCellValue("GridCol_Data");

            if (objData == null || objData == DBNull.Value)
            {
                Util.Mensagem.Exibir_Aviso("O movimento em foco não tem data. Escolha outro movimento para recalcular os saldos.", this);
                return;
            }

            // Only the day is used. Example: a row from 15/03 10:30 recalculates from 15/03, based
            // on the balance at the end of 14/03.
            DateTime dData = Convert.ToDateTime(objData).Date;
            string sMsg = "Recalcular os saldos da conta a partir de " + dData.ToString("dd/MM/yyyy") + "?"
                        + Environment.NewLine
                        + "O ponto de partida é o saldo gravado no fim de " + dData.AddDays(-1).ToString("dd/MM/yyyy")
                        + ". Só os saldos de cada movimento são refeitos. Valores, datas e situação ficam como estão.";

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMsg, this) != DialogResult.Yes)
                return;

            Recalculo_Saldo objRecalculo = new Recalculo_Saldo(Util.Sessao.Sessao_Atual);
            Exception exErro = _Executar(objRecalculo, () => objRecalculo.Recalcular(iConta_ID.Value, dData));

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                return;
            }

            Atualizar_Grid();
        }

        /// <summary>
        /// Exclui o movimento marcado no checkbox ou em foco: carrega e valida o movimento,
        /// pergunta SIM/NÃO mostrando o que sai junto e, no SIM, exclui e atualiza o extrato.
        /// Trabalha com um movimento por vez.
        /// </summary>
        private void Excluir_Movimento()
        {
            if (CALTARIX_Trabalhando)
                return;

            // Com mais de uma linha marcada não exclui, só avisa.
            List<string> lstTodasMarcadas = gridView_Extrato.CALTARIX_Pegar_Chaves("GridCol_Pkey", true);
            // More than one checked row is refused before Pegar_Marcados, so only one row is
            // deleted at a time.
            if (lstTodasMarcadas.Count > 1)
            {
                Util.Mensagem.Exibir_Aviso(
                    "Há " + lstTodasMarcadas.Count + " movimentos marcados. " +
                    "A exclusão é de um movimento por vez. " +
                    "Para resolver, deixe marcado só o movimento a excluir, ou desmarque todos e deixe ele em foco.", this);
                return;
            }

            // Linha marcada vale, senão linha em foco.
            List<string> lstAlvo = Pegar_Marcados();

            if (lstAlvo.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Carregue o extrato e deixe em foco o movimento a excluir.", this);
                return;
            }

            Exclusao_Movimento_Bancario objExclusao = new Exclusao_Movimento_Bancario(Util.Sessao.Sessao_Atual);
            Exception exErro = _Executar(objExclusao,
                () =>
                {
                    // Validation runs only if loading succeeds, and both share one connection and
                    // one working indicator.
                    Exception _exErro = objExclusao.Carregar(lstAlvo[0]);
                    return (_exErro ?? objExclusao.Validar());
                });

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Texto_Confirmar_Exclusao(objExclusao), this) != DialogResult.Yes)
                return;

            // This text is passed to Excluir along with the deletion.
            exErro = _Executar(objExclusao, () => objExclusao.Excluir("Manutenção de Extrato Bancário"));

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                return;
            }

            Atualizar_Grid();
        }

        /// <summary>
        /// Monta o texto da pergunta da exclusão: o movimento escolhido com a data, a conta, o
        /// documento e o valor, os movimentos que saem junto e os vínculos com cheque.
        /// </summary>
        private static string Texto_Confirmar_Exclusao(Exclusao_Movimento_Bancario objExclusao)
        {
            Exclusao_Movimento_Bancario.Item objItem = objExclusao.Escolhido;
            // A blank or whitespace document is shown as "sem documento" in the question.
            string sDocumento = (string.IsNullOrWhiteSpace(objItem.Documento) ? "sem documento" : "documento " + objItem.Documento);

            System.Text.StringBuilder sbTexto = new System.Text.StringBuilder();
            sbTexto.AppendLine("Excluir o movimento de " + objItem.Data_Referencia.ToString("dd/MM/yyyy")
                + " na conta " + objItem.Conta_Descricao + " (" + sDocumento + ", " + objItem.Valor.ToString("N2") + ")?");

            List<Exclusao_Movimento_Bancario.Item> lstJunto = objExclusao.Itens_Junto;

            if (lstJunto.Count > 0)
            {
                sbTexto.AppendLine();
                sbTexto.AppendLine("Sai junto:");

                foreach (Exclusao_Movimento_Bancario.Item oItem in lstJunto)
                    sbTexto.AppendLine("   " + Exclusao_Movimento_Bancario.Texto_Papel(oItem.Papel) + ": "
                        + oItem.Data_Referencia.ToString("dd/MM/yyyy") + " na conta " + oItem.Conta_Descricao
                        + ", " + oItem.Valor.ToString("N2"));
            }

            // The cheque paragraph appears only when Cheques is greater than zero.
            if (objExclusao.Cheques > 0)
            {
                sbTexto.AppendLine();
                sbTexto.AppendLine(objExclusao.Cheques + " vínculo(s) com cheque saem junto. Cada cheque fica a depositar, se não sobrar depósito dele, ou depositado ou compensado, conforme o depósito que sobrar. Cheque com devolução que sobra fica como está.");
            }

            sbTexto.AppendLine();
            sbTexto.Append("O saldo das contas é recalculado. A exclusão não tem volta.");

            return sbTexto.ToString();
        }

        #endregion
    }
}
