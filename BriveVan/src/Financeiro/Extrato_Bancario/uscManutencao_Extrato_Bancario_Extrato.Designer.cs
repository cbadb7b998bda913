using System;
using System.Data;
using System.Drawing;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class uscManutencao_Extrato_Bancario_Extrato
    {
        #region Propriedades públicas

        /// <summary>
        /// Filtro da tela, para a rotina de atualização do extrato pegar a conta bancária e o
        /// período de data escolhidos.
        /// </summary>
        public uscManutencao_Extrato_Bancario_Filtro CALTARIX_Componente_Filtro
        {
            set { myFiltro = value; }
        }

        /// <summary>
        /// Exibe o progresso de carregamento sobre o grid.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Extrato.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    gridControl_Extrato.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente);
                else
                    gridControl_Extrato.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// False no extrato da conta bancária, onde as colunas Documento e Histórico ficam em
        /// edição e as linhas são marcadas no checkbox. True no extrato de crédito do cliente ou
        /// do fornecedor.
        /// 
        /// True no extrato de crédito tira o saldo compensado, o não compensado, o bloqueio e o
        /// total marcado, porque o extrato de crédito mostra só o saldo atual.
        /// </summary>
        public bool CALTARIX_Credito { get; set; } = false;

        #endregion

        #region Propriedades privadas

        /// <summary>
        /// Filtro da tela.
        /// </summary>
        private uscManutencao_Extrato_Bancario_Filtro myFiltro;

        /// <summary>
        /// Controle do segundo carregamento, evita recarregar o layout do grid toda vez que o
        /// usuário abre esta aba da Manutenção Extrato Bancario.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Já veio pedida uma nova atualização do extrato enquanto o grid ainda está carregando,
        /// ela vai ser refeita em seguida. Evita que clique dado no filtro no meio de uma carga
        /// seja ignorado e o grid fique com o extrato da conta anterior.
        /// </summary>
        private bool myAtualizacao_Pendente = false;

        /// <summary>
        /// Linha, campo e valor da célula antes da edição, para restaurar se a gravação falhar.
        /// </summary>
        private int myEdicao_Linha = int.MinValue;
        private string myEdicao_Campo = string.Empty;
        private object myEdicao_Texto_Antes = null;

        /// <summary>
        /// Ligado enquanto a tela devolve um valor à célula, para o CellValueChanged não gravar de novo.
        /// </summary>
        private bool myEdicao_Restaurando = false;

        #endregion

        #region Métodos privados

        /// <summary>
        /// Inicializa os componentes do extrato: opções do grid, botões das opções, layout e
        /// saldos.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos objAtributos;

            objAtributos = new ExtGridView.GridView_Atributos();
            objAtributos.Editavel = (CALTARIX_Credito ? DefaultBoolean.False : DefaultBoolean.True);
            objAtributos.Quebrar_Linha_Header = DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Row = false;
            objAtributos.Exibir_Auto_Filtro = DefaultBoolean.True;
            objAtributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Horizontais = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            objAtributos.Exibir_Rodape = DefaultBoolean.True;
            objAtributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            objAtributos.Exibir_Checkbox_Selecao = !CALTARIX_Credito;
            objAtributos.Exibir_Foco_Na_Selecao = true;
            objAtributos.Exibir_Painel_Busca = false;
            objAtributos.Permitir_Filtrar_Coluna = true;
            gridView_Extrato.CALTARIX_Ajustar_UI(objAtributos);

            // No extrato bancário só as colunas Documento e Histórico ficam em edição.
            if (!CALTARIX_Credito)
                gridView_Extrato.CALTARIX_Definir_Campos_Editaveis("GridCol_Documento", "GridCol_Historico");

            // O grid não permite classificar pelas colunas.
            gridView_Extrato.OptionsCustomization.AllowSort = false;

            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Extrato;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(
                System.Guid.Parse(CALTARIX_Credito ? myGrid_Layout_ID_Credito : myGrid_Layout_ID),
                Util.Logon.Usuario_Logado);

            if (CALTARIX_Credito)
            {
                // No extrato de credito o saldo atual é um total só, sem as métricas de
                // compensado, o bloqueio e o total marcado.
                labelControl_Legenda_Saldo_Compensado.Visible = false;
                labelControl_Valor_Saldo_Compensado.Visible = false;
                labelControl_Legenda_Saldo_Nao_Compensado.Visible = false;
                labelControl_Valor_Saldo_Nao_Compensado.Visible = false;
                labelControl_Legenda_Bloqueado_Ate.Visible = false;
                labelControl_Valor_Bloqueado_Ate.Visible = false;
                labelControl_Legenda_Total_Marcado.Visible = false;
                labelControl_Valor_Total_Marcado.Visible = false;
                labelControl_Legenda_Saldo_Previsto.Text = "Saldo atual:";
            }

            // Limpa os saldos, para a tela não abrir com valores antes do primeiro carregamento.
            Limpar_Saldos();
        }

        /// <summary>
        /// Chamado pela tela Manutenção Extrato Bancario. Os componentes só são inicializados
        /// no primeiro carregamento.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            myCarregado = true;
        }

        /// <summary>
        /// Coloca o componente de filtro no painel de filtros.
        /// </summary>
        public void Carregar_Filtro()
        {
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// Atualiza o grid do extrato com o que está no filtro: conta bancária, período e
        /// natureza.
        /// 
        /// A stored procedure roda fora da thread principal, com Task.Run, para a tela continuar
        /// responsiva. O progresso aparece sobre o grid.
        /// 
        /// Pedida outra atualização enquanto a carga ainda não terminou, ela fica pendente e é
        /// rodada logo depois.
        /// </summary>
        public async void Atualizar_Grid()
        {
            if (CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            int? iConta_Bancaria_ID = myFiltro.Conta_Bancaria_ID;

            if (iConta_Bancaria_ID == null)
            {
                if (CALTARIX_Credito)
                    Util.Mensagem.Exibir_Aviso("Escolha o cliente ou fornecedor no filtro para ver o extrato de crédito.", this);
                else
                    Util.Mensagem.Exibir_Aviso("Escolha a conta corrente no filtro para ver o extrato.", this);
                return;
            }

            uscManutencao_Extrato_Bancario_Filtro.eNatureza Natureza = myFiltro.Natureza;

            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Extrato_Atualizar_Grid");
            objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_Bancaria_ID.Value, false);
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myFiltro.Data_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myFiltro.Data_Final, false);

            // A natureza do filtro vai como número no parâmetro TinyInt.
            objSP.Adicionar_Parametro("@Natureza", SqlDbType.TinyInt, (int)Natureza, false);

            CALTARIX_Trabalhando = true;

            DataTable dtMovimentos = null;
            Exception exErro;

            try
            {
                // async + await continua a thread principal, sem Invoke.
                exErro = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (exErro == null)
                {
                    dtMovimentos = objSP.Retorno_DataSet.Tables[0];
                    gridControl_Extrato.DataSource = dtMovimentos;
                    Exibir_Titulo_Saldo(Natureza);
                    Exibir_Saldos(objSP.Retorno_DataSet.Tables[1].Rows[0]);
                    Exibir_Total_Marcado();
                }
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                CALTARIX_Trabalhando = false;
            }

            if (myAtualizacao_Pendente)
            {
                // O usuário escolheu outra conta enquanto esta terminava, o extrato novo é o
                // que vale na tela.
                myAtualizacao_Pendente = false;
                Atualizar_Grid();
                return;
            }

            if (exErro != null)
                Util.Erros.Processar_Erro_Flyout(exErro, this);
            else
                Avisar_Saldos_Inconsistentes(dtMovimentos);
        }

        /// <summary>
        /// Monta uma conexão própria, carrega o objSP e fecha. Roda fora da thread principal,
        /// chamado pelo Atualizar_Grid, e retorna o erro em vez de lançar, para o
        /// Atualizar_Grid mostrar na tela.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objConexaoSQL = null;

            try
            {
                objConexaoSQL = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexaoSQL.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexaoSQL != null && objConexaoSQL.Estado_Conexao == ConnectionState.Open)
                    objConexaoSQL.Fechar();
            }
        }

        /// <summary>
        /// Deixa os saldos a zero e o bloqueio sem data, antes do primeiro carregamento, e
        /// também recalcula o total das linhas marcadas.
        /// </summary>
        private void Limpar_Saldos()
        {
            Exibir_Valor(labelControl_Valor_Saldo_Anterior, 0);
            Exibir_Valor(labelControl_Valor_Creditos, 0);
            Exibir_Valor(labelControl_Valor_Debitos, 0);
            Exibir_Valor(labelControl_Valor_Saldo_Final, 0);
            Exibir_Valor(labelControl_Valor_Saldo_Compensado, 0);
            Exibir_Valor(labelControl_Valor_Saldo_Nao_Compensado, 0);
            Exibir_Valor(labelControl_Valor_Saldo_Previsto, 0);
            labelControl_Valor_Bloqueado_Ate.Text = "-";
            Exibir_Total_Marcado();
        }

        /// <summary>
        /// Soma o valor de todas as linhas marcadas no grid e exibe o total em "Total marcado",
        /// com a quantidade de linhas. Com nenhuma linha marcada o total volta a zero.
        /// </summary>
        private void Exibir_Total_Marcado()
        {
            int[] Linhas = gridView_Extrato.GetSelectedRows();
            int iQuantidade = 0;
            decimal dTotal = default(decimal);

            foreach (int iRowHandle in Linhas)
            {
                if (!gridView_Extrato.IsDataRow(iRowHandle))
                    continue;

                object objValor = gridView_Extrato.GetRowCellValue(iRowHandle, "GridCol_Valor");

                if (objValor != null && objValor != DBNull.Value)
                    dTotal = dTotal + Convert.ToDecimal(objValor);

                iQuantidade = iQuantidade + 1;
            }

            labelControl_Legenda_Total_Marcado.Text = (iQuantidade > 0)
                ? "Total marcado (" + iQuantidade + "):"
                : "Total marcado:";

            Exibir_Valor(labelControl_Valor_Total_Marcado, dTotal);
        }

        /// <summary>
        /// Exibe os saldos na faixa de destaque e a data do bloqueio.
        /// </summary>
        private void Exibir_Saldos(DataRow drSaldos)
        {
            Exibir_Valor(labelControl_Valor_Saldo_Anterior, Convert.ToDecimal(drSaldos["Saldo_Anterior"]));
            Exibir_Valor(labelControl_Valor_Creditos, Convert.ToDecimal(drSaldos["Creditos"]));
            Exibir_Valor(labelControl_Valor_Debitos, Convert.ToDecimal(drSaldos["Debitos"]));
            Exibir_Valor(labelControl_Valor_Saldo_Final, Convert.ToDecimal(drSaldos["Saldo_Final"]));
            Exibir_Valor(labelControl_Valor_Saldo_Compensado, Convert.ToDecimal(drSaldos["Saldo_Compensado"]));
            Exibir_Valor(labelControl_Valor_Saldo_Nao_Compensado, Convert.ToDecimal(drSaldos["Saldo_Nao_Compensado"]));
            Exibir_Valor(labelControl_Valor_Saldo_Previsto, Convert.ToDecimal(drSaldos["Saldo_Previsto"]));

            // Sem data de bloqueio, nula ou até 1900, mostra um tracinho.
            if (drSaldos["Bloqueado_Ate"] == DBNull.Value || Convert.ToDateTime(drSaldos["Bloqueado_Ate"]).Year <= 1900)
                labelControl_Valor_Bloqueado_Ate.Text = "-";
            else
                labelControl_Valor_Bloqueado_Ate.Text = Convert.ToDateTime(drSaldos["Bloqueado_Ate"]).ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Exibe um valor no label com duas casas e na cor padrão para zero e positivo e em
        /// vermelho para negativo.
        /// </summary>
        private void Exibir_Valor(LabelControl objLabel, decimal dValor)
        {
            objLabel.Text = dValor.ToString("N2");
            objLabel.Appearance.ForeColor = (dValor < 0 ? Color.Red : System.Drawing.Color.Empty);
        }

        /// <summary>
        /// Troca o título da coluna de saldo conforme a natureza escolhida no filtro.
        /// 
        /// No extrato de crédito a coluna fica com o nome fixo Saldo.
        /// </summary>
        private void Exibir_Titulo_Saldo(uscManutencao_Extrato_Bancario_Filtro.eNatureza Natureza)
        {
            if (CALTARIX_Credito)
                gridColumn_Saldo.Caption = "Saldo";
            else if (Natureza == uscManutencao_Extrato_Bancario_Filtro.eNatureza.Nao_Compensado)
                gridColumn_Saldo.Caption = "Saldo Não Compensado";
            else if (Natureza == uscManutencao_Extrato_Bancario_Filtro.eNatureza.Ambos)
                gridColumn_Saldo.Caption = "Saldo Previsto";
            else
                gridColumn_Saldo.Caption = "Saldo Compensado";
        }

        /// <summary>
        /// Desenha o movimento não compensado em cinza itálico e o movimento com saldo
        /// inconsistente em vermelho negrito.
        /// </summary>
        private void GridView_Extrato_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            FontStyle FontStyle = FontStyle.Regular;

            object objCompensado = gridView_Extrato.GetRowCellValue(e.RowHandle, "GridCol_Compensado");

            if (objCompensado != null && objCompensado != DBNull.Value && !Convert.ToBoolean(objCompensado))
            {
                e.Appearance.ForeColor = cntCor_Nao_Compensado;
                FontStyle = FontStyle | FontStyle.Italic;
            }

            object objSaldoInconsistente = gridView_Extrato.GetRowCellValue(e.RowHandle, "GridCol_Saldo_Inconsistente");

            if (objSaldoInconsistente != null && objSaldoInconsistente != DBNull.Value && Convert.ToBoolean(objSaldoInconsistente))
            {
                e.Appearance.ForeColor = Color.Red;
                FontStyle = FontStyle | FontStyle.Bold;
            }

            if (FontStyle != FontStyle.Regular)
                e.Appearance.FontStyleDelta = FontStyle;
        }

        /// <summary>
        /// Avisa o usuário quando há movimentos cujo saldo não fecha com o saldo da linha de
        /// cima mais o valor do movimento, com a data do primeiro deles.
        /// 
        /// Não corrige o banco, só orienta o usuário a usar Recalcular Saldos.
        /// </summary>
        private void Avisar_Saldos_Inconsistentes(DataTable dtMovimentos)
        {
            if (dtMovimentos == null)
                return;

            DataRow[] drInconsistentes = dtMovimentos.Select("GridCol_Saldo_Inconsistente = true");

            if (drInconsistentes.Length == 0)
                return;

            DateTime dPrimeiraData = Convert.ToDateTime(drInconsistentes[0]["GridCol_Data"]);

            Util.Mensagem.Exibir_Aviso(
                drInconsistentes.Length + " movimento(s) com saldo que não fecha com o saldo da linha de cima mais o valor do movimento. " +
                "Os saldos da conta a partir desse ponto não são confiáveis." + Environment.NewLine +
                "Os movimentos estão destacados na lista." + Environment.NewLine +
                "Para resolver, deixe em foco um movimento de " + dPrimeiraData.ToString("dd/MM/yyyy") + " ou anterior e use Recalcular Saldos.", this);
        }

        #endregion

        #region Código gerado pelo designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Saldos = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Legenda_Saldo_Anterior = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Anterior = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Creditos = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Creditos = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Debitos = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Debitos = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Saldo_Final = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Final = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Saldo_Compensado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Compensado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Saldo_Nao_Compensado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Nao_Compensado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Saldo_Previsto = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Previsto = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Bloqueado_Ate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Bloqueado_Ate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Total_Marcado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Total_Marcado = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Extrato = new DevExpress.XtraGrid.GridControl();
            this.gridView_Extrato = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Registro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Pre_Datado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Nao_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Geral = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Entrada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fluxo_Caixa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cli_For_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cli_For_Razao_Social = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cli_For_Fantasia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cli_For_CPF_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico_Contabil = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Francesinha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.repositoryItemTextEdit_Documento = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit_Historico = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Saldos)).BeginInit();
            this.panelControl_Saldos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Historico)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1015, 105);
            this.xtraUserControl_Filtros.TabIndex = 0;
            // 
            // panelControl_Saldos
            // 
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Anterior);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Anterior);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Creditos);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Creditos);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Debitos);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Debitos);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Final);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Final);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Compensado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Compensado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Nao_Compensado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Nao_Compensado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Previsto);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Previsto);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Bloqueado_Ate);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Bloqueado_Ate);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Total_Marcado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Total_Marcado);
            this.panelControl_Saldos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Saldos.Location = new System.Drawing.Point(0, 105);
            this.panelControl_Saldos.Name = "panelControl_Saldos";
            this.panelControl_Saldos.Size = new System.Drawing.Size(1015, 70);
            this.panelControl_Saldos.TabIndex = 1;
            // 
            // labelControl_Legenda_Saldo_Anterior
            // 
            this.labelControl_Legenda_Saldo_Anterior.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Anterior.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Anterior.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Anterior.Location = new System.Drawing.Point(8, 8);
            this.labelControl_Legenda_Saldo_Anterior.Name = "labelControl_Legenda_Saldo_Anterior";
            this.labelControl_Legenda_Saldo_Anterior.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Anterior.TabIndex = 0;
            this.labelControl_Legenda_Saldo_Anterior.Text = "Saldo anterior:";
            // 
            // labelControl_Valor_Saldo_Anterior
            // 
            this.labelControl_Valor_Saldo_Anterior.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Anterior.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Anterior.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Anterior.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Anterior.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Anterior.Location = new System.Drawing.Point(148, 8);
            this.labelControl_Valor_Saldo_Anterior.Name = "labelControl_Valor_Saldo_Anterior";
            this.labelControl_Valor_Saldo_Anterior.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Anterior.TabIndex = 1;
            this.labelControl_Valor_Saldo_Anterior.Text = "0,00";
            // 
            // labelControl_Legenda_Creditos
            // 
            this.labelControl_Legenda_Creditos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Creditos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Creditos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Creditos.Location = new System.Drawing.Point(258, 8);
            this.labelControl_Legenda_Creditos.Name = "labelControl_Legenda_Creditos";
            this.labelControl_Legenda_Creditos.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Creditos.TabIndex = 2;
            this.labelControl_Legenda_Creditos.Text = "Créditos no período:";
            // 
            // labelControl_Valor_Creditos
            // 
            this.labelControl_Valor_Creditos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Creditos.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Creditos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Creditos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Creditos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Creditos.Location = new System.Drawing.Point(398, 8);
            this.labelControl_Valor_Creditos.Name = "labelControl_Valor_Creditos";
            this.labelControl_Valor_Creditos.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Creditos.TabIndex = 3;
            this.labelControl_Valor_Creditos.Text = "0,00";
            // 
            // labelControl_Legenda_Debitos
            // 
            this.labelControl_Legenda_Debitos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Debitos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Debitos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Debitos.Location = new System.Drawing.Point(508, 8);
            this.labelControl_Legenda_Debitos.Name = "labelControl_Legenda_Debitos";
            this.labelControl_Legenda_Debitos.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Debitos.TabIndex = 4;
            this.labelControl_Legenda_Debitos.Text = "Débitos no período:";
            // 
            // labelControl_Valor_Debitos
            // 
            this.labelControl_Valor_Debitos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Debitos.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Debitos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Debitos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Debitos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Debitos.Location = new System.Drawing.Point(648, 8);
            this.labelControl_Valor_Debitos.Name = "labelControl_Valor_Debitos";
            this.labelControl_Valor_Debitos.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Debitos.TabIndex = 5;
            this.labelControl_Valor_Debitos.Text = "0,00";
            // 
            // labelControl_Legenda_Saldo_Final
            // 
            this.labelControl_Legenda_Saldo_Final.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Final.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Final.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Final.Location = new System.Drawing.Point(758, 8);
            this.labelControl_Legenda_Saldo_Final.Name = "labelControl_Legenda_Saldo_Final";
            this.labelControl_Legenda_Saldo_Final.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Final.TabIndex = 6;
            this.labelControl_Legenda_Saldo_Final.Text = "Saldo no fim do período:";
            // 
            // labelControl_Valor_Saldo_Final
            // 
            this.labelControl_Valor_Saldo_Final.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Final.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Final.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Final.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Final.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Final.Location = new System.Drawing.Point(898, 8);
            this.labelControl_Valor_Saldo_Final.Name = "labelControl_Valor_Saldo_Final";
            this.labelControl_Valor_Saldo_Final.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Final.TabIndex = 7;
            this.labelControl_Valor_Saldo_Final.Text = "0,00";
            // 
            // labelControl_Legenda_Saldo_Compensado
            // 
            this.labelControl_Legenda_Saldo_Compensado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Compensado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Compensado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Compensado.Location = new System.Drawing.Point(8, 28);
            this.labelControl_Legenda_Saldo_Compensado.Name = "labelControl_Legenda_Saldo_Compensado";
            this.labelControl_Legenda_Saldo_Compensado.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Compensado.TabIndex = 8;
            this.labelControl_Legenda_Saldo_Compensado.Text = "Saldo compensado atual:";
            // 
            // labelControl_Valor_Saldo_Compensado
            // 
            this.labelControl_Valor_Saldo_Compensado.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Compensado.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Compensado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Compensado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Compensado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Compensado.Location = new System.Drawing.Point(148, 28);
            this.labelControl_Valor_Saldo_Compensado.Name = "labelControl_Valor_Saldo_Compensado";
            this.labelControl_Valor_Saldo_Compensado.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Compensado.TabIndex = 9;
            this.labelControl_Valor_Saldo_Compensado.Text = "0,00";
            // 
            // labelControl_Legenda_Saldo_Nao_Compensado
            // 
            this.labelControl_Legenda_Saldo_Nao_Compensado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Nao_Compensado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Nao_Compensado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Nao_Compensado.Location = new System.Drawing.Point(258, 28);
            this.labelControl_Legenda_Saldo_Nao_Compensado.Name = "labelControl_Legenda_Saldo_Nao_Compensado";
            this.labelControl_Legenda_Saldo_Nao_Compensado.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Nao_Compensado.TabIndex = 10;
            this.labelControl_Legenda_Saldo_Nao_Compensado.Text = "Não compensado atual:";
            // 
            // labelControl_Valor_Saldo_Nao_Compensado
            // 
            this.labelControl_Valor_Saldo_Nao_Compensado.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Nao_Compensado.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Nao_Compensado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Nao_Compensado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Nao_Compensado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Nao_Compensado.Location = new System.Drawing.Point(398, 28);
            this.labelControl_Valor_Saldo_Nao_Compensado.Name = "labelControl_Valor_Saldo_Nao_Compensado";
            this.labelControl_Valor_Saldo_Nao_Compensado.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Nao_Compensado.TabIndex = 11;
            this.labelControl_Valor_Saldo_Nao_Compensado.Text = "0,00";
            // 
            // labelControl_Legenda_Saldo_Previsto
            // 
            this.labelControl_Legenda_Saldo_Previsto.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Previsto.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Previsto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Previsto.Location = new System.Drawing.Point(508, 28);
            this.labelControl_Legenda_Saldo_Previsto.Name = "labelControl_Legenda_Saldo_Previsto";
            this.labelControl_Legenda_Saldo_Previsto.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Previsto.TabIndex = 12;
            this.labelControl_Legenda_Saldo_Previsto.Text = "Previsto atual:";
            // 
            // labelControl_Valor_Saldo_Previsto
            // 
            this.labelControl_Valor_Saldo_Previsto.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Previsto.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Previsto.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Previsto.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Previsto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Previsto.Location = new System.Drawing.Point(648, 28);
            this.labelControl_Valor_Saldo_Previsto.Name = "labelControl_Valor_Saldo_Previsto";
            this.labelControl_Valor_Saldo_Previsto.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Previsto.TabIndex = 13;
            this.labelControl_Valor_Saldo_Previsto.Text = "0,00";
            // 
            // labelControl_Legenda_Bloqueado_Ate
            // 
            this.labelControl_Legenda_Bloqueado_Ate.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Bloqueado_Ate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Bloqueado_Ate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Bloqueado_Ate.Location = new System.Drawing.Point(758, 28);
            this.labelControl_Legenda_Bloqueado_Ate.Name = "labelControl_Legenda_Bloqueado_Ate";
            this.labelControl_Legenda_Bloqueado_Ate.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Bloqueado_Ate.TabIndex = 14;
            this.labelControl_Legenda_Bloqueado_Ate.Text = "Movimento bloqueado até:";
            // 
            // labelControl_Valor_Bloqueado_Ate
            // 
            this.labelControl_Valor_Bloqueado_Ate.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Bloqueado_Ate.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Bloqueado_Ate.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Bloqueado_Ate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Bloqueado_Ate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Bloqueado_Ate.Location = new System.Drawing.Point(898, 28);
            this.labelControl_Valor_Bloqueado_Ate.Name = "labelControl_Valor_Bloqueado_Ate";
            this.labelControl_Valor_Bloqueado_Ate.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Bloqueado_Ate.TabIndex = 15;
            this.labelControl_Valor_Bloqueado_Ate.Text = "-";
            // 
            // labelControl_Legenda_Total_Marcado
            // 
            this.labelControl_Legenda_Total_Marcado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Total_Marcado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Total_Marcado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Total_Marcado.Location = new System.Drawing.Point(8, 48);
            this.labelControl_Legenda_Total_Marcado.Name = "labelControl_Legenda_Total_Marcado";
            this.labelControl_Legenda_Total_Marcado.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Total_Marcado.TabIndex = 16;
            this.labelControl_Legenda_Total_Marcado.Text = "Total marcado:";
            // 
            // labelControl_Valor_Total_Marcado
            // 
            this.labelControl_Valor_Total_Marcado.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Total_Marcado.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Total_Marcado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Total_Marcado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Total_Marcado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Total_Marcado.Location = new System.Drawing.Point(148, 48);
            this.labelControl_Valor_Total_Marcado.Name = "labelControl_Valor_Total_Marcado";
            this.labelControl_Valor_Total_Marcado.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Total_Marcado.TabIndex = 17;
            this.labelControl_Valor_Total_Marcado.Text = "0,00";
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 175);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1015, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 2;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(815, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(198, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Extrato
            // 
            this.gridControl_Extrato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Extrato.Location = new System.Drawing.Point(0, 211);
            this.gridControl_Extrato.MainView = this.gridView_Extrato;
            this.gridControl_Extrato.Name = "gridControl_Extrato";
            this.gridControl_Extrato.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Documento,
            this.repositoryItemTextEdit_Historico});
            this.gridControl_Extrato.Size = new System.Drawing.Size(1015, 306);
            this.gridControl_Extrato.TabIndex = 3;
            this.gridControl_Extrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Extrato});
            // 
            // gridView_Extrato
            // 
            this.gridView_Extrato.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data,
            this.gridColumn_Documento,
            this.gridColumn_Historico,
            this.gridColumn_Valor,
            this.gridColumn_Saldo,
            this.gridColumn_Compensado,
            this.gridColumn_Data_Registro,
            this.gridColumn_Data_Pre_Datado,
            this.gridColumn_Data_Banco,
            this.gridColumn_Saldo_Compensado,
            this.gridColumn_Saldo_Nao_Compensado,
            this.gridColumn_Saldo_Geral,
            this.gridColumn_Entrada,
            this.gridColumn_Saida,
            this.gridColumn_Fluxo_Caixa,
            this.gridColumn_Tipo_Pagamento,
            this.gridColumn_Vencimento,
            this.gridColumn_Titulo_Documento,
            this.gridColumn_Titulo_Descricao,
            this.gridColumn_Cli_For_Codigo,
            this.gridColumn_Cli_For_Razao_Social,
            this.gridColumn_Cli_For_Fantasia,
            this.gridColumn_Cli_For_CPF_CNPJ,
            this.gridColumn_Historico_Codigo,
            this.gridColumn_Historico_Contabil,
            this.gridColumn_Francesinha});
            this.gridView_Extrato.GridControl = this.gridControl_Extrato;
            this.gridView_Extrato.Name = "gridView_Extrato";
            this.gridView_Extrato.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "GridCol_Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Data", "{0:N0} mov.")});
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 80;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.ColumnEdit = this.repositoryItemTextEdit_Documento;
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 1;
            this.gridColumn_Documento.Width = 120;
            // 
            // gridColumn_Historico
            // 
            this.gridColumn_Historico.Caption = "Histórico";
            this.gridColumn_Historico.ColumnEdit = this.repositoryItemTextEdit_Historico;
            this.gridColumn_Historico.FieldName = "GridCol_Historico";
            this.gridColumn_Historico.Name = "gridColumn_Historico";
            this.gridColumn_Historico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Historico.Visible = true;
            this.gridColumn_Historico.VisibleIndex = 2;
            this.gridColumn_Historico.Width = 400;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 3;
            this.gridColumn_Valor.Width = 110;
            // 
            // gridColumn_Saldo
            // 
            this.gridColumn_Saldo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.Caption = "Saldo";
            this.gridColumn_Saldo.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo.FieldName = "GridCol_Saldo";
            this.gridColumn_Saldo.Name = "gridColumn_Saldo";
            this.gridColumn_Saldo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo.Visible = true;
            this.gridColumn_Saldo.VisibleIndex = 4;
            this.gridColumn_Saldo.Width = 110;
            // 
            // gridColumn_Compensado
            // 
            this.gridColumn_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compensado.Caption = "Compensado";
            this.gridColumn_Compensado.FieldName = "GridCol_Compensado";
            this.gridColumn_Compensado.Name = "gridColumn_Compensado";
            this.gridColumn_Compensado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Compensado.Visible = true;
            this.gridColumn_Compensado.VisibleIndex = 5;
            // 
            // gridColumn_Data_Registro
            // 
            this.gridColumn_Data_Registro.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Registro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Registro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Registro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Registro.Caption = "Registro";
            this.gridColumn_Data_Registro.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data_Registro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Registro.FieldName = "GridCol_Data_Registro";
            this.gridColumn_Data_Registro.Name = "gridColumn_Data_Registro";
            this.gridColumn_Data_Registro.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Registro.Width = 80;
            // 
            // gridColumn_Data_Pre_Datado
            // 
            this.gridColumn_Data_Pre_Datado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Pre_Datado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pre_Datado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Pre_Datado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pre_Datado.Caption = "Pré-datado";
            this.gridColumn_Data_Pre_Datado.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data_Pre_Datado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Pre_Datado.FieldName = "GridCol_Data_Pre_Datado";
            this.gridColumn_Data_Pre_Datado.Name = "gridColumn_Data_Pre_Datado";
            this.gridColumn_Data_Pre_Datado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Pre_Datado.Width = 80;
            // 
            // gridColumn_Data_Banco
            // 
            this.gridColumn_Data_Banco.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Banco.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Banco.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Banco.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Banco.Caption = "Data do Banco";
            this.gridColumn_Data_Banco.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data_Banco.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Banco.FieldName = "GridCol_Data_Banco";
            this.gridColumn_Data_Banco.Name = "gridColumn_Data_Banco";
            this.gridColumn_Data_Banco.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Banco.Width = 80;
            // 
            // gridColumn_Saldo_Compensado
            // 
            this.gridColumn_Saldo_Compensado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Compensado.Caption = "Saldo Compensado";
            this.gridColumn_Saldo_Compensado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Compensado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Compensado.FieldName = "GridCol_Saldo_Compensado";
            this.gridColumn_Saldo_Compensado.Name = "gridColumn_Saldo_Compensado";
            this.gridColumn_Saldo_Compensado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Compensado.Width = 110;
            // 
            // gridColumn_Saldo_Nao_Compensado
            // 
            this.gridColumn_Saldo_Nao_Compensado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Nao_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Nao_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Nao_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Nao_Compensado.Caption = "Saldo Não Compensado";
            this.gridColumn_Saldo_Nao_Compensado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Nao_Compensado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Nao_Compensado.FieldName = "GridCol_Saldo_Nao_Compensado";
            this.gridColumn_Saldo_Nao_Compensado.Name = "gridColumn_Saldo_Nao_Compensado";
            this.gridColumn_Saldo_Nao_Compensado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Nao_Compensado.Width = 110;
            // 
            // gridColumn_Saldo_Geral
            // 
            this.gridColumn_Saldo_Geral.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Geral.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Geral.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Geral.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Geral.Caption = "Saldo Geral";
            this.gridColumn_Saldo_Geral.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Geral.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Geral.FieldName = "GridCol_Saldo_Geral";
            this.gridColumn_Saldo_Geral.Name = "gridColumn_Saldo_Geral";
            this.gridColumn_Saldo_Geral.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Geral.Width = 110;
            // 
            // gridColumn_Entrada
            // 
            this.gridColumn_Entrada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Entrada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Entrada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Entrada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Entrada.Caption = "Entrada";
            this.gridColumn_Entrada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Entrada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Entrada.FieldName = "GridCol_Entrada";
            this.gridColumn_Entrada.Name = "gridColumn_Entrada";
            this.gridColumn_Entrada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Entrada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Entrada", "{0:N2}")});
            this.gridColumn_Entrada.Width = 110;
            // 
            // gridColumn_Saida
            // 
            this.gridColumn_Saida.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saida.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saida.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saida.Caption = "Saída";
            this.gridColumn_Saida.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saida.FieldName = "GridCol_Saida";
            this.gridColumn_Saida.Name = "gridColumn_Saida";
            this.gridColumn_Saida.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saida.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saida", "{0:N2}")});
            this.gridColumn_Saida.Width = 110;
            // 
            // gridColumn_Fluxo_Caixa
            // 
            this.gridColumn_Fluxo_Caixa.Caption = "Plano de Contas";
            this.gridColumn_Fluxo_Caixa.FieldName = "GridCol_Fluxo_Caixa";
            this.gridColumn_Fluxo_Caixa.Name = "gridColumn_Fluxo_Caixa";
            this.gridColumn_Fluxo_Caixa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Fluxo_Caixa.Width = 200;
            // 
            // gridColumn_Tipo_Pagamento
            // 
            this.gridColumn_Tipo_Pagamento.Caption = "Tipo de Pagamento";
            this.gridColumn_Tipo_Pagamento.FieldName = "GridCol_Tipo_Pagamento";
            this.gridColumn_Tipo_Pagamento.Name = "gridColumn_Tipo_Pagamento";
            this.gridColumn_Tipo_Pagamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tipo_Pagamento.Width = 150;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vencimento.Width = 80;
            // 
            // gridColumn_Titulo_Documento
            // 
            this.gridColumn_Titulo_Documento.Caption = "Título - Documento";
            this.gridColumn_Titulo_Documento.FieldName = "GridCol_Titulo_Documento";
            this.gridColumn_Titulo_Documento.Name = "gridColumn_Titulo_Documento";
            this.gridColumn_Titulo_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulo_Documento.Width = 120;
            // 
            // gridColumn_Titulo_Descricao
            // 
            this.gridColumn_Titulo_Descricao.Caption = "Título - Descrição";
            this.gridColumn_Titulo_Descricao.FieldName = "GridCol_Titulo_Descricao";
            this.gridColumn_Titulo_Descricao.Name = "gridColumn_Titulo_Descricao";
            this.gridColumn_Titulo_Descricao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulo_Descricao.Width = 220;
            // 
            // gridColumn_Cli_For_Codigo
            // 
            this.gridColumn_Cli_For_Codigo.Caption = "Cli/For - Código";
            this.gridColumn_Cli_For_Codigo.FieldName = "GridCol_Cli_For_Codigo";
            this.gridColumn_Cli_For_Codigo.Name = "gridColumn_Cli_For_Codigo";
            this.gridColumn_Cli_For_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cli_For_Codigo.Width = 80;
            // 
            // gridColumn_Cli_For_Razao_Social
            // 
            this.gridColumn_Cli_For_Razao_Social.Caption = "Cli/For - Razão Social";
            this.gridColumn_Cli_For_Razao_Social.FieldName = "GridCol_Cli_For_Razao_Social";
            this.gridColumn_Cli_For_Razao_Social.Name = "gridColumn_Cli_For_Razao_Social";
            this.gridColumn_Cli_For_Razao_Social.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cli_For_Razao_Social.Width = 220;
            // 
            // gridColumn_Cli_For_Fantasia
            // 
            this.gridColumn_Cli_For_Fantasia.Caption = "Cli/For - Fantasia";
            this.gridColumn_Cli_For_Fantasia.FieldName = "GridCol_Cli_For_Fantasia";
            this.gridColumn_Cli_For_Fantasia.Name = "gridColumn_Cli_For_Fantasia";
            this.gridColumn_Cli_For_Fantasia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cli_For_Fantasia.Width = 180;
            // 
            // gridColumn_Cli_For_CPF_CNPJ
            // 
            this.gridColumn_Cli_For_CPF_CNPJ.Caption = "Cli/For - CPF/CNPJ";
            this.gridColumn_Cli_For_CPF_CNPJ.FieldName = "GridCol_Cli_For_CPF_CNPJ";
            this.gridColumn_Cli_For_CPF_CNPJ.Name = "gridColumn_Cli_For_CPF_CNPJ";
            this.gridColumn_Cli_For_CPF_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cli_For_CPF_CNPJ.Width = 120;
            // 
            // gridColumn_Historico_Codigo
            // 
            this.gridColumn_Historico_Codigo.Caption = "Histórico Bancário";
            this.gridColumn_Historico_Codigo.FieldName = "GridCol_Historico_Codigo";
            this.gridColumn_Historico_Codigo.Name = "gridColumn_Historico_Codigo";
            this.gridColumn_Historico_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Historico_Codigo.Width = 80;
            // 
            // gridColumn_Historico_Contabil
            // 
            this.gridColumn_Historico_Contabil.Caption = "Histórico Contábil";
            this.gridColumn_Historico_Contabil.FieldName = "GridCol_Historico_Contabil";
            this.gridColumn_Historico_Contabil.Name = "gridColumn_Historico_Contabil";
            this.gridColumn_Historico_Contabil.OptionsColumn.FixedWidth = true;
            this.gridColumn_Historico_Contabil.Width = 80;
            // 
            // gridColumn_Francesinha
            // 
            this.gridColumn_Francesinha.Caption = "Francesinha";
            this.gridColumn_Francesinha.FieldName = "GridCol_Francesinha";
            this.gridColumn_Francesinha.Name = "gridColumn_Francesinha";
            this.gridColumn_Francesinha.OptionsColumn.FixedWidth = true;
            this.gridColumn_Francesinha.Width = 80;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("excluir", "image://svgimages/dashboards/delete.svg");
            this.svgImageCollection.Add("recalcular_saldos", "image://svgimages/outlook inspired/productquickcomparisons.svg");
            this.svgImageCollection.Add("alterar_bloqueio", "image://svgimages/icon builder/security_key.svg");
            this.svgImageCollection.Add("compensar", "image://svgimages/icon builder/actions_checkcircled.svg");
            this.svgImageCollection.Add("descompensar", "image://svgimages/icon builder/actions_removecircled.svg");
            this.svgImageCollection.Add("lancar_credito", "image://svgimages/outlook inspired/refund.svg");
            this.svgImageCollection.Add("novo_movimento", "image://svgimages/icon builder/actions_addcircled.svg");
            this.svgImageCollection.Add("transferencia", "image://svgimages/icon builder/travel_currencyexchange.svg");
            this.svgImageCollection.Add("corrigir_conta", "image://svgimages/icon builder/actions_edit.svg");
            this.svgImageCollection.Add("exportar_contabilidade", "image://svgimages/icon builder/actions_send.svg");
            // 
            // repositoryItemTextEdit_Documento
            // 
            this.repositoryItemTextEdit_Documento.AutoHeight = false;
            this.repositoryItemTextEdit_Documento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit_Documento.MaxLength = 20;
            this.repositoryItemTextEdit_Documento.Name = "repositoryItemTextEdit_Documento";
            // 
            // repositoryItemTextEdit_Historico
            // 
            this.repositoryItemTextEdit_Historico.AutoHeight = false;
            this.repositoryItemTextEdit_Historico.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit_Historico.MaxLength = 255;
            this.repositoryItemTextEdit_Historico.Name = "repositoryItemTextEdit_Historico";
            // 
            // uscManutencao_Extrato_Bancario_Extrato
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Extrato);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.panelControl_Saldos);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Extrato_Bancario_Extrato";
            this.Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Saldos)).EndInit();
            this.panelControl_Saldos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Historico)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_Saldos;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Anterior;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Anterior;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Creditos;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Creditos;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Debitos;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Debitos;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Final;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Final;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Compensado;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Compensado;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Nao_Compensado;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Nao_Compensado;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Previsto;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Previsto;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Bloqueado_Ate;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Bloqueado_Ate;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Total_Marcado;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Total_Marcado;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Extrato;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Extrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Registro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Pre_Datado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Nao_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Geral;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Entrada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saida;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fluxo_Caixa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cli_For_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cli_For_Razao_Social;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cli_For_Fantasia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cli_For_CPF_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico_Contabil;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Francesinha;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Documento;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Historico;

        #endregion
    }
}
