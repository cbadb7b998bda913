/*
 * Lets the user turn each item of a purchase order into one payable title, choosing a forecast
 * wallet and adjusting each item's due date or day count. The constructor sets up the grid and
 * wallet combo, and Carregar must run next: it stores the order, fills the grid from a stored
 * procedure and enables saving only when the order has no linked payables yet. Editing either
 * Vencimento or buytp_dias recomputes the other from the row's buoi_deli_date. Salvar reloads the
 * order from the database and saves one title per grid row, remembering saved rows so a retry
 * after a failure does not repeat them.
 */
using DevExpress.Data.Filtering;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos;

namespace BriveVan.Compras.Manutencao_Pedido_Compra.Gerar_Financeiro
{
    public partial class frmGerar_Financeiro_Por_Item : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Order passed to Carregar; Salvar reads its ID and cost-centre split, so Carregar must
        /// have run first.
        /// </summary>
        private clsPedido_Compra myPedido;
        /// <summary>
        /// Set while the cell handler writes the paired cell, because SetRowCellValue raises
        /// CellValueChanged again and would otherwise recurse.
        /// </summary>
        private bool _suprimirEventos = false;
        /// <summary>
        /// Rows already turned into titles during this form's lifetime, matched by DataRow
        /// reference so a failed Salvar can be retried without duplicating earlier titles.
        /// </summary>
        private readonly HashSet<System.Data.DataRow> _linhasSalvas = new HashSet<System.Data.DataRow>();

        #region Construtores

        public frmGerar_Financeiro_Por_Item()
        {
            InitializeComponent(); // Este método inicializa seus componentes da tela (labels, grids, etc.)
            // Runs after InitializeComponent because it configures controls that method creates.
            Inicializar_Componentes();
            
            // Adiciona o evento para calcular automaticamente
            bandedGridView_Financeiro.CellValueChanged += bandedGridView_Financeiro_CellValueChanged;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Inicializa as configurações e propriedades de todos os componentes na tela.
        /// </summary>
        private void Inicializar_Componentes()
        {
            GridView_Atributos dadosGridView = new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(bandedGridView_Financeiro, dadosGridView);

            // Only the due date and the day count can be edited; every other column, including the
            // value, stays read-only.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(bandedGridView_Financeiro,
                new string[] { "Vencimento", "buytp_dias" } 
            );

            CALTARIX.ConexaoSqlClient _Conexao = null;

            try
            {
                _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The combo shows "<NÃO DEFINIDO>" as its empty choice.
                ExtComboBoxEdit.CALTARIX_Carregar_Carteira_Titulo(comboBoxEdit_Carteira, _Conexao, false, "<NÃO DEFINIDO>");
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro erro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Closes the connection only if it was opened, so a failure in the constructor
                // call leaves nothing to close.
                if (_Conexao != null && _Conexao.Estado_Conexao == ConnectionState.Open) _Conexao.Fechar();
            }
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Carteira, "");
            // The false argument runs validation at start-up without the form's usual failure
            // handling, marking the combo's initial state.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        public void Carregar(clsPedido_Compra pedido)
        {
            myPedido = pedido;

            CALTARIX.ConexaoSqlClient _Conexao = null;

            try
            {
                _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Compras_frmGerar_Financeiro_Por_Item");
                // The order ID is the only parameter the procedure receives.
                sp.Adicionar_Parametro("@buyo_id", SqlDbType.Int, myPedido.ID, false);

                _Conexao.Carregar_Stored_Procedure(sp);

                // Counts payables already tied to this order; zero means titles can still be
                // generated, so the save button is wired to Salvar.
                if (Convert.ToInt32(_Conexao.Pegar_Campo(string.Format("SELECT COUNT(0) FROM Account_ToPay WHERE topa_buyo_id = {0}", myPedido.ID), null)) == 0)
                {
                    this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
                }
                else
                {
                    // Otherwise saving is not offered and the warning banner explains that
                    // existing titles must be removed first.
                    this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
                    labelControl_Mensagem.Visible = true;
                }

                // Binds the first result table, which Salvar later reads back as a DataTable.
                gridControl_Titulos.DataSource = sp.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro erro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (_Conexao != null && _Conexao.Estado_Conexao == ConnectionState.Open) _Conexao.Fechar();
            }
        }

        private void bandedGridView_Financeiro_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (_suprimirEventos) return;
            // Negative handles are not data rows, so there is nothing to recalculate.
            if (e.RowHandle < 0) return;

