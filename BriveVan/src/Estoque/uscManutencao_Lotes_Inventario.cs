/*
 * Keeps an editable list of stock lots for one product in one warehouse and can rewrite that
 * product's stock to match it. The user picks a product and a warehouse, and Atualizar_Grid loads
 * the lots from a stored procedure into myData_Source, which is bound to the grid. Edits, added
 * rows, removed rows and spreadsheet imports all change only that in-memory table. The ribbon
 * button then calls Atualizar_Estoque, which in one transaction posts an exit of the current
 * physical balance and an entry of the summed lot balances, each with per-lot kardex records.
 * Criar_RibbonPage must run before Carregar, because Liberar_Campos sets
 * myBotao_Ajustar_Estoque.Enabled.
 */
#region Namespaces

using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CALTARIX;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Funcoes;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.CALTARIXPersistencia;

#endregion

namespace BriveVan.Estoque {
public partial class uscManutencao_Lotes_Inventario : UserControl {
    #region Fields

    /// <summary>
    /// Set by Carregar so that Inicializar_Componentes, which loads the lookups from the database,
    /// runs only once.
    /// </summary>
    private bool myCarregado;
    /// <summary>
    /// Table bound to the grid. Atualizar_Grid replaces it with a new instance, so every
    /// replacement or change is followed by Atualizar_Data_Source to rebind it.
    /// </summary>
    private DataTable myData_Source = new DataTable();
    /// <summary>
    /// Created in Criar_RibbonPage and null until then. Grid edits, removals and imports enable it.
    /// Liberar_Campos(false) disables it.
    /// </summary>
    private BarButtonItem myBotao_Ajustar_Estoque;

    #endregion

    #region Construtores

    public uscManutencao_Lotes_Inventario() {
        InitializeComponent();
    }

    #endregion

    #region Eventos

    /// <summary>
    /// Handlers are attached here rather than in InitializeComponent. The product filter's
    /// Descarregar event clears the grid whenever the product is unloaded.
    /// </summary>
    private void uscManutencao_Lotes_Inventario_Load(object sender, EventArgs e) {
        this.simpleButton_Atualizar.Click += SimpleButton_Atualizar_Click;
        this.simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
        this.simpleButton_Remover.Click += SimpleButton_Remover_Click;
        
        this.gridView_Lotes.ShowingEditor += this.GridView_Lotes_ShowingEditor;
        this.gridView_Lotes.ValidatingEditor += this.GridView_Lotes_ValidatingEditor;
        this.gridView_Lotes.CellValueChanged += this.GridView_Lotes_CellValueChanged;

        this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += Controle_Persistencia_Simples_Descarregar;
    }

    /// <summary>
    /// Repeated calls do not reload the lookups. Only the first call runs Inicializar_Componentes.
    /// </summary>
    public void Carregar() {
        if (!this.myCarregado) {
            this.Inicializar_Componentes();
        }
        this.myCarregado = true;
    }

    /// <summary>
    /// Nothing is removed unless the user answers Yes.
    /// </summary>
    private void SimpleButton_Remover_Click(object sender, EventArgs e) {
        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção do lote selecionado?") == DialogResult.Yes) {
            this.Remover_Registro();
        }
    }

    /// <summary>
    /// Adds an empty row whose lot number is built from the current time in the format day, month,
    /// year, then hours, minutes, seconds and milliseconds.
    /// </summary>
    private void SimpleButton_Adicionar_Click(object sender, EventArgs e) {
        string sLote = DateTime.Now.ToString("ddMMyy_HHmmssfff");
        this.Inserir_Registro(sLote);
    }

    /// <summary>
    /// Unloading the product disables Add and Remove, empties the grid and zeroes the shown
    /// physical balance, so lots of one product are never shown next to another.
    /// </summary>
    private void Controle_Persistencia_Simples_Descarregar(object sender, CALTARIXPesistencia_Single_DescarregarEventArgs e) {
        this.Liberar_Campos(false);
        this.evranoTextEditNumero_Saldo_Fisico.Valor = 0;
    }

