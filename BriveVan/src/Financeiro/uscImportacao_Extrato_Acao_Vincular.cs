/*
 * Links a statement entry to an existing open title, or grants it to that title's party as a
 * credit. A single panel serves both, switched by Ajustar_UI_Para_Vinculacao or
 * Ajustar_UI_Para_Credito through the myCredito flag. Pre_Carregar sets a window of due dates
 * around the entry and calls Buscar. Buscar asks the receivable or payable summary for open
 * titles, maps them to Titulo_Aberto rows and focuses the best match. Salvar takes the focused row
 * and calls either Conceder_Credito or Vincular. Vincular runs an optional interest or discount
 * movement and then the settlement inside one explicit transaction, and the import record is
 * written through the settlement's callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;
using BriveVan.Negocios.Financeiro.Titulo_Receber;
using BriveVan.Objetos;
using CALTARIX.Bancario.Std;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro
{
    /// <summary>
    /// Written from its caller (frmImportacao_Extrato: "Vincular Existente" and "Concessão de Crédito" show this one panel,
    /// after setting Tipo_Titulo by the entry's sign, Extrato_Lancamento and Conta_Bancaria, then Ajustar_UI_Para_Vinculacao or
    /// _Para_Credito and Pre_Carregar; on CALTARIX_Salvou it drops the entry and shows the next). The open titles of the entry's
    /// side (pending or partly settled, by due date, through Manutencao_Titulo_Pagar_Sintetico / _Receber_Sintetico), the one
    /// whose balance is the entry's value focused. Linking settles the chosen title with the entry through Baixa_Titulo_Individual:
    /// a difference between the entry and the balance first becomes interest or a discount (Util_Importacao_Extrato's texts), then
    /// the settlement posts the bank entry in this account, with the import record (Gerar_Vincular) in the same transaction.
    /// The credit grants the entry to the chosen title's party as an advance, through Util_Financeiro.Adiantar_Titulo_Extrato.
    /// </summary>
    [ToolboxItem(false)]
    public class uscImportacao_Extrato_Acao_Vincular : UserControl
    {
        /// <summary>
        /// Raised only after a link or a credit succeeds.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Salvou;

        /// <summary>A row of the open titles' grid, of either side.</summary>
        private class Titulo_Aberto
        {
            /// <summary>
            /// The title's key. Vincular loads the title by it, and the credit passes it on.
            /// </summary>
            public string Pkey { get; set; }
            public string Documento { get; set; }
            public string Parte { get; set; }
            public string Descricao { get; set; }
            public DateTime Vencimento { get; set; }
            /// <summary>
            /// Read from the summary's net value column; matching and the interest or discount are
            /// both measured against it.
            /// </summary>
            public decimal Saldo { get; set; }
        }

        /// <summary>Days around the entry's date that the first search covers, by due date.</summary>
        private const int cntDias_Busca = 30;

        /// <summary>
        /// The form passed to the credit routine; when it is null, FindForm is used at call time.
        /// </summary>
        private readonly Form myOwner;
        /// <summary>
        /// Chooses Salvar's path: true grants credit, false links and settles. Only the two
        /// Ajustar_UI methods change it.
        /// </summary>
        private bool myCredito;
        /// <summary>
        /// Starts as Pagar, so payable titles are searched if Tipo_Titulo is never set.
        /// </summary>
        private Util_Importacao_Extrato.eTipo_Titulo myTipo_Titulo = Util_Importacao_Extrato.eTipo_Titulo.Pagar;
        private clsConta_Bancaria myConta_Bancaria;
        private clsExtrato_Lancamento myExtrato_Lancamento;

        private readonly CALTARIXPainelInfo caltarixPainelInfo_Acao = new CALTARIXPainelInfo { Name = "caltarixPainelInfo_Acao", Dock = DockStyle.Top, Height = 41 };
        private readonly FlowLayoutPanel flowLayoutPanel_Busca = new FlowLayoutPanel { Name = "flowLayoutPanel_Busca", Dock = DockStyle.Top, Height = 80 };
        private readonly TextEdit textEdit_Documento = new TextEdit { Name = "textEdit_Documento", Size = new Size(160, 20) };
        private readonly CALTARIXPeriodo caltarixPeriodo_Vencimento = new CALTARIXPeriodo { Name = "caltarixPeriodo_Vencimento", CALTARIX_Exibir_Atalho = true, Size = new Size(214, 43) };
        private readonly SimpleButton simpleButton_Buscar = new SimpleButton { Name = "simpleButton_Buscar", Text = "Buscar", Size = new Size(90, 28) };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Titulos = new DevExpress.XtraGrid.GridControl { Name = "gridControl_Titulos", Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gridView_Titulos" };
        private readonly FlowLayoutPanel flowLayoutPanel_Baixa = new FlowLayoutPanel { Name = "flowLayoutPanel_Baixa", Dock = DockStyle.Bottom, Height = 110 };
        private readonly ComboBoxEdit comboBoxEdit_Movimento_Baixa = new ComboBoxEdit { Name = "comboBoxEdit_Movimento_Baixa", Size = new Size(260, 20) };
        private readonly ComboBoxEdit comboBoxEdit_Movimento_Juros = new ComboBoxEdit { Name = "comboBoxEdit_Movimento_Juros", Size = new Size(260, 20) };
        private readonly ComboBoxEdit comboBoxEdit_Movimento_Desconto = new ComboBoxEdit { Name = "comboBoxEdit_Movimento_Desconto", Size = new Size(260, 20) };
        private readonly CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario = new CALTARIXFiltro_Historico_Bancario_searchLookUpEdit { Name = "caltarixFiltro_Historico_Bancario", Size = new Size(260, 20) };
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Name = "simpleButton_Salvar", Text = "Vincular e baixar", Size = new Size(160, 28) };

        public Util_Importacao_Extrato.eTipo_Titulo Tipo_Titulo { set { myTipo_Titulo = value; } }
        public clsConta_Bancaria Conta_Bancaria { set { myConta_Bancaria = value; } }
        public clsExtrato_Lancamento Extrato_Lancamento { set { myExtrato_Lancamento = value; } }

        public uscImportacao_Extrato_Acao_Vincular(Form owner)
        {
            myOwner = owner;
            Name = "uscImportacao_Extrato_Acao_Vincular";

            // The view must be the grid's main view, point back to the grid and be in its view
            // collection before columns can be bound.
            gridControl_Titulos.MainView = gridView_Titulos;
            gridView_Titulos.GridControl = gridControl_Titulos;
            gridControl_Titulos.ViewCollection.Add(gridView_Titulos);
            // The field names are Titulo_Aberto property names, so renaming a property empties its
            // column.
            gridView_Titulos.Columns.AddVisible("Documento", "Documento");
            gridView_Titulos.Columns.AddVisible("Parte", "Fornecedor / Cliente");
            gridView_Titulos.Columns.AddVisible("Descricao", "Descrição");
            gridView_Titulos.Columns.AddVisible("Vencimento", "Vencimento");
            gridView_Titulos.Columns.AddVisible("Saldo", "Saldo");
            // The grid is read-only, so a double-click acts on the row rather than starting an
            // edit.
            gridView_Titulos.OptionsBehavior.Editable = false;

            Adicionar(flowLayoutPanel_Busca, "Documento", textEdit_Documento);
            Adicionar(flowLayoutPanel_Busca, "Vencimento", caltarixPeriodo_Vencimento);
            flowLayoutPanel_Busca.Controls.Add(simpleButton_Buscar);

            // Movements can only be picked from the list, never typed.
            foreach (ComboBoxEdit objCombo in new[] { comboBoxEdit_Movimento_Baixa, comboBoxEdit_Movimento_Juros, comboBoxEdit_Movimento_Desconto })
            {
                objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
            Adicionar(flowLayoutPanel_Baixa, "Movimento da Baixa", comboBoxEdit_Movimento_Baixa);
            Adicionar(flowLayoutPanel_Baixa, "Histórico Bancário", caltarixFiltro_Historico_Bancario);
            // The captions state which difference each movement covers: interest when the entry
            // exceeds the balance, discount when it falls short.
            Adicionar(flowLayoutPanel_Baixa, "Juros (entrada acima do saldo)", comboBoxEdit_Movimento_Juros);
            Adicionar(flowLayoutPanel_Baixa, "Desconto (entrada abaixo do saldo)", comboBoxEdit_Movimento_Desconto);
            flowLayoutPanel_Baixa.Controls.Add(simpleButton_Salvar);

            Controls.Add(gridControl_Titulos);
            Controls.Add(flowLayoutPanel_Baixa);
            Controls.Add(flowLayoutPanel_Busca);
            // Docking runs from the last control added: the note goes to the top, then the search
            // row below it, then the settlement row at the bottom, and the grid fills what
            // remains.
            Controls.Add(caltarixPainelInfo_Acao);

            simpleButton_Buscar.Click += (s, e) => Buscar();
            // Enter in the document box searches. SuppressKeyPress keeps the key from reaching the
            // editor.
            textEdit_Documento.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.SuppressKeyPress = true; Buscar(); } };
            // A double-click acts at once on the focused row, with the same checks as the button.
            gridView_Titulos.DoubleClick += (s, e) => Salvar();
            simpleButton_Salvar.Click += (s, e) => Salvar();

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The same settlement filter as the receivable creation panel: a settlement that posts
            // a bank movement and is not a reversal.
            comboBoxEdit_Movimento_Baixa.CALTARIX_Carregar_Movimento_Financeiro(objConexao, new clsTipo_Movimento_Financeiro.FT
            {
                Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                Gera_Movimento_Bancario = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
            }, false, "<NÃO DEFINIDO>");
            comboBoxEdit_Movimento_Baixa.CALTARIX_Posicionar_Item_Unico();
            // Interest and discount lists both leave out reversal movements.
            comboBoxEdit_Movimento_Juros.CALTARIX_Carregar_Movimento_Financeiro(objConexao, new clsTipo_Movimento_Financeiro.FT { Mov_de_Juros = clsTipo_Movimento_Financeiro.FT.eTp.Sim, Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao }, false, "<NÃO DEFINIDO>");
            comboBoxEdit_Movimento_Juros.CALTARIX_Posicionar_Item_Unico();
            comboBoxEdit_Movimento_Desconto.CALTARIX_Carregar_Movimento_Financeiro(objConexao, new clsTipo_Movimento_Financeiro.FT { Mov_de_Desconto = clsTipo_Movimento_Financeiro.FT.eTp.Sim, Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao }, false, "<NÃO DEFINIDO>");
            comboBoxEdit_Movimento_Desconto.CALTARIX_Posicionar_Item_Unico();
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(objConexao);
            objConexao.Fechar();
        }

        private static void Adicionar(FlowLayoutPanel objPainel, string sTitulo, Control objControle)
        {
            GroupControl groupControl = new GroupControl { Text = sTitulo, Name = "groupControl_" + objControle.Name, Size = new Size(objControle.Width + 10, objControle.Height + 28) };
            objControle.Location = new Point(5, 23);
            groupControl.Controls.Add(objControle);
            objPainel.Controls.Add(groupControl);
        }

        public void Ajustar_UI_Para_Vinculacao()
        {
            // Linking shows every settlement field; the button is left alone and relabelled below.
            myCredito = false;
            caltarixPainelInfo_Acao.CALTARIX_Mensagem = " Escolha o título " + (myTipo_Titulo == Util_Importacao_Extrato.eTipo_Titulo.Receber ? "a receber" : "a pagar")
                + " que este lançamento quita. A diferença entre o lançamento e o saldo do título vira juros ou desconto, e a baixa gera o lançamento bancário nesta conta.";
            flowLayoutPanel_Baixa.Controls.Cast<Control>().Where(x => x != simpleButton_Salvar).ToList().ForEach(x => x.Visible = true);
            simpleButton_Salvar.Text = "Vincular e baixar";
        }

        public void Ajustar_UI_Para_Credito()
        {
            myCredito = true;
            caltarixPainelInfo_Acao.CALTARIX_Mensagem = " Escolha o título " + (myTipo_Titulo == Util_Importacao_Extrato.eTipo_Titulo.Receber ? "a receber do cliente" : "a pagar do fornecedor")
                + " a quem este lançamento é concedido como adiantamento (crédito).";
            // Credit hides the settlement fields, because Conceder_Credito uses none of them.
            flowLayoutPanel_Baixa.Controls.Cast<Control>().Where(x => x != simpleButton_Salvar).ToList().ForEach(x => x.Visible = false);
            simpleButton_Salvar.Text = "Conceder crédito";
        }

        /// <summary>Searches the open titles due around the entry's date and focuses the one whose balance is the entry's value.</summary>
        public void Pre_Carregar()
        {
            textEdit_Documento.Text = string.Empty;
            // The window is 30 days either side of the entry's date. An entry dated D searches due
            // dates from D-30 to D+30, and the user can widen it before searching again.
            caltarixPeriodo_Vencimento.CALTARIX_Data_Inicial = myExtrato_Lancamento.Data_Lancamento.Date.AddDays(-cntDias_Busca);
            caltarixPeriodo_Vencimento.CALTARIX_Data_Final = myExtrato_Lancamento.Data_Lancamento.Date.AddDays(cntDias_Busca);
            Buscar();
        }

        private void Buscar()
        {
            // Starts empty, so a failed search clears the grid rather than keeping the previous
            // rows.
            List<Titulo_Aberto> listTitulos = new List<Titulo_Aberto>();
            Exception objErro = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Both branches set the same filters on different summary classes; only the party
                // column differs: the client name for receivables, the supplier name for payables.
                if (myTipo_Titulo == Util_Importacao_Extrato.eTipo_Titulo.Receber)
                {
                    Manutencao_Titulo_Receber_Sintetico objTitulos = new Manutencao_Titulo_Receber_Sintetico(Util.Sessao.Sessao_Atual, objConexao);
                    objTitulos.Filtros.Tipo_Data = Titulo_Receber_Filtro.eTipoData.Vencimento;
                    objTitulos.Filtros.Data_Preenchida = caltarixPeriodo_Vencimento.CALTARIX_Data_Preenchida;
                    objTitulos.Filtros.Data_Inicial = caltarixPeriodo_Vencimento.CALTARIX_Data_Inicial;
                    objTitulos.Filtros.Data_Final = caltarixPeriodo_Vencimento.CALTARIX_Data_Final;
                    // Partial text is matched against the document; an empty box adds no document
                    // restriction.
                    objTitulos.Filtros.Texto_Parcial_Documento = textEdit_Documento.Text.Trim();
                    objTitulos.Filtros.Apenas_Posicao_Pendentes = true;
                    objTitulos.Filtros.Apenas_Posicao_Parcial = true;
                    // Runs with no cancellation, so the search always runs to the end.
                    objErro = objTitulos.Atualizar_Grid(CancellationToken.None);
                    listTitulos = objTitulos.Itens.Select(x => new Titulo_Aberto { Pkey = x.GridCol_Pkey, Documento = x.GridCol_Documento, Parte = x.GridCol_Cliente_Fantasia, Descricao = x.GridCol_Descricao, Vencimento = x.GridCol_Vencimento, Saldo = x.GridCol_Valor_Liquido }).ToList();
                }
                else
                {
                    Manutencao_Titulo_Pagar_Sintetico objTitulos = new Manutencao_Titulo_Pagar_Sintetico(Util.Sessao.Sessao_Atual, objConexao);
                    objTitulos.Filtros.Tipo_Data = Titulo_Pagar_Filtro.eTipoData.Vencimento;
                    objTitulos.Filtros.Data_Preenchida = caltarixPeriodo_Vencimento.CALTARIX_Data_Preenchida;
                    objTitulos.Filtros.Data_Inicial = caltarixPeriodo_Vencimento.CALTARIX_Data_Inicial;
                    objTitulos.Filtros.Data_Final = caltarixPeriodo_Vencimento.CALTARIX_Data_Final;
                    objTitulos.Filtros.Texto_Parcial_Documento = textEdit_Documento.Text.Trim();
                    objTitulos.Filtros.Apenas_Posicao_Pendentes = true;
                    objTitulos.Filtros.Apenas_Posicao_Parcial = true;
                    objErro = objTitulos.Atualizar_Grid(CancellationToken.None);
                    listTitulos = objTitulos.Itens.Select(x => new Titulo_Aberto { Pkey = x.GridCol_Pkey, Documento = x.GridCol_Documento, Parte = x.GridCol_Fornecedor_Fantasia, Descricao = x.GridCol_Descricao, Vencimento = x.GridCol_Vencimento, Saldo = x.GridCol_Valor_Liquido }).ToList();
                }
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // The grid is bound before the error check, so an error leaves the grid showing
            // whatever was collected, at worst nothing.
            gridControl_Titulos.DataSource = listTitulos;
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // The title whose balance is the entry's value, the nearest due date first.
            decimal dValor = Math.Abs(myExtrato_Lancamento.Valor);
            // The balance must equal the unsigned entry value exactly. Among equal balances, the
            // title due closest to the entry's date in either direction wins. For example, with an
            // entry of 200.00 and two titles of 200.00 due 3 days before and 10 days after it, the
            // first is focused. A tie keeps list order.
            Titulo_Aberto objIgual = listTitulos.Where(x => x.Saldo == dValor).OrderBy(x => Math.Abs((x.Vencimento - myExtrato_Lancamento.Data_Lancamento).TotalDays)).FirstOrDefault();
            if (objIgual != null)
            {
                // The match's position in the list is used as the grid's row handle.
                gridView_Titulos.FocusedRowHandle = listTitulos.IndexOf(objIgual);
            }
        }

        private void Salvar()
        {
            // A negative handle, meaning no row is focused, gives null and so the warning below.
            Titulo_Aberto objTitulo = gridView_Titulos.FocusedRowHandle < 0 ? null : gridView_Titulos.GetRow(gridView_Titulos.FocusedRowHandle) as Titulo_Aberto;
            if (objTitulo == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o título na lista.");
                return;
            }

            // Both paths report their own errors and return false, so the event fires only on
            // success.
            bool bFeito = myCredito ? Conceder_Credito(objTitulo) : Vincular(objTitulo);
            if (bFeito)
            {
                CALTARIX_Salvou?.Invoke(this, EventArgs.Empty);
            }
        }

        private bool Conceder_Credito(Titulo_Aberto objTitulo)
        {
            // Passes the signed entry value and a flag that is true for payables. The entry's ID
            // is passed both as the document and as the record ID.
            return Manutencao_Titulos.Util_Financeiro.Adiantar_Titulo_Extrato(myOwner ?? FindForm(), objTitulo.Pkey,
                myTipo_Titulo == Util_Importacao_Extrato.eTipo_Titulo.Pagar, myConta_Bancaria.ID, myExtrato_Lancamento.Data_Lancamento,
                myExtrato_Lancamento.Valor, myExtrato_Lancamento.ID, myExtrato_Lancamento.Historico, myExtrato_Lancamento.ID);
        }

        /// <summary>The chosen movement's key; "-1" is the "<NÃO DEFINIDO>" entry.</summary>
        private static string Movimento(ComboBoxEdit objCombo)
        {
            string sChave = objCombo.SelectedIndex < 0 ? string.Empty : objCombo.CALTARIX_Pegar_Item()?.Chave;
            return string.IsNullOrWhiteSpace(sChave) || sChave == "-1" ? string.Empty : sChave;
        }

        /// <summary>
        /// Example: an entry of 105.00 against a balance of 100.00 gives a difference of 5.00,
        /// which is posted as interest before 105.00 is settled. An entry of 95.00 against 100.00
        /// posts a discount of 5.00 and settles 95.00. Equal amounts skip the adjustment.
        /// </summary>
        private bool Vincular(Titulo_Aberto objTitulo)
        {
            eNatureza_Titulo Natureza = myTipo_Titulo == Util_Importacao_Extrato.eTipo_Titulo.Receber ? eNatureza_Titulo.Receber : eNatureza_Titulo.Pagar;
            decimal dValor = Math.Abs(myExtrato_Lancamento.Valor);
            decimal dDiferenca = dValor - objTitulo.Saldo;
            // A positive difference takes the interest movement, a negative one the discount
            // movement, and zero needs neither.
            string sAjuste = dDiferenca > 0 ? Movimento(comboBoxEdit_Movimento_Juros) : dDiferenca < 0 ? Movimento(comboBoxEdit_Movimento_Desconto) : string.Empty;

            // All choices are checked before any connection opens, so a rejection writes nothing.
            if (Movimento(comboBoxEdit_Movimento_Baixa).Length == 0)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o movimento da baixa.");
                return false;
            }
            // A missing adjustment movement is refused only when there is a difference to post.
            // The message states the difference's size and which movement is missing.
            if (dDiferenca != 0 && sAjuste.Length == 0)
            {
                Util.Mensagem.Exibir_Aviso(string.Format("O lançamento ({0:C2}) {1} o saldo do título ({2:C2}). Escolha o movimento de {3} para a diferença de {4:C2}.",
                    dValor, dDiferenca > 0 ? "passa" : "não chega a", objTitulo.Saldo, dDiferenca > 0 ? "juros" : "desconto", Math.Abs(dDiferenca)));
                return false;
            }

            DateTime dData = myExtrato_Lancamento.Data_Lancamento.Date;
            Exception objErro = null;
            // Stays true from the begin until a successful commit, so finally rolls back only a
            // transaction still pending.
            bool bTransacao = false;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The adjustment and the settlement are kept or undone together.
                objConexao.Transacao_Begin();
                bTransacao = true;

                // The adjustment comes first, so the title has already taken the interest or
                // discount when the settlement moves the entry's full value.
                if (dDiferenca != 0)
                {
                    Baixa_Titulo_Individual objAjuste = new Baixa_Titulo_Individual(Util.Sessao.Sessao_Atual, objConexao);
                    // Stops at the first error: the adjustment movement is chosen only if the
                    // title loaded.
                    objErro = objAjuste.Carregar_Titulo(objTitulo.Pkey, Natureza) ?? objAjuste.Escolher_Movimento(sAjuste);
                    if (objErro == null)
                    {
                        objAjuste.Valor_Movimentado = Math.Abs(dDiferenca);
                        objAjuste.Data_Movimento = dData;
                        objAjuste.Observacoes = dDiferenca > 0 ? Util_Importacao_Extrato.cntMsg_Juros : Util_Importacao_Extrato.cntMsg_Desconto;
                        objErro = objAjuste.Movimentar();
                    }
                }

                if (objErro == null)
                {
                    // A second settlement object reloads the title on the same connection and
                    // transaction, after the adjustment.
                    Baixa_Titulo_Individual objBaixa = new Baixa_Titulo_Individual(Util.Sessao.Sessao_Atual, objConexao);
                    objErro = objBaixa.Carregar_Titulo(objTitulo.Pkey, Natureza) ?? objBaixa.Escolher_Movimento(Movimento(comboBoxEdit_Movimento_Baixa));
                    if (objErro == null)
                    {
                        objBaixa.Valor_Movimentado = dValor;
                        objBaixa.Data_Movimento = dData;
                        objBaixa.Conta_Bancaria_ID = myConta_Bancaria.ID;
                        objBaixa.Data_Extrato = dData;
                        objBaixa.Compensado = true;
                        objBaixa.Historico_Bancario_ID = caltarixFiltro_Historico_Bancario.Historico_Bancario?.ID ?? string.Empty;
                        // The bank history text is rebuilt from the entry's history and
                        // complement, trimmed, so an empty complement leaves no trailing space.
                        objBaixa.Historico_Texto = (myExtrato_Lancamento.Historico + " " + myExtrato_Lancamento.Complemento).Trim();
                        objBaixa.Observacoes = Util_Importacao_Extrato.cntMsg_Quitacao;
                        // The import record runs on this connection, inside the transaction begun
                        // above.
                        objBaixa.Apos_Movimentar = () => Registrar_Importacao(objConexao);
                        objErro = objBaixa.Movimentar();
                    }
                }

                // Commits only when the adjustment, the settlement and the record all returned no
                // error; otherwise finally rolls everything back.
                if (objErro == null)
                {
                    objConexao.Transacao_Commit();
                    bTransacao = false;
                }
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                // Rollback happens only while a transaction is pending and the connection is still
                // open, and before the connection is closed below.
                if (bTransacao && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Transacao_Rollback();
                }
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records the import as Gerar_Vincular with the entry's signed value, its date's full
        /// timestamp, and its ID as both the document and the record ID.
        /// </summary>
        private void Registrar_Importacao(CALTARIX.ConexaoSqlClient objConexao)
        {
            new clsMovimento_Bancario_Importacao(Util.Sessao.Sessao_Atual, objConexao)
            {
                Acao_Importacao = clsMovimento_Bancario_Importacao.eAcao_Importacao.Gerar_Vincular,
                Conta_Bancaria = myConta_Bancaria,
                Data_Extrato = myExtrato_Lancamento.Data_Lancamento,
                Documento = myExtrato_Lancamento.ID,
                Historico = myExtrato_Lancamento.Historico,
                Valor = myExtrato_Lancamento.Valor,
                ID_Registro = myExtrato_Lancamento.ID,
            }.Salvar();
        }
    }
}
