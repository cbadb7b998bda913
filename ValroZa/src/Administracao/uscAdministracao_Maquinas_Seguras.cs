/*
 * Lists machine requests in a grid from clsMaquina_Segura.Listar and lets the administrator
 * approve, deny or revoke the focused row. Each action reads the focused DataRow, asks for
 * confirmation (or, for a revocation, a reason), then goes through Decidir. Decidir runs the
 * Sessao call, warns when it returns false, and reloads through Atualizar with focus on the same
 * cmseg_id. Gerenciar_Ribbon turns the three decision buttons on or off from the focused row's
 * status code after every focus change and reload. Definir_Emergencia stores a request id that
 * every later Listar call receives, so it must run before the first Atualizar for that load to use
 * it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Componentes.Extensoes;

namespace ValroZa.Administracao
{
    /// <summary>
    /// Aprovação das máquinas seguras, na Administração: aprova ou nega o
    /// pedido e, se preciso, revoga com o motivo.
    /// </summary>
    public partial class uscAdministracao_Maquinas_Seguras : XtraUserControl
    {
        /// <summary>
        /// The constructor builds the controls, styles the grid and wires the events, but loads no
        /// data: the grid stays empty until Atualizar is called.
        /// </summary>
        public uscAdministracao_Maquinas_Seguras()
        {
            InitializeComponent();

            // The grid is read-only (Editavel False), so decisions are made only through the
            // ribbon buttons and never by editing cells.
            ExtGridView.GridView_Atributos objGridAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Maquinas, objGridAtributos);

            gridView_Maquinas.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            barButtonItem_Aprovar.ItemClick += (s, e) => Aprovar();
            barButtonItem_Negar.ItemClick += (s, e) => Negar();
            barButtonItem_Revogar.ItemClick += (s, e) => Revogar();
            barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar();
            // Listar takes the check state as a filter, so toggling history reloads at once.
            barCheckItem_Historico.CheckedChanged += (s, e) => Atualizar();

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Null in normal mode; otherwise holds the request id passed to every Listar call.
        /// </summary>
        private int? myPedido_Emergencia;

        /// <summary>
        /// Abre a tela no pedido que travou o login, só com Aprovar.
        /// </summary>
        internal void Definir_Emergencia(int iPedido)
        {
            // Hiding the items does not change Enabled, so Aprovar still follows the status rules
            // in Gerenciar_Ribbon.
            myPedido_Emergencia = iPedido;
            barButtonItem_Negar.Visibility = BarItemVisibility.Never;
            barButtonItem_Revogar.Visibility = BarItemVisibility.Never;
            barCheckItem_Historico.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// With no iFoco, the focused cmseg_id is captured before the data source is replaced, so
        /// the same record can be found again in the new rows.
        /// </summary>
        internal void Atualizar(int? iFoco = null)
        {
            if (!iFoco.HasValue)
                iFoco = Focado();

            // Paired with Trabalho_Descansar in the finally block, so the control leaves its busy
            // state even when Listar throws.
            ExtControl.CALTARIX_Trabalho_Iniciar(this);

            try
            {
                gridControl_Maquinas.DataSource = ValroZa.Sessao.clsMaquina_Segura
                    .Listar(barCheckItem_Historico.Checked, myPedido_Emergencia);

                // Linear search by cmseg_id over the rows the view shows; if no row has that id,
                // the loop ends and focus stays where the grid left it.
                if (iFoco.HasValue)
                {
                    for (int iRow = 0; iRow < gridView_Maquinas.RowCount; iRow++)
                    {
                        if (Convert.ToInt32(gridView_Maquinas.GetRowCellValue(iRow, "cmseg_id")) != iFoco.Value)
                            continue;

                        gridView_Maquinas.FocusedRowHandle = iRow;
                        break;
                    }
                }
            }
            catch (Exception objErro)
            {
                // If Listar throws, DataSource is never assigned and the grid keeps the rows from
                // the previous read.
                Util.Mensagem.Exibir_Erro("Não foi possível ler as máquinas seguras. " + objErro.Message, this);
            }
            finally
            {
                ExtControl.CALTARIX_Trabalho_Descansar(this);
            }

            // Runs after the finally block so the buttons match the focused row even after an
            // error.
            Gerenciar_Ribbon();
        }

        private int? Focado()
        {
            System.Data.DataRow objRow = gridView_Maquinas.GetFocusedDataRow();

            // Null when no row is focused, for example on an empty grid.
            return objRow == null ? (int?)null : Convert.ToInt32(objRow["cmseg_id"]);
        }

        private void Gerenciar_Ribbon()
        {
            System.Data.DataRow objRow = gridView_Maquinas.GetFocusedDataRow();
            // Reads the raw code column cmseg_situacao, not the displayed Situacao column; with no
            // row, the empty string disables all three buttons.
            string sStatus = objRow == null ? string.Empty : objRow["cmseg_situacao"].ToString();

            // Aprovar e Negar só valem para quem ainda espera resposta.
            barButtonItem_Aprovar.Enabled = sStatus == 'S'.ToString();
            barButtonItem_Negar.Enabled = sStatus == 'S'.ToString();

            // Revogar corta um pedido em espera (o mesmo que negar) e também a
            // aprovação vigente, para a máquina voltar a bloquear a cada 2 min.
            barButtonItem_Revogar.Enabled = sStatus == 'S'.ToString() || sStatus == 'A'.ToString();
        }

        /// <summary>
        /// Builds the four-line description shared by the approve and deny dialogs; a DBNull value
        /// formats as empty text.
        /// </summary>
        private static string Descrever(System.Data.DataRow row)
        {
            return string.Format("Técnico: {0}\nEstação: {1}\nUsuário do Windows: {2}\nMáquina: {3}",
                row["Tecnico"],
                row["cmseg_estacao"],
                row["cmseg_usuario_windows"],
                row["cmseg_descricao"]);
        }

        private void Aprovar()
        {
            System.Data.DataRow objRow = gridView_Maquinas.GetFocusedDataRow();

            if (objRow == null)
            {
                return;
            }

            DialogResult objResposta = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                string.Format("Aprovar esta máquina segura?\n\n{0}\n\nNa próxima abertura do BrinoBex nela, o bloqueio por inatividade do técnico passa a {1} minutos. Aprove só a estação de trabalho do técnico, nunca servidor ou máquina de cliente.",
                    Descrever(objRow),
                    30),
                this);

            if (objResposta != DialogResult.Yes)
            {
                return;
            }

            // The id is read twice: inside the lambda for the Sessao call, and as the focus target
            // for the reload that follows.
            Decidir(() => ValroZa.Sessao.clsMaquina_Segura.Aprovar(Convert.ToInt32(objRow["cmseg_id"])),
                Convert.ToInt32(objRow["cmseg_id"]));
        }

        private void Negar()
        {
            System.Data.DataRow objRow = gridView_Maquinas.GetFocusedDataRow();

            if (objRow == null)
            {
                return;
            }

            DialogResult objResposta = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                "Negar este pedido de máquina segura?\n\n" + Descrever(objRow),
                this);

            if (objResposta != DialogResult.Yes)
            {
                return;
            }

            Decidir(() => ValroZa.Sessao.clsMaquina_Segura.Negar(Convert.ToInt32(objRow["cmseg_id"])),
                Convert.ToInt32(objRow["cmseg_id"]));
        }

        private void Revogar()
        {
            System.Data.DataRow objRow = gridView_Maquinas.GetFocusedDataRow();

            if (objRow == null)
            {
                return;
            }

            // Only the administrator's own approved machine ('A') gets this extra warning; their
            // own pending request ('S') goes straight to the reason prompt.
            if (Convert.ToBoolean(objRow["Proprio"]))
            {
                if (objRow["cmseg_situacao"].ToString() == 'A'.ToString())
                {
                    DialogResult objConfirma = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                        string.Format("Esta é a sua própria máquina segura ({0}).\n\nRevogada, a Administração e as funções restritas somem dela na próxima abertura do BrinoBex. Para voltar, faça um pedido novo no login (Solicitar Máquina Segura): com o pedido aguardando, a Administração aparece só com ele, para você mesmo aprovar.\n\nRevogar mesmo assim?",
                            objRow["cmseg_estacao"]),
                        this);

                    if (objConfirma != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            // Every revocation asks for a reason, whether or not the extra warning was shown.
            string sMotivo = XtraInputBox.Show(
                string.Format("Motivo para revogar a máquina segura {0} de {1}:", objRow["cmseg_estacao"], objRow["Tecnico"]),
                "Revogar Máquina Segura",
                string.Empty);

            // Returns when the reason is null, empty or only whitespace, so Revogar is never
            // called without text.
            if (!string.IsNullOrWhiteSpace(sMotivo) == false)
            {
                return;
            }

            Decidir(() => ValroZa.Sessao.clsMaquina_Segura.Revogar(Convert.ToInt32(objRow["cmseg_id"]), sMotivo),
                Convert.ToInt32(objRow["cmseg_id"]));
        }

        /// <summary>
        /// Grava a decisão. Se ela não for gravada, outra pessoa pode ter
        /// batido na frente.
        /// </summary>
        private void Decidir(Func<bool> objAcao, int iID)
        {
            bool bDecidiu;

            try
            {
                // True means Sessao recorded the decision; false means the row was no longer in
                // the state the call expected.
                bDecidiu = objAcao.Invoke();
            }
            catch (Exception objErro)
            {
                Util.Mensagem.Exibir_Erro("Não foi possível gravar a decisão. " + objErro.Message, this);
                // After an exception the list is not reloaded, so the grid keeps the last data it
                // read.
                return;
            }

            if (bDecidiu == false)
            {
                Util.Mensagem.Exibir_Aviso("A situação deste pedido mudou desde a última leitura. A lista foi atualizada: confira e decida de novo, se ainda for preciso.", this);
            }

            // Reloads in both the true and false cases, focusing the decided row so its new status
            // drives the buttons.
            Atualizar(iID);
        }
    }
}
