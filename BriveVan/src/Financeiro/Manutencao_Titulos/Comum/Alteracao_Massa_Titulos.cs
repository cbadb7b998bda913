/*
 * Runs a mass edit of the financial titles whose keys are passed in, for either the receivable or
 * the payable nature. It first checks the edit permissions and, for receivables, that the marked
 * titles share one branch. It then opens a dialog where each editable field is registered with a
 * factory that builds its editor control and a reader that turns that control back into a value
 * and display text. The chosen values are checked against any per-field directive, validated and
 * confirmed, then applied in a batch whose per-title results feed a progress window. Filial_Unica,
 * Validar, Aplicar, Serializar_Rateio, Valor_Campo, eCampo and Resultado are reached through the
 * static import of Alteracao_Massa_Titulo.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXAlteracaoMassa;
using BriveVan.Negocios.Financeiro;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    /// <summary>
    /// Alteração em massa dos títulos marcados no grid.
    /// Os campos de uso restrito possuem uma diretiva própria que é validada depois
    /// que os valores são escolhidos.
    /// </summary>
    internal static class Alteracao_Massa_Titulos
    {
        /// <summary>
        /// Returns false whenever nothing was changed: no keys, a denied permission, a branch
        /// error, a cancelled dialog, failed validation or a declined confirmation. Returns true
        /// once the batch has run, even if some or all titles failed, since those failures are only
        /// reported in the batch window.
        /// </summary>
        public static bool Alterar(Form objForm_Pai, List<string> chaves, eNatureza_Titulo Natureza, string sFonte)
        {
            // A null or empty key list stops here, before any permission prompt is shown.
            if (chaves == null || chaves.Count == 0)
            {
                return false;
            }

            // Any nature other than Receber falls to the payable prefix. For Receber the checks
            // below require DRTV_FIN_RECEBER_ALTERAR and DRTV_FIN_RECEBER_ALTERACAO_MASSA.
            string sDiretiva = Natureza == eNatureza_Titulo.Receber ? "DRTV_FIN_RECEBER" : "DRTV_FIN_PAGAR";

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, sDiretiva + "_ALTERAR");
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, sDiretiva + "_ALTERACAO_MASSA");
            // Both edit permissions are validated in a single call, and a refusal ends the method
            // before the dialog opens.
            if (!objRestricoes.Validar(string.Empty, string.Empty, sFonte))
            {
                return false;
            }

            string sFilial_Marcados = string.Empty;
            // Only receivables need a single branch, because its ID scopes the sales-order picker
            // declared in Declarar_Dicionario. For payables sFilial_Marcados stays empty.
            if (Natureza == eNatureza_Titulo.Receber)
            {
                // Filial_Unica returns its problem as an Exception instead of throwing it, and
                // fills the branch ID through the ref argument.
                Exception objErro_Filial = Filial_Unica(Natureza, chaves, ref sFilial_Marcados);
                if (objErro_Filial != null)
                {
                    Util.Erros.Processar_Erro(objErro_Filial);
                    return false;
                }
            }

            CALTARIXAlteracaoMassa objAlteracao = new CALTARIXAlteracaoMassa();

            Declarar_Dicionario(objAlteracao, Natureza, sFilial_Marcados);

            string sCodigo_Tela = Natureza == eNatureza_Titulo.Receber ? "a Receber" : "a Pagar";
            // The message embeds the key count, so three keys produce "nos 3 título(s)".
            // Cancelling the dialog returns false.
            if (!objAlteracao.CALTARIX_Exibir_Janela("Alteração em Massa de Títulos " + sCodigo_Tela, string.Format("Os campos adicionados abaixo serão gravados nos {0} título(s) marcado(s) no grid.", chaves.Count)))
            {
                return false;
            }

            // A fresh restrictions object is used so that the two edit permissions already granted
            // are not asked for again. Only fields the user actually added and whose dictionary
            // carries a directive are included. In this file, only the sales-order field declares
            // one.
            objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            bool bExigiu_Diretiva = false;
            foreach (CALTARIXAlteracaoMassa.ItemValor objItem in objAlteracao.CALTARIX_Itens)
            {
                if (!string.IsNullOrWhiteSpace(objItem.Dicionario.Diretiva))
                {
                    objRestricoes.Adicionar("A alteração em massa do campo \"" + objItem.Campo + "\" exige autorização.", objItem.Dicionario.Diretiva);
                    bExigiu_Diretiva = true;
                }
            }
            // When no chosen field carries a directive, Validar is skipped entirely, so no empty
            // prompt appears.
            if (bExigiu_Diretiva && !objRestricoes.Validar(string.Empty, string.Empty, sFonte))
            {
                return false;
            }

            List<Valor_Campo> lstValores = new List<Valor_Campo>();
            // FieldName was set from eCampo.X.ToString() in Declarar_Dicionario, which lets
            // Enum.Parse round-trip it back to the enum. A value marked with Valor_Nulo is sent as
            // null, which clears the field, while the display text is kept as its description.
            foreach (CALTARIXAlteracaoMassa.ItemValor objItem in objAlteracao.CALTARIX_Itens)
            {
                lstValores.Add(new Valor_Campo()
                {
                    Campo = (eCampo)Enum.Parse(typeof(eCampo), objItem.Dicionario.FieldName),
                    Valor = objItem.Valor_Nulo ? null : objItem.EditValue,
                    Descricao = objItem.DisplayValue,
                });
            }

            // The whole list of values is validated before the user is asked to confirm, so an
            // invalid combination never reaches the confirmation step.
            Exception objErro_Validacao = Validar(Natureza, lstValores);
            if (objErro_Validacao != null)
            {
                Util.Erros.Processar_Erro(objErro_Validacao);
                return false;
            }

            if (!objAlteracao.CALTARIX_Confirmar_Aplicacao(chaves.Count, "títulos", "título"))
            {
                return false;
            }

            // The batch window is sized to the key count, and each Incrementar call inside the
            // callback advances it by one step.
            Util.Trabalho.Lote.Iniciar(objForm_Pai, chaves.Count, "Alterando títulos, aguarde...");
            // Each Resultado handed to the delegate becomes one line in the batch window. The
            // Exception returned by Aplicar is a failure outside those per-title results.
            Exception objErro = Aplicar(Natureza, chaves, lstValores, sFonte, delegate (Resultado objResultado)
            {
                // Titles are identified by their document number when it is filled, and by the
                // primary key otherwise.
                string sIdentificacao = string.IsNullOrWhiteSpace(objResultado.Documento) ? objResultado.Titulo_Pkey : objResultado.Documento;
                // An error takes precedence over a warning, so a failed title is never reported as
                // altered.
                if (objResultado.Erro != null)
                {
                    Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, "Título " + sIdentificacao + ": " + objResultado.Erro.Message, true);
                    return;
                }

                // A warning still means the title was changed, with the notice appended to the
                // line.
                if (!string.IsNullOrEmpty(objResultado.Aviso))
                {
                    Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, "Título " + sIdentificacao + " alterado. " + objResultado.Aviso, true);
                    return;
                }

                Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.OK, "Título " + sIdentificacao + " alterado", true);
            });
            // A general failure is logged as one more error line. The window is still closed out
            // and the method still returns true.
            if (objErro != null)
            {
                Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, objErro.Message, true);
            }
            Util.Trabalho.Lote.Descansar("Alteração em massa concluída");
            return true;
        }

        /// <summary>
        /// Declara os campos disponíveis. Pedido de Venda só existe a Receber; Projeto e
        /// Centro de Custo só existem a Pagar.
        /// </summary>
        private static void Declarar_Dicionario(CALTARIXAlteracaoMassa objAlteracao, eNatureza_Titulo Natureza, string sFilial)
        {
            // Each registration gives a label, help text, a FieldName taken from eCampo, the SQL
            // type, a control factory and a reader. In every call here, the boolean after the
            // reader is true exactly where the help text offers the Aplicar Vazio button.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Carteira", "Carteira do título. Use o botão Aplicar Vazio para deixar sem carteira.", eCampo.Carteira.ToString(), System.Data.SqlDbType.Char, () => Criar_Combo((objConexao, objCombo) => BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_Carteira_Titulo(objCombo, objConexao, false, "<NÃO DEFINIDO>")), Ler_Combo, true);
            // The payment-type list is filtered by the nature captured in the closure, so
            // receivables and payables see different types.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Tipo de Pagamento", "Tipo de pagamento do título. Use o botão Aplicar Vazio para deixar sem tipo.", eCampo.Tipo_Pagamento.ToString(), System.Data.SqlDbType.Char, () => Criar_Combo((objConexao, objCombo) => BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_Tipo_Pagamento(objCombo, objConexao, Natureza == eNatureza_Titulo.Receber ? BriveVan.Objetos.clsTipo_Pagamento.eCarregar_Uso.Receber : BriveVan.Objetos.clsTipo_Pagamento.eCarregar_Uso.Pagar, false, "<NÃO DEFINIDO>")), Ler_Combo, true);
            // The chart-of-accounts picker is restricted to revenue accounts for Receber and to
            // expense accounts otherwise. Its reader returns null when no account is selected, and
            // otherwise the account ID with the text shown in the lookup.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Fluxo de Caixa", Natureza == eNatureza_Titulo.Receber ? "Conta do fluxo de caixa (plano de contas de receita)." : "Conta do fluxo de caixa (plano de contas de despesa).", eCampo.Conta_Fluxo_Caixa_ID.ToString(), System.Data.SqlDbType.Char,
                                                  () =>
                                                  {
                                                      BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit objFiltro = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
                                                      objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
                                                      // The lambda returns true only to satisfy the
                                                      // Func<T> signature of Com_Conexao.
                                                      Com_Conexao(objConexao => { objFiltro.CALTARIX_Carregar(objConexao, Natureza == eNatureza_Titulo.Receber ? BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Receita : BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Despesa); return true; });
                                                      return objFiltro;
                                                  },
                                                  objControle =>
                                                  {
                                                      BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit objFiltro = (BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit)objControle;
                                                      BriveVan.Objetos.clsConta_Fluxo_Caixa objConta = objFiltro.Conta_Fluxo_Caixa;
                                                      return objConta == null ? null : new CALTARIX.Dicionario(objConta.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
                                                  }, false);
            // Both bank fields share Criar_Banco and Ler_Banco, and each field gets its own
            // control instance from the factory.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Banco Portador", "Banco portador do título. Use o botão Aplicar Vazio para deixar sem portador.", eCampo.Banco_ID_Portador.ToString(), System.Data.SqlDbType.Char, Criar_Banco, Ler_Banco, true);
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Banco da Baixa", "Banco previsto para a baixa do título. Use o botão Aplicar Vazio para deixar sem banco.", eCampo.Banco_ID_Baixa.ToString(), System.Data.SqlDbType.Char, Criar_Banco, Ler_Banco, true);
            // The date and bit fields use the simpler overload, with no custom control and no
            // reader.
            objAlteracao.CALTARIX_Adicionar_Dicionario("Emissão", "Data de emissão do título. Não pode ficar depois do vencimento.", eCampo.Emissao.ToString(), System.Data.SqlDbType.Date);
            objAlteracao.CALTARIX_Adicionar_Dicionario("Vencimento", "Vencimento atual do título. Não pode ficar antes da emissão. O vencimento original não muda.", eCampo.Vencimento.ToString(), System.Data.SqlDbType.Date);
            objAlteracao.CALTARIX_Adicionar_Dicionario("Entrada na Carteira", "Data de entrada do título na carteira. Use o botão Aplicar Vazio para deixar sem data.", eCampo.Entrada_Carteira.ToString(), System.Data.SqlDbType.Date, "", default(CALTARIXAlteracaoMassa.eEditorTipado), true);
            objAlteracao.CALTARIX_Adicionar_Dicionario("Conferido", "Marca o título como conferido (SIM) ou tira a marca (NÃO).", eCampo.Conferido.ToString(), System.Data.SqlDbType.Bit);
            // The limit of 120 appears both in the help text and in the length argument, so a
            // change must update both.
            objAlteracao.CALTARIX_Adicionar_Dicionario("Descrição", string.Format("Descrição do título, até {0} caracteres. Substitui a descrição de cada título.", 120), eCampo.Descricao.ToString(), System.Data.SqlDbType.VarChar, "", default(CALTARIXAlteracaoMassa.eEditorTipado), false, 120);

            // Only receivables get the sales-order field, and only payables get project and cost
            // center. Any other nature gets neither.
            if (Natureza == eNatureza_Titulo.Receber)
            {
                // The picker is scoped to the marked titles' branch, with null turned into an
                // empty string. The trailing string is the field's directive, which Alterar checks
                // after the values are chosen.
                objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Pedido de Venda", "Pedido de venda vinculado ao título. Digite o número e tecle Enter, ou F3 para procurar. O pedido precisa ser da filial e do cliente de cada título, e título com nota fiscal não muda. Use o botão Aplicar Vazio para desvincular.", eCampo.Pedido_Venda_ID.ToString(), System.Data.SqlDbType.VarChar,
                                                      () => new BriveVan.Componentes.Filtros.CALTARIXFiltro_Pedido_Venda_Persistencia_Single { CALTARIX_Filial_ID = sFilial ?? string.Empty },
                                                      objControle =>
                                                      {
                                                          BriveVan.Componentes.Filtros.CALTARIXFiltro_Pedido_Venda_Persistencia_Single objFiltro = (BriveVan.Componentes.Filtros.CALTARIXFiltro_Pedido_Venda_Persistencia_Single)objControle;
                                                          if (string.IsNullOrWhiteSpace(objFiltro.CALTARIX_Pedido_Venda_ID))
                                                          {
                                                              return null;
                                                          }

                                                          // The stored value is the order ID. The display text
                                                          // is "code - description", trimmed, with a missing
                                                          // part treated as empty.
                                                          return new CALTARIX.Dicionario(objFiltro.CALTARIX_Pedido_Venda_ID, (objFiltro.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Codigo ?? string.Empty).Trim() + " - " + (objFiltro.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descricao ?? string.Empty).Trim());
                                                      }, true, "DRTV_FIN_RECEBER_ALTERAR_PEDIDO_MASSA");
            }
            else if (Natureza == eNatureza_Titulo.Pagar)
            {
                // The project value is declared as Int, and its display text is "ID - Nome".
                objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Projeto", "Projeto vinculado à despesa. Digite o código e tecle Enter, ou F3 para procurar. Use o botão Aplicar Vazio para desvincular.", eCampo.Projeto_ID.ToString(), System.Data.SqlDbType.Int,
                                                      () => { return new BriveVan.Componentes.Filtros.CALTARIXFiltro_Projeto_Persistencia_Single { }; },
                                                      objControle =>
                                                      {
                                                          BriveVan.Objetos.clsProjeto objProjeto = ((BriveVan.Componentes.Filtros.CALTARIXFiltro_Projeto_Persistencia_Single)objControle).CALTARIX_Projeto;
                                                          return objProjeto == null ? null : new CALTARIX.Dicionario(objProjeto.ID, objProjeto.ID + " - " + objProjeto.Nome);
                                                      }, true);
                objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Centro de Custo", "Rateio por centro de custo. Clique no botão ao lado do campo para montar o rateio, que precisa somar 100%. Substitui o rateio de cada título.", eCampo.Rateio_Centro_Custo.ToString(), System.Data.SqlDbType.VarChar,
                                                      () => { return new BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita(); },
                                                      objControle =>
                                                      {
                                                          List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> lstCentro_Custo = ((BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita)objControle).CALTARIX_Pegar_Centros_Custo_Rateio();
                                                          // An empty allocation is treated as no value, so the
                                                          // reader returns null.
                                                          if (lstCentro_Custo == null || lstCentro_Custo.Count == 0)
                                                          {
                                                              return null;
                                                          }

                                                          List<KeyValuePair<string, decimal>> lstRateio = new List<KeyValuePair<string, decimal>>();
                                                          List<string> lstDescricao = new List<string>();
                                                          foreach (BriveVan.Objetos.clsCentro_Custo_Receita_Rateio objRateio in lstCentro_Custo)
                                                          {
                                                              // Each entry keeps its cost center ID and percentage
                                                              // for Serializar_Rateio. The display text lists each
                                                              // percentage with two decimals followed by the
                                                              // classification and name, joined by " / ".
                                                              lstRateio.Add(new KeyValuePair<string, decimal>(objRateio.Centro_Custo_Receita.ID, objRateio.Percentual_Rateio));
                                                              lstDescricao.Add(string.Format("{0:N2}% {1} - {2}", objRateio.Percentual_Rateio, objRateio.Centro_Custo_Receita.Classificacao, objRateio.Centro_Custo_Receita.Nome));
                                                          }
                                                          return new CALTARIX.Dicionario(Serializar_Rateio(lstRateio), string.Join(" / ", lstDescricao));
                                                      }, false);
            }
        }

        /// <summary>
        /// Loads the full bank list with the "all" option disabled, using a connection that is
        /// closed once the load finishes.
        /// </summary>
        private static Control Criar_Banco()
        {
            BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit objFiltro = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
            Com_Conexao(objConexao => { objFiltro.CALTARIX_Carregar(objConexao); return true; });
            return objFiltro;
        }

        /// <summary>
        /// Returns null when no bank is selected, and otherwise the bank ID with the lookup text.
        /// </summary>
        private static CALTARIX.Dicionario Ler_Banco(Control objControle)
        {
            BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit objFiltro = (BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit)objControle;
            BriveVan.Objetos.clsBanco objBanco = objFiltro.Banco;
            return objBanco == null ? null : new CALTARIX.Dicionario(objBanco.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
        }

        /// <summary>
        /// HideTextEditor makes the combo a pick-only list. The loader fills it while the temporary
        /// connection is still open.
        /// </summary>
        private static Control Criar_Combo(Action<ConexaoSqlClient, ComboBoxEdit> carregar)
        {
            ComboBoxEdit objCombo = new ComboBoxEdit();
            objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            Com_Conexao(objConexao =>
            {
                carregar(objConexao, objCombo);
                return true;
            });
            return objCombo;
        }

        /// <summary>
        /// Converting the selected item into a Dicionario is delegated entirely to the combo
        /// extension.
        /// </summary>
        private static CALTARIX.Dicionario Ler_Combo(Control objControle)
        {
            return BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item((ComboBoxEdit)objControle);
        }

        /// <summary>Executa a operação com uma conexão própria e fecha ao terminar.</summary>
        private static T Com_Conexao<T>(Func<ConexaoSqlClient, T> executar)
        {
            // If the constructor throws, objConexao stays null and the finally block skips
            // closing. An exception from executar still propagates, but only after an open
            // connection has been closed.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                return executar(objConexao);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