    private void GridView_Lotes_CellValueChanged(object sender, CellValueChangedEventArgs e) {
        // Negative handles are not data rows, so there is nothing to recalculate.
        if (e.RowHandle < 0) {
            return;
        }
        string[] sCamposAvaliar = new string[] {
            "loax_numero",
            "lote_comprimento",
            "lote_largura",
            "lote_localizacao",
            "loax_saldo"
        };
        bool bEditavel = false;
        foreach (string sCampoAvaliar in sCamposAvaliar) {
            // The check uses the focused column, not e.Column, and compares names
            // case-insensitively.
            if (sCampoAvaliar.ToUpper() == this.gridView_Lotes.FocusedColumn.FieldName.ToUpper()) {
                bEditavel = true;
                break;
            }
        }
        if (bEditavel) {
            // When length or width changes, the balance is their product rounded to 3 places. For
            // example, 2.5 and 1.2 give 3.000. The other value is read from the row as it stands.
            if (e.Column.FieldName == "lote_comprimento" || e.Column.FieldName == "lote_largura") {
                decimal dSaldo = 0;
                decimal dComprimento = 0;
                decimal dLargura = 0;
                if (e.Column.FieldName == "lote_comprimento") {
                    dComprimento = Convert.ToDecimal(e.Value);
                    dLargura = Convert.ToDecimal(this.gridView_Lotes.GetRowCellValue(e.RowHandle, "lote_largura"));
                }
                if (e.Column.FieldName == "lote_largura") {
                    dComprimento = Convert.ToDecimal(this.gridView_Lotes.GetRowCellValue(e.RowHandle, "lote_comprimento"));
                    dLargura = Convert.ToDecimal(e.Value);
                }
                dSaldo = Math.Round(dComprimento * dLargura, 3);
                // This raises CellValueChanged again for loax_saldo. That pass only re-enables the
                // button, because the column is neither length nor width, so it does not loop.
                this.gridView_Lotes.SetRowCellValue(e.RowHandle, "loax_saldo", dSaldo);
            }
            // Any change to an evaluated field marks the table as different from stock, so the
            // adjust button becomes available.
            this.myBotao_Ajustar_Estoque.Enabled = true;
        }
    }

