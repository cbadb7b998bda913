/*
 * Records incoming third-party fiscal notes typed by hand, received from purchase orders or
 * imported from an NF-e XML, and shows or alters a note already recorded. The mode depends on
 * myNota_Fiscal. When it is null the form is including a new note: Novo builds every tab's user
 * control at once, and each edit runs Recalcular, which gathers all controls into an
 * Entrada_Documento through Montar_Entrada and passes it to Motor_Entrada_Documentos. When it is
 * set, Carregar_Aba fills each tab the first time it is shown and records it in myAbas_Carregadas.
 * Salvar runs the inclusion through validation, restrictions, warnings, cost and requisition
 * decisions before recording, while Alterar_Nota handles changes to a loaded note in two calls.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Fiscal.Manutencao_Nota_Terceiros;
using BriveVan.Global;
using BriveVan.Negocios.Comum.Produto;
using BriveVan.Negocios.DFe;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    public partial class frmEntrada_Documentos : XtraForm
    {
        /// <summary>
        /// Recorded note being shown, or null while a new note is being included. Carregar_Aba and
        /// Abrir_Retorno_Remessa return at once when it is null; Recalcular and
        /// Conferir_Nota_Lancada return at once when it is set; Salvar sends a loaded note to
        /// Alterar_Nota instead of recording.
        /// </summary>
        private clsNota_Fiscal_Terceiros myNota_Fiscal = null;

        /// <summary>
        /// One user control per tab. During inclusion Preparar_Abas_Inclusao creates items, taxes,
        /// inclusion billing, document and observations together. For a loaded note the
        /// Carregar_Aba_* methods create each control the first time its tab is needed.
        /// </summary>
        private uscEntrada_Documentos_Itens myUscItens = null;
        private uscEntrada_Documentos_Impostos myUscImpostos = null;
        /// <summary>
        /// Billing control for a loaded note. The inclusion billing control below is placed in the
        /// same panelControl_Cobranca.
        /// </summary>
        private uscEntrada_Documentos_Cobranca myUscCobranca = null;
        /// <summary>
        /// Billing control used only while including. Its null check in the tab-change handler
        /// keeps Recalcular from running before Preparar_Abas_Inclusao has built the inclusion
        /// tabs.
        /// </summary>
        private uscEntrada_Documentos_Cobranca_Inclusao myUscCobranca_Inclusao = null;
        private uscEntrada_Documentos_Documento myUscDocumento = null;
        private uscEntrada_Documentos_Observacoes myUscObservacoes = null;
        /// <summary>
        /// Origin control, created only for a loaded note. Vincular_Romaneio, Estornar_Romaneio and
        /// Recarregar_Origem all work through it.
        /// </summary>
        private uscEntrada_Documentos_Origem myUscOrigem = null;
        private uscNota_Fiscal_Terceiros_Anexos myUscAnexos = null;

        /// <summary>
        /// Result of an accepted XML import. While set, a second import is refused, Montar_Entrada
        /// copies its Pre_Nota_ID, and Salvar attaches its file to the note after recording.
        /// </summary>
        private Entrada_Documento_XML myXML = null;

        /// <summary>
        /// Set only by Carregar when editing is not allowed and never cleared here, so it lasts for
        /// the life of the form, including reloads made by Alterar_Nota and Abrir_Nota_Lancada.
        /// </summary>
        private bool mySomente_Consulta = false;
        /// <summary>
        /// True between the first and the second Alterar_Nota call on a loaded note. Carregar
        /// clears it, and Salvar checks it before calling Alterar_Nota.
        /// </summary>
        private bool myEm_Alteracao = false;

        /// <summary>
        /// Header control, present in both modes. Montar_Entrada, the inclusion callbacks and
        /// Conferir_Nota_Lancada all read branch, emitter, model, series and number from it.
        /// </summary>
        private readonly uscEntrada_Documentos_Cabecalho myUscCabecalho = new uscEntrada_Documentos_Cabecalho();
        /// <summary>
        /// Tab pages already filled, which Carregar_Aba skips. Carregar clears the set so a reload
        /// fills each tab again on demand. Preparar_Abas_Inclusao adds the tabs it builds itself.
        /// </summary>
        private readonly HashSet<object> myAbas_Carregadas = new HashSet<object>();

        /// <summary>
        /// Cost and price choices from Decidir_Custo_Reposicao, keyed by item. Item1 means update
        /// the replacement cost and Item2 means update the sale price. When a save is cancelled at
        /// a later step and tried again, the earlier choices are offered instead of the movement
        /// type defaults.
        /// </summary>
        private readonly Dictionary<Entrada_Documento_Item, Tuple<bool, bool>> myDecisoes_Custo_Preco = new Dictionary<Entrada_Documento_Item, Tuple<bool, bool>>();

        public frmEntrada_Documentos()
        {
            InitializeComponent();

            // Configures the confirmation button with the Salvar method and then hides it.
            // Preparar_Abas_Inclusao and the first step of Alterar_Nota show it again.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            this.CALTARIX_Pegar_Botao_Confirmacao().Visible = false;

            // The header fills its panel. Its events are wired below, before any note is loaded or
            // started.
            myUscCabecalho.Dock = DockStyle.Fill;
            panelControl_Cabecalho.Controls.Add(myUscCabecalho);

            // The header's edit action goes to Alterar_Nota. On a loaded note the first call opens
            // alteration mode.
            myUscCabecalho.Editar += (s, e) => Alterar_Nota();

            // Loads the newly selected tab on demand. Carregar_Aba does nothing during inclusion,
            // because every tab was built up front.
            tabbedControlGroup1.SelectedPageChanged += (s, e) =>
            {
                Carregar_Aba(e.Page);

                // During inclusion, opening the billing tab recalculates so the installments use
                // the current totals. The null check keeps this from running before the inclusion
                // controls exist.
                if (myNota_Fiscal == null && e.Page == layoutControlGroup_Cobranca && myUscCobranca_Inclusao != null)
                {
                    Recalcular();
                }
            };

            // The header's branch, emitter, model, series or number changed. During inclusion the
            // document tab follows the new model and the totals are recalculated. During
            // alteration only the model is applied. In both cases the note is checked against
            // notes already recorded.
            myUscCabecalho.Identificacao_Alterada += (s, e) =>
            {
                if (myNota_Fiscal == null)
                {
                    myUscDocumento?.Aplicar_Modelo(myUscCabecalho.Modelo);

                    // With no item lines there is nothing to recalculate, so Recalcular is
                    // skipped.
                    if (myUscItens != null && myUscItens.Linhas.Count > 0)
                    {
                        Recalcular();
                    }
                }
                else if (myEm_Alteracao)
                {
                    // In alteration mode the model change reaches the document tab only. Totals of
                    // a recorded note are never recalculated.
                    myUscDocumento?.Aplicar_Modelo(myUscCabecalho.Modelo);
                }

                // Returns at once for a loaded note, so on a loaded note this call has an effect
                // only through the checks inside Conferir_Nota_Lancada.
                Conferir_Nota_Lancada();
            };
        }

        /// <summary>
        /// Loads a note with editing allowed.
        /// </summary>
        public bool Carregar(int iFiin_ID)
        {
            return Carregar(iFiin_ID, true);
        }

        /// <summary>
        /// Loads note iFiin_ID into the form and returns true. It returns false when the note is
        /// not found or any step throws; the error is reported and the form keeps its earlier
        /// state.
        /// </summary>
        public bool Carregar(int iFiin_ID, bool bPermitir_Editar)
        {
            // Only turns read-only mode on. Passing true never turns it back off.
            if (!bPermitir_Editar)
            {
                mySomente_Consulta = true;
            }

            // One connection is shared by the note and header loads. The finally block closes it
            // only if it is open, so a failed constructor leaves nothing to close.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var objNota = new clsNota_Fiscal_Terceiros(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = iFiin_ID
                };

                // A false result from Carregar means the ID does not exist. The user is warned and
                // myNota_Fiscal keeps its previous value.
                if (!objNota.Carregar())
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(string.Format("Nota fiscal de entrada {0} não encontrada.", iFiin_ID));
                    return false;
                }

                // Assigned before any tab is loaded, because Carregar_Aba returns early while
                // myNota_Fiscal is null.
                myNota_Fiscal = objNota;

                // Title shows number and series, as in "Entrada de Documentos - NF 1234 / 1".
                this.Text = "Entrada de Documentos - NF " + myNota_Fiscal.Numero + " / " + myNota_Fiscal.Serie;

                // Uses the connection opened above, which the finally block closes after all
                // loads.
                myUscCabecalho.Carregar(myNota_Fiscal, objConexao);

                // After clearing, only the selected tab is filled now and the rest fill on first
                // view. Anexos is shown again because Novo hides it when there is no ID to attach
                // files to.
                myAbas_Carregadas.Clear();
                layoutControlGroup_Anexos.Visibility = LayoutVisibility.Always;
                Carregar_Aba(tabbedControlGroup1.SelectedTabPage);

                // Leaves alteration mode and hides the confirmation button. The edit action is
                // offered only when editing is allowed.
                myEm_Alteracao = false;
                this.CALTARIX_Pegar_Botao_Confirmacao().Text = "&Salvar";
                this.CALTARIX_Pegar_Botao_Confirmacao().Visible = false;
                myUscCabecalho.Exibir_Editar(!mySomente_Consulta);

                return true;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Starts a new inclusion and returns true, or reports any exception and returns false.
        /// Header defaults are read with a short-lived connection, then every inclusion tab is
        /// built.
        /// </summary>
        public bool Novo()
        {
            myNota_Fiscal = null;
            this.Text = "Entrada de Documentos - Nova";

            // Anexos stays hidden until the note has an ID. Carregar shows it again.
            layoutControlGroup_Anexos.Visibility = LayoutVisibility.Never;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myUscCabecalho.Novo(objConexao);

                // Throws if the inclusion billing control fails to start. The catch below reports
                // it and Novo returns false.
                Preparar_Abas_Inclusao();
                return true;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Builds and wires every tab for inclusion at once, because Montar_Entrada reads all of
        /// them on each recalculation. Each tab built here is added to myAbas_Carregadas.
        /// </summary>
        private void Preparar_Abas_Inclusao()
        {
            Carregar_Controle_Itens();
            // Each call writes the header into a throwaway Entrada_Documento, so the items control
            // always sees the current branch, emitter type and emitter key.
            myUscItens.Pegar_Filial_Emitente = () =>
            {
                var objEntrada = new Entrada_Documento();
                myUscCabecalho.Descarregar(objEntrada);
                return Tuple.Create(objEntrada.Filial, objEntrada.Emitente_Tipo, objEntrada.Emitente_Pkey);
            };
            // An item change that leaves the lines no longer received by purchase order clears the
            // warehouse fixed by Receber_Pedido. Every item change then recalculates the totals.
            myUscItens.Itens_Alterados += (s, e) =>
            {
                if (!myUscItens.Recebida_Por_Pedido)
                {
                    myUscCabecalho.Fixar_Almoxarifado_Pedido(string.Empty);
                }
                Recalcular();
            };
            myUscItens.Receber_Pedido += (s, e) => Receber_Pedido();
            myUscItens.Importar_XML += (s, e) => Importar_XML();
            myUscItens.Lotes += (s, e) => Abrir_Lotes();
            // Uses ?. because the taxes control is created just below, so a typed total raised
            // before then is dropped.
            myUscItens.Total_Digitado += (s, dValor) => myUscImpostos?.Informar_Total(dValor);
            // Resets the grid before its tab is marked as filled.
            myUscItens.Novo();
            myAbas_Carregadas.Add(layoutControlGroup_Itens);

            // The taxes control is created once. Its value changes feed Recalcular like item
            // changes do.
            Carregar_Controle_Impostos();
            myUscImpostos.Valores_Alterados += (s, e) => Recalcular();
            myUscImpostos.Novo();
            myAbas_Carregadas.Add(layoutControlGroup_Impostos);

            // Header snapshot whose branch is given to the inclusion billing control.
            var objEntrada = new Entrada_Documento();
            myUscCabecalho.Descarregar(objEntrada);

            myUscCobranca_Inclusao = new uscEntrada_Documentos_Cobranca_Inclusao
            {
                Dock = DockStyle.Fill
            };
            panelControl_Cobranca.Controls.Add(myUscCobranca_Inclusao);

            // Novo returns its error instead of throwing. It is rethrown here so Novo reports it,
            // and the tabs after billing are not built.
            var objErro_Cobranca = myUscCobranca_Inclusao.Novo(objEntrada.Filial);
            if (objErro_Cobranca != null)
            {
                throw objErro_Cobranca;
            }

            myAbas_Carregadas.Add(layoutControlGroup_Cobranca);

            myUscDocumento = new uscEntrada_Documentos_Documento
            {
                Dock = DockStyle.Fill
            };
            panelControl_Documento.Controls.Add(myUscDocumento);

            // Retencoes_Alteradas is subscribed after Novo, so a change raised during that reset
            // does not reach Recalcular.
            myUscDocumento.Novo();
            myUscDocumento.Retencoes_Alteradas += (s, e) => Recalcular();
            // Starts from the model already chosen in the header. Later header changes reach it
            // through Identificacao_Alterada.
            myUscDocumento.Aplicar_Modelo(myUscCabecalho.Modelo);
            myAbas_Carregadas.Add(layoutControlGroup_Documento);

            myUscObservacoes = new uscEntrada_Documentos_Observacoes
            {
                Dock = DockStyle.Fill
            };
            panelControl_Observacoes.Controls.Add(myUscObservacoes);

            myUscObservacoes.Novo();
            // Each observation edit is passed on to the billing control.
            myUscObservacoes.Observacao_Alterada += (s, e) => myUscCobranca_Inclusao?.Atualizar_Observacao_Nota(myUscObservacoes.Observacao);
            myAbas_Carregadas.Add(layoutControlGroup_Observacoes);

            // Pedidos and Origem is hidden during inclusion. Abrir_Nota_Lancada makes it visible
            // again.
            layoutControlGroup_Pedidos.Visibility = LayoutVisibility.Never;

            // Opens on Itens and shows the confirmation button, which leads to Salvar.
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup_Itens;
            this.CALTARIX_Pegar_Botao_Confirmacao().Visible = true;
        }

        /// <summary>
        /// Gathers every inclusion control into one Entrada_Documento for calculation, validation
        /// or recording. The origin is always Entrada_Manual here; an XML import is marked only
        /// through Pre_Nota_ID.
        /// </summary>
        private Entrada_Documento Montar_Entrada()
        {
            var objEntrada = new Entrada_Documento
            {
                Origem = Entrada_Documento.eOrigem.Entrada_Manual
            };

            // Header and taxes are used without null checks, so this runs only after
            // Preparar_Abas_Inclusao has built them.
            myUscCabecalho.Descarregar(objEntrada);
            myUscImpostos.Descarregar(objEntrada);

            // The items list is built from each grid line's Item, in grid order.
            objEntrada.Itens = myUscItens.Linhas.Select(objLinha => objLinha.Item).ToList();

            // Billing, document and observations use ?., so a missing control leaves its part of
            // the entry unfilled.
            myUscCobranca_Inclusao?.Descarregar(objEntrada);
            myUscDocumento?.Descarregar(objEntrada);
            myUscObservacoes?.Descarregar(objEntrada);

            if (myXML != null)
            {
                objEntrada.Pre_Nota_ID = myXML.Pre_Nota_ID;
            }

            return objEntrada;
        }

        /// <summary>
        /// Recalculates the totals of a note being included and refreshes items, totals and
        /// billing. Errors are reported and never rethrown.
        /// </summary>
        private void Recalcular()
        {
            // Totals of a loaded note are never recalculated here.
            if (myNota_Fiscal != null)
            {
                return;
            }

            try
            {
                Util.Trabalho.Iniciar(true);

                var objEntrada = Montar_Entrada();

                // A returned exception is rethrown to the catch below, which stops the work
                // indicator and reports it.
                var objErro = Motor_Entrada_Documentos.Calcular(objEntrada, out List<Entrada_Documento_Critica> objCriticas, null);
                if (objErro != null)
                {
                    throw objErro;
                }

                // Lines are shown again first, then the tax totals, the note total and the billing
                // built from the same calculated entry.
                myUscItens.Exibir();
                myUscImpostos.Exibir_Totais(objEntrada);
                myUscItens.Exibir_Total_Nota(objEntrada);
                myUscCobranca_Inclusao?.Atualizar_Nota(objEntrada);

                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Records a new note through a chain of gates; any of them can return without recording.
        /// The order is validate, restrictions, warnings, cost and price, requisitions, final
        /// confirmation, Gravar, then the follow-up steps. Each prompt is preceded by Descansar,
        /// and work resumes with Iniciar afterwards.
        /// </summary>
        private void Salvar()
        {
            // For a loaded note the confirmation button only runs the second step of Alterar_Nota.
            // Outside alteration mode it does nothing.
            if (myNota_Fiscal != null)
            {
                if (myEm_Alteracao)
                {
                    Alterar_Nota();
                }
                return;
            }

            try
            {
                Util.Trabalho.Iniciar(true);

                var objEntrada = Montar_Entrada();

                // Validar returns restrictions and user warnings. An error is rethrown to the
                // catch below, so nothing is recorded.
                var objErro_Validar = Motor_Entrada_Documentos.Validar(objEntrada, out List<clsRestricoes_Item> objRestricoes, out List<string> objAvisos, null);
                if (objErro_Validar != null)
                {
                    throw objErro_Validar;
                }

                // Validated values are shown again so the prompts below match what the user sees.
                myUscItens.Exibir();
                myUscImpostos.Exibir_Totais(objEntrada);
                myUscItens.Exibir_Total_Nota(objEntrada);
                myUscCobranca_Inclusao?.Atualizar_Nota(objEntrada);

                // Stays empty when no restriction was raised, so Gravar gets an empty list.
                var objRestricoes_Pendentes = new List<clsRestricoes_Item>();
                if (objRestricoes.Count > 0)
                {
                    Util.Trabalho.Descansar();

                    var objRestricoes_Util = new clsRestricoes();
                    objRestricoes_Util.Adicionar(objRestricoes);

                    // Origin string for the restriction check, for example
                    // "BriveVan.Fiscal.Entrada_Documentos.frmEntrada_Documentos.Salvar()".
                    var sClasse = GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";

                    // When Validar returns false the save stops here, before warnings or any
                    // write.
                    if (!objRestricoes_Util.Validar("Nota de entrada " + objEntrada.Numero + " série " + objEntrada.Serie, string.Empty, sClasse, "", null))
                    {
                        return;
                    }

                    // Each restriction that required authorization is passed to Gravar as
                    // Autorizado, keeping its description and directive. For example, three
                    // restrictions with one Requer_Autorizacao give a list of one.
                    objRestricoes_Pendentes = objRestricoes
                        .Where(objItem => objItem.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
                        .Select(objItem => new clsRestricoes_Item
                        {
                            Descricao = objItem.Descricao,
                            Diretiva = objItem.Diretiva,
                            Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
                        })
                        .ToList();
                }

                // All warnings are shown in one message, separated by blank lines, and anything
                // but Yes stops the save.
                if (objAvisos.Count > 0)
                {
                    Util.Trabalho.Descansar();

                    var objForm = new CALTARIXFormularios();

                    DialogResult objResultado = objForm.CALTARIX_Exibir_Mensagem_Longa(
                        "Avisos da Nota",
                        string.Join(Environment.NewLine + Environment.NewLine, objAvisos)
                            + Environment.NewLine + Environment.NewLine + "Deseja gravar a nota assim mesmo?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (objResultado != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // False means the cost and price window was cancelled. Its exceptions reach the
                // catch below.
                if (!Decidir_Custo_Reposicao(objEntrada))
                {
                    return;
                }

                // False means the requisition window was cancelled. Both deciders restart the work
                // indicator when they return true.
                if (!Decidir_Requisicoes(objEntrada))
                {
                    return;
                }

                Util.Trabalho.Descansar();
                // Last chance to stop. Gravar below both records the note and receives its items
                // into stock.
                DialogResult objResultado_Confirmacao = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "Confirma a gravação da nota " + objEntrada.Numero + " série " + objEntrada.Serie + ", com o recebimento dos itens no estoque?");
                if (objResultado_Confirmacao != DialogResult.Yes)
                {
                    return;
                }

                Util.Trabalho.Iniciar(true);

                // Gravar returns both an error and an ID. An error with a valid ID means the note
                // was recorded and only a later part failed.
                var objErro_Gravar = Motor_Entrada_Documentos.Gravar(objEntrada, objRestricoes_Pendentes, out int iFiin_ID, null);

                Util.Trabalho.Descansar();

                // Com erro e sem ID a nota não chegou a ser gravada.
                if (objErro_Gravar != null && iFiin_ID == int.MinValue)
                {
                    throw objErro_Gravar;
                }

                // Released requisitions with positive quantity, taken from all items; an item with
                // no requisition list counts as none. Used for the message and the summary print.
                var objRequisicoes = objEntrada.Itens
                    .SelectMany(objItem => objItem.Requisicoes ?? new List<Entrada_Documento_Item_Requisicao>())
                    .Where(objRequisicao => objRequisicao.Quantidade > 0)
                    .ToList();

                // The XML is attached whether or not Gravar reported an error, because the note
                // exists.
                if (myXML != null)
                {
                    Anexar_XML(iFiin_ID);
                }

                // A partial error is shown as a warning and the follow-up steps still run.
                // Otherwise a toast reports the ID, for example "Nota gravada e recebida (ID 512),
                // com 2 liberação(ões) de requisição."
                if (objErro_Gravar != null)
                {
                    Util.Mensagem.Exibir_Aviso(objErro_Gravar.Message);
                }
                else if (objRequisicoes.Count > 0)
                {
                    this.CALTARIX_Exibir_Toast(string.Format("Nota gravada e recebida (ID {0}), com {1} liberação(ões) de requisição.", iFiin_ID, objRequisicoes.Count), 4);
                }
                else
                {
                    this.CALTARIX_Exibir_Toast(string.Format("Nota gravada e recebida (ID {0}).", iFiin_ID), 4);
                }

                // The summary is offered only when at least one released requisition comes from a
                // sales order.
                if (objRequisicoes.Any(objRequisicao => objRequisicao.Pedido_Venda))
                {
                    Imprimir_Resumo_Requisicoes(iFiin_ID);
                }

                // Offered after every successful record; it returns silently when nothing is in
                // quarantine.
                Liberar_Quarentena_Livre(iFiin_ID);

                // The variable is reused for the result of opening the recorded note's detail
                // screen. A failure there is reported but the form still closes with OK.
                objErro_Gravar = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Entrada(this, iFiin_ID);

                if (objErro_Gravar != null)
                {
                    Util.Erros.Processar_Erro(objErro_Gravar, null);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Replaces the inclusion lines with items from purchase orders chosen in frmReceber_PC.
        /// The header must have a supplier emitter. Each received item gets its product loaded for
        /// display, then warehouse, lines and billing are applied.
        /// </summary>
        private void Receber_Pedido()
        {
            try
            {
                var objEntrada = new Entrada_Documento();
                myUscCabecalho.Descarregar(objEntrada);

                // Both checks read the header before anything is opened. An empty emitter key or
                // an emitter that is not a supplier stops with a warning.
                if (string.IsNullOrWhiteSpace(objEntrada.Emitente_Pkey))
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Informe o fornecedor da nota antes de receber o pedido de compra.");
                    return;
                }

                if (objEntrada.Emitente_Tipo != Entrada_Documento.eEmitente.Fornecedor)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O Receber Pedido só está disponível para emitente fornecedor.");
                    return;
                }

                // Existing lines are replaced entirely, so the user confirms first when there are
                // any.
                if (myUscItens.Linhas.Count > 0)
                {
                    Util.Trabalho.Descansar();

                    DialogResult objResultado_Pergunta = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                        string.Format("A nota já tem {0} item(ns). Ao receber o pedido, todos eles serão trocados pelos itens do pedido.{1}{2}Deseja continuar?",
                            myUscItens.Linhas.Count, Environment.NewLine, Environment.NewLine));

                    if (objResultado_Pergunta != DialogResult.Yes)
                    {
                        return;
                    }
                }

                DataTable objPedidos;

                // The selection is read before the using block disposes the dialog. Any result
                // other than OK leaves the note untouched.
                using (var objForm_Receber = new BriveVan.Compras.Receber_Pedido.frmReceber_PC())
                {
                    objForm_Receber.Carregar(new clsFornecedor(null) { ID = objEntrada.Emitente_Pkey.Trim() });

                    if (objForm_Receber.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    objPedidos = objForm_Receber.CALTARIX_Registros_Selecionados;
                }

                // An empty selection is treated like a cancel.
                if (objPedidos == null || objPedidos.Rows.Count == 0)
                {
                    return;
                }

                // Each selected row becomes a pedido item from its buoi_pkey column, trimmed, and
                // its Quantidade_Recebida converted to decimal.
                var objSelecionados = objPedidos.AsEnumerable()
                    .Select(objRow => new Entrada_Documento_Item_Pedido
                    {
                        Pedido_Item_Pkey = objRow["buoi_pkey"].ToString().Trim(),
                        Quantidade = Convert.ToDecimal(objRow["Quantidade_Recebida"])
                    })
                    .ToList();

                Util.Trabalho.Iniciar(true);

                var objLinhas = new List<Entrada_Documentos_Item_Linha>();
                Entrada_Documento_Pedido_Recebido objRecebido;

                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // An error from Receber_Pedidos is rethrown to the outer catch. The finally
                    // below still closes the connection.
                    var objErro_Pedidos = Motor_Entrada_Documentos.Receber_Pedidos(
                        objSelecionados, objEntrada.Filial, objEntrada.Emitente_Tipo, objEntrada.Emitente_Pkey,
                        out objRecebido, objConexao);

                    if (objErro_Pedidos != null)
                    {
                        throw objErro_Pedidos;
                    }

                    // Itens and Tipos_Movimento_Nome are read by the same index, so the movement
                    // name at i belongs to item i.
                    for (int i = 0; i < objRecebido.Itens.Count; i++)
                    {
                        var objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao)
                        {
                            Pkey = objRecebido.Itens[i].Produto_Pkey
                        };
                        objProduto.Carregar();

                        objLinhas.Add(new Entrada_Documentos_Item_Linha
                        {
                            Item = objRecebido.Itens[i],
                            Produto = objProduto,
                            Tipo_Movimento_Nome = objRecebido.Tipos_Movimento_Nome[i]
                        });
                    }
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }

                // Applied after the connection is closed. The warehouse is fixed before the lines
                // are replaced, then billing takes the received pedidos.
                myUscCabecalho.Fixar_Almoxarifado_Pedido(objRecebido.Almoxarifado_Pkey);

                myUscItens.Substituir_Linhas(objLinhas);
                myUscCobranca_Inclusao?.Aplicar_Pedido(objRecebido);

                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Replaces the inclusion lines with the items of an NF-e XML that the user reviews first,
        /// then fills header, taxes, document and billing from it. Only one import per form is
        /// allowed.
        /// </summary>
        private void Importar_XML()
        {
            try
            {
                // Once an XML has been accepted, a second one is refused; a new note is needed.
                if (myXML != null)
                {
                    Util.Mensagem.Exibir_Aviso("Esta nota já veio de um XML. Para importar outro, feche a tela e comece uma nota nova.");
                    return;
                }

                if (myUscItens.Linhas.Count > 0)
                {
                    DialogResult objResultado_Pergunta = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                        string.Format("A nota já tem {0} item(ns). Ao importar o XML, todos eles serão trocados pelos itens do XML.{1}{2}Deseja continuar?",
                            myUscItens.Linhas.Count, Environment.NewLine, Environment.NewLine));

                    if (objResultado_Pergunta != DialogResult.Yes)
                    {
                        return;
                    }
                }

                string sArquivo;

                // Any result other than OK from the file dialog stops before anything is read.
                using (var objDialogo = new OpenFileDialog())
                {
                    objDialogo.Title = "Importar XML da NF-e";
                    objDialogo.Filter = "XML da NF-e (*.xml)|*.xml";

                    if (objDialogo.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    sArquivo = objDialogo.FileName;
                }

                var objCabecalho = new Entrada_Documento();
                myUscCabecalho.Descarregar(objCabecalho);

                Util.Trabalho.Iniciar(true);

                // Uses the header branch. An import error is reported and the method returns with
                // nothing changed.
                var objErro_Importar = Motor_Entrada_Documentos.Importar_XML(sArquivo, objCabecalho.Filial, out Entrada_Documento_XML objXML);

                Util.Trabalho.Descansar();

                if (objErro_Importar != null)
                {
                    Util.Erros.Processar_Erro(objErro_Importar, null);
                    return;
                }

                // The review control runs in a generic window. Its Conferir returns an empty
                // string when everything is filled, otherwise the message to show. Cancelling
                // stops here with the form unchanged.
                using (var objBloco = new uscEntrada_Documentos_XML())
                {
                    objBloco.Carregar(objXML);

                    var objForm = new CALTARIXFormularios();

                    objForm.CALTARIX_Formulario_Generico_Validar += (s, e) =>
                    {
                        string sNao_Preenchido = objBloco.Conferir();
                        e.CALTARIX_Preenchido = sNao_Preenchido == string.Empty;
                        e.CALTARIX_Mensagem_Nao_Preenchimento = sNao_Preenchido;
                    };

                    if (!objForm.CALTARIX_Exibir_Janela_UserControl("Importar XML", "Confira o produto, o tipo de movimento e o fator de cada item do XML. "
                        + "O que você escolher aqui fica guardado para a próxima nota deste fornecedor.",
                        objBloco, new Size(1210, 600), new Padding(10, 10, 10, 10)))
                    {
                        return;
                    }
                }

                Util.Trabalho.Iniciar(true);

                var objLinhas = new List<Entrada_Documentos_Item_Linha>();

                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Items are built with the branch taken from the XML, not from the header.
                    var objErro_Itens = Motor_Entrada_Documentos.Montar_Itens_XML(objXML, objXML.Filial, out List<Entrada_Documento_Item> objItens, objConexao);
                    if (objErro_Itens != null)
                    {
                        throw objErro_Itens;
                    }

                    // Looks up each XML item by Pre_Nota_Item_ID. A duplicate ID makes
                    // ToDictionary throw, and an item whose ID is null or missing throws in the
                    // loop. Both reach the outer catch before anything is applied.
                    var objPorPreNota = objXML.Itens.ToDictionary(objItem => objItem.Pre_Nota_Item_ID);

                    foreach (Entrada_Documento_Item objItem in objItens)
                    {
                        var objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao)
                        {
                            Pkey = objItem.Produto_Pkey
                        };
                        objProduto.Carregar();

                        objLinhas.Add(new Entrada_Documentos_Item_Linha
                        {
                            Item = objItem,
                            Produto = objProduto,
                            Tipo_Movimento_Nome = objPorPreNota[objItem.Pre_Nota_Item_ID.Value].Tipo_Movimento_Nome
                        });
                    }

                    // The header is filled while the connection is still open.
                    myUscCabecalho.Aplicar_XML(objXML, objConexao);
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }

                // Set only after items and header succeeded, so an earlier failure leaves the form
                // with no XML attached. Example title: "Entrada de Documentos - Nova (XML da NF-e
                // 1234)".
                myXML = objXML;
                this.Text = "Entrada de Documentos - Nova (XML da NF-e " + objXML.Numero.Trim() + ")";

                // Taxes and document take their values from the XML before the lines are replaced.
                myUscImpostos.Aplicar_XML(objXML);
                myUscDocumento?.Aplicar_XML(objXML);
                myUscItens.Substituir_Linhas(objLinhas);

                // A suggested billing comes from the pedidos matched to the XML. It may be null,
                // and then only the XML duplicatas are applied.
                var objErro_Cobranca = Motor_Entrada_Documentos.Sugerir_Cobranca_XML(objXML, out Entrada_Documento_Pedido_Recebido objPedidoRecebido, null);
                if (objErro_Cobranca != null)
                {
                    throw objErro_Cobranca;
                }

                if (objPedidoRecebido != null)
                {
                    myUscCobranca_Inclusao?.Aplicar_Pedido(objPedidoRecebido);
                }

                myUscCobranca_Inclusao?.Aplicar_Duplicatas(objXML.Duplicatas);

                Util.Trabalho.Descansar();

                // Automatic matching of items to purchase orders and supplier products may stop
                // partway. When it does, the reason is shown and the user is asked to check the
                // items.
                if (!string.IsNullOrWhiteSpace(objXML.Aviso_Associacao))
                {
                    Util.Mensagem.Exibir_Aviso(
                        "A associação automática dos itens (pedido de compra e produto do fornecedor) não foi até o fim: "
                        + objXML.Aviso_Associacao + Environment.NewLine + Environment.NewLine + "Confira os itens da nota.");
                }

                // The imported number may belong to a note already recorded.
                Conferir_Nota_Lancada();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Stores the imported XML for the note just recorded. The note already exists, so every
        /// failure here is only a warning.
        /// </summary>
        private void Anexar_XML(int iFiin_ID)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Sem pasta de XMLs configurada o XML é guardado na própria nota.
                if (string.IsNullOrWhiteSpace(Repositorio_DFe_Terceiros.Pegar_Caminho_Base(objConexao)))
                {
                    // The file contents and key are written to the note. A failure only warns, and
                    // the method returns either way.
                    var objErro_Hash = Motor_Entrada_Documentos.Gravar_XML_Na_Nota(iFiin_ID, myXML.Arquivo, myXML.Chave, objConexao);
                    if (objErro_Hash != null)
                    {
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("A nota foi gravada, mas o XML não foi guardado nela: " + objErro_Hash.Message);
                    }
                    return;
                }

                // Otherwise the file goes to the configured folder through the repository. A
                // failure only warns, and the user can attach it later from the note.
                var objErro = Repositorio_DFe_Terceiros.Anexar_XML_Nota_Terceiros(objConexao, iFiin_ID, myXML.Arquivo, out string sCaminho);
                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("A nota foi gravada, mas o XML não foi anexado a ela: " + objErro.Message
                        + Environment.NewLine + Environment.NewLine
                        + "O XML pode ser anexado depois pelo Anexar XML da nota.");
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("A nota foi gravada, mas o XML não foi anexado a ela: " + ex.Message);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Offers to release materials that entered quarantine when the supplier qualifies for it.
        /// When the count is zero, nothing is shown.
        /// </summary>
        private void Liberar_Quarentena_Livre(int iFiin_ID)
        {
            try
            {
                var objErro_Pegar = Motor_Entrada_Documentos.Pegar_Quarentena_Livre(iFiin_ID, out int iQuantidade, out string sQualificacao, null);
                if (objErro_Pegar != null)
                {
                    throw objErro_Pegar;
                }

                if (iQuantidade == 0)
                {
                    return;
                }

                Util.Trabalho.Descansar();

                // The supplier's qualification text is shown in the question.
                DialogResult objResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "O fornecedor está qualificado como \"Qualidade Assegurada\" (" + sQualificacao + "). Deseja liberar agora os materiais que entraram na quarentena?");

                if (objResultado != DialogResult.Yes)
                {
                    return;
                }

                Util.Trabalho.Iniciar(true);

                // A failure only warns, since the note is already recorded and the release can be
                // made later from the quarantine screen.
                var objErro_Liberar = Motor_Entrada_Documentos.Liberar_Quarentena_Livre(iFiin_ID, out int iLiberados, null);

                Util.Trabalho.Descansar();

                if (objErro_Liberar != null)
                {
                    Util.Mensagem.Exibir_Aviso("A quarentena não foi liberada: " + objErro_Liberar.Message
                        + Environment.NewLine + Environment.NewLine
                        + "A nota está gravada. A liberação pode ser feita depois pela tela de quarentena.");
                    return;
                }

                // Toast with the number of lots released, for example "Quarentena liberada (3
                // lote(s))."
                this.CALTARIX_Exibir_Toast(string.Format("Quarentena liberada ({0} lote(s)).", iLiberados), 2);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Lets the user type lots for the items whose movement type moves stock. The movement
        /// types come from a context loaded from the current entry.
        /// </summary>
        private void Abrir_Lotes()
        {
            try
            {
                Util.Trabalho.Iniciar(true);

                // Montar_Entrada requires the inclusion controls, so lots are typed before the
                // note is recorded.
                var objErro_Contexto = Entrada_Documento_Contexto.Carregar(Montar_Entrada(), out Entrada_Documento_Contexto objContexto, null);
                if (objErro_Contexto != null)
                {
                    throw objErro_Contexto;
                }

                var objLinhas = new List<Entrada_Documentos_Lote_Item_Linha>();

                // Items are listed by their Sequencia.
                foreach (Entrada_Documentos_Item_Linha objLinha in myUscItens.Linhas.OrderBy(objLinha => objLinha.Item.Sequencia))
                {
                    var objTipo = objContexto.Pegar_Tipo(objLinha.Item.Tipo_Movimento_Pkey);

                    // Item que não movimenta estoque não recebe lote: os já informados são descartados.
                    if (objTipo == null || !objTipo.Movimenta_Estoque)
                    {
                        // Lotes?.Clear leaves a null list as null.
                        objLinha.Item.Lotes?.Clear();
                        continue;
                    }

                    // Pede_Lote comes from the movement type's Exigir_Lote. The quantity shown is
                    // the item's quantity.
                    var objIndicador = new Entrada_Documentos_Lote_Item_Linha
                    {
                        Linha = objLinha,
                        Sequencia = objLinha.Item.Sequencia,
                        Codigo = objLinha.Produto?.Codigo?.Trim() ?? string.Empty,
                        Descricao = objLinha.Produto?.Descricao?.Trim() ?? string.Empty,
                        Quantidade = objLinha.Item.Quantidade,
                        Pede_Lote = objTipo.Exigir_Lote
                    };

                    // Lots typed earlier are shown again. An automatic one shows the text
                    // "(automático)" instead of a number, since it is numbered only when the note
                    // is recorded.
                    foreach (Entrada_Documento_Item_Lote objJaInformado in objLinha.Item.Lotes ?? new List<Entrada_Documento_Item_Lote>())
                    {
                        objIndicador.Lotes.Add(new Entrada_Documentos_Lote_Linha
                        {
                            Numero = objJaInformado.Automatico ? "(automático)" : objJaInformado.Numero,
                            Quantidade = objJaInformado.Quantidade,
                            Automatico = objJaInformado.Automatico
                        });
                    }

                    objLinhas.Add(objIndicador);
                }

                // When no item moves stock, a warning is shown and the lots window never opens.
                if (objLinhas.Count == 0)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Nenhum item da nota movimenta estoque, então não há lote a informar.");
                    return;
                }

                // The automatic lot settings are loaded once and passed to the lots control.
                var objErro_Formato = Motor_Entrada_Documentos.Pegar_Lote_Automatico(out Entrada_Documento_Lote_Automatico objLote_Automatico, null);
                if (objErro_Formato != null)
                {
                    throw objErro_Formato;
                }

                using (var objBloco = new uscEntrada_Documentos_Lotes())
                {
                    objBloco.Carregar(objLinhas, objLote_Automatico);

                    Util.Trabalho.Descansar();

                    var objForm = new CALTARIXFormularios();

                    objForm.CALTARIX_Formulario_Generico_Validar += (s, e) =>
                    {
                        string sNao_Preenchido = objBloco.Conferir();
                        e.CALTARIX_Preenchido = sNao_Preenchido == string.Empty;
                        e.CALTARIX_Mensagem_Nao_Preenchimento = sNao_Preenchido;
                    };

                    if (!objForm.CALTARIX_Exibir_Janela_UserControl("Lotes, Corridas ou Números de Série",
                        "Informe os lotes dos itens recebidos nesta nota. Os lotes automáticos recebem o número ao gravar a nota.",
                        objBloco, new Size(1010, 560), new Padding(10, 10, 10, 10)))
                    {
                        return;
                    }

                    // Runs only after the window is confirmed. Cancelling leaves each item's lots
                    // as they were, apart from the clears above.
                    objBloco.Descarregar();
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Lets the user mark requisitions to release for the items of the note being saved. It
        /// returns false on cancel and true otherwise. Errors are thrown to Salvar's catch. On true
        /// it restarts the work indicator for the rest of Salvar.
        /// </summary>
        private bool Decidir_Requisicoes(Entrada_Documento objEntrada)
        {
            Util.Trabalho.Iniciar(true);

            var objErro_Pegar = Motor_Entrada_Documentos.Pegar_Requisicoes(objEntrada, out List<Entrada_Documento_Requisicoes_Item> objPendentes, null);
            if (objErro_Pegar != null)
            {
                throw objErro_Pegar;
            }

            // Items with no pending requisition get an empty list, so a marking from an earlier
            // attempt does not survive.
            foreach (Entrada_Documentos_Item_Linha objLinha in myUscItens.Linhas)
            {
                if (!objPendentes.Any(objPendente => objPendente.Item == objLinha.Item))
                {
                    objLinha.Item.Requisicoes = new List<Entrada_Documento_Item_Requisicao>();
                }
            }

            // With nothing pending, Salvar continues without a window.
            if (objPendentes.Count == 0)
            {
                return true;
            }

            var objLinhas = new List<Entrada_Documentos_Requisicao_Item_Linha>();

            // Pending items come from the entry built from these lines. First finds each one's
            // grid line and throws if it is missing.
            foreach (Entrada_Documento_Requisicoes_Item objPendente in objPendentes.OrderBy(objPendente => objPendente.Item.Sequencia))
            {
                var objLinhaBase = myUscItens.Linhas.First(objLinha => objLinha.Item == objPendente.Item);

                var objLinha = new Entrada_Documentos_Requisicao_Item_Linha
                {
                    Linha = objLinhaBase,
                    Sequencia = objLinhaBase.Item.Sequencia,
                    Codigo = objLinhaBase.Produto?.Codigo?.Trim() ?? string.Empty,
                    Descricao = objLinhaBase.Produto?.Descricao?.Trim() ?? string.Empty,
                    Quantidade = objLinhaBase.Item.Quantidade,

                    // Reabrir a tela preserva a marcação da tentativa que não gravou: as
                    // liberações atuais do item têm precedência sobre a sugestão.
                    Marcacao_Inicial = objLinhaBase.Item.Requisicoes ?? objPendente.Sugestao
                };

                // Every requisition of the pending item is listed, for the user to mark or unmark.
                foreach (Entrada_Documento_Requisicao objRequisicao in objPendente.Requisicoes)
                {
                    objLinha.Requisicoes.Add(new Entrada_Documentos_Requisicao_Linha
                    {
                        Requisicao = objRequisicao
                    });
                }

                objLinhas.Add(objLinha);
            }

            using (var objBloco = new uscEntrada_Documentos_Requisicoes())
            {
                objBloco.Carregar(objLinhas);

                Util.Trabalho.Descansar();

                var objForm = new CALTARIXFormularios();

                // Cancelling returns false, and Salvar goes back to the note without recording.
                if (!objForm.CALTARIX_Exibir_Janela_UserControl("Liberação de Requisições",
                    "Há requisições com saldo para produtos desta nota. Confira as marcadas e confirme para gravar a nota. "
                    + "Cancelar volta para a nota sem gravar.",
                    objBloco, new Size(1010, 560), new Padding(10, 10, 10, 10)))
                {
                    return false;
                }

                objBloco.Descarregar();
            }

            Util.Trabalho.Iniciar(true);
            return true;
        }

        /// <summary>
        /// Offers the requisition release summary for a recorded note and prints it for this
        /// computer.
        /// </summary>
        private void Imprimir_Resumo_Requisicoes(int iFiin_ID)
        {
            try
            {
                Util.Trabalho.Descansar();

                DialogResult objResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "Deseja imprimir o resumo da liberação de requisições?");

                if (objResultado != DialogResult.Yes)
                {
                    return;
                }

                Util.Trabalho.Iniciar(true);

                // O resumo é filtrado pelo computador que imprime.
                string sMaquina = Environment.MachineName.Length > 20
                    ? Environment.MachineName.Substring(0, 20)
                    : Environment.MachineName;

                // The machine name is cut to 20 characters; a 25-character name keeps its first
                // 20. Preparar_Resumo_Requisicoes fills the summary for that name and returns how
                // many releases it found.
                var objErro_Preparar = Motor_Entrada_Documentos.Preparar_Resumo_Requisicoes(iFiin_ID, sMaquina, out int iLiberacoes, null);
                if (objErro_Preparar != null)
                {
                    throw objErro_Preparar;
                }

                // With zero releases there is nothing to print, and the user is told so.
                if (iLiberacoes == 0)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Não há liberação de requisição de pedido de venda nesta nota para imprimir.");
                    return;
                }

                // The report is limited to rows whose rprq_comp_name equals the same cut machine
                // name, quoted in the formula.
                var objErro_Imprimir = new CALTARIXCrystalReports
                {
                    CALTARIX_SelectionFormula = "{Report_Requisition_Free.rprq_comp_name} = '" + sMaquina + "'"
                }.CALTARIX_Renderizar_e_Exibir("Requisition_Free_In_Item.rpt", "");

                Util.Trabalho.Descansar();

                if (objErro_Imprimir != null)
                {
                    Util.Erros.Processar_Erro(objErro_Imprimir, null);
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Sets each item's update flags for replacement cost and sale price. Where the movement
        /// type asks the user, a preview window opens. It returns false when that window is
        /// cancelled and restarts the work indicator when it returns true.
        /// </summary>
        private bool Decidir_Custo_Reposicao(Entrada_Documento objEntrada)
        {
            var objErro_Contexto = Entrada_Documento_Contexto.Carregar(objEntrada, out Entrada_Documento_Contexto objContexto, null);
            if (objErro_Contexto != null)
            {
                throw objErro_Contexto;
            }

            var objLinhas = new List<Entrada_Documentos_Item_Linha>();
            var objItens = new List<Custo_Preco_Entrada_Item>();

            foreach (Entrada_Documentos_Item_Linha objLinha in myUscItens.Linhas)
            {
                var objTipo = objContexto.Pegar_Tipo(objLinha.Item.Tipo_Movimento_Pkey);
                // Atualizar_Custo 1 updates the cost without asking, 2 asks, and any other value,
                // or a missing type, updates nothing. The price flag starts false for every item.
                int iAtualizar_Custo = objTipo == null ? 0 : objTipo.Atualizar_Custo;

                objLinha.Item.Atualizar_Custo_Reposicao = iAtualizar_Custo == 1;
                objLinha.Item.Atualizar_Preco_Venda = false;

                // Only items in asking mode with a positive unit cost go to the window. An item
                // with cost 0 keeps both flags as set above.
                if (iAtualizar_Custo != 2 || objLinha.Item.Custo_Unitario <= 0)
                {
                    continue;
                }

                // An earlier choice for the same item wins. Otherwise the type's Custo_Marcado and
                // Sugerir_Preco are the starting marks.
                bool bDecidido = myDecisoes_Custo_Preco.TryGetValue(objLinha.Item, out Tuple<bool, bool> objDecisao);

                // objLinhas and objItens grow together, so index i refers to the same item in
                // both.
                objLinhas.Add(objLinha);
                objItens.Add(new Custo_Preco_Entrada_Item
                {
                    Chave = objLinha.Item.Sequencia.ToString(),
                    Produto_Pkey = objLinha.Item.Produto_Pkey,
                    Quantidade = objLinha.Item.Quantidade,
                    Custo_Novo = objLinha.Item.Custo_Unitario,
                    Atualizar_Custo = bDecidido ? objDecisao.Item1 : objTipo.Custo_Marcado,
                    Atualizar_Preco = bDecidido ? objDecisao.Item2 : objTipo.Sugerir_Preco
                });
            }

            if (objItens.Count == 0)
            {
                return true;
            }

            // The preview is built for the asked items. An error is thrown to Salvar's catch.
            var objErro_Previa = Custo_Preco_Entrada.Previa(objItens, out List<Custo_Preco_Entrada.Lista> objLinhas_Previa, null);
            if (objErro_Previa != null)
            {
                throw objErro_Previa;
            }

            // The window may change the Atualizar_Custo and Atualizar_Preco marks. Cancelling
            // returns false and Salvar stops.
            if (!uscEntrada_Documentos_Custo_Preco.Exibir(objItens, objLinhas_Previa, false))
            {
                return false;
            }

            // Copies the confirmed marks back by index and remembers them for a later save
            // attempt.
            for (int i = 0; i < objLinhas.Count; i++)
            {
                Entrada_Documento_Item objItem = objLinhas[i].Item;

                objItem.Atualizar_Custo_Reposicao = objItens[i].Atualizar_Custo;
                objItem.Atualizar_Preco_Venda = objItens[i].Atualizar_Preco;
                myDecisoes_Custo_Preco[objItem] = Tuple.Create(objItens[i].Atualizar_Custo, objItens[i].Atualizar_Preco);
            }

            Util.Trabalho.Iniciar(true);
            return true;
        }

        /// <summary>
        /// During inclusion, looks for a note already recorded with the header's identification.
        /// When one is found, the user can open it or have the number cleared. It needs an emitter
        /// and a number and does nothing for a loaded note.
        /// </summary>
        private void Conferir_Nota_Lancada()
        {
            if (myNota_Fiscal != null || string.IsNullOrWhiteSpace(myUscCabecalho.Emitente_Pkey) || string.IsNullOrWhiteSpace(myUscCabecalho.Numero))
            {
                return;
            }

            try
            {
                // Searches by emitter type and key, model, series, number and issue date. An
                // int.MinValue ID means no match.
                var objErro = Motor_Entrada_Documentos.Procurar_Nota_Lancada(
                    myUscCabecalho.Emitente_Tipo, myUscCabecalho.Emitente_Pkey, myUscCabecalho.Modelo, myUscCabecalho.Serie, myUscCabecalho.Numero, myUscCabecalho.Data_Emissao,
                    out int iFiin_ID, null);

                if (objErro != null)
                {
                    throw objErro;
                }

                if (iFiin_ID == int.MinValue)
                {
                    return;
                }

                // Counts the lines that would be lost. 0 adds no warning, 1 gives "o item lançado"
                // and 3 gives "os 3 itens lançados".
                int iPerdidos = myUscItens?.Linhas.Count ?? 0;
                string sAviso = iPerdidos == 0
                    ? string.Empty
                    : Environment.NewLine + Environment.NewLine
                        + "Atenção: " + (iPerdidos == 1 ? "o item lançado" : string.Format("os {0} itens lançados", iPerdidos))
                        + " nesta inclusão e a cobrança serão descartados.";

                Util.Trabalho.Descansar();

                DialogResult objResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    string.Format("Esta nota já foi lançada para {0} (ID {1}).{2}{3}{4}Deseja abrir a nota lançada?",
                        Motor_Entrada_Documentos.Texto_Nota_Repetida(myUscCabecalho.Modelo), iFiin_ID, sAviso, Environment.NewLine, Environment.NewLine));

                // Both outcomes are queued with BeginInvoke. The header change or import that
                // called this finishes before the number is cleared or the form is rebuilt.
                if (objResultado != DialogResult.Yes)
                {
                    BeginInvoke(new Action(() => myUscCabecalho.Limpar_Numero()));
                    return;
                }

                BeginInvoke(new Action(() => Abrir_Nota_Lancada(iFiin_ID)));
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Turns an inclusion into the view of recorded note iFiin_ID. The inclusion controls are
        /// removed and disposed, hidden tabs are shown again, and the note is loaded. The form
        /// closes if loading fails.
        /// </summary>
        private void Abrir_Nota_Lancada(int iFiin_ID)
        {
            try
            {
                Util.Trabalho.Iniciar(true);

                // The five inclusion controls are removed and disposed. The fields are set to null
                // so the Carregar_Aba_* methods create fresh controls for the loaded note.
                foreach (Control objUsc in new Control[] { myUscItens, myUscImpostos, myUscCobranca_Inclusao, myUscDocumento, myUscObservacoes })
                {
                    if (objUsc != null)
                    {
                        objUsc.Parent?.Controls.Remove(objUsc);
                        objUsc.Dispose();
                    }
                }

                myUscItens = null;
                myUscImpostos = null;
                myUscCobranca_Inclusao = null;
                myUscDocumento = null;
                myUscObservacoes = null;

                // Tabs hidden during inclusion are shown again. Anexos is handled by Carregar.
                foreach (LayoutControlGroup objGrupo in new LayoutControlGroup[] { layoutControlGroup_Documento, layoutControlGroup_Observacoes, layoutControlGroup_Pedidos })
                {
                    objGrupo.Visibility = LayoutVisibility.Always;
                }

                this.CALTARIX_Pegar_Botao_Confirmacao().Visible = false;
                tabbedControlGroup1.SelectedTabPage = layoutControlGroup_Itens;

                // Carregar reports its own failure; the form then closes.
                if (!Carregar(iFiin_ID))
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                Close();
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// For a loaded note, records the return to stock of the components of a romaneio that was
        /// already issued. The user chooses the romaneio and adjusts quantities in a window,
        /// confirms the date, and the origin tab is reloaded.
        /// </summary>
        private void Vincular_Romaneio()
        {
            if (myNota_Fiscal == null)
            {
                return;
            }

            // Origin string passed to the vincular call, for example
            // "BriveVan.Fiscal.Entrada_Documentos.frmEntrada_Documentos.Vincular_Romaneio()".
            var sClasse = GetType().FullName + ".Vincular_Romaneio()";

            Util.Trabalho.Iniciar(true);

            var objErro_Carregar = Nota_Fiscal_Propria_Romaneios.Preparar_Vinculo_Terceiros(myNota_Fiscal.ID, out Nota_Fiscal_Propria_Romaneios.Vinculo_Info objInfo);
            // Tratar_Retorno returns false for a failed preparation, and the method stops.
            if (!Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Tratar_Retorno(objErro_Carregar))
            {
                return;
            }

            string sPromPkey;
            string sRomaneio;
            DateTime? dtMovimento;
            List<Nota_Fiscal_Propria_Romaneios.Linha_Entrada> objLinhas;

            using (var objBloco = new Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Outros_Romaneio_Entrada())
            {
                objBloco.Configurar(0, objInfo);

                var objForm = new CALTARIXFormularios();

                objForm.CALTARIX_Formulario_Generico_Validar += (s, e) =>
                {
                    string sNao_Preenchido = objBloco.Conferir();
                    e.CALTARIX_Preenchido = sNao_Preenchido == string.Empty;
                    e.CALTARIX_Mensagem_Nao_Preenchimento = sNao_Preenchido;
                };

                string sExte = "Busque a OP e escolha o romaneio já baixado cujos componentes voltam ao estoque. "
                    + "Ajuste a quantidade e o custo de cada componente. Ao confirmar, a entrada é gravada na hora.";

                // Any notice from the preparation is added to the window's explanation text.
                if (!string.IsNullOrWhiteSpace(objInfo.Aviso))
                {
                    sExte += " " + objInfo.Aviso;
                }

                Util.Trabalho.Descansar();

                if (!objForm.CALTARIX_Exibir_Janela_UserControl("Romaneio de Entrada", sExte, objBloco,
                    new Size(920, 580), new Padding(10, 10, 10, 10)))
                {
                    return;
                }

                // Choices are read before the using block disposes the window control.
                sPromPkey = objBloco.Prom_Pkey;
                sRomaneio = objBloco.Romaneio_Texto;
                dtMovimento = objBloco.Data_Movimento;
                objLinhas = objBloco.Linhas;
            }

            // A missing date is described to the user as the current date and time, as in
            // "12/05/2024 14:30" otherwise.
            var sData_Movimento = dtMovimento.HasValue ? dtMovimento.Value.ToString("dd/MM/yyyy HH:mm") : "data e hora atuais";

            var objResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a entrada dos componentes do romaneio " + sRomaneio + "?"
                + "\r\n\r\nO movimento ocorrerá em " + sData_Movimento + ".");

            // Only No stops here; any other answer goes on to record.
            if (objResultado == DialogResult.No)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            if (!Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Tratar_Retorno(
                Nota_Fiscal_Propria_Romaneios.Vincular_Entrada_Terceiros(myNota_Fiscal.ID, sPromPkey, objLinhas, dtMovimento, sClasse)))
            {
                return;
            }

            // The origin tab is reloaded so the new romaneio shows in its grid.
            Recarregar_Origem();
            Util.Mensagem.Exibir_Informacao("Romaneio de entrada gravado. Confira a movimentação na ficha kardex.");
        }

        /// <summary>
        /// Reverses the romaneio selected in the origin grid. It needs a loaded note and the origin
        /// control, and asks for a critical confirmation first.
        /// </summary>
        private void Estornar_Romaneio()
        {
            if (myNota_Fiscal == null || myUscOrigem == null)
            {
                return;
            }

            int iRomaneio_ID = myUscOrigem.Romaneio_ID;

            // An ID of zero or less means no romaneio is selected in the grid.
            if (iRomaneio_ID <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Escolha no grid o romaneio de entrada a estornar.");
                return;
            }

            var sClasse = GetType().FullName + ".Estornar_Romaneio()";

            var objForm = new CALTARIXFormularios();

            if (!objForm.CALTARIX_Exibir_Confirmacao_Critica("Estornar Romaneio",
                "O romaneio de entrada " + myUscOrigem.Romaneio_Documento + " será estornado: cada componente recebe um lançamento de cancelamento na ficha kardex, com o mesmo custo, quantidade e data, e o romaneio deixa de estar vinculado a esta nota."))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // When Tratar_Retorno reports failure, the origin tab is not reloaded.
            if (!Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Tratar_Retorno(
                Nota_Fiscal_Propria_Romaneios.Estornar_Entrada_Terceiros(myNota_Fiscal.ID, iRomaneio_ID, sClasse)))
            {
                return;
            }

            Recarregar_Origem();
            Util.Mensagem.Exibir_Informacao("Romaneio estornado. Confira os lançamentos de cancelamento na ficha kardex.");
        }

        /// <summary>
        /// Reloads the origin tab after a romaneio change. An error is reported without closing the
        /// form.
        /// </summary>
        private void Recarregar_Origem()
        {
            try
            {
                myUscOrigem?.Carregar(myNota_Fiscal);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Two-step alteration of a loaded note. The first call opens the document and observations
        /// tabs for editing. The second sends the changes, rebuilds those tabs and reloads the
        /// note.
        /// </summary>
        private void Alterar_Nota()
        {
            try
            {
                Util.Trabalho.Iniciar(true);

                // First step: loads both tabs if needed, frees the model in the header and starts
                // editing in both controls, then shows the confirmation button and hides the edit
                // action.
                if (!myEm_Alteracao)
                {
                    Carregar_Aba(layoutControlGroup_Documento);
                    Carregar_Aba(layoutControlGroup_Observacoes);

                    myUscCabecalho.Liberar_Modelo();
                    myUscObservacoes.Iniciar_Alteracao();
                    myUscDocumento.Iniciar_Alteracao(myUscCabecalho.Modelo);

                    myEm_Alteracao = true;
                    this.CALTARIX_Pegar_Botao_Confirmacao().Text = "&Salvar";
                    this.CALTARIX_Pegar_Botao_Confirmacao().Visible = true;
                    myUscCabecalho.Exibir_Editar(false);

                    tabbedControlGroup1.SelectedTabPage = layoutControlGroup_Documento;
                    Util.Trabalho.Descansar();
                    return;
                }

                // Second step: only the note ID, the header model and what the observations and
                // document controls add are sent.
                var objAlteracao = new Entrada_Documento_Alteracao
                {
                    Fiin_ID = myNota_Fiscal.ID,
                    Modelo = myUscCabecalho.Modelo
                };

                myUscObservacoes.Descarregar_Alteracao(objAlteracao);
                myUscDocumento.Descarregar_Alteracao(objAlteracao);

                // Origin string, for example
                // "BriveVan.Fiscal.Entrada_Documentos.frmEntrada_Documentos.Alterar_Nota()".
                var sClasse = GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";

                var objErro_Alterar = Motor_Entrada_Documentos.Alterar(objAlteracao, sClasse, null);
                if (objErro_Alterar != null)
                {
                    throw objErro_Alterar;
                }

                // The edited controls are removed and disposed, and the fields set to null, so
                // Carregar rebuilds them from the saved note when their tabs are shown. Carregar
                // also clears myEm_Alteracao.
                foreach (Control objUsc in new Control[] { myUscDocumento, myUscObservacoes })
                {
                    if (objUsc != null)
                    {
                        objUsc.Parent?.Controls.Remove(objUsc);
                        objUsc.Dispose();
                    }
                }

                myUscDocumento = null;
                myUscObservacoes = null;

                int iFiin_ID = myNota_Fiscal.ID;
                // Carregar reports its own failure; the form then closes.
                if (!Carregar(iFiin_ID))
                {
                    Close();
                    return;
                }

                Util.Trabalho.Descansar();
                this.CALTARIX_Exibir_Toast("Nota alterada.", 2);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Fills a tab of a loaded note the first time it is shown. It returns at once during
        /// inclusion, for a null page, or for a tab already filled.
        /// </summary>
        private void Carregar_Aba(object objPagina)
        {
            if (myNota_Fiscal == null)
            {
                return;
            }

            if (objPagina == null || myAbas_Carregadas.Contains(objPagina))
            {
                return;
            }

            try
            {
                if (objPagina == layoutControlGroup_Itens)
                {
                    Carregar_Aba_Itens();
                }
                else if (objPagina == layoutControlGroup_Impostos)
                {
                    Carregar_Aba_Impostos();
                }
                else if (objPagina == layoutControlGroup_Cobranca)
                {
                    Carregar_Aba_Cobranca();
                }
                else if (objPagina == layoutControlGroup_Documento)
                {
                    Carregar_Aba_Documento();
                }
                else if (objPagina == layoutControlGroup_Observacoes)
                {
                    Carregar_Aba_Observacoes();
                }
                else if (objPagina == layoutControlGroup_Pedidos)
                {
                    Carregar_Aba_Origem();
                }
                else if (objPagina == layoutControlGroup_Anexos)
                {
                    Carregar_Aba_Anexos();
                }

                // The tab is marked only after it loads. A failure leaves it unmarked, so
                // selecting it again retries.
                myAbas_Carregadas.Add(objPagina);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        private void Carregar_Aba_Itens()
        {
            Carregar_Controle_Itens();
            myUscItens.Carregar(myNota_Fiscal);
        }

        /// <summary>
        /// Creates the items control once and wires Retorno_Remessa at creation, so the handler is
        /// never added twice. Used in both modes.
        /// </summary>
        private void Carregar_Controle_Itens()
        {
            if (myUscItens == null)
            {
                myUscItens = new uscEntrada_Documentos_Itens
                {
                    Dock = DockStyle.Fill
                };
                panelControl_Itens.Controls.Add(myUscItens);

                myUscItens.Retorno_Remessa += (s, e) => Abrir_Retorno_Remessa();
            }
        }

        /// <summary>
        /// For a loaded note, links items to the remessa notes they return and records those links,
        /// then reloads the items tab.
        /// </summary>
        private void Abrir_Retorno_Remessa()
        {
            if (myNota_Fiscal == null)
            {
                return;
            }

            try
            {
                Util.Trabalho.Iniciar(true);

                var objErro = Motor_Entrada_Documentos.Carregar_Retorno_Remessa(myNota_Fiscal.ID,
                    out List<Entrada_Documento_Retorno_Item> objPendentes, out List<Entrada_Documento_Remessa> objRemessas, null);

                if (objErro != null)
                {
                    throw objErro;
                }

                // With no pending return there is nothing to link, and the user is told the
                // conditions.
                if (objPendentes.Count == 0)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Nenhum item desta nota tem retorno de remessa pendente. "
                        + "O tipo de movimento do item precisa controlar remessas, e o item não pode ter tido retorno.");
                    return;
                }

                using (var objBloco = new uscEntrada_Documentos_Retorno_Remessa())
                {
                    objBloco.Carregar(objPendentes, objRemessas);

                    Util.Trabalho.Descansar();

                    var objForm = new CALTARIXFormularios();

                    objForm.CALTARIX_Formulario_Generico_Validar += (s, e) =>
                    {
                        string sNao_Preenchido = objBloco.Conferir();
                        e.CALTARIX_Preenchido = sNao_Preenchido == string.Empty;
                        e.CALTARIX_Mensagem_Nao_Preenchimento = sNao_Preenchido;
                    };

                    if (!objForm.CALTARIX_Exibir_Janela_UserControl("Retorno de Remessa",
                        "Ligue cada item desta nota à nota de remessa que ele devolve. "
                        + "Ao confirmar, o almoxarifado de terceiros baixa a quantidade e o custo do item passa a ser o da remessa.",
                        objBloco, new Size(1010, 560), new Padding(10, 10, 10, 10)))
                    {
                        return;
                    }

                    Util.Trabalho.Iniciar(true);

                    // Recorded inside the using block, while the window control can still give its
                    // links. An error reaches the catch.
                    objErro = Motor_Entrada_Documentos.Gravar_Retorno_Remessa(myNota_Fiscal.ID, objBloco.Vinculos(), null);
                    if (objErro != null)
                    {
                        throw objErro;
                    }
                }

                // Reloads the items so the recorded links show.
                myUscItens.Carregar(myNota_Fiscal);

                Util.Trabalho.Descansar();
                this.CALTARIX_Exibir_Toast("Retorno de remessa gravado.", 2);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        private void Carregar_Aba_Impostos()
        {
            Carregar_Controle_Impostos();
            myUscImpostos.Carregar(myNota_Fiscal);
        }

        /// <summary>
        /// Creates the taxes control once. It is shared by inclusion and by a loaded note.
        /// </summary>
        private void Carregar_Controle_Impostos()
        {
            if (myUscImpostos == null)
            {
                myUscImpostos = new uscEntrada_Documentos_Impostos
                {
                    Dock = DockStyle.Fill
                };
                panelControl_Impostos.Controls.Add(myUscImpostos);
            }
        }

        /// <summary>
        /// Creates the loaded-note billing control once and loads the note into it each time the
        /// tab is filled.
        /// </summary>
        private void Carregar_Aba_Cobranca()
        {
            if (myUscCobranca == null)
            {
                myUscCobranca = new uscEntrada_Documentos_Cobranca
                {
                    Dock = DockStyle.Fill
                };
                panelControl_Cobranca.Controls.Add(myUscCobranca);
            }

            myUscCobranca.Carregar(myNota_Fiscal);
        }

        /// <summary>
        /// Creates the document control when it is null, which includes after Alterar_Nota or
        /// Abrir_Nota_Lancada dispose it, then loads the note.
        /// </summary>
        private void Carregar_Aba_Documento()
        {
            if (myUscDocumento == null)
            {
                myUscDocumento = new uscEntrada_Documentos_Documento
                {
                    Dock = DockStyle.Fill
                };
                panelControl_Documento.Controls.Add(myUscDocumento);
            }

            myUscDocumento.Carregar(myNota_Fiscal);
        }

        private void Carregar_Aba_Origem()
        {
            if (myUscOrigem == null)
            {
                myUscOrigem = new uscEntrada_Documentos_Origem
                {
                    Dock = DockStyle.Fill
                };
                panelControl_Pedidos.Controls.Add(myUscOrigem);

                // The romaneio events are wired only when the control is created, so repeated
                // loads do not add handlers again.
                myUscOrigem.Vincular_Romaneio += (s, e) => Vincular_Romaneio();
                myUscOrigem.Estornar_Romaneio += (s, e) => Estornar_Romaneio();
            }

            myUscOrigem.Carregar(myNota_Fiscal);

            // Nota fiscal consultada não pode desfazer movimentos por esta tela.
            if (mySomente_Consulta)
            {
                myUscOrigem.Travar_Para_Consulta();
            }
        }

        /// <summary>
        /// Creates the observations control when it is null and loads the note into it.
        /// </summary>
        private void Carregar_Aba_Observacoes()
        {
            if (myUscObservacoes == null)
            {
                myUscObservacoes = new uscEntrada_Documentos_Observacoes
                {
                    Dock = DockStyle.Fill
                };
                panelControl_Observacoes.Controls.Add(myUscObservacoes);
            }

            myUscObservacoes.Carregar(myNota_Fiscal);
        }

        /// <summary>
        /// Creates the attachments control once. Read-only mode is passed in before the note is
        /// loaded, and the connection is closed afterwards if it is open.
        /// </summary>
        private void Carregar_Aba_Anexos()
        {
            if (myUscAnexos == null)
            {
                myUscAnexos = new uscNota_Fiscal_Terceiros_Anexos
                {
                    Dock = DockStyle.Fill
                };
                panelControl_Anexos.Controls.Add(myUscAnexos);
            }

            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                myUscAnexos.Somente_Consulta = mySomente_Consulta;
                myUscAnexos.Carregar(objConexao, myNota_Fiscal);
            }
            finally
            {
                if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
