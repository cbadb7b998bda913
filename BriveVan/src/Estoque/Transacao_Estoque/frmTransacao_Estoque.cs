/*
 * Takes one stock transaction from an unsaved draft to a saved record whose items, processing and
 * audit go through the business wrapper. The form keeps two pieces of state: myTransacao, the
 * header object, and myTransacao_Estoque, the wrapper, which only Abrir sets after a successful
 * load. The caller first calls Novo, which only builds a draft, or Carregar, which opens a saved
 * transaction. The first header save inserts the draft and then reopens it through Abrir, so every
 * later ribbon action works on the loaded wrapper. Salva decides the title and whether Processar
 * and Auditar are enabled, and each database step opens its own connection and closes it in
 * finally.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Transacao = BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque;

namespace BriveVan.Estoque.Transacao_Estoque
{
    /// <summary>
    /// Written from its caller (uscManutencao_Transacao_Estoque_Sintetico: "Novo" adjustment / transfer / cycle count,
    /// "Detalhes"): the window of one stock transaction (clsTransacao_Estoque through Negocios' Transacao_Estoque). Its
    /// header holds the entry and exit movement types and the notes; Novo prepares a transaction of the given kind (a
    /// cycle count for the given warehouse), which is written (clsTransacao_Estoque.Inserir) when the header is saved;
    /// Carregar opens a saved one. A saved transaction docks its items panel: a transfer the transfer panel, an adjustment
    /// or cycle count the balance-adjustment panel. The ribbon saves the header (Atualizar_Cabecalho once saved),
    /// processes the pending items (Processar) and marks the transaction audited (Auditar).
    /// </summary>
    public class frmTransacao_Estoque : RibbonForm
    {
        private RibbonControl ribbon_Principal = new RibbonControl { Name = "ribbon_Principal" };
        private RibbonPage ribbonPage_Principal = new RibbonPage("Transação de Estoque") { Name = "ribbonPage_Principal" };
        private LabelControl labelControl_Transacao = new LabelControl { Name = "labelControl_Transacao", Dock = DockStyle.Top };
        private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Entrada = new CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit { Name = "caltarixFiltro_Entrada", Dock = DockStyle.Top };
        private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Saida = new CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit { Name = "caltarixFiltro_Saida", Dock = DockStyle.Top };
        private TextEdit textEdit_Observacoes = new TextEdit { Name = "textEdit_Observacoes", Dock = DockStyle.Top };
        private PanelControl panelControl_Itens = new PanelControl { Name = "panelControl_Itens", Dock = DockStyle.Fill };
        /// <summary>
        /// Kept in fields so Habilitar can toggle them; they are enabled only while Salva is true.
        /// </summary>
        private BarButtonItem barButtonItem_Processar;
        private BarButtonItem barButtonItem_Auditar;
        /// <summary>
        /// Header of the transaction: Novo sets a draft here, and Abrir replaces it with the loaded
        /// transaction.
        /// </summary>
        private clsTransacao_Estoque myTransacao;
        /// <summary>
        /// Business wrapper used for header updates, Processar and Auditar; it is assigned only in
        /// Abrir, after a successful load.
        /// </summary>
        private Transacao myTransacao_Estoque;

        public frmTransacao_Estoque()
        {
            Name = "frmTransacao_Estoque";
            Text = "Transação de Estoque";
            ClientSize = new System.Drawing.Size(1100, 700);
            Ribbon = ribbon_Principal;
            ribbon_Principal.Pages.Add(ribbonPage_Principal);

            RibbonPageGroup objGrupo_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(ribbonPage_Principal, "Principal", "ribbonPageGroup_Principal");
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Salvar Cabeçalho", "barButtonItem_Salvar",
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Salvar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Salvar).ItemClick += (s, e) => Salvar_Cabecalho();
            barButtonItem_Processar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Processar", "barButtonItem_Processar",
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Processar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Processar);
            barButtonItem_Processar.ItemClick += (s, e) => Processar();
            barButtonItem_Auditar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Auditar", "barButtonItem_Auditar",
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.OK, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.OK);
            barButtonItem_Auditar.ItemClick += (s, e) => Auditar();
            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(ribbonPage_Principal, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => Close();

            // Each lookup is limited to one movement direction and offers no "all" entry, so the
            // header always names one concrete entry type and one concrete exit type.
            caltarixFiltro_Entrada.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Entrada.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada;
            caltarixFiltro_Saida.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Saida.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;

            // Added first so that, being Fill-docked, it is laid out after every top-docked
            // control and takes the space left below them.
            Controls.Add(panelControl_Itens);
            // Docked to the top, the last added stands first (under the ribbon).
            Controls.AddRange(new Control[] {
                textEdit_Observacoes, new LabelControl { Text = "Observações", Dock = DockStyle.Top },
                caltarixFiltro_Saida, new LabelControl { Text = "Tipo de movimento de saída", Dock = DockStyle.Top },
                caltarixFiltro_Entrada, new LabelControl { Text = "Tipo de movimento de entrada", Dock = DockStyle.Top },
                labelControl_Transacao });
            Controls.Add(ribbon_Principal);
            // With no transaction yet, Salva is false, so Processar and Auditar start disabled.
            Habilitar();
        }

        /// <summary>
        /// An ID of int.MinValue marks a transaction that has not been written; any other ID counts
        /// as saved.
        /// </summary>
        private bool Salva => myTransacao != null && myTransacao.ID != int.MinValue;

        private void Habilitar()
        {
            barButtonItem_Processar.Enabled = Salva;
            barButtonItem_Auditar.Enabled = Salva;
        }

        private void Carregar_Tipos_Movimento()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Both lookups share one connection, which is closed even if one of the loads
                // fails.
                caltarixFiltro_Entrada.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Saida.CALTARIX_Carregar(objConexao);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>Prepares a new transaction of the given kind (a cycle count for the given warehouse); it is written when the header is saved.</summary>
        public Exception Novo(clsTransacao_Estoque.eTipo enmTipo, clsAlmoxarifado objAlmoxarifado)
        {
            try
            {
                // The lookups are loaded first, so an error here returns before any draft is
                // built.
                Carregar_Tipos_Movimento();
                // A draft always uses per-item transactions, takes its kind from the caller, and
                // is not written until Salvar_Cabecalho runs.
                myTransacao = new clsTransacao_Estoque(Util.Sessao.Sessao_Atual) { Tipo = enmTipo, Tipo_Transacao = clsTransacao_Estoque.eTransacao.Transacao_Por_Item };
                // A null warehouse leaves the object's own default in place.
                if (objAlmoxarifado != null) myTransacao.Almoxarifado = objAlmoxarifado;
                Mostrar_Titulo();
                return null;
            }
            catch (Exception ex)
            {
                // Failures are returned instead of thrown, so the caller decides whether to show
                // the window.
                return ex;
            }
        }

        /// <summary>Opens the saved transaction of the given key with its items.</summary>
        public void Carregar(clsTransacao_Estoque objTransacao)
        {
            // Unlike Novo, this method lets failures propagate to the caller as exceptions.
            Carregar_Tipos_Movimento();
            Abrir(new Transacao(objTransacao));
        }

        private void Abrir(Transacao objTransacao_Estoque)
        {
            // The load result is checked before any field is assigned, so a failed load leaves the
            // form's previous state untouched.
            Exception objErro = objTransacao_Estoque.Carregar();
            if (objErro != null) throw objErro;
            myTransacao_Estoque = objTransacao_Estoque;
            myTransacao = objTransacao_Estoque.Transacao;
            caltarixFiltro_Entrada.CALTARIX_Tipo_Movimento = myTransacao.Tipo_Movimento_Entrada;
            caltarixFiltro_Saida.CALTARIX_Tipo_Movimento = myTransacao.Tipo_Movimento_Saida;
            textEdit_Observacoes.Text = myTransacao.Observacoes;
            Mostrar_Titulo();

            // Cleared first so that reopening after the first save replaces the panel instead of
            // stacking a second one.
            panelControl_Itens.Controls.Clear();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Only transfers get the transfer panel; every other kind, adjustment or cycle
                // count, gets the balance-adjustment panel.
                if (myTransacao.Tipo == clsTransacao_Estoque.eTipo.Transferencia_Entre_Almoxarifados)
                {
                    uscTransacao_Estoque_Transferencia objPainel = new uscTransacao_Estoque_Transferencia { Dock = DockStyle.Fill };
                    panelControl_Itens.Controls.Add(objPainel);
                    objErro = objPainel.Carregar(objConexao, myTransacao_Estoque);
                }
                else
                {
                    uscTransacao_Estoque_Ajuste_Saldo objPainel = new uscTransacao_Estoque_Ajuste_Saldo { Dock = DockStyle.Fill };
                    panelControl_Itens.Controls.Add(objPainel);
                    objErro = objPainel.Carregar(objConexao, myTransacao_Estoque);
                }
            }
            finally
            {
                objConexao.Fechar();
            }
            // The panel's error is thrown only after the connection is closed, and the buttons are
            // enabled only when loading fully succeeds.
            if (objErro != null) throw objErro;
            Habilitar();
        }

        private void Mostrar_Titulo()
        {
            // Any kind other than transfer or cycle count is labelled as a manual adjustment.
            string sTipo = myTransacao.Tipo == clsTransacao_Estoque.eTipo.Transferencia_Entre_Almoxarifados ? "Transferência entre almoxarifados"
                : myTransacao.Tipo == clsTransacao_Estoque.eTipo.Contagem_Rotativa ? "Contagem rotativa" : "Ajuste manual de estoque";
            // A saved transfer with ID 42 gets the title "Transação de Estoque 42 - Transferência
            // entre almoxarifados"; a draft gets "Nova Transação de Estoque - " followed by the
            // kind.
            Text = Salva ? string.Format("Transação de Estoque {0} - {1}", myTransacao.ID, sTipo) : "Nova Transação de Estoque - " + sTipo;
            // The warehouse description is appended only when a warehouse object is set and its ID
            // is not int.MinValue.
            labelControl_Transacao.Text = Text + (myTransacao.Almoxarifado != null && myTransacao.Almoxarifado_ID != int.MinValue ? " - " + myTransacao.Almoxarifado.Descricao : string.Empty);
        }

        private void Salvar_Cabecalho()
        {
            clsTipo_Movimento objEntrada = caltarixFiltro_Entrada.CALTARIX_Tipo_Movimento;
            clsTipo_Movimento objSaida = caltarixFiltro_Saida.CALTARIX_Tipo_Movimento;
            // Both movement types are required before anything is written or the busy indicator
            // starts.
            if (objEntrada == null || objSaida == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe os tipos de movimento de entrada e de saída.");
                return;
            }
            try
            {
                Util.Trabalho.Iniciar(true);
                // A saved transaction updates only its header through the wrapper; a draft is
                // inserted using its own connection.
                if (Salva)
                {
                    Exception objErro = myTransacao_Estoque.Atualizar_Cabecalho(objEntrada, objSaida, textEdit_Observacoes.Text.Trim());
                    if (objErro != null) throw objErro;
                }
                else
                {
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    try
                    {
                        // The draft gets the connection just before Inserir, together with the
                        // header values read from the editors.
                        myTransacao.Conexao = objConexao;
                        myTransacao.Tipo_Movimento_Entrada = objEntrada;
                        myTransacao.Tipo_Movimento_Saida = objSaida;
                        myTransacao.Observacoes = textEdit_Observacoes.Text.Trim();
                        myTransacao.Inserir();
                    }
                    finally
                    {
                        objConexao.Fechar();
                    }
                    // Reopening the inserted transaction builds the wrapper, docks the items panel
                    // and enables Processar and Auditar.
                    Abrir(new Transacao(myTransacao));
                }
                // Descansar is called on both the success and the error path, so the busy
                // indicator is always turned off.
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        private void Processar()
        {
            // Nothing runs unless the user answers Yes.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o processamento dos itens pendentes da transação?") != DialogResult.Yes) return;
            Util.Trabalho.Iniciar(true);
            // The wrapper reports a failure as the returned exception and counts unprocessed items
            // in the out value; with no error and a count of 3, the user sees "3 item(ns) não
            // foram processados."
            Exception objErro = myTransacao_Estoque.Processar(out int iQtde_Itens_Erro);
            Util.Trabalho.Descansar();
            if (objErro != null) Util.Erros.Processar_Erro(objErro);
            else if (iQtde_Itens_Erro > 0) Util.Mensagem.Exibir_Aviso(string.Format("{0} item(ns) não foram processados.", iQtde_Itens_Erro));
            else Util.Mensagem.Exibir_Informacao("Transação processada.");
        }

        private void Auditar()
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a auditoria da transação?") != DialogResult.Yes) return;
            // Like Processar, this asks for confirmation first but shows no busy indicator; a
            // returned exception is shown, otherwise a confirmation message.
            Exception objErro = myTransacao_Estoque.Auditar();
            if (objErro != null) Util.Erros.Processar_Erro(objErro);
            else Util.Mensagem.Exibir_Informacao("Transação auditada.");
        }
    }
}
