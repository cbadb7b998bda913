/*
 * Manages the clients taking part in one contract vigência. A grid shows vigencia.Participantes,
 * and three buttons act on it: Add takes the client chosen in the filter, Remove deletes the
 * focused row using its hidden GridCol_ID, and the same-root button offers candidates in a dialog
 * and adds the ticked ones. Every action calls the Contrato_Vigencia given to Carregar; when a
 * call returns an exception it goes to Util.Erros.Processar_Erro and the action stops. The
 * handlers never rebind the grid themselves; it is refreshed by the vigência's PropertyChanged for
 * Participantes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriveVan.Negocios.Servicos.Contrato;

namespace BriveVan.Servicos.Manutencao_Contratos {
    public partial class uscContrato_Main_Vigencias_Participantes : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Stays null until Carregar runs; all three click handlers dereference it.
        /// </summary>
        private Contrato_Vigencia myVigencia;

        /// <summary>
        /// InitializeComponent must run first, since Inicializar_Componentes and the handlers below
        /// use the controls it creates.
        /// </summary>
        public uscContrato_Main_Vigencias_Participantes() {
			InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Adicionar.Click += (s, e) => {
                // Stops on a failed validation or an empty filter, so only a chosen client reaches
                // the vigência lookup.
                if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                    return;

                var cliente = caltarixFiltro_Cliente.CALTARIX_Cliente;

                if (cliente == null)
                    return;

                bool eh_cliente_principal,
                     ja_participa;

                string outros_contratos;

                // One lookup gives three outcomes, checked in order: the main client, someone
                // already in this vigência, or a client who is also in other contracts and needs
                // confirmation.
                var ex = myVigencia.Pegar_Situacao_Participante(cliente.ID, out eh_cliente_principal, out ja_participa, out outros_contratos);

                if (ex != null) {
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                if (eh_cliente_principal) {
                    Util.Mensagem.Exibir_Informacao("Este é o cliente principal do contrato, que já participa de todas as vigências.", this);
                    return;
                }

                if (ja_participa) {
                    Util.Mensagem.Exibir_Informacao("Este cliente já participa desta vigência.", this);
                    return;
                }

                // outros_contratos is non-empty when the client is in other contracts; answering
                // No cancels the add.
                if (outros_contratos != string.Empty &&
                    Util.Mensagem.Exibir_Pergunta_Sim_Nao("Este cliente também participa do(s) contrato(s) " + outros_contratos + "." + Environment.NewLine + Environment.NewLine +
                                                          "Deseja incluí-lo também neste?", this) == DialogResult.No)
                    return;

                // Adicionar takes a list so this single add and the batch from the same-root
                // dialog share one path.
                Adicionar(new List<string>(new string[] { cliente.ID }));

                // The filter is cleared only after Adicionar is called; earlier returns leave the
                // choice in place.
                caltarixFiltro_Cliente.CALTARIX_Limpar();
            };

            simpleButton_Remover.Click += (s, e) => {
                // A negative handle means no data row has focus, so there is nothing to remove.
                if (gridView_Item.FocusedRowHandle < 0)
                    return;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                    return;

                // Reads the hidden ID column, which has no VisibleIndex, so the focused row must
                // be bound to an object with GridCol_ID.
                var id = Convert.ToInt32(gridView_Item.GetFocusedRowCellValue("GridCol_ID"));

                Util.Trabalho.Iniciar();

                var ex = myVigencia.Remover_Participante(id);

                Util.Trabalho.Descansar();

                if (ex != null) {
                    Util.Erros.Processar_Erro(ex);
                }
            };

            simpleButton_Mesma_Raiz.Click += (s, e) => {
                Util.Trabalho.Iniciar();

                List<Contrato_Vigencia_Participante_Candidato> candidatos;

                var ex = myVigencia.Pegar_Candidatos_Mesma_Raiz(out candidatos);

                Util.Trabalho.Descansar();

                if (ex != null) {
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                // An empty list is reported here and the dialog is not opened.
                if (candidatos.Count == 0) {
                    Util.Mensagem.Exibir_Informacao("Não há outros clientes com a mesma raiz de CNPJ do cliente principal fora desta vigência." + Environment.NewLine + Environment.NewLine +
                                                     "Se o cliente principal estiver cadastrado com CPF ou sem documento, não há raiz para comparar.", this);
                    return;
                }

                var form = new frmContrato_Participantes_Mesma_Raiz();

                form.Carregar(candidatos);

                if (form.ShowDialog() != DialogResult.OK)
                    return;

                // The dialog is expected to set GridCol_Marcado on the same candidate objects,
                // which are read again here after OK.
                var selecionados = candidatos.Where(c => c.GridCol_Marcado).ToList();

                if (selecionados.Count == 0)
                    return;

                var com_outros_contratos = selecionados.Where(c => c.GridCol_Outros_Contratos != string.Empty).ToList();

                if (com_outros_contratos.Count > 0) {
                    var sb = new StringBuilder();

                    sb.AppendLine("Estes clientes também participam de outros contratos:");
                    sb.AppendLine();

                    // The message lists at most ten clients; with 13 it shows ten lines and then
                    // "... e mais 3.".
                    foreach (var candidato in com_outros_contratos.Take(10))
                        sb.AppendLine(candidato.GridCol_Cliente_Codigo + " - " + candidato.GridCol_Cliente_Nome + ": " + candidato.GridCol_Outros_Contratos);

                    if (com_outros_contratos.Count > 10)
                        sb.AppendLine(string.Format("... e mais {0}.", com_outros_contratos.Count - 10));

                    sb.AppendLine();
                    sb.Append("Deseja incluí-los também neste?");

                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sb.ToString(), this) == DialogResult.No)
                        return;
                }

                // The confirmation above covers only those in other contracts, but all ticked
                // candidates are added.
                Adicionar(selecionados.Select(c => c.GridCol_Cliente_ID).ToList());
            };
        }

        /// <summary>
        /// Wraps the vigência's batch add between Util.Trabalho.Iniciar and Descansar and sends any
        /// returned exception to the error handler.
        /// </summary>
        void Adicionar(List<string> clientes) {
            Util.Trabalho.Iniciar();

            var ex = myVigencia.Adicionar_Participantes(clientes);

            Util.Trabalho.Descansar();

            if (ex != null) {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Sets the grid to read-only with no auto filter, footer or search panel, so rows change
        /// only through the buttons.
        /// </summary>
        void Inicializar_Componentes() {
            var atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos() {
                Editavel = DevExpress.Utils.DefaultBoolean.False,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,

                Exibir_Painel_Busca = false
            };

            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Item, atributos);

            // The buttons start disabled so no handler can touch myVigencia before Carregar sets
            // it.
            simpleButton_Adicionar.Enabled =
            simpleButton_Remover.Enabled =
            simpleButton_Mesma_Raiz.Enabled = false;

            // Registers the filter's inner control with the validator that the Add handler runs.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single, "");
        }

        public void Carregar(Contrato_Vigencia vigencia) {
            myVigencia = vigencia;

            // A vigência counts as current when its end date is null or DateTime.MinValue; only
            // then can participants be edited.
            var eh_vigencia_atual = (myVigencia.GridCol_Data_Vigencia_Encerramento == null || myVigencia.GridCol_Data_Vigencia_Encerramento == DateTime.MinValue);

            simpleButton_Adicionar.Enabled =
            simpleButton_Remover.Enabled =
            simpleButton_Mesma_Raiz.Enabled =
            caltarixFiltro_Cliente.Enabled = eh_vigencia_atual;

            // Rebinds the grid each time the vigência reports a change to Participantes, which is
            // how adds and removals appear.
            vigencia.PropertyChanged += (s, e) => {
                if (e.PropertyName == "Participantes") {
                    gridControl_Item.DataSource = vigencia.Participantes;
                    gridControl_Item.RefreshDataSource();
                }
            };

            // Binds the grid directly as well, because the handler above only reacts to later
            // changes.
            gridControl_Item.DataSource = vigencia.Participantes;
            gridControl_Item.RefreshDataSource();
        }
    }
}
