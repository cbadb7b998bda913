/*
 * Builds the ribbon for the consumption requisition maintenance screen and holds the static
 * actions its buttons run. Criar_Ribbon hooks each button to an action, and when that action
 * returns true it calls the caller's Atualizar. The caller's delegates read the checked keys and
 * the focused key at click time, so each click sees the grid as it is then. Gerenciar_Ribbon must
 * run after Criar_Ribbon each time the selection changes, and it finds the custom report component
 * through a weak table keyed by the ribbon. Aprovar and Consumir follow one path: tag the checked
 * requisitions with a new GUID, check the right in their almoxarifados, then open the form that
 * reads that tag.
 */
#region

using System;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

#endregion

namespace BriveVan.Estoque.Requisicao_Consumo
{
    /// <summary>
    /// Stateless apart from the weak table below, so every method can be called from any screen
    /// that owns a ribbon built by Criar_Ribbon.
    /// </summary>
    internal static class clsManutencao_Requisicao_Consumo_Acoes
    {
        #region Atributos

        //********************************************************************
        // Conecta cada RibbonControl ao componente de impressão criado para
        // ele. O ConditionalWeakTable segura a referência sem impedir que o
        // componente seja coletado depois que o RibbonControl deixa de existir.
        //********************************************************************
        /// <summary>Componentes de impressão indexados pelo RibbonControl</summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<DevExpress.XtraBars.Ribbon.RibbonControl, BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT> myCustomRPT_Por_Ribbon =
            new System.Runtime.CompilerServices.ConditionalWeakTable<DevExpress.XtraBars.Ribbon.RibbonControl, BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT>();

        #endregion

        #region Criar Ribbon

