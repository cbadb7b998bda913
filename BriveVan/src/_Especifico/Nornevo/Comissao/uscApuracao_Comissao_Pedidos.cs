/*
 * Lists sales orders with their commission deductions for an emission date period, and writes each
 * inline edit of a deduction back to the database at once. The host calls Carregar to set up the
 * grid options, the editable fields and the default period, and calls Criar_Ribbon to attach a
 * ribbon page whose control Gerenciar_Ribbon later reads. The filter container's refresh event
 * runs a stored procedure with the chosen period and binds its first table to the grid. Its clear
 * event resets the period, and changes to grid focus or selection re-evaluate which ribbon buttons
 * are enabled.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using BriveVan.Negocios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BriveVan._Especifico.Nornevo.Comissao {
    [ToolboxItem(false)]
    public partial class uscApuracao_Comissao_Pedidos : UserControl {

        /// <summary>
        /// Key under which this grid's layouts are loaded for the logged user; it goes through
        /// Guid.Parse, so it must stay a valid GUID string.
        /// </summary>
        private const string myGrid_Layout_ID = "F13E40F9-4E89-47C3-84E2-982FFC573B0D";

        /// <summary>
        /// Set after the first Carregar so that initialization runs once.
        /// </summary>
        private bool myCarregado = false;

        public uscApuracao_Comissao_Pedidos() {

            InitializeComponent();

            // The filter container raises these events from its own buttons; the control only
            // supplies the handlers.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += delegate { Atualizar_Grid(); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += delegate { Limpar_Filtros(); };

            gridView_Sintetico.FocusedRowChanged += delegate { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += delegate { Gerenciar_Ribbon(); };
            gridView_Sintetico.CellValueChanged += GridView_Sintetico_CellValueChanged;

        }

        /// <summary>
        /// Builds an UPDATE on Pridanix_Sell_Order_Comissao for the row whose vsocm_selo_fkey
        /// equals the edited row's selo_pkey. It sets only the edited deduction field, as currency.
        /// The statement runs only when the edited column is one of the three deduction fields.
        /// Errors go to Util.Erros.Processar_Erro, and the grid keeps the edited value either way.
        /// </summary>
        private void GridView_Sintetico_CellValueChanged(object sender, CellValueChangedEventArgs e) {

            var objGridView = (GridView)sender;

            bool bAtualizar = false;
            var oSql = new SQLEdit();
            // Quotes are doubled before the key is embedded in the WHERE text, so a key such as
            // ab'c becomes ab''c and the literal stays closed.
            string sChave = Convert.ToString(gridView_Sintetico.GetRowCellValue(e.RowHandle, "selo_pkey")).Replace("'", "''");
            oSql.Edit("Pridanix_Sell_Order_Comissao", $"WHERE vsocm_selo_fkey = '{sChave}'", SQLEdit.eType.Altera);

            if (e.Column.FieldName == "vsocm_deducao_frete") {
                oSql.Fd("vsocm_deducao_frete", e.Value, SQLEdit.eSQLEdit_DataType.Currency);
                bAtualizar = true;
            }
            if (e.Column.FieldName == "vsocm_deducao_montagem") {
                oSql.Fd("vsocm_deducao_montagem", e.Value, SQLEdit.eSQLEdit_DataType.Currency);
                bAtualizar = true;
            }
            if (e.Column.FieldName == "vsocm_deducao_taxa_flat") {
                oSql.Fd("vsocm_deducao_taxa_flat", e.Value, SQLEdit.eSQLEdit_DataType.Currency);
                bAtualizar = true;
            }
            if (bAtualizar) {
                oSql.CreateSQL();
                try {
                    ConexaoSqlClient oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    oConexao.Executar_Sql(oSql.SQL);
                    oConexao.Fechar();
                } catch (Exception ex) {
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }

        /// <summary>
        /// Example: run at 10:30 on 15 March, this gives 15 February 10:30 through 15 March 10:30,
        /// since both ends keep the current time of day.
        /// </summary>
        private void Limpar_Filtros() {
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
        }

        /// <summary>
        /// The options component is bound to the grid before its buttons and saved layouts are
        /// configured; the ribbon state and default period are applied last.
        /// </summary>
        private void Inicializar_Componentes() {

            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            var oAtributos = new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            gridView_Sintetico.CALTARIX_Ajustar_UI(oAtributos);

            // These three names match the three fields handled in
            // GridView_Sintetico_CellValueChanged, so a new editable column needs a matching
            // branch there to be saved.
            gridView_Sintetico.CALTARIX_Definir_Campos_Editaveis(new string[] { "vsocm_deducao_frete", "vsocm_deducao_montagem", "vsocm_deducao_taxa_flat" });

            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        /// <summary>
        /// myCarregado is set only after Inicializar_Componentes returns, so if setup throws, the
        /// next call tries again; after success, repeated calls do nothing.
        /// </summary>
        public void Carregar() {
            if (!myCarregado)
                Inicializar_Componentes();
            myCarregado = true;
        }

        /// <summary>
        /// Used by the refresh event; the empty id means no row is refocused.
        /// </summary>
        private void Atualizar_Grid() {
            Atualizar_Grid(string.Empty); //Padrão
        }
        /// <summary>
        /// Shows the busy indicator and loads the grid from the stored procedure. When the period
        /// is not filled, both date parameters are sent as DBNull. The finally block closes the
        /// connection, refreshes the ribbon and clears the indicator, even when the load fails.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado) {

            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient oConexao = null;
            try {
            oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_Pridanix_uscApuracao_Comissao_Pedidos_Atualizar_Grid");

            if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida) {
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, caltarixPeriodo_Emissao.dateEdit_Inicial.DateTime, false);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, caltarixPeriodo_Emissao.dateEdit_Final.DateTime, false);
            } else {
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value, false);
            }

            oConexao.Carregar_Stored_Procedure(objStored_Procedure);
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // Scans the view's rows in order, compares each row's ID value with the given id
            // without regard to case, and focuses the first match.
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado)) {
                for (int i = 0; i < gridView_Sintetico.RowCount; i++) {
                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper()) {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            } finally {
            if (oConexao != null) oConexao.Fechar();
            oConexao = null;

            Gerenciar_Ribbon();

            Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Details is enabled when at least one key is selected, and Qualquer when exactly one is.
        /// Any exception is swallowed and the buttons keep their state. That covers a call before
        /// Criar_Ribbon, when myRibbonControl is still null.
        /// </summary>
        private void Gerenciar_Ribbon() {
            try {
                // Pega Itens Selecionados
                List<string> lstIDs_Selecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("campo_id");

                // Detalhes
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lstIDs_Selecionados.Count > 0;

                // Qualquer
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer").Enabled = lstIDs_Selecionados.Count == 1;
            } catch { }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon and adds a Fechar group whose button
        /// closes the form that hosts this control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {

            this.myRibbonControl = objRibbonPage.Ribbon;

            // Cria Grupo Fechar
            var objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            var objBarButtonItem_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            objBarButtonItem_Fechar.ItemClick += delegate {
                this.ParentForm.Close();
            };
        }
    }
}
