/*
 * Shows the accounts of the type picked in the radio group in a read-only grid, loaded from a
 * stored procedure, and enables the ribbon buttons New, Details, Parâmetros CNAB and Fechar to
 * match. The host must call Criar_Ribbon before Carregar, because Gerenciar_Ribbon reads
 * myRibbonControl even inside its catch block. Carregar sets up the grid once and then loads it.
 * After that, grid focus, selection and filter events recompute the button states, and a change of
 * account type reloads the grid. A dialog that returns OK also reloads the grid and puts focus
 * back on the same bacc_pkey row.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Conta_Corrente
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Conta_Corrente_Sintetico : UserControl
    {
        private const string myGrid_Layout_ID = "";

        /// <summary>
        /// Ribbon taken from the page passed to Criar_Ribbon. Every button lookup in this control
        /// goes through it, so it stays null until Criar_Ribbon has run.
        /// </summary>
        private RibbonControl myRibbonControl = null;
        /// <summary>
        /// Set after the first Carregar, so later calls only reload data and do not set up the
        /// options bar and grid appearance again.
        /// </summary>
        private Boolean myCarregado = false;

        public uscManutencao_Conta_Corrente_Sintetico()
        {
            InitializeComponent();

            // A double-click reuses the Details handler with null event args. That handler checks
            // the Details button's Enabled state first, so a double-click does nothing whenever
            // the button is disabled.
            this.gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                this.ObjBotao_Detalhes_ItemClick(s, null);
            };

            // Focus, selection and filter changes can change which bacc_id keys Gerenciar_Ribbon
            // counts, so the button states are recomputed on each one.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };

            // Reloads with an empty ID, so Atualizar_Grid carries over the currently focused
            // bacc_pkey and focuses it again if it is in the new result.
            this.radioGroup_Tipo_Conta.SelectedIndexChanged += (s, e) =>
            {
                this.Atualizar_Grid();
            };
        }

        /// <summary>
        /// Binds the options bar to the grid and shows only its columns, expand, collapse, export
        /// and print buttons. It then applies a non-editable grid look with a search panel and
        /// zebra rows.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Configurações de UI do componente
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;

            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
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
                Exibir_Painel_Busca = true
            };

            this.gridView_Sintetico.CALTARIX_Ajustar_UI(objAtributos);

            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Public entry point. Setup runs only on the first call, while every call queries the
        /// database again.
        /// </summary>
        public void Carregar()
        {
            if (!this.myCarregado) this.Inicializar_Componentes();

            this.Atualizar_Grid();

            this.myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the grid for the selected account type and then restores focus to a row. The row
        /// is the one with sID_Item_Selecionado if it is given, otherwise the row that was focused
        /// before the reload.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // This is paired with CALTARIX_Trabalho_Descansar at the end of the method, which
            // marks the grid as busy while the query and rebind run.
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscManutencao_Conta_Corrente_Sintetico_Atualizar_Grid");

            // Maps the radio value to the @tipo_conta tinyint: CONTA_CORRENTE gives 0,
            // CREDITO_CLIENTE gives 1 and CREDITO_FORNECEDOR gives 2. Any other value adds no
            // parameter at all.
            if (this.radioGroup_Tipo_Conta.EditValue.ToString() == "CONTA_CORRENTE") objStored_Procedure.Adicionar_Parametro("@tipo_conta", System.Data.SqlDbType.TinyInt, 0);
            else if (this.radioGroup_Tipo_Conta.EditValue.ToString() == "CREDITO_CLIENTE") objStored_Procedure.Adicionar_Parametro("@tipo_conta", System.Data.SqlDbType.TinyInt, 1);
            else if (this.radioGroup_Tipo_Conta.EditValue.ToString() == "CREDITO_FORNECEDOR") objStored_Procedure.Adicionar_Parametro("@tipo_conta", System.Data.SqlDbType.TinyInt, 2);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // The focused key has to be captured before the DataSource is replaced, because
            // rebinding resets focus. If reading the cell throws, for example when it is null, no
            // row is restored.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (this.gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        sID_Item_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("bacc_pkey").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }

            // Binds the first table of the procedure's result set.
            this.gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear scan over the rows, compared case-insensitively through ToUpper, so a
                // saved key "ab12" matches a row holding "AB12". The first match gets focus. With
                // no match, focus stays where the rebind left it.
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(i, "bacc_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objConexao.Fechar();

            // Runs after the refocus so the buttons reflect the row that ends up focused.
            this.Gerenciar_Ribbon();

            this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// New is enabled only for current accounts. Details and Parâmetros CNAB also need exactly
        /// one key from CALTARIX_Pegar_Chaves on bacc_id: two selected rows give Count 2 and
        /// disable both. If anything in the try throws, all three buttons are disabled.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> myLista = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("bacc_id");

                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo", false).Enabled = this.radioGroup_Tipo_Conta.EditValue.ToString() == "CONTA_CORRENTE";
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = myLista.Count == 1 && this.radioGroup_Tipo_Conta.EditValue.ToString() == "CONTA_CORRENTE";
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Parametros_CNAB", false).Enabled = myLista.Count == 1 && this.radioGroup_Tipo_Conta.EditValue.ToString() == "CONTA_CORRENTE";
            }
            catch
            {
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo", false).Enabled = false;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = false;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Parametros_CNAB", false).Enabled = false;
            }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon and the click guards. It then builds the
        /// Principal group with New, Details and Parâmetros CNAB, and a Fechar group.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            #region Principal
            var objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            var objBarButtonItem_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
            objBarButtonItem_Novo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);

            var objBarButtonItem_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            objBarButtonItem_Detalhes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);

            // Its name must stay "barButtonItem_Parametros_CNAB", because Gerenciar_Ribbon and the
            // CNAB click handler find the button by that string.
            var objBarButtonItem_Parametros_CNAB = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Parâmetros CNAB", "barButtonItem_Parametros_CNAB", Resources.Icones_16.Configuracoes, Resources.Icones_32.Configuracoes);
            objBarButtonItem_Parametros_CNAB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Parametros_CNAB_ItemClick);
            #endregion

            #region Fechar
            var objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            var objBarButtonItem_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control.
            objBarButtonItem_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
            #endregion
        }

        /// <summary>
        /// Returns without action if the Details button is disabled or no data row is focused,
        /// since negative handles are not data rows. It loads the account form by bacc_id while the
        /// busy indicator is shown, then opens it modally, and an OK result reloads the grid.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled) return;
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            frmConta_Corrente objfrmConta_Corrente = new frmConta_Corrente();
            objfrmConta_Corrente.ID = Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("bacc_id"));
            objfrmConta_Corrente.Carregar();

            Util.Trabalho.Descansar();

            if (objfrmConta_Corrente.ShowDialog() == DialogResult.OK) this.Atualizar_Grid();
        }

        /// <summary>
        /// Uses the same two guards as Details. The using block disposes the form whether or not it
        /// loads. When Carregar reports failure the dialog is never shown. The grid is not reloaded
        /// after this dialog closes.
        /// </summary>
        private void ObjBotao_Parametros_CNAB_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Parametros_CNAB", false).Enabled) return;
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;

            using (frmParametros_CNAB objfrmParametros_CNAB = new frmParametros_CNAB(Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("bacc_id"))))
            {
                // Erro ao carregar?
                if (!objfrmParametros_CNAB.Carregar()) return;

                objfrmParametros_CNAB.ShowDialog();
            }
        }

        /// <summary>
        /// Does not check the button's Enabled state itself, so it depends on the ribbon not firing
        /// clicks for a disabled button. The form is opened without an ID, and an OK result reloads
        /// the grid.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmConta_Corrente objfrmConta_Corrente = new frmConta_Corrente();

            if (objfrmConta_Corrente.ShowDialog() == DialogResult.OK) this.Atualizar_Grid();
        }
    }
}