            try
            {
                _suprimirEventos = true;

                // Calcula dias se o vencimento for alterado
                if (e.Column.FieldName == "Vencimento")
                {
                    // Days come from the due date minus the row's buoi_deli_date; for a due date
                    // 30 days after delivery, buytp_dias becomes 30, and a due date before
                    // delivery gives a negative count.
                    if (DateTime.TryParse(e.Value?.ToString(), out DateTime novoVencimento))
                    {
                        object dataEmissaoObj = bandedGridView_Financeiro.GetRowCellValue(e.RowHandle, "buoi_deli_date");
                        // If the delivery date is missing or unparsable the edit stands and the
                        // other cell is left unchanged.
                        if (dataEmissaoObj != null && DateTime.TryParse(dataEmissaoObj.ToString(), out DateTime dataEmissao))
                        {
                            // TimeSpan.Days keeps only whole days, so a gap of 29 days and some
                            // hours yields 29.
                            int diasCalculado = (novoVencimento - dataEmissao).Days;
                            bandedGridView_Financeiro.SetRowCellValue(e.RowHandle, "buytp_dias", diasCalculado);
                        }
                    }
                }

                // Calcula vencimento se os dias forem alterados
                if (e.Column.FieldName == "buytp_dias")
                {
                    // The inverse case: 45 days on top of the delivery date sets Vencimento to
                    // delivery plus 45 days.
                    if (int.TryParse(e.Value?.ToString(), out int novosDias))
                    {
                        object dataEmissaoObj = bandedGridView_Financeiro.GetRowCellValue(e.RowHandle, "buoi_deli_date");
                        if (dataEmissaoObj != null && DateTime.TryParse(dataEmissaoObj.ToString(), out DateTime dataEmissao))
                        {
                            DateTime novoVencimento = dataEmissao.AddDays(novosDias);
                            bandedGridView_Financeiro.SetRowCellValue(e.RowHandle, "Vencimento", novoVencimento);
                        }
                    }
                }
            }
            finally
            {
                // Reset in finally so an exception in the handler cannot leave later edits
                // ignored.
                _suprimirEventos = false;
            }
        }

        private void Salvar()
        {
            // Stops when the wallet combo fails validation, then asks for confirmation before any
            // database work.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Processamento() == DialogResult.No) return;

            this.CALTARIX_Trabalho_Iniciar(); 

            CALTARIX.ConexaoSqlClient _Conexao = null;

            try
            {
                _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Reloads the order in this connection so header fields such as number, supplier,
                // branch and issue date come from the database rather than the passed-in object.
                clsPedido_Compra _Pedido = new clsPedido_Compra(Util.Sessao.Sessao_Atual, _Conexao);
                _Pedido.ID = myPedido.ID;
                _Pedido.Carregar();

                System.Data.DataTable dt = gridControl_Titulos.DataSource as System.Data.DataTable;

                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    // Skips rows saved in an earlier attempt that failed partway through.
                    if (_linhasSalvas.Contains(dr)) continue;

                    clsTitulo_Pagar _titulo = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual, _Conexao);

                    _titulo.Auditado = false;
                    // Cost-centre split comes from the order given to Carregar, not from the
                    // reloaded one.
                    _titulo.Centros_Custo_Rateio = myPedido.Centros_Custo_Rateio;
                    _titulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = _Pedido.Conta_Fluxo_Caixa.ID };
                    _titulo.Data_Emissao = _Pedido.Data_Emissao;
                    // Description joins item code and description, for example "123 - Parafuso".
                    _titulo.Descricao = $"{dr["prod_bar__code"]} - {dr["prod_desc"]}";
                    _titulo.Documento = "PC " + _Pedido.Numero.Trim();
                    _titulo.Filial = _Pedido.Filial;
                    _titulo.Fornecedor = _Pedido.Fornecedor;
                    // Each item becomes a single title, so the installment number is always 1.
                    _titulo.Numero_Parcela = 1;
                    _titulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = "010001" };
                    // Value and due date come straight from the row, including any edits made in
                    // the grid.
                    _titulo.Valor_Emissao = Convert.ToDecimal(dr["Total_Titulo"]);
                    _titulo.Vencimento_Atual = Convert.ToDateTime(dr["Vencimento"]);
                    // The same chosen wallet is applied to every title.
                    _titulo.Carteira = new clsCarteira_Titulo(null) { ID = comboBoxEdit_Carteira.CALTARIX_Pegar_Item().Chave };
                    _titulo.Data_Entrada_Carteira = DateTime.Now;
                    _titulo.Pedido_Compra = new clsPedido_Compra(null) { ID = myPedido.ID };
                    // Links the title to both the order and its item through the hidden buoi_id
                    // column.
                    _titulo.Pedido_Compra_Item = new clsPedido_Compra_Item(null) { ID = Convert.ToInt32(dr["buoi_id"]) };

                    _titulo.Salvar();
                    // Recorded only after the title saved, so a throwing row is retried next time.
                    _linhasSalvas.Add(dr);
                }

                // OK is reported only when every row was saved without an exception.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with the remaining rows unsaved.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (_Conexao != null && _Conexao.Estado_Conexao == ConnectionState.Open) _Conexao.Fechar();

                // Ends the busy state whether or not saving succeeded.
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        #endregion
    }
}
