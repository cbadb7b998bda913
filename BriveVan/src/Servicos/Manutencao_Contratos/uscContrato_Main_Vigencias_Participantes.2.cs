/*
 * Lists the participants of one contract vigência in a grid. From here the user can add the client
 * picked in the filter, add several clients that share the main client's CNPJ root, or remove the
 * focused row. Carregar must run before any button is useful: it stores the vigência, enables the
 * controls only while the vigência is open, and binds the grid to its Participantes collection.
 * The click handlers change participants only through the vigência's methods and never edit grid
 * rows. The grid is rebound when the vigência raises PropertyChanged for "Participantes".
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public partial class uscContrato_Main_Vigencias_Participantes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by Carregar. The click handlers dereference it, so they depend on the buttons
        /// staying disabled until Carregar has run.
        /// </summary>
        private Contrato_Vigencia myVigencia;

        public uscContrato_Main_Vigencias_Participantes() : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures the grid view, buttons and
            // validator that InitializeComponent creates.
            Inicializar_Componentes();

            //SimpleButton_Adicionar
            this.simpleButton_Adicionar.Click += (s, e) =>
            {
                // Checks the filter control registered with the validator in
                // Inicializar_Componentes. A failed check stops the add before any query.
                if (!this.caltarixValidacao.CALTARIX_Executar_Validacao()) return;

                var cliente = this.caltarixFiltro_Cliente.CALTARIX_Cliente;
                if (cliente == null) return;

                // One query yields three answers: whether the client is the contract's main
                // client, whether it already belongs to this vigência, and a text naming other
                // contracts it belongs to, which is compared to empty below. The two blocking
                // cases are checked first, so the user is asked about other contracts only for a
                // client that can really be added.
                var erro = this.myVigencia.Pegar_Situacao_Participante(
                    cliente.ID,
                    out var seriaCliente,
                    out var jaParticipa,
                    out var contratosRelacionados
                );

                if (erro != null)
                {
                    Erros.Processar_Erro(erro, null);
                    return;
                }

                if (seriaCliente)
                {
                    Mensagem.Exibir_Informacao(
                        "Este é o cliente principal do contrato, que já participa de todas as vigências.",
                        this
                    );
                    return;
                }

                if (jaParticipa)
                {
                    Mensagem.Exibir_Informacao(
                        "Este cliente já participa desta vigência.",
                        this
                    );
                    return;
                }

                // Já participa de outros contratos — o usuário decide
                // se quer mesmo incluí-lo nesta vigência também.
                if (contratosRelacionados != string.Empty)
                {
                    // Only a No answer cancels. Any other result goes on to the add.
                    var resposta = Mensagem.Exibir_Pergunta_Sim_Nao(
                        "Este cliente também participa do(s) contrato(s) " + contratosRelacionados + "." +
                        Environment.NewLine + Environment.NewLine +
                        "Deseja incluí-lo também neste?",
                        this
                    );

                    if (resposta == DialogResult.No) return;
                }

                // The filter is cleared whether or not Adicionar reported an error, because
                // Adicionar returns nothing to test.
                Adicionar(new List<string> { cliente.ID });
                this.caltarixFiltro_Cliente.CALTARIX_Limpar();
            };


            //simpleButton_Remover
            this.simpleButton_Remover.Click += (s, e) =>
            {
                // A negative handle means no data row is focused, for example an empty grid or a
                // group row, so the handler stops.
                int rowHandle = this.gridView_Item.FocusedRowHandle;
                if (rowHandle < 0) return;

                var resposta = Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao();
                if (resposta == DialogResult.No) return;

                // The ID comes from the GridCol_ID column, which has no visible index in the
                // designer and so stays hidden.
                int id = Convert.ToInt32(
                    this.gridView_Item.GetFocusedRowCellValue("GridCol_ID")
                );

                Trabalho.Iniciar(true);

                var erro = this.myVigencia.Remover_Participante(id);

                Trabalho.Descansar();

                // Nothing refreshes the grid here. The removal appears only through the
                // PropertyChanged handler attached in Carregar.
                if (erro != null) Erros.Processar_Erro(erro, null);
            };


            //simpleButton_Mesma_Raiz
            this.simpleButton_Mesma_Raiz.Click += (s, e) =>
            {
                Trabalho.Iniciar(true);

                var erro = this.myVigencia.Pegar_Candidatos_Mesma_Raiz(
                    out var candidatos
                );

                Trabalho.Descansar();

                if (erro != null)
                {
                    Erros.Processar_Erro(erro, null);
                    return;
                }

                // Also empty when the main client has a CPF or no document, as the message
                // explains.
                if (candidatos.Count == 0)
                {
                    Mensagem.Exibir_Informacao(
                        "Não há outros clientes com a mesma raiz de CNPJ do cliente principal fora desta vigência." +
                        Environment.NewLine + Environment.NewLine +
                        "Se o cliente principal estiver cadastrado com CPF ou sem documento, não há raiz para comparar.",
                        this
                    );
                    return;
                }

                var formulario = new frmContrato_Participantes_Mesma_Raiz();
                formulario.Carregar(candidatos);

                // After OK, the GridCol_Marcado flags read from this same candidates list decide
                // who is added.
                if (formulario.ShowDialog() != DialogResult.OK) return;

                var marcados = candidatos
                    .Where(c => c.GridCol_Marcado)
                    .ToList();

                if (marcados.Count == 0) return;

                var comOutrosContratos = marcados
                    .Where(c => c.GridCol_Outros_Contratos != string.Empty)
                    .ToList();

                if (comOutrosContratos.Count > 0)
                {
                    var texto = new StringBuilder();
                    texto.AppendLine("Estes clientes também participam de outros contratos:");
                    texto.AppendLine();

                    // Caps the list at 10 lines. Example: 13 marked clients with other contracts
                    // gives 10 lines followed by "... e mais 3.".
                    foreach (var cliente in comOutrosContratos.Take(10))
                    {
                        texto.AppendLine(
                            cliente.GridCol_Cliente_Codigo + " - " +
                            cliente.GridCol_Cliente_Nome + ": " +
                            cliente.GridCol_Outros_Contratos
                        );
                    }

                    if (comOutrosContratos.Count > 10)
                        texto.AppendLine(string.Format(
                            "... e mais {0}.",
                            comOutrosContratos.Count - 10
                        ));

                    texto.AppendLine();
                    texto.Append("Deseja incluí-los também neste?");

                    var resposta = Mensagem.Exibir_Pergunta_Sim_Nao(
                        texto.ToString(),
                        this
                    );

                    if (resposta == DialogResult.No) return;
                }

                // All checked candidates are sent by GridCol_Cliente_ID in a single call.
                Adicionar(marcados.Select(c => c.GridCol_Cliente_ID).ToList());
            };
        }

        /// <summary>
        /// Sends all IDs in one Adicionar_Participantes call, showing the busy indicator while it
        /// runs. The grid is updated only through the vigência's PropertyChanged event.
        /// </summary>
        private void Adicionar(List<string> clientes)
        {
            Trabalho.Iniciar(true);

            var erro = this.myVigencia.Adicionar_Participantes(clientes);

            Trabalho.Descansar();

            if (erro != null) Erros.Processar_Erro(erro, null);
        }

        private void Inicializar_Componentes()
        {
            // Editable grid with auto-filter row, record indicator, footer and group panel, with
            // no search panel or selection checkboxes.
            var gridStyle = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Item, gridStyle);

            //Os botões ficam desabilitados até uma vigência ser carregada.
            this.simpleButton_Adicionar.Enabled = false;
            this.simpleButton_Remover.Enabled = false;
            this.simpleButton_Mesma_Raiz.Enabled = false;

            // Makes the inner persistence control of the client filter the field that
            // CALTARIX_Executar_Validacao checks in the Adicionar handler.
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(
                this.caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single,
                ""
            );
        }

        public void Carregar(Contrato_Vigencia vigencia)
        {
            // Stored before the buttons are enabled, so a click can never find myVigencia null
            // once they are active.
            this.myVigencia = vigencia;

            //Vigência encerrada fica somente leitura.
            var editavel = vigencia.GridCol_Data_Vigencia_Encerramento == null ||
                           vigencia.GridCol_Data_Vigencia_Encerramento == DateTime.MinValue;
            // Both a null closing date and DateTime.MinValue count as open. Any real closing date
            // disables the three buttons and the filter together.
            this.simpleButton_Adicionar.Enabled = editavel;
            this.simpleButton_Remover.Enabled = editavel;
            this.simpleButton_Mesma_Raiz.Enabled = editavel;
            this.caltarixFiltro_Cliente.Enabled = editavel;

            //Acompanha a troca da coleção de participantes da vigência
            vigencia.PropertyChanged += (s, e) =>
            {
                // Other property changes are ignored. Only replacing the Participantes collection
                // rebinds the grid.
                if (e.PropertyName != "Participantes") return;
                this.gridControl_Item.DataSource = vigencia.Participantes;
                this.gridControl_Item.RefreshDataSource();
            };

            // First binding. Later changes arrive through the handler above.
            this.gridControl_Item.DataSource = vigencia.Participantes;
            this.gridControl_Item.RefreshDataSource();
        }
    }
}