        /// <summary>
        /// Returns objRibbonPage.Ribbon, the same control that Criar_Mais_Impressoes uses as the
        /// weak table key, so passing this result to Gerenciar_Ribbon finds the matching report
        /// component.
        /// </summary>
        public static DevExpress.XtraBars.Ribbon.RibbonControl Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage,
            System.Windows.Forms.Control objDono,
            System.Func<System.Collections.Generic.List<string>> Pegar_Marcadas,
            System.Func<string> Pegar_Focada,
            System.Action Atualizar,
            DevExpress.Utils.SvgImageCollection svgIcones)
        {
            #region Principal

            // Each group gets a fixed control name, and the button names set below are the ones
            // Gerenciar_Ribbon looks up; renaming a button here without renaming it there leaves
            // that button's enabling unmanaged.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo(
                "Principal",
                "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            // The grid is refreshed only when the action returns true, which Novo does only for
            // DialogResult.OK, so a cancelled dialog leaves the grid untouched.
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo()
                .ItemClick += (s, e) => { if (Novo()) { Atualizar.Invoke(); } };

            // The icon comes from the optional SVG collection; when svgIcones is null the indexer
            // is skipped and null is passed as the image.
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao(
                    "Entrega" + Environment.NewLine + "Direta",
                    "barButtonItem_Entrega_Direta",
                    svgIcones?["barButtonItem_Entrega_Direta"])
                .ItemClick += (s, e) => { if (Entrega_Direta()) { Atualizar.Invoke(); } };

            // Detalhes receives the focused key rather than the checked ones, yet Gerenciar_Ribbon
            // enables this button only when exactly one row is checked.
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes()
                .ItemClick += (s, e) => { if (Detalhes(Pegar_Focada.Invoke())) { Atualizar.Invoke(); } };

            #endregion

            #region Requisição

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Requisicao = objRibbonPage.CALTARIX_Criar_Grupo(
                "Requisição",
                "ribbonPageGroup_Requisicao");
            objRibbonPageGroup_Requisicao.Tag = "##";

            // Aprovar and Consumir below both take the checked keys, read again when the button is
            // clicked.
            objRibbonPageGroup_Requisicao.CALTARIX_Criar_Botao(
                    "Aprovar",
                    "barButtonItem_Aprovar",
                    CALTARIX.Resources.Icones_16.Usuario_Senha,
                    CALTARIX.Resources.Icones_32.Usuario_Senha)
                .ItemClick += (s, e) => { if (Aprovar(Pegar_Marcadas.Invoke())) { Atualizar.Invoke(); } };

            objRibbonPageGroup_Requisicao.CALTARIX_Criar_Botao(
                    "Consumir",
                    "barButtonItem_Consumir",
                    CALTARIX.Resources.Icones_16.OK_2,
                    CALTARIX.Resources.Icones_32.OK_2)
                .ItemClick += (s, e) => { if (Consumir(Pegar_Marcadas.Invoke())) { Atualizar.Invoke(); } };

            #endregion

            #region Impressão

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Impressao = objRibbonPage.CALTARIX_Criar_Grupo(
                "Impressão",
                "ribbonPageGroup_Impressao");
            objRibbonPageGroup_Impressao.Tag = "##";

            // Both print buttons call Imprimir, which returns nothing, so printing never triggers
            // Atualizar.
            objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao(
                    "Comprovante" + Environment.NewLine + "de Entrega",
                    "barButtonItem_Imprimir_Comprovante",
                    CALTARIX.Resources.Icones_16.Imprimir,
                    CALTARIX.Resources.Icones_32.Imprimir)
                .ItemClick += (s, e) => { Imprimir(Pegar_Marcadas.Invoke(), "Requisicao_Consumo_Movimentacao.rpt"); };

            objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao(
                    "Resumo" + Environment.NewLine + "da Requisição",
                    "barButtonItem_Imprimir_Resumo",
                    CALTARIX.Resources.Icones_16.Imprimir,
                    CALTARIX.Resources.Icones_32.Imprimir)
                .ItemClick += (s, e) => { Imprimir(Pegar_Marcadas.Invoke(), "Requisicao_Consumo.rpt"); };

            // Adds the extra report buttons to this same group and registers their component
            // against the ribbon.
            Criar_Mais_Impressoes(objRibbonPageGroup_Impressao, Pegar_Marcadas, Pegar_Focada);

            #endregion

            #region Fechar

            // This group is created by calling the helper directly instead of through the
            // extension form used above; it takes the page as its first argument.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar =
                CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(
                    objRibbonPage,
                    "Fechar",
                    "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            // Closes whatever form contains objDono; if objDono is not on a form, FindForm gives
            // null and the click does nothing.
            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar()
                .ItemClick += (s, e) => { objDono.FindForm()?.Close(); };

            #endregion

            return objRibbonPage.Ribbon;
        }

        #endregion

        #region Gerenciar Ribbon

        /// <summary>
        /// Enables buttons by how many keys are checked. For 0 keys all five are off; for 1 key all
        /// are on; for 3 keys Detalhes is off and the other four are on.
        /// </summary>
        public static void Gerenciar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonControl objRibbonControl, System.Collections.Generic.List<string> listChaves)
        {
            // A null ribbon is ignored, so callers may invoke this before the ribbon exists.
            if (objRibbonControl == null) { return; }

            // A null list counts as zero checked keys.
            int iMarcadas = listChaves?.Count ?? 0;

            // The empty catch swallows any exception from the lookups or assignments, and every
            // step after the failing one is skipped for that call.
            try
            {
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = iMarcadas == 1;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Aprovar").Enabled = iMarcadas > 0;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Consumir").Enabled = iMarcadas > 0;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Comprovante").Enabled = iMarcadas > 0;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Resumo").Enabled = iMarcadas > 0;

