/*
 * Lists bank accounts of one of three kinds (current accounts, customer credit accounts, supplier
 * credit accounts) in a read-only grid filled from a stored procedure. It also drives the ribbon
 * buttons that open the detail, CNAB parameter, renumbering and new-account dialogs.
 * Gerenciar_Ribbon reaches those buttons through myRibbonControl, which only Criar_Ribbon assigns,
 * so Criar_Ribbon needs to run before Carregar. Carregar configures the grid once and then loads
 * the rows. Changes to grid focus, selection or filter re-evaluate which buttons are enabled,
 * while a new account type, or any dialog closed with OK, reloads the grid and tries to keep the
 * same bacc_pkey row focused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

using BriveVan._Util.Seguranca;

using CALTARIX;
using CALTARIX.Extensions;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Conta_Corrente
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Conta_Corrente_Sintetico : UserControl
    {
        #region Constantes

        private const string myGrid_Layout_ID = "";
        /// <summary>
        /// Ribbon that owns this control's buttons; stays null until Criar_Ribbon stores the page's
        /// ribbon here.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl = null;
        /// <summary>
        /// Set after the first Carregar so that later calls only reload rows and do not configure
        /// the grid and its options bar again.
        /// </summary>
        private Boolean myCarregado = false;

        /// <summary>
        /// Permission directive checked before the account-number dialog opens in
        /// ObjBotao_Alterar_Numero_ItemClick.
        /// </summary>
        private const string cntDiretiva_Alterar_Numero = "DRTV_FIN_CONTA_ALTERAR_NUMERO";
        #endregion
        #region Construtores

        public uscManutencao_Conta_Corrente_Sintetico()
        {
            InitializeComponent();

            // A double-click goes through the same handler as the Details button, so that button's
            // Enabled guard also blocks double-clicks when it is disabled.
            this.gridView_Sintetico.DoubleClick += (s, e) =>
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            // Each of these events can change the focused row, the set of selected keys or the
            // visible rows, so the ribbon's enabled states are recomputed after them.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            // Each account type is a separate query, so picking another radio item reloads the
            // grid rather than filtering the current rows.
            this.radioGroup_Tipo_Conta.SelectedIndexChanged += (s, e) =>
            {
                Atualizar_Grid();
            };
        }

        #endregion
        #region Métodos Privados

        /// <summary>
        /// Called only once, from the first Carregar: it binds the options bar to the grid, applies
        /// read-only display settings with the search panel on, and sets the initial button states.
        /// </summary>
        private void Inicializar_Componentes()
        {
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

            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos()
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

                Exibir_Painel_Busca = true,
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, atributos);

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Can be called repeatedly; configuration happens on the first call only, but the rows are
        /// queried again on every call.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                this.Inicializar_Componentes();
            }

            this.Atualizar_Grid();

            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(String.Empty);
        }

        /// <summary>
        /// A non-empty sID_Item_Selecionado is the bacc_pkey to focus after loading; when it is
        /// empty, the row focused before the reload is kept instead.
        /// </summary>
        private void Atualizar_Grid(String sID_Item_Selecionado)
        {
            // Starts the grid's busy indicator; it is ended at the end of this method through
            // CALTARIX_Trabalho_Descansar.
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            // Cria a Stored Procedure
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // @tipo_conta is 0, 1 or 2 for the three radio values, in the order the items are
            // listed in the radio group; any other EditValue matches no branch and leaves the
            // parameter out.
            Stored_Procedure myStored_Procedure_Listar = new Stored_Procedure("sp_uscManutencao_Conta_Corrente_Sintetico_Atualizar_Grid");

            // Verifica o tipo de conta
            if (this.radioGroup_Tipo_Conta.EditValue.ToString() == "CONTA_CORRENTE")
            {
                myStored_Procedure_Listar.Adicionar_Parametro("@tipo_conta",
                                                              System.Data.SqlDbType.TinyInt,
                                                              0,
                                                              false);
            }
            else if (this.radioGroup_Tipo_Conta.EditValue.ToString() == "CREDITO_CLIENTE")
            {
                myStored_Procedure_Listar.Adicionar_Parametro("@tipo_conta",
                                                              System.Data.SqlDbType.TinyInt,
                                                              1,
                                                              false);
            }
            else if (this.radioGroup_Tipo_Conta.EditValue.ToString() == "CREDITO_FORNECEDOR")
            {
                myStored_Procedure_Listar.Adicionar_Parametro("@tipo_conta",
                                                              System.Data.SqlDbType.TinyInt,
                                                              2,
                                                              false);
            }

            // Runs the procedure here; its result is read from Retorno_DataSet further down, after
            // the current focus has been saved.
            myConexao.Carregar_Stored_Procedure(myStored_Procedure_Listar);

            // Pega o Item Selecionado caso a variável "sID_Item_Selecionado" esteja vazia
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && this.gridView_Sintetico.FocusedRowHandle >= 0)
            {
                try
                {
                    sID_Item_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("bacc_pkey").ToString();
                }
                catch
                {
                    sID_Item_Selecionado = String.Empty;
                }
            }

            // Binds only the first table returned by the procedure.
            this.gridControl_Sintetico.DataSource = myStored_Procedure_Listar.Retorno_DataSet.Tables[0];

            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear scan comparing keys case-insensitively; the first match is focused and
                // the loop stops. If nothing matches, the grid keeps its default focus.
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(i, "bacc_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;

                        break;
                    }
                }
            }

            // Fecha a conexão com o banco
            myConexao.Fechar();

            // Called after rebinding because the number of rows and keys may have changed.
            Gerenciar_Ribbon();

            this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Buttons other than New act on one account, so they need exactly one bacc_id key and the
        /// CONTA_CORRENTE type: with two selected rows, for example, the count is 2 and Details,
        /// CNAB parameters and Alterar Número are disabled.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<String> objListaTipo_Pagamento = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("bacc_id", false);

                // New is enabled for CONTA_CORRENTE only, whatever the selection; the two credit
                // types can be viewed but not created here.
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo", false).Enabled = ((bool) (this.radioGroup_Tipo_Conta.EditValue.ToString() == "CONTA_CORRENTE"));
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = ((bool) (objListaTipo_Pagamento.Count == 1 && this.radioGroup_Tipo_Conta.EditValue.ToString() == "CONTA_CORRENTE"));

                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Parametros_CNAB", false).Enabled = ((bool) (objListaTipo_Pagamento.Count == 1 && this.radioGroup_Tipo_Conta.EditValue.ToString() == "CONTA_CORRENTE"));

                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Numero", false).Enabled = ((bool) (objListaTipo_Pagamento.Count == 1 && this.radioGroup_Tipo_Conta.EditValue.ToString() == "CONTA_CORRENTE"));
            }
            catch
            {
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo", false).Enabled = false;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = false;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Parametros_CNAB", false).Enabled = false;

                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Numero", false).Enabled = false;
            }
        }

        #endregion
        #region Métodos Compartilhados

        /// <summary>
        /// Builds the Principal, Avançado and Fechar groups on the page given by the host and keeps
        /// its ribbon so the other methods can look buttons up by name.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            //
            // Principal:

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);

            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Parâmetros CNAB", "barButtonItem_Parametros_CNAB", (Image)CALTARIX.Resources.Icones_16.Configuracoes, (Image)CALTARIX.Resources.Icones_32.Configuracoes).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Parametros_CNAB_ItemClick);

            //
            // Avançado:

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            objRibbonPageGroup_Avancado.Tag = "##";

            // Created disabled and placed inside the Outras Funções drop-down instead of directly
            // in the group; Gerenciar_Ribbon enables it later.
            DevExpress.XtraBars.BarButtonItem objBotao_Alterar_Numero = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Alterar Número da Conta", "barButtonItem_Alterar_Numero", (Image)CALTARIX.Resources.Icones_16.Vazio, (Image)CALTARIX.Resources.Icones_32.Vazio);
            objBotao_Alterar_Numero.Enabled = false;
            objBotao_Alterar_Numero.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Alterar_Numero_ItemClick);

            objRibbonPageGroup_Avancado.CALTARIX_Criar_BarSubItem("Outras Funções", "barSubItem_Opcoes", CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_menu_2).AddItem(objBotao_Alterar_Numero);

            //
            // Fechar:

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            // Closes the form that hosts this control.
            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }

        #endregion
        #region Eventos

        private void ObjBotao_Detalhes_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Checks the button state even when triggered by a double-click, so Details never
            // opens for the credit account types or without exactly one key.
            if (!this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled) 
            { 
                return; 
            }

            // A negative handle means no data row is focused, so there is no bacc_id to read.
            if (this.gridView_Sintetico.FocusedRowHandle < 0) 
            { 
                return; 
            }

            // The global busy indicator covers only the form's data load; it ends before the modal
            // dialog opens.
            Util.Trabalho.Iniciar(true);

            frmConta_Corrente objForm = new frmConta_Corrente()
            {
                ID = Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("bacc_id"))
            };

            objForm.Carregar();

            Util.Trabalho.Descansar();

            // The grid reloads only after OK, and the reload keeps focus on the edited account.
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                this.Atualizar_Grid();
            }
        }

        private void ObjBotao_Parametros_CNAB_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Parametros_CNAB", false).Enabled)
            {
                return;
            }

            if (this.gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            // The form receives the focused bacc_id. When its Carregar returns false, the dialog
            // is not shown; the grid is never reloaded from this dialog.
            using (frmParametros_CNAB objForm = new frmParametros_CNAB(Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("bacc_id"))))
            {
                if (!objForm.Carregar())
                {
                    return;
                }

                objForm.ShowDialog();
            }
        }

        private void ObjBotao_Alterar_Numero_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Numero", false).Enabled)
            {
                return;
            }

            if (this.gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            Int32 ID = Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("bacc_id"));
            // The trimmed bacc_pkey is used both as the label ("Conta " + key) and as the key
            // passed to the restriction check.
            String sPKey = this.gridView_Sintetico.GetFocusedRowCellValue("bacc_pkey").ToString().Trim();

            clsRestricoes restricoes = new clsRestricoes();
            // Asks for edit permission under cntDiretiva_Alterar_Numero. Validar also receives
            // this control's type and method name, and when it returns false the dialog is not
            // opened.
            restricoes.Adicionar(Tipo: clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, 
                                 cntDiretiva_Alterar_Numero);

            if (!restricoes.Validar("Conta " + sPKey,
                                    sPKey,
                                    this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + "()"))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            using (frmConta_Corrente_Alterar_Numero objForm = new frmConta_Corrente_Alterar_Numero(ID))
            {
                Boolean bCarregar = objForm.Carregar();

                // Ended right after Carregar and before the result is checked, so the busy
                // indicator stops on both the failure and the success path.
                Util.Trabalho.Descansar();

                if (!bCarregar)
                {
                    return;
                }

                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    this.Atualizar_Grid();
                }
            }
        }
        
        /// <summary>
        /// No guard is needed beyond the ribbon's own enabled state: the form opens without an ID,
        /// and OK reloads the grid while keeping the previously focused row.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmConta_Corrente objForm = new frmConta_Corrente();

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                this.Atualizar_Grid();
            }
        }

        #endregion
    }
}
