using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas
{
    public partial class frmMover_Conta_Plano_Conta : XtraForm
    {
        private const string cntSem_Grupo = "<SEM GRUPO>";
        private const string cntTopo_Plano = "<TOPO DO PLANO>";
        private const string cntChave_Topo = "TOPO";

        /* Itens a mover e o modo da tela: contas ou grupos */
        private List<string> myItens_ID = new List<string>();
        private bool myModo_Grupos;

        public frmMover_Conta_Plano_Conta()
        {
            InitializeComponent();

            Inicializar_Componentes();

            /* Força o foco para o combo */
            Shown += (s, e) => comboBoxEdit_Para.Focus();
        }

        private void Inicializar_Componentes()
        {
            /* Configura os botões padrão da tela, com Mover como ação principal */
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Mover);

            // The user can only pick one of the loaded destinations and cannot type a free path.
            comboBoxEdit_Para.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Para);
        }

        /// <summary>Preenche a tela com as contas marcadas na consulta e o destino escolhido lá (se algum)</summary>
        public bool Carregar(IEnumerable<string> listContas_ID, string sGrupo_Destino_ID = "")
        {
            // Accounts can never go to the top, so the top flag is always false here.
            return _Carregar(listContas_ID, false, sGrupo_Destino_ID, false);
        }

        /// <summary>Preenche a tela com os grupos marcados na consulta (contas e subgrupos vão junto com os seus grupos) e o destino escolhido lá (se algum)</summary>
        public bool Carregar_Grupos(IEnumerable<string> listGrupos_ID, string sGrupo_Destino_ID = "", bool bDestino_Topo = false)
        {
            return _Carregar(listGrupos_ID, true, sGrupo_Destino_ID, bDestino_Topo);
        }

        private bool _Carregar(IEnumerable<string> listItens_ID, bool bModo_Grupos, string sGrupo_Destino_ID, bool bDestino_Topo)
        {
            /* Salva os parâmetros para usar depois ao mover */
            myModo_Grupos = bModo_Grupos;
            // Duplicate IDs from the caller are removed here, so no item is listed, moved or
            // counted twice.
            myItens_ID = listItens_ID.Distinct().ToList();

            if (myItens_ID.Count == 0)
            {
                /* Sem itens a tela não abre */
                return false;
            }

            /* A estrutura guarda o ID já com o tipo na frente: "A:" conta e "G:" grupo */
            string sPrefixo_ID = myModo_Grupos ? "G:" : "A:";
            DataTable dtEstrutura = null;
            DataTable dtTodos = null;
            ConexaoSqlClient cnn = null;

            try
            {
                Util.Trabalho.Iniciar();

                /* Estrutura do plano de contas, usada para conferir os itens e montar os caminhos dos grupos */
                cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                dtEstrutura = clsGrupo_Conta_Fluxo_Caixa.Pegar_Estrutura_Plano_Contas(cnn, true, "Plano de Contas Gerencial").Tables[0];

                /* Estrutura do plano de contas, usada para montar a lista de grupos de destino */
                dtTodos = clsGrupo_Conta_Fluxo_Caixa.Pegar_Estrutura_Plano_Contas(cnn, false, "Plano de Contas Gerencial").Tables[0];
            }
            catch (Exception e)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(e);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();

                // Closed only when still open, so a failed connection attempt does not call
                // Fechar.
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                {
                    cnn.Fechar();
                }
            }

            // Keys carry the type prefix, so a group and an account with the same number do not
            // collide. ToDictionary throws if an Id repeats.
            Dictionary<string, DataRow> dicTodos = dtEstrutura.Rows.Cast<DataRow>().ToDictionary(r => r["Id"].ToString());

            /* Confirma se todos os itens escolhidos ainda existem, antes de carregar a lista */
            foreach (string sID in myItens_ID)
            {
                if (!dicTodos.ContainsKey(sPrefixo_ID + sID))
                {
                    Util.Mensagem.Exibir_Aviso("Um dos itens escolhidos não existe mais no cadastro. Para resolver, atualize a lista do plano de contas e escolha de novo.");
                    return false;
                }
            }

            // The lambda reads the field before ToList assigns it, so each check is made against
            // the full marked list. For example, with G1 and G2 marked and G2 inside G1, only G1
            // stays. Substring(2) strips the "G:" prefix so the ancestor keys match the plain IDs
            // in the list.
            if (myModo_Grupos)
            {
                /* Se a pessoa marcar um grupo e também um subgrupo dele, o subgrupo já sai junto com o grupo, então ele sai da lista */
                myItens_ID = myItens_ID.Where(sID =>
                    !Ancestrais(dicTodos, "G:" + sID).Any(a => myItens_ID.Contains(a.Substring(2)))).ToList();
            }

            /* Monta a grade com os itens escolhidos: a descrição completa e o caminho do grupo atual */
            DataTable dtContas = new DataTable();
            dtContas.Columns.Add("Conta", typeof(string));
            dtContas.Columns.Add("De", typeof(string));

            /* Qualquer modo aceita uma natureza só (Ingresso ou Desembolso) */
            HashSet<string> setNaturezas = new HashSet<string>();

            foreach (string sID in myItens_ID)
            {
                DataRow drItem = dicTodos[sPrefixo_ID + sID];

                setNaturezas.Add(drItem["Natu"].ToString());

                dtContas.Rows.Add(drItem["Completo"].ToString(), Caminho(dicTodos, drItem["ParentId"].ToString()));
            }

            /* Itens de naturezas diferentes não podem ir para o mesmo grupo */
            if (setNaturezas.Count > 1)
            {
                Util.Mensagem.Exibir_Aviso("Os itens escolhidos misturam Ingresso e Desembolso, e um grupo só aceita itens da natureza dele. Para resolver, mova primeiro os de uma natureza e depois os da outra.");
                return false;
            }

            // First() needs at least one item left after the subgroup filter.
            string sNatureza = setNaturezas.First();

            string sNatureza_Txt;

            // Any code other than "I" or "D" is shown as Indefinida, but destinations are still
            // filtered by that same raw code.
            if (sNatureza == "I")
                sNatureza_Txt = "Ingresso";
            else if (sNatureza == "D")
                sNatureza_Txt = "Desembolso";
            else
                sNatureza_Txt = "Indefinida";

            textEdit_Natureza.Text = sNatureza_Txt;
            gridControl_Contas.DataSource = dtContas;

            if (myModo_Grupos)
            {
                this.Text = "Plano de Contas - Mover Grupo";
                layoutControlItem_Contas.Text = "Grupos a mover (levam junto as contas e os subgrupos):";
                gridColumn_Conta.Caption = "Grupo";
                gridColumn_De.Caption = "De (grupo superior atual)";
            }

            /* ................................................................
                * Monta a lista de grupos de destino da mesma natureza. No modo
                * grupos ficam de fora os grupos movidos e os que estão dentro deles
            * ................................................................ */
            HashSet<string> setMovidos = new HashSet<string>(myItens_ID.Select(sID => "G:" + sID));

            // In group mode, the moved groups and every group below them are left out, so a group
            // can never be chosen as a destination under itself. Keys drop the two-character
            // prefix to match the IDs used when moving.
            List<KeyValuePair<string, string>> listDestino_ID_Txt = dtTodos.Rows.Cast<DataRow>()
                .Where(r => r["NodeType"].ToString() == "G" && r["Natu"].ToString() == sNatureza)
                .Where(r => !myModo_Grupos || (!setMovidos.Contains(r["Id"].ToString()) &&
                    !Ancestrais(dicTodos, r["Id"].ToString()).Any(a => setMovidos.Contains(a))))
                .Select(r => new KeyValuePair<string, string>(r["Id"].ToString().Substring(2), Caminho(dicTodos, r["Id"].ToString())))
                .OrderBy(k => k.Value)
                .ToList();

            // The top is inserted after sorting so it always stays first. It is also added before
            // the empty check, so in group mode the list is never empty and the check below can
            // only fail for accounts.
            if (myModo_Grupos)
            {
                /* No modo grupos o topo do plano também é um destino */
                listDestino_ID_Txt.Insert(0, new KeyValuePair<string, string>(cntChave_Topo, cntTopo_Plano + " (vira grupo principal)"));
            }

            if (listDestino_ID_Txt.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Não há grupo ativo de " + sNatureza_Txt + " para receber as contas. Para resolver, crie o grupo pelo botão direito em Plano de Contas Gerencial e depois mova as contas.");
                return false;
            }

            /* Preenche o combo com os destinos */
            comboBoxEdit_Para.Properties.BeginUpdate();
            foreach (KeyValuePair<string, string> kvp in listDestino_ID_Txt)
            {
                comboBoxEdit_Para.CALTARIX_Adicionar_Item(kvp.Key, kvp.Value);
            }
            comboBoxEdit_Para.Properties.EndUpdate();

            /* Posiciona no destino que a consulta passou (o topo só no modo grupos) */
            if (bDestino_Topo && myModo_Grupos)
            {
                comboBoxEdit_Para.CALTARIX_Posicionar_Item(cntChave_Topo);
            }
            else if (sGrupo_Destino_ID.IsNullOrWhiteSpace() == false)
            {
                comboBoxEdit_Para.CALTARIX_Posicionar_Item(sGrupo_Destino_ID);
            }

            /* Esconde o aviso de campo obrigatório porque esta populado com os dados no load */
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            return true;
        }

        /* Lista dos grupos acima do item no caminho até o topo, para saber se ele já está dentro de alguém que vai mover */
        private static List<string> Ancestrais(Dictionary<string, DataRow> dicTodos, string sId)
        {
            List<string> listAnc = new List<string>();

            if (!dicTodos.TryGetValue(sId, out DataRow drAtual))
            {
                return listAnc;
            }

            string sParent_ID = drAtual["ParentId"].ToString();
            int iNivel = 0;

            // The walk stops at the first parent that is not a "G:" group, such as the "R:" top,
            // or that is absent from the dictionary. The cap of 50 levels ends the loop if the
            // ParentId data ever forms a cycle.
            while (sParent_ID.StartsWith("G:") && dicTodos.TryGetValue(sParent_ID, out drAtual) && iNivel < 50)
            {
                listAnc.Add(sParent_ID);
                sParent_ID = drAtual["ParentId"].ToString();
                iNivel++;
            }

            return listAnc;
        }

        /* O caminho dos grupos do topo até o item, separados por " > " */
        private static string Caminho(Dictionary<string, DataRow> dicTodos, string sParent_ID)
        {
            // A parent starting with "R:" means the item sits at the top of the chart. Any parent
            // other than "R:" or "G:" is shown as having no group.
            if (sParent_ID.StartsWith("R:"))
            {
                return cntTopo_Plano;
            }

            if (!sParent_ID.StartsWith("G:"))
            {
                return cntSem_Grupo;
            }

            List<string> listPartes = new List<string>();
            string sID = sParent_ID;
            int iNivel = 0;

            // Same 50-level cap as in Ancestrais. A group that is not found ends the path early
            // instead of failing.
            while (sID.StartsWith("G:") && dicTodos.TryGetValue(sID, out DataRow drGrupo) && iNivel < 50)
            {
                // Inserting at the front builds the path from the top down, for example "Despesas
                // > Pessoal > Salários".
                listPartes.Insert(0, drGrupo["Completo"].ToString());
                sID = drGrupo["ParentId"].ToString();
                iNivel++;
            }

            return string.Join(" > ", listPartes);
        }

        private void Mover()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                return;
            }

            Dicionario itemDestino = comboBoxEdit_Para.CALTARIX_Pegar_Item();

            if (itemDestino == null)
            {
                return;
            }

            // The "TOPO" key only means the top in group mode. In accounts mode the combo never
            // contains it.
            bool bDestino_Topo = myModo_Grupos && itemDestino.Chave == cntChave_Topo;

            string sStackTrace_Ponto = GetType().FullName + ".Mover()";
            int iQtdeMovidos = 0;
            ConexaoSqlClient cnn = null;
            Exception ex = null;

            try
            {
                Util.Trabalho.Iniciar();

                cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsCALTARIX_Evento_Params_Simples evento = new clsCALTARIX_Evento_Params_Simples(sStackTrace_Ponto);

                /* Todos os itens são movidos numa transação só */
                bool bErroTransacao = false;
                try
                {
                    cnn.Transacao_Begin();
                    // The flag is set only after Begin succeeds, so a failed Begin does not
                    // trigger a rollback of a transaction that never started.
                    bErroTransacao = true;

                    /* Destino único para todos os itens. Quando o destino é o topo do plano não há grupo para carregar */
                    clsGrupo_Conta_Fluxo_Caixa oGrupo_Destino = null;

                    // When moving to the top, oGrupo_Destino stays null, and null is what Mover
                    // receives as the destination.
                    if (!bDestino_Topo)
                    {
                        oGrupo_Destino = new clsGrupo_Conta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, cnn);
                        oGrupo_Destino.ID = itemDestino.Chave;

                        if (oGrupo_Destino.Carregar() == false)
                        {
                            throw new MensagemInformativa_Exception("O grupo escolhido não existe mais no cadastro. Para resolver, feche esta tela, atualize o plano de contas e escolha o grupo de novo.");
                        }
                    }

                    // Any item that fails to load throws, and the rollback below undoes every move
                    // already made in this loop. That is why the messages say nothing was moved.
                    foreach (string sItem_Mover_ID in myItens_ID)
                    {
                        if (myModo_Grupos)
                        {
                            /* Carrega cada grupo do banco antes de mover */
                            clsGrupo_Conta_Fluxo_Caixa oItem_Mover = new clsGrupo_Conta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, cnn) { ID = sItem_Mover_ID };

                            if (oItem_Mover.Carregar() == false)
                            {
                                throw new MensagemInformativa_Exception("Um dos grupos escolhidos não existe mais no cadastro, então nenhum foi movido. Para resolver, feche esta tela, atualize o plano de contas e escolha os grupos de novo.");
                            }

                            /* Só conta os grupos que Mover() informou como movidos */
                            if (oItem_Mover.Mover(oGrupo_Destino, evento))
                            {
                                iQtdeMovidos++;
                            }
                        }
                        else
                        {
                            /* Carrega cada conta do banco antes de mover */
                            clsConta_Fluxo_Caixa oItem_Mover = new clsConta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, cnn) { ID = sItem_Mover_ID };

                            if (oItem_Mover.Carregar() == false)
                            {
                                throw new MensagemInformativa_Exception("Uma das contas escolhidas não existe mais no cadastro, então nenhuma foi movida. Para resolver, feche esta tela, atualize o plano de contas e escolha as contas de novo.");
                            }

                            /* Só conta as contas que Mover_Grupo() informou como movidas */
                            if (oItem_Mover.Mover_Grupo(oGrupo_Destino, evento))
                            {
                                iQtdeMovidos++;
                            }
                        }
                    }

                    // The commit happens only after every item is processed. The count is shown
                    // only if this line is reached.
                    cnn.Transacao_Commit();
                    bErroTransacao = false;
                }
                catch
                {
                    if (bErroTransacao)
                        cnn.Transacao_Rollback();
                    // The rethrow reaches the outer catch, which only stores the error. It is
                    // shown after the finally block, so the busy indicator and the connection are
                    // released before the message appears.
                    throw;
                }
            }
            catch (Exception e)
            {
                ex = e;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                {
                    cnn.Fechar();
                }
            }

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }

            /* O usuário clicou em mover mas nada foi gravado. Avisa para não deixar ele achar que o clique não funcionou */
            if (iQtdeMovidos == 0)
            {
                Util.Mensagem.Exibir_Aviso(myModo_Grupos
                    ? "Os grupos escolhidos já estão nesse lugar, então nada foi gravado."
                    : "As contas escolhidas já estão nesse grupo, então nada foi gravado.");
                return;
            }

            /* Informa o resultado e devolve OK para quem abriu a tela */
            string sResultado = myModo_Grupos
                ? (iQtdeMovidos == 1 ? "1 grupo movido" : iQtdeMovidos + " grupos movidos")
                : (iQtdeMovidos == 1 ? "1 conta movida" : iQtdeMovidos + " contas movidas");

            Util.Mensagem.Exibir_Informacao(bDestino_Topo
                ? sResultado + " para o topo do plano."
                : sResultado + " para " + itemDestino.Descricao + ".");
            // OK is returned only after a commit that moved at least one item.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