                // The component is found only if Criar_Mais_Impressoes ran for this same ribbon;
                // otherwise only the five named buttons are updated.
                if (myCustomRPT_Por_Ribbon.TryGetValue(objRibbonControl, out BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT objCustomRPT))
                {
                    // A null list is replaced by an empty one so the component always receives a
                    // list.
                    objCustomRPT.Gerenciar_Ribbon(listChaves ?? new System.Collections.Generic.List<string>());
                }
            }
            catch { }
        }

        #endregion

        #region Mais Impressões

        /// <summary>Cria o grupo de relatórios personalizados na aba Impressão.
        /// O Pegar_Marcadas devolve as chaves das requisições com check marcado e o
        /// Pegar_Focada devolve a chave da requisição em foco na grade.</summary>
        private static void Criar_Mais_Impressoes(DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup,
            System.Func<System.Collections.Generic.List<string>> Pegar_Marcadas,
            System.Func<string> Pegar_Focada)
        {
            // One component per ribbon; its three handlers cover the print modes it raises. Each
            // handler sets e.Cancelar to false only after it has a selection, so an early return
            // leaves e.Cancelar as the component set it.
            BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT objCustomRPT = new BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT();

            // Single-key: a requisição em foco
            objCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) =>
            {
                // Uses the focused key, trimmed; a blank key means no row is focused and nothing
                // is printed.
                string sChave = Pegar_Focada.Invoke().Trim();
                if (sChave == string.Empty) { return; }
                // Example: focused key "27" gives the formula {Requisicao_Consumo.rqcsm_id}=27.
                e.SelectionFormula = "{Requisicao_Consumo.rqcsm_id}=" + sChave;
                e.Cancelar = false;
            };

            // Multi-key: as requisições marcadas
            objCustomRPT.CALTARIX_Imprimir_Modo_MultiKey += (s, e) =>
            {
                // Chaves_Marcadas has already warned the user when this list comes back empty.
                System.Collections.Generic.List<string> listChaves = Chaves_Marcadas(Pegar_Marcadas);
                if (listChaves.Count == 0) { return; }
                // Example: checked keys "12" and " 15 " are trimmed and give
                // {Requisicao_Consumo.rqcsm_id} in [12,15].
                e.SelectionFormula = "{Requisicao_Consumo.rqcsm_id} in [" + string.Join(",", listChaves) + "]";
                e.Cancelar = false;
            };

            // Procedure: as requisições marcadas, em um parâmetro
            objCustomRPT.CALTARIX_Imprimir_Modo_Procedure += (s, e) =>
            {
                // Same key collection as the multi-key mode, but the keys go to the report through
                // a parameter.
                System.Collections.Generic.List<string> listChaves = Chaves_Marcadas(Pegar_Marcadas);
                if (listChaves.Count == 0) { return; }
                // For keys 12 and 15 the parameter @rqcsm_ids receives the text "12,15".
                e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro("@rqcsm_ids", string.Join(",", listChaves));
                // The selection formula is cleared because in this mode the parameter alone limits
                // the rows.
                e.SelectionFormula = string.Empty;
                e.Cancelar = false;
            };

            // The component is given this user control's full type name along with the group and
            // the caption.
            objCustomRPT.Criar_Botoes(objRibbonPageGroup, typeof(uscManutencao_Requisicao_Consumo_Sintetico).FullName, "Mais" + Environment.NewLine + "Impressões");

            // Registra o componente para que Gerenciar_Ribbon habilite e desabilite seus botões
            myCustomRPT_Por_Ribbon.Remove(objRibbonPageGroup.Ribbon);
            // ConditionalWeakTable.Add throws when the key already exists, so the Remove just
            // before it lets Criar_Ribbon run again on the same ribbon and replace the old
            // component.
            myCustomRPT_Por_Ribbon.Add(objRibbonPageGroup.Ribbon, objCustomRPT);
        }

        /// <summary>Chaves das requisições com check marcado. Avisa quando nenhuma está marcada.</summary>
        private static System.Collections.Generic.List<string> Chaves_Marcadas(System.Func<System.Collections.Generic.List<string>> Pegar_Marcadas)
        {
            // Builds a new list instead of changing the one the delegate returns.
            System.Collections.Generic.List<string> listChaves = new System.Collections.Generic.List<string>();
            // The delegate is invoked once per call, so the keys reflect the grid at print time.
            foreach (string sChave in Pegar_Marcadas.Invoke())
            {
                // Blank or null keys are dropped; the rest are trimmed so the report formula and
                // parameter get bare values.
                if (string.IsNullOrWhiteSpace(sChave)) { continue; }
                listChaves.Add(sChave.Trim());
            }

            // Example: if the delegate returns " " and "", both are dropped, the count is zero,
            // and the user sees the warning.
            if (listChaves.Count == 0)
            {
                // Descansar is called before the warning is shown.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
            }

            return listChaves;
        }

        #endregion

        #region Novo

        /// <summary>
        /// Returns true only when the dialog closes with OK, which is the signal Criar_Ribbon uses
        /// to refresh.
        /// </summary>
        public static bool Novo()
        {
            frmRequisicao_Consumo frm = new frmRequisicao_Consumo();
            return frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        #endregion

        #region Entrega Direta

        /// <summary>Abre o cadastro já no modo Entrega Direta, com os almoxarifados em que o
        /// usuário logado acumula os dois direitos, aprovar e consumir. Sem esse acúmulo em
        /// nenhum almoxarifado, a entrega direta é impossível e o sistema avisa antes de abrir.</summary>
        public static bool Entrega_Direta()
        {
            // Assigned only inside the try; the catch returns, so any code after the finally
            // always sees a loaded table.
            System.Data.DataTable dtAlmoxarifados;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // Iniciar is paired with Descansar in the finally, which runs on success and on
                // failure.
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Asks for the almoxarifados where the logged user holds both rights, per the
                // summary above.
                dtAlmoxarifados = BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario
                    .Pegar_Almoxarifados_Entrega_Direta(objConexao, Util.Logon.Usuario_Logado);
            }
            catch (System.Exception erro)
            {
                // On failure Descansar runs here and again in the finally; the error is reported
                // and the caller gets false, so no refresh happens.
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(erro);
                return false;
            }
            finally
            {
                // The connection is closed only if it is still open, so a failure before or during
                // opening does not raise a second error here.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) { objConexao.Fechar(); }
                Util.Trabalho.Descansar();
            }

            // With no qualifying almoxarifado the form is never created and the method returns
            // false.
            if (dtAlmoxarifados.Rows.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(
                    "A Entrega Direta exige os direitos de aprovar e de consumir requisições " +
                    "no mesmo almoxarifado, e você não tem os dois em nenhum almoxarifado que atende requisição." +
                    "\n\n" +
                    "Os direitos são configurados em Painel de Controle > Parâmetros > Requisições de Consumo.");
                return false;
            }

            // Collects the almx_pkey of each row as text; the form receives only these keys.
            System.Collections.Generic.List<string> listAlmoxarifados = new System.Collections.Generic.List<string>();
            foreach (System.Data.DataRow linha in dtAlmoxarifados.Rows)
            {
                listAlmoxarifados.Add(linha["almx_pkey"].ToString());
            }

            frmRequisicao_Consumo frm = new frmRequisicao_Consumo();
            // Must be called before ShowDialog so that the form opens already in direct delivery
            // mode with these almoxarifados.
            frm.Iniciar_Entrega_Direta(listAlmoxarifados);
            return frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        #endregion

        #region Detalhes

        /// <summary>
        /// The key goes straight to the form; a blank key returns false without opening anything.
        /// </summary>
        public static bool Detalhes(string sRqcsm_id)
        {
            if (string.IsNullOrWhiteSpace(sRqcsm_id)) { return false; }

            // Iniciar and Descansar wrap only the loading, and Descansar runs before the modal
            // dialog opens.
            Util.Trabalho.Iniciar(true);

            frmRequisicao_Consumo frm = new frmRequisicao_Consumo();
            frm.ID = sRqcsm_id;
            // The form is loaded by ID before it is shown.
            frm.Carregar();

            Util.Trabalho.Descansar();

            return frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        #endregion

        #region Imprimir

        /// <summary>Imprime cada requisição marcada, com o relatório .rpt escolhido.</summary>
        public static void Imprimir(System.Collections.Generic.List<string> listChaves, string sRelatorio)
        {
            // Only an empty list is checked here, and the user gets the shared warning.
            if (listChaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
                return;
            }

            Util.Trabalho.Iniciar(true);

            // Each key is rendered separately, one report per requisition. Example: keys 12 and 15
            // produce two renders filtered by =12 and =15.
            foreach (string sChave in listChaves)
            {
                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objCrystalReports = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                objCrystalReports.CALTARIX_SelectionFormula = "{Requisicao_Consumo.rqcsm_id}=" + sChave;

                // A non-null return means that render failed; the second argument is passed as an
                // empty string.
                System.Exception erro = objCrystalReports.CALTARIX_Renderizar_e_Exibir(sRelatorio, "");
                if (erro != null)
                {
                    Util.Trabalho.Descansar();

                    Util.Erros.Processar_Erro(erro);
                    // The first failure ends the loop, so keys after it are not printed; Descansar
                    // then runs a second time below.
                    break;
                }
            }

            Util.Trabalho.Descansar();
        }

        #endregion

        #region Consumir

        /// <summary>
        /// Returns true only when the movement form closes with OK.
        /// </summary>
        public static bool Consumir(System.Collections.Generic.List<string> listChaves)
        {
            if (listChaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
                return false;
            }

            // TAG da seleção, gravada nas requisições marcadas, que a tela de movimentação lê
            System.Guid guidTAG = Associar_TAG(listChaves);
            // Guid.Empty means Associar_TAG failed and has already reported the error, so the
            // method stops without a second message.
            if (guidTAG == System.Guid.Empty) { return false; }

            // Só quem tem o direito de consumir nos almoxarifados dessas requisições chega na tela
            if (Validar_Direito(guidTAG, listChaves, BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario.eDireito.Consumir) == null)
            {
                return false;
            }

            frmRequisicao_Consumo_Movimentar frm = new frmRequisicao_Consumo_Movimentar();
            // The form gets the tag, not the key list, so it must read the requisitions marked
            // with this GUID.
            frm.Tag_Selecao = guidTAG;
            return frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        #endregion

        #region Aprovar

        public static bool Aprovar(System.Collections.Generic.List<string> listChaves)
        {
            if (listChaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
                return false;
            }

            // TAG da seleção, gravada nas requisições marcadas, que a tela de Aprovação lê
            System.Guid guidTAG = Associar_TAG(listChaves);
            // An empty GUID means the tagging failed and was already reported.
            if (guidTAG == System.Guid.Empty) { return false; }

            // Quem aprova é o usuário logado ou o autorizador pela senha
            BriveVan.Objetos.clsUsuario objUsuario_Aprovador = Validar_Direito(guidTAG, listChaves, BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario.eDireito.Aprovar);
            // Null covers a refused prompt, a failed password, an authorizer without the right, or
            // an error.
            if (objUsuario_Aprovador == null) { return false; }

            frmRequisicao_Consumo_Aprovacao frm = new frmRequisicao_Consumo_Aprovacao();
            // The form receives the user who passed the right check, either the logged user or the
            // authorizer.
            frm.Usuario_Aprovador = objUsuario_Aprovador;
            frm.Tag_Selecao = guidTAG;
            return frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>Associa a TAG de seleção às requisições marcadas, para a tela que vier lê-las.</summary>
        private static System.Guid Associar_TAG(System.Collections.Generic.List<string> listChaves)
        {
            // Each call makes a new GUID, so two selections never share a tag.
            System.Guid guidTAG = System.Guid.NewGuid();

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // One object per key, all using the same connection and the current session.
                foreach (string sRqcsm_id in listChaves)
                {
                    BriveVan.Objetos.clsRequisicao_Consumo objRequisicao_Consumo = new BriveVan.Objetos.clsRequisicao_Consumo(Util.Sessao.Sessao_Atual, objConexao);
                    objRequisicao_Consumo.ID = sRqcsm_id;
                    objRequisicao_Consumo.Associar_TAG(guidTAG);
                }

                // Returning from the try still runs the finally, which closes the connection and
                // calls Descansar.
                return guidTAG;
            }
            catch (System.Exception erro)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(erro);
                // Any failure returns Guid.Empty, which both callers treat as a stop. Keys already
                // handled before the failure are not undone here.
                return System.Guid.Empty;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) { objConexao.Fechar(); }

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>Valida o direito da ação nos almoxarifados das requisições. Retorna quem executa,
        /// o usuário logado ou o autorizador pela senha, ou nulo se a ação deve ser cancelada.</summary>
        private static BriveVan.Objetos.clsUsuario Validar_Direito(System.Guid guidTAG, System.Collections.Generic.List<string> listChaves,
            BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario.eDireito Direito)
        {
            // Picks the message text: Aprovar gets the approve wording, and any other right gets
            // the consume wording.
            string sAcao = Direito == BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario.eDireito.Aprovar
                ? BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Acao_Aprovar
                : BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Acao_Consumir;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // Unlike the other actions, this method does not call Iniciar; Descansar is called
                // only on error.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsUsuario objUsuario_Logado = Util.Logon.Usuario_Logado;

                // The query is scoped by the tag, not by listChaves, so Associar_TAG must have run
                // first with the same keys.
                System.Data.DataTable dtSem_Direito = BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario.
                    Pegar_Requisicoes_Sem_Direito(objConexao, guidTAG, objUsuario_Logado, Direito);

                // Quem está logado tem o direito em todos os almoxarifados das requisições
                if (dtSem_Direito.Rows.Count == 0) { return objUsuario_Logado; }

                // O usuário logado não tem o direito no almoxarifado da requisição:
                // avisa e só prossegue com a senha de outro usuário que tenha o direito
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Sem_Direito,
                        sAcao, Montar_Lista_Sem_Direito(dtSem_Direito))) == System.Windows.Forms.DialogResult.No)
                {
                    // Answering No cancels the action and returns null.
                    return null;
                }

                BriveVan.Objetos.clsUsuario objUsuario_Autorizador;
                // Asks for another user's credentials; if validation fails, the user is warned and
                // the action is cancelled.
                if (!Util.Logon.Validar_Usuario(out objUsuario_Autorizador))
                {
                    Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00032);
                    return null;
                }

                // O autorizador também precisa ter o direito nos almoxarifados das requisições
                string sNome_Autorizador = string.IsNullOrWhiteSpace(objUsuario_Autorizador.Nome) ? objUsuario_Autorizador.ID : objUsuario_Autorizador.Nome;

                dtSem_Direito = BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario.
                    Pegar_Requisicoes_Sem_Direito(objConexao, guidTAG, objUsuario_Autorizador, Direito);
                // Any remaining row means the authorizer also lacks the right somewhere; the
                // message names the authorizer, the action and each failing requisition.
                if (dtSem_Direito.Rows.Count > 0)
                {
                    Util.Mensagem.Exibir_Aviso(string.Format(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Autorizador_Sem_Direito,
                        sNome_Autorizador, sAcao, Montar_Lista_Sem_Direito(dtSem_Direito)));
                    return null;
                }

                // Registra a autorização da exceção
                if (objUsuario_Autorizador.ID.Trim() != Util.Logon.Usuario_Logado.ID.Trim())
                {
                    // One event per checked requisition. Example observation: "Ação: Aprovar |
                    // Usuário logado: Ana (10) | Autorizado por: Rui (22)".
                    foreach (string sRqcsm_id in listChaves)
                    {
                        BriveVan.Objetos.clsCALTARIX_Evento_Params_Full objCALTARIX_Evento_Params = new BriveVan.Objetos.clsCALTARIX_Evento_Params_Full();
                        objCALTARIX_Evento_Params.Documento = sRqcsm_id;
                        objCALTARIX_Evento_Params.Info_Chave = sRqcsm_id;
                        objCALTARIX_Evento_Params.Fonte = "clsManutencao_Requisicao_Consumo_Acoes.Validar_Direito()";
                        objCALTARIX_Evento_Params.Info_Observacoes = string.Format("Ação: {0} | Usuário logado: {1} ({2}) | Autorizado por: {3} ({4})",
                            Direito == BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario.eDireito.Aprovar ? "Aprovar" : "Consumir",
                            Util.Logon.Usuario_Logado.Nome, Util.Logon.Usuario_Logado.ID,
                            objUsuario_Autorizador.Nome, objUsuario_Autorizador.ID);
                        BriveVan.Objetos.clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, BriveVan.Objetos.Eventos.eEventos.Requisicao_Consumo_Autorizada_Outro_Usuario, objCALTARIX_Evento_Params);
                    }
                }

                // Returns the authorizer, who becomes the approver in Aprovar.
                return objUsuario_Autorizador;
            }
            catch (System.Exception erro)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(erro);
                // Errors are reported and turned into null, which the callers read as a cancel.
                return null;
            }
            finally
            {
                // No Descansar here, matching the lack of Iniciar at the start of this method.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>Monta a lista das requisições sem o direito para a mensagem, uma por linha.</summary>
        private static string Montar_Lista_Sem_Direito(System.Data.DataTable dtSem_Direito)
        {
            // Each row gives one line with the trimmed number and almoxarifado description placed
            // into the localized template.
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

            foreach (System.Data.DataRow linha in dtSem_Direito.Rows)
            {
                sBuilder.AppendLine(string.Format(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Linha_Sem_Direito,
                    linha["rqcsm_numero"].ToString().Trim(), linha["almx_desc"].ToString().Trim()));
            }

            // TrimEnd drops the line break that AppendLine adds after the last entry; two rows
            // give two lines with no trailing break, and an empty table gives an empty string.
            return sBuilder.ToString().TrimEnd();
        }

        #endregion
    }
}