    private void GridView_Lotes_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
        // The numeric columns must parse as numbers and must not be negative. Zero is accepted.
        if (this.gridView_Lotes.FocusedColumn.FieldName == "lote_comprimento" || this.gridView_Lotes.FocusedColumn.FieldName == "lote_largura" || this.gridView_Lotes.FocusedColumn.FieldName == "loax_saldo") {
            if (!Numeros.Eh_Numero(e.Value.ToString())) {
                e.ErrorText = "Valor inválido";
                e.Valid = false;
                return;
            }
            if (Convert.ToDecimal(e.Value) < 0) {
                e.ErrorText = "Valor inválido";
                e.Valid = false;
                return;
            }
            return;
        }
        if (this.gridView_Lotes.FocusedColumn.FieldName == "loax_numero") {
            // A lot number made only of spaces is rejected as blank.
            if (e.Value.ToString().Trim().Length == 0) {
                e.ErrorText = "Valor inválido";
                e.Valid = false;
                return;
            }
        }
    }

    private void GridView_Lotes_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
        GridView view = (GridView) sender;
        // Lot number and location can always be edited.
        List<string> lCamposEditaveis = new List<string>() {
            "loax_numero",
            "lote_localizacao"
        };
        // For products whose unit is M2, the balance is derived from length and width, so only
        // those two can be edited. For every other unit, the balance is typed directly. The
        // comparison ignores case.
        if (this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto.Unidade_Medida.ID.ToUpper() == "M2") {
            lCamposEditaveis.Add("lote_comprimento");
            lCamposEditaveis.Add("lote_largura");
        } else {
            lCamposEditaveis.Add("loax_saldo");
        }
        e.Cancel = !lCamposEditaveis.Contains(view.FocusedColumn.FieldName.ToString());
    }

    private void SimpleButton_Atualizar_Click(object sender, EventArgs e) {
        // Both a product and a warehouse are required, because Atualizar_Grid passes both keys to
        // the stored procedure.
        if (this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto == null) {
            Util.Mensagem.Exibir_Aviso("Selecione um produto primeiro.");
            return;
        }
        if (this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado == null) {
            Util.Mensagem.Exibir_Aviso("Selecione um almoxarifado primeiro.");
            return;
        }
        this.Atualizar_Grid();
        // Add and Remove are enabled only after a successful load, so rows are added to a table
        // that already has the procedure's columns.
        this.Liberar_Campos(true);
    }

    #endregion

    #region Métodos

    /// <summary>
    /// Sets up the grid and button look. It then opens one connection to fill the warehouse lookup
    /// and two movement-type lookups, one filtered to exits and one to entries, closes it, and
    /// starts with an empty grid and disabled buttons.
    /// </summary>
    private void Inicializar_Componentes() {
        this.simpleButton_Atualizar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Atualizar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
        BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
        objAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
        objAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
        objAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
        objAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
        objAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
        objAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
        objAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
        objAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
        objAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
        this.gridView_Lotes.CALTARIX_Ajustar_UI(objAtributos);
        this.simpleButton_Adicionar.Image = CALTARIX.Resources.Icones_16.Adicionar;
        this.simpleButton_Remover.Image = CALTARIX.Resources.Icones_16.Remover;

        ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = false;
        this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.CALTARIX_Carregar(objConexao, null);
        this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Permitir_Opcao_Todos = false;
        this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Filtros.Gera_Nota = Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Todos;
        this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
        this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Carregar(objConexao, true);
        this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Permitir_Opcao_Todos = false;
        this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Filtros.Gera_Nota = Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Todos;
        this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada;
        this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Carregar(objConexao, true);
        objConexao.Fechar();
        objConexao = null;
        this.Liberar_Campos(false);
    }

    private void Inserir_Registro(string sLote) {
        // The new row has zero length, width and balance and no location. The grid is rebound and
        // moved to the last row so the new lot is focused.
        this.Inserir_Registro(sLote, 0, 0, string.Empty);
        this.Atualizar_Data_Source();
        this.gridView_Lotes.MoveLast();
    }

    /// <summary>
    /// Writes the five columns that Atualizar_Estoque reads. The balance is length times width
    /// rounded to 3 places, for example 1.25 and 0.8 give 1.000. Lot number and location are
    /// trimmed.
    /// </summary>
    private void Inserir_Registro(string sLote, decimal dComprimento, decimal dLargura, string sLocalizacao) {
        DataRow objRow = this.myData_Source.NewRow();
        objRow["loax_numero"] = sLote.Trim();
        objRow["lote_comprimento"] = dComprimento;
        objRow["lote_largura"] = dLargura;
        objRow["loax_saldo"] = Math.Round(dComprimento * dLargura, 3);
        objRow["lote_localizacao"] = sLocalizacao.Trim();
        this.myData_Source.Rows.Add(objRow);
    }

    private void Remover_Registro() {
        // A negative handle means no data row is focused, so nothing is removed.
        if (this.gridView_Lotes.FocusedRowHandle < 0) {
            return;
        }
        DataRow objRow = (this.gridView_Lotes.GetFocusedRow() as System.Data.DataRowView).Row;
        // Rows.Remove takes the row out of the table entirely, so it no longer counts in the entry
        // total of Atualizar_Estoque.
        this.myData_Source.Rows.Remove(objRow);
        this.Atualizar_Data_Source();
        this.myBotao_Ajustar_Estoque.Enabled = true;
    }

    /// <summary>
    /// true enables Add and Remove only. false also disables the adjust button and clears the rows,
    /// which leaves the table's columns in place.
    /// </summary>
    private void Liberar_Campos(bool bLiberar) {
        this.simpleButton_Adicionar.Enabled = bLiberar;
        this.simpleButton_Remover.Enabled = bLiberar;
        if (!bLiberar) {
            this.myBotao_Ajustar_Estoque.Enabled = false;
            this.myData_Source.Rows.Clear();
            this.Atualizar_Data_Source();
        }
    }

    private void Atualizar_Grid() {
        ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        Stored_Procedure objSP = new Stored_Procedure("sp_frmManutencao_Lotes_Atualizar_Grid");
        // The warehouse key is parsed as a Guid, and Guid.Parse throws on a key that is not in
        // GUID form. The product key goes as Char.
        objSP.Adicionar_Parametro("@loax_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado.Pkey), false);
        objSP.Adicionar_Parametro("@loax_prod_fkey", SqlDbType.Char, this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto.Pkey, false);
        objConexao.Carregar_Stored_Procedure(objSP);

        // The procedure's first result table replaces myData_Source, including its columns.
        this.myData_Source = objSP.Retorno_DataSet.Tables[0];
        this.Atualizar_Data_Source();
        clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
        objAlmoxarifado.Pkey = this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado.Pkey;
        // The physical balance shown next to the grid is read separately from the lots, so it can
        // differ from the grid's Saldo total.
        this.evranoTextEditNumero_Saldo_Fisico.Valor = objAlmoxarifado.Pegar_Saldo_Físico(this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto);
        objConexao.Fechar();
        objConexao = null;
    }

    private void Atualizar_Data_Source() {
        this.gridControl_Lotes.DataSource = this.myData_Source;
    }

    /// <summary>
    /// Resets the product's stock in the warehouse to the grid's lots. An exit movement takes the
    /// positive physical balance out, then an entry movement puts in the grid total. All of it runs
    /// in one transaction that rolls back and rethrows on any failure.
    /// </summary>
    private void Atualizar_Estoque() {
        Util.Trabalho.Iniciar(true);
        decimal dTotalLotes = 0;
        decimal dQuantidade_Estoque_Atual = 0;
        decimal dSaldoAjuste = 0;
        ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        try {
        clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
        objAlmoxarifado.Pkey = this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado.Pkey;
        dQuantidade_Estoque_Atual = objAlmoxarifado.Pegar_Saldo_Físico(this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto);
        // A zero or negative balance gives an exit of 0. The negative part is made up later in the
        // entry amount.
        if (dQuantidade_Estoque_Atual > 0) {
            dSaldoAjuste = dQuantidade_Estoque_Atual;
        } else {
            dSaldoAjuste = 0;
        }
        clsEstoque objEstoque = new clsEstoque(Util.Sessao.Sessao_Atual, objConexao);
        DateTime dtDataMovimento = objConexao.Pegar_Data_Servidor();
        // The unit cost is the average cost at the server date, and both movements use it.
        decimal dValorUnitario = objAlmoxarifado.Pegar_Custo_Medio(dtDataMovimento, this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto);
        // Reads above happen before the transaction. Everything from here to the commit is undone
        // together on failure.
        objConexao.Transacao_Begin();
        clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
        objProduto.Pkey = this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto.Pkey;
        objProduto.Carregar();
        clsTipo_Movimento objTipo_Movimento;
        clsKardex objKardex = new clsKardex(Util.Sessao.Sessao_Atual, objConexao);
        //SAIDA
        objTipo_Movimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
        objTipo_Movimento.Pkey = this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Tipo_Movimento.Pkey;
        objTipo_Movimento.Carregar();
        // The out parameter returns the exit's kardex, and the lot records below attach to it.
        objEstoque.Movimentar(
            dtDataMovimento,
            objTipo_Movimento,
            objAlmoxarifado,
            objProduto,
            (clsEmpenho_Origem) null,
            "MANUTENÇÃO LOTES",
            dSaldoAjuste,
            dValorUnitario,
            "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTE",
            null,
            (clsLote) null,
            out objKardex
        );
        // The lots stored before this adjustment are listed, and each gets a kardex-lot record on
        // the exit with its stored balance and dimensions.
        Stored_Procedure objSPLotes = new Stored_Procedure("sp_Atualizar_Estoque_Pegar_Lotes");
        objSPLotes.Adicionar_Parametro("@loax_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
        objSPLotes.Adicionar_Parametro("@loax_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
        objConexao.Carregar_Stored_Procedure(objSPLotes);
        foreach (DataRow objRow in objSPLotes.Retorno_DataSet.Tables[0].Rows) {
            clsLote objLote = new clsLote(Util.Sessao.Sessao_Atual, objConexao);
            objLote.Numero = objRow["loax_numero"].ToString();
            objLote.Produto = objProduto;
            objLote.Carregar();
            // The kardex is loaded once, before the first lot record that refers to it.
            if (!objKardex.Carregado) {
                objKardex.Carregar();
            }
            clsKardex_Lote objKardexLote = new clsKardex_Lote(Util.Sessao.Sessao_Atual, objConexao);
            objKardexLote.Kardex = objKardex;
            objKardexLote.Quantidade = Convert.ToDecimal(objRow["loax_saldo"]);
            objKardexLote.Comprimento = Convert.ToDecimal(objRow["lote_comprimento"]);
            objKardexLote.Largura = Convert.ToDecimal(objRow["lote_largura"]);
            objKardexLote.Lote = objLote;
            objKardexLote.Data_Movimento = objKardex.Data_Movimento;
            objKardexLote.Inserir();
        }
        // The entry amount comes from the grid table, not from the database.
        foreach (DataRow objRow in this.myData_Source.Rows) {
            dTotalLotes += Convert.ToDecimal(objRow["loax_saldo"]);
        }
        if (dTotalLotes > 0) {
            // A negative current stock is added back so the final balance equals the lot total.
            // With -3 in stock and lots totalling 10, the exit is 0 and the entry is 13, ending at
            // 10. With 7 in stock, the exit is 7 and the entry is 10.
            if (dQuantidade_Estoque_Atual < 0) {
                dTotalLotes += dQuantidade_Estoque_Atual * -1;
            }
            dtDataMovimento = objConexao.Pegar_Data_Servidor();
            // A new kardex object receives the entry movement's record through the out parameter.
            objKardex = new clsKardex(Util.Sessao.Sessao_Atual, objConexao);
            //ENTRADA
            objTipo_Movimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
            objTipo_Movimento.Pkey = this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Tipo_Movimento.Pkey;
            objTipo_Movimento.Carregar();
            objEstoque.Movimentar(
                dtDataMovimento,
                objTipo_Movimento,
                objAlmoxarifado,
                objProduto,
                (clsEmpenho_Origem) null,
                "MANUTENÇÃO LOTES",
                dTotalLotes,
                dValorUnitario,
                "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTE",
                null,
                (clsLote) null,
                out objKardex
            );
            foreach (DataRow objRow in this.myData_Source.Rows) {
                // Only lots with a positive balance get an entry record. Zero rows, such as
                // freshly added ones, are left out.
                if (Convert.ToDecimal(objRow["loax_saldo"]) > 0) {
                    clsLote objLote = new clsLote(Util.Sessao.Sessao_Atual, objConexao);
                    objLote.Numero = objRow["loax_numero"].ToString();
                    objLote.Produto = objProduto;
                    objLote.Comprimento = Convert.ToDecimal(objRow["lote_comprimento"]);
                    objLote.Largura = Convert.ToDecimal(objRow["lote_largura"]);
                    objLote.Localizacao = objRow["lote_localizacao"].ToString();
                    if (!objKardex.Carregado) {
                        objKardex.Carregar();
                    }
                    clsKardex_Lote objKardexLote = new clsKardex_Lote(Util.Sessao.Sessao_Atual, objConexao);
                    objKardexLote.Kardex = objKardex;
                    objKardexLote.Quantidade = Convert.ToDecimal(objRow["loax_saldo"]);
                    objKardexLote.Comprimento = Convert.ToDecimal(objRow["lote_comprimento"]);
                    objKardexLote.Largura = Convert.ToDecimal(objRow["lote_largura"]);
                    objKardexLote.Lote = objLote;
                    objKardexLote.Data_Movimento = objKardex.Data_Movimento;
                    objKardexLote.Inserir();
                }
            }
        }
        // Commit comes only after both movements and all lot records are written.
        objConexao.Transacao_Commit(false);
        } catch {
        objConexao.Fechar_e_Rollback();
        throw;
        } finally {
        // The connection may already be closed by the rollback, so it is closed here only if still
        // open. Descansar always ends the busy indicator.
        if (objConexao.Estado_Conexao == ConnectionState.Open) {
            objConexao.Fechar();
        }
        objConexao = null;
        Util.Trabalho.Descansar();
        }
    }

    /// <summary>
    /// Replaces the grid rows with the rows of the sheet named LOTES in the chosen workbook. The
    /// layout is: column 1 lot number, column 2 length, column 3 width, column 4 location. Column 0
    /// is ignored. If the table has no columns yet, the columns that Inserir_Registro writes are added.
    /// </summary>
    private void Importar_XLS(string sArquivo) {
        // HDR=NO makes the first sheet row come back as data, which is why row 0 is removed
        // further down.
        string sCon = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=""Excel 12.0 Xml;HDR=NO;""", sArquivo);
        var adapter = new System.Data.OleDb.OleDbDataAdapter(string.Format("SELECT * FROM [{0}$]", "LOTES"), sCon);
        var output = new DataSet();
        try {
            adapter.Fill(output);
        } catch {
            throw;
        }
        Util.Trabalho.Iniciar(true);
        ConexaoSqlClient objConexao = null;
        try {
            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            this.myData_Source.Rows.Clear();
            if (this.myData_Source.Columns.Count == 0) {
                this.myData_Source.Columns.Add("loax_numero", typeof(string));
                this.myData_Source.Columns.Add("lote_comprimento", typeof(decimal));
                this.myData_Source.Columns.Add("lote_largura", typeof(decimal));
                this.myData_Source.Columns.Add("loax_saldo", typeof(decimal));
                this.myData_Source.Columns.Add("lote_localizacao", typeof(string));
            }
            // Drops the sheet's header row.
            output.Tables[0].Rows.RemoveAt(0);
            Util.Trabalho.Progresso.Iniciar(output.Tables[0].Rows.Count, false);
            foreach (DataRow objRow in output.Tables[0].Rows) {
                Util.Trabalho.Progresso.Incrementar();
                Util.Trabalho.Atualizar_Aviso(string.Format("Processando registro {0} de {1}, aguarde.", Util.Trabalho.Progresso.Progresso_Atual, output.Tables[0].Rows.Count), true);
                // Rows with a blank length cell are skipped, so empty trailing lines in the sheet
                // add nothing.
                if (objRow[2].ToString().Trim().Length >= 1) {
                    string sLote = objRow[1].ToString();
                    if (string.IsNullOrWhiteSpace(sLote)) {
                        // A blank lot number gets a time-based one, as with the Add button.
                        sLote = DateTime.Now.ToString("ddMMyy_HHmmssfff");
                    }
                    // Sheet values are divided by 1000 and rounded to 3 places, so 2500 becomes
                    // 2.500.
                    decimal dComprimento = Math.Round(Convert.ToDecimal(objRow[2]) / 1000, 3);
                    decimal dLargura = Math.Round(Convert.ToDecimal(objRow[3]) / 1000, 3);
                    string sLocalizacao = objRow[4].ToString();
                    this.Inserir_Registro(sLote, dComprimento, dLargura, sLocalizacao);
                    System.Threading.Thread.Sleep(10);
                }
            }
            adapter.Dispose();
            output.Dispose();
            this.Atualizar_Data_Source();
            Util.Trabalho.Descansar();
            this.myBotao_Ajustar_Estoque.Enabled = true;
            // On success, the workbook is renamed with an "-ok" suffix. File.Move throws if a file
            // with that name already exists.
            File.Move(sArquivo, sArquivo + "-ok");
            this.CALTARIX_Exibir_Toast("Importação concluída.", 2);
        } finally {
            if (objConexao != null) {
                if (objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
            }
        }
    }
    #endregion

    #region Ribbon

    /// <summary>
    /// Builds an Estoque group with the adjust and import buttons and a Fechar group. This must run
    /// before Carregar, because the adjust button is created here.
    /// </summary>
    public void Criar_RibbonPage(RibbonPage objRibbonPage) {
        // Grupo 
        RibbonPageGroup objRibbonPageGroup_Estoque = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Estoque", "ribbonPageGroup_Estoque");
        objRibbonPageGroup_Estoque.Tag = "##";

        // Botão 
        this.myBotao_Ajustar_Estoque = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Estoque, "Ajustar\nEstoque", "barButtonItem_Ajustar_Estoque", eIcones_ImageIndex_16_32.Caixa_1, eIcones_ImageIndex_16_32.Caixa_1, null, true, false);
        this.myBotao_Ajustar_Estoque.ItemClick += MyBotao_Ajustar_Estoque_ItemClick;

        // Botão 
        BarButtonItem objBotao_Lancar_Lotes = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Estoque, "Importar Planilha\nde Lotes", "barButtonItem_Importar_Planilha", eIcones_ImageIndex_16_32.Exportar_XLS, eIcones_ImageIndex_16_32.Exportar_XLS, null, true, false);
        objBotao_Lancar_Lotes.ItemClick += ObjBotao_Importar_Planilha_ItemClick;

        // Grupo 
        RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
        objRibbonPageGroup_Fechar.Tag = (object) "##";

        // Botão - Fechar
        BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Cancelar, eIcones_ImageIndex_16_32.Cancelar, null, true, false);
        objBotao_Fechar.ItemClick += ObjBotao_Fechar_ItemClick;
    }

    private void ObjBotao_Importar_Planilha_ItemClick(object sender, ItemClickEventArgs e) {
        this.xtraOpenFileDialog_Abrir.Title = "Localizar Arquivo de Lotes";
        this.xtraOpenFileDialog_Abrir.Filter = "Arquivos do Excel (*.xlsx)|*.xlsx; *.xls|Todos os Arquivos (*.*)|*.*";
        this.xtraOpenFileDialog_Abrir.FileName = System.String.Empty;
        this.xtraOpenFileDialog_Abrir.CheckFileExists = true;
        this.xtraOpenFileDialog_Abrir.CheckPathExists = true;
        this.xtraOpenFileDialog_Abrir.Multiselect = false;
        if (this.xtraOpenFileDialog_Abrir.ShowDialog() == DialogResult.OK) {
            clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            // The product code is the file name without extension, so ABC123.xlsx looks up code
            // ABC123.
            objProduto.Codigo = Path.GetFileNameWithoutExtension(this.xtraOpenFileDialog_Abrir.FileName);
            if (objProduto.Carregar_Por_Codigo()) {
                // A matched product needs a warehouse selected. Without one, the method returns
                // before importing.
                if (this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado == null) {
                    Util.Mensagem.Exibir_Aviso("Selecione um almoxarifado primeiro.");
                    return;
                }
                this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto = objProduto;
                this.Atualizar_Grid();
            }
            // Runs whether or not the file name matched a product. When none matched, the rows go
            // into the current table.
            this.Importar_XLS(this.xtraOpenFileDialog_Abrir.FileName);
        }
    }

    private void MyBotao_Ajustar_Estoque_ItemClick(object sender, ItemClickEventArgs e) {
        // Both movement types are required, because Atualizar_Estoque loads each one by key.
        if (this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Tipo_Movimento == null || this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Tipo_Movimento == null) {
            Util.Mensagem.Exibir_Aviso("Informe os tipos de movimento para registro de entrada e saída.");
            return;
        }
        // Only a No answer cancels. Any other result goes on to the stock update.
        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja atualizar o estoque conforme relação de saldos abaixo?") == DialogResult.No) {
            return;
        }
        this.Atualizar_Estoque();
    }

    private void ObjBotao_Fechar_ItemClick(object sender, ItemClickEventArgs e) {
        // Closes the form that hosts this control.
        this.ParentForm.Close();
    }

    #endregion
}
}
