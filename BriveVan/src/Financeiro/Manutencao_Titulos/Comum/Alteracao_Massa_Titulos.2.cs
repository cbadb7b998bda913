/*
 * Runs the bulk edit of receivable or payable titles chosen in a grid. It checks two edit
 * permissions, declares the editable fields for the nature, shows the dialog, and turns each
 * filled field into a field and value pair. The pairs are validated once in the business layer,
 * the user confirms, and then they are applied inside a batch progress window. Field editors come
 * from factory lambdas that fill their lists over a short-lived connection opened by Com_Conexao,
 * and reader lambdas that turn the selection into a Dicionario of stored value and display text.
 * Any step returning false stops the flow before anything is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXAlteracaoMassa;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    // Alteração em massa de títulos (a receber e a pagar). Apenas apresentação: abre o
    // dialog da alteração em massa, configura o dicionário de campos da natureza e aciona o
    // processamento do lote. A regra de aplicar fica toda na camada Negocios (Alteracao_Massa_Titulo).
    internal static class Alteracao_Massa_Titulos
    {
        /// <summary>
        /// Returns true once the batch has run, even when some titles failed inside it. Returns
        /// false on an empty selection, denied permission, cancelled dialog, failed validation or
        /// declined confirmation. With 3 keys, the dialog and confirmation both speak of 3 titles.
        /// </summary>
        public static bool Alterar(Form objForm_Pai,
                                    List<string> chaves,
                                    BriveVan.Negocios.Financeiro.eNatureza_Titulo Natureza,
                                    string sFonte)
        {
            // A null or empty selection returns before any permission check or window, so nothing
            // is shown to the user.
            if (chaves == null || chaves.Count == 0)
                return false;

            // Prefix for both permission codes; any nature other than Receber falls to the payable
            // prefix.
            string sAcao = Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber
                ? "DRTV_FIN_RECEBER"
                : "DRTV_FIN_PAGAR";

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();

            // Both codes are registered before one Validar call, so the user needs both; for
            // Receber they are DRTV_FIN_RECEBER_ALTERAR and DRTV_FIN_RECEBER_ALTERACAO_MASSA.
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, sAcao + "_ALTERAR");
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, sAcao + "_ALTERACAO_MASSA");

            if (objRestricoes.Validar(string.Empty, string.Empty, sFonte) == false)
                return false;

            CALTARIXAlteracaoMassa objAlteracao = new CALTARIXAlteracaoMassa();

            // The fields must be declared before the window opens, since the dialog lets the user
            // add only declared fields.
            Declarar_Dicionario(objAlteracao, Natureza);

            string sNatureza = Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber
                ? "a Receber"
                : "a Pagar";

            // The message embeds the selection count, so 5 keys read as 5 título(s).
            if (objAlteracao.CALTARIX_Exibir_Janela("Alteração em Massa de Títulos " + sNatureza,
                                                $"Os campos adicionados abaixo serão gravados nos {chaves.Count} título(s) marcado(s) no grid.") == false)
                return false;

            List<BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.Valor_Campo> lCampos =
                new List<BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.Valor_Campo>();

            // Only fields the user added to the dialog become items, so fields left out are absent
            // from lCampos and stay untouched.
            foreach (CALTARIXAlteracaoMassa.ItemValor objItem in objAlteracao.CALTARIX_Itens)
            {
                // Campo round-trips through eCampo.ToString() used in Declarar_Dicionario, so a
                // FieldName not in eCampo would make Enum.Parse throw. Valor_Nulo maps to null,
                // which differs from a field simply left out.
                lCampos.Add(new BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.Valor_Campo
                {
                    // identifica pelo nome do campo, nunca pelo texto da descrição
                    Campo = (BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo)System.Enum.Parse(typeof(BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo), objItem.Dicionario.FieldName),
                    Valor = objItem.Valor_Nulo ? null : objItem.EditValue,
                    Descricao = objItem.DisplayValue
                });
            }

            // Validation runs once over the whole list before confirmation, so a rejected
            // combination never opens the batch window.
            Exception objException = BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.Validar(Natureza, lCampos);

            if (objException != null)
            {
                BriveVan.Util.Erros.Processar_Erro(objException);
                return false;
            }

            // Passes the count plus plural and singular nouns for the confirmation text.
            if (objAlteracao.CALTARIX_Confirmar_Aplicacao(chaves.Count, "t\u00EDtulos", "t\u00EDtulo") == false)
                return false;

            // The batch window is sized by the key count so that each per-title callback below
            // advances it by one.
            BriveVan.Util.Trabalho.Lote.Iniciar(objForm_Pai, chaves.Count, "Alterando t\u00EDtulos, aguarde...");

            // The callback runs per title. The label prefers Documento and falls back to
            // Titulo_Pkey when Documento is blank. Erro takes precedence over Aviso, and only a
            // title with neither is logged as OK.
            objException = BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.Aplicar(Natureza,
                                                                                        chaves,
                                                                                        lCampos,
                                                                                        sFonte,
                                                                                        objResultado =>
                                                                                        {
                                                                                            string sTitulo = string.IsNullOrWhiteSpace(objResultado.Documento)
                                                                                                ? objResultado.Titulo_Pkey
                                                                                                : objResultado.Documento;

                                                                                            if (objResultado.Erro != null)
                                                                                                BriveVan.Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro,
                                                                                                                                         $"Título {sTitulo}: {objResultado.Erro.Message}",
                                                                                                                                         true);
                                                                                            else if (string.IsNullOrEmpty(objResultado.Aviso) == false)
                                                                                                BriveVan.Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning,
                                                                                                                                         $"Título {sTitulo} alterado. {objResultado.Aviso}",
                                                                                                                                         true);
                                                                                            else
                                                                                                BriveVan.Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.OK,
                                                                                                                                         $"Título {sTitulo} alterado",
                                                                                                                                         true);
                                                                                        });

            // An exception returned by Aplicar itself is added as one more error line after the
            // per-title entries, and the batch is still closed.
            if (objException != null)
                BriveVan.Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, objException.Message, true);

            // Ends the batch with the closing message; reaching here returns true regardless of
            // per-title errors.
            BriveVan.Util.Trabalho.Lote.Descansar("Alteração em massa concluída");

            return true;
        }

        /// <summary>
        /// Declares every field the dialog may offer, keyed by the eCampo name that Alterar parses
        /// back. Controls whose help text offers Aplicar Vazio pass a trailing true, others false.
        /// Project and cost centre are added only for payables.
        /// </summary>
        private static void Declarar_Dicionario(CALTARIXAlteracaoMassa objAlteracao,
                                                 BriveVan.Negocios.Financeiro.eNatureza_Titulo Natureza)
        {
            // Each call of the factory builds a new combo and loads carteiras through Criar_Combo;
            // Ler_Combo reads the chosen item.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle(
                "Carteira",
                "Carteira do título. Use o botão Aplicar Vazio para deixar sem carteira.",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Carteira.ToString(),
                System.Data.SqlDbType.Char,
                () => Criar_Combo((objConexao, objCombo) => ExtComboBoxEdit.CALTARIX_Carregar_Carteira_Titulo(objCombo, objConexao, false)),
                Ler_Combo,
                true);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle(
                "Tipo de Pagamento",
                "Tipo de pagamento do título. Use o botão Aplicar Vazio para deixar sem tipo.",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Tipo_Pagamento.ToString(),
                System.Data.SqlDbType.Char,
                () => Criar_Combo((objConexao, objCombo) => ExtComboBoxEdit.CALTARIX_Carregar_Tipo_Pagamento(objCombo, objConexao, BriveVan.Objetos.clsTipo_Pagamento.eCarregar_Uso.Tudo, false)),
                Ler_Combo,
                true);

            // Both the help text and the plan-of-accounts restriction follow the nature: revenue
            // accounts for Receber, expense accounts otherwise.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle(
                "Fluxo de Caixa",
                Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber
                    ? "Conta do fluxo de caixa (plano de contas de receita)."
                    : "Conta do fluxo de caixa (plano de contas de despesa).",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Fluxo_Caixa.ToString(),
                System.Data.SqlDbType.Char,
                () =>
                {
                    CALTARIXFiltro_Plano_Contas_searchLookUpEdit objFiltro = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
                    // Turns off the lookup's all option, so the user has to pick one account.
                    objFiltro.CALTARIX_Permitir_Opcao_Todos = false;

                    // The connection only lives while the list loads, since Com_Conexao closes it;
                    // returning true just satisfies its Func signature.
                    Com_Conexao(objConexao =>
                    {
                        objFiltro.CALTARIX_Carregar(objConexao,
                                               Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber
                                                   ? CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Receber
                                                   : CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);
                        return true;
                    });

                    return objFiltro;
                },
                objControle =>
                {
                    // Returns null when no account is selected, otherwise the account ID with the
                    // lookup's visible text as the description.
                    CALTARIXFiltro_Plano_Contas_searchLookUpEdit objFiltro = (CALTARIXFiltro_Plano_Contas_searchLookUpEdit)objControle;
                    clsConta_Fluxo_Caixa objConta = objFiltro.Conta_Fluxo_Caixa;

                    return objConta == null
                        ? null
                        : new CALTARIX.Dicionario(objConta.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
                },
                false);

            // Banco Portador and Banco da Baixa share Criar_Banco and Ler_Banco, each opening its
            // own freshly loaded lookup.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle(
                "Banco Portador",
                "Banco portador do título. Use o botão Aplicar Vazio para deixar sem portador.",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Banco_Portador.ToString(),
                System.Data.SqlDbType.Char,
                Criar_Banco,
                Ler_Banco,
                true);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle(
                "Banco da Baixa",
                "Banco previsto para a baixa do título. Use o botão Aplicar Vazio para deixar sem banco.",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Banco_Baixa.ToString(),
                System.Data.SqlDbType.Char,
                Criar_Banco,
                Ler_Banco,
                true);

            // Plain date field declared without a factory, so the dialog supplies its own editor
            // for SqlDbType.Date.
            objAlteracao.CALTARIX_Adicionar_Dicionario(
                "Emissão",
                "Data de emissão do título. Não pode ficar depois do vencimento.",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Emissao.ToString(),
                System.Data.SqlDbType.Date);

            objAlteracao.CALTARIX_Adicionar_Dicionario(
                "Vencimento",
                "Vencimento atual do título. Não pode ficar antes da emissão. O vencimento original não muda.",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Vencimento.ToString(),
                System.Data.SqlDbType.Date);

            // The extra arguments pass an empty string, the default typed editor and true,
            // matching the help text that allows clearing the date.
            objAlteracao.CALTARIX_Adicionar_Dicionario(
                "Entrada na Carteira",
                "Data de entrada do título na carteira. Use o botão Aplicar Vazio para deixar sem data.",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Entrada_Carteira.ToString(),
                System.Data.SqlDbType.Date,
                "",
                default(CALTARIXAlteracaoMassa.eEditorTipado),
                true);

            objAlteracao.CALTARIX_Adicionar_Dicionario(
                "Conferido",
                "Marca o título como conferido (SIM) ou tira a marca (NÃO).",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Conferido.ToString(),
                System.Data.SqlDbType.Bit);

            // The 120 passed last matches the 120-character limit stated in the help text.
            objAlteracao.CALTARIX_Adicionar_Dicionario(
                "Descrição",
                "Descrição do título, até 120 caracteres. Substitui a descrição de cada título.",
                BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Descricao.ToString(),
                System.Data.SqlDbType.VarChar,
                "",
                default(CALTARIXAlteracaoMassa.eEditorTipado),
                false,
                120);

            // Projeto e Centro de Custo só existem em despesa.
            if (Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Pagar)
            {
                // Reader yields the project ID as value and "ID - Nome" as text; project 7 named X
                // shows as "7 - X".
                objAlteracao.CALTARIX_Adicionar_Dicionario_Controle(
                    "Projeto",
                    "Projeto vinculado à despesa. Digite o código e tecle Enter, ou F3 para procurar. Use o botão Aplicar Vazio para desvincular.",
                    BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Projeto.ToString(),
                    System.Data.SqlDbType.Int,
                    () => new CALTARIXFiltro_Projeto_Persistencia_Single(),
                    objControle =>
                    {
                        clsProjeto objProjeto = ((CALTARIXFiltro_Projeto_Persistencia_Single)objControle).CALTARIX_Projeto;

                        return objProjeto == null
                            ? null
                            : new CALTARIX.Dicionario(objProjeto.ID, $"{objProjeto.ID} - {objProjeto.Nome}");
                    },
                    true);

                objAlteracao.CALTARIX_Adicionar_Dicionario_Controle(
                    "Centro de Custo",
                    "Rateio por centro de custo. Clique no botão ao lado do campo para montar o rateio, que precisa somar 100%. Substitui o rateio de cada título.",
                    BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.eCampo.Centro_Custo.ToString(),
                    System.Data.SqlDbType.VarChar,
                    () => new BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita(),
                    objControle =>
                    {
                        // An empty or null rateio returns null, so the field carries no value.
                        List<clsCentro_Custo_Receita_Rateio> lRateio =
                            ((BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita)objControle).CALTARIX_Pegar_Centros_Custo_Rateio();

                        if (lRateio == null || lRateio.Count == 0)
                            return null;

                        List<KeyValuePair<string, decimal>> lItens = new List<KeyValuePair<string, decimal>>();
                        List<string> lDescricao = new List<string>();

                        foreach (clsCentro_Custo_Receita_Rateio objItem in lRateio)
                        {
                            lItens.Add(new KeyValuePair<string, decimal>(objItem.Centro_Custo_Receita.ID, objItem.Percentual_Rateio));
                            // Builds one line per share, formatted with N2 in the current culture;
                            // a 60 percent share shows as 60,00% or 60.00% followed by
                            // classification and name.
                            lDescricao.Add($"{objItem.Percentual_Rateio:N2}% {objItem.Centro_Custo_Receita.Classificacao} - {objItem.Centro_Custo_Receita.Nome}");
                        }

                        // Value is the serialized list of centre ID and percentage pairs; the
                        // display joins the lines with " / ".
                        return new CALTARIX.Dicionario(
                            BriveVan.Negocios.Financeiro.Alteracao_Massa_Titulo.Serializar_Rateio(lItens),
                            string.Join(" / ", lDescricao));
                    },
                    false);
            }
        }

        /// <summary>
        /// Creates a bank lookup without the all option and loads it over a connection that is
        /// closed once loading ends.
        /// </summary>
        private static Control Criar_Banco()
        {
            CALTARIXFiltro_Banco_searchLookUpEdit objFiltro = new CALTARIXFiltro_Banco_searchLookUpEdit();
            objFiltro.CALTARIX_Permitir_Opcao_Todos = false;

            Com_Conexao(objConexao => { objFiltro.CALTARIX_Carregar(objConexao); return true; });

            return objFiltro;
        }

        /// <summary>
        /// Returns null when no bank is selected, otherwise the bank ID with the lookup's visible
        /// text.
        /// </summary>
        private static CALTARIX.Dicionario Ler_Banco(Control objControle)
        {
            CALTARIXFiltro_Banco_searchLookUpEdit objFiltro = (CALTARIXFiltro_Banco_searchLookUpEdit)objControle;
            clsBanco objBanco = objFiltro.Banco;

            return objBanco == null
                ? null
                : new CALTARIX.Dicionario(objBanco.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
        }

        /// <summary>
        /// The caller's loader fills the combo inside Com_Conexao.
        /// </summary>
        private static Control Criar_Combo(Action<CALTARIX.ConexaoSqlClient, DevExpress.XtraEditors.ComboBoxEdit> carregar)
        {
            DevExpress.XtraEditors.ComboBoxEdit objCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            // DisableTextEditor blocks typing, so only listed items can be chosen.
            objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            Com_Conexao(objConexao => { carregar(objConexao, objCombo); return true; });

            return objCombo;
        }

        /// <summary>
        /// Reading the selection is delegated to the CALTARIX_Pegar_Item extension.
        /// </summary>
        private static CALTARIX.Dicionario Ler_Combo(Control objControle)
        {
            return ExtComboBoxEdit.CALTARIX_Pegar_Item((DevExpress.XtraEditors.ComboBoxEdit)objControle);
        }

        /// <summary>
        /// Runs executar with a new connection and returns its result. The finally block closes the
        /// connection only if it is open, and an exception from executar still propagates after
        /// closing. If the constructor throws, objConexao stays null and nothing is closed.
        /// </summary>
        private static T Com_Conexao<T>(Func<CALTARIX.ConexaoSqlClient, T> executar)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                return executar(objConexao);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
    }
}
