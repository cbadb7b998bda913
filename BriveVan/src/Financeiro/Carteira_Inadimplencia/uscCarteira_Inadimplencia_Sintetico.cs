/*
 * Loads a list of overdue receivable titles into the grid, filtered by issue period, branch and
 * e-mail template, and lets the user mark rows and open a collection e-mail form for them. The
 * host calls Carregar once to set up the grid, the filters and the saved layouts, and calls
 * Criar_Ribbon to add the action buttons. The filter container's refresh and clear events drive
 * Atualizar_Grid and Limpar_Filtros. Atualizar_Grid reads the filters on the UI thread and runs
 * the stored procedure on a worker thread. It then binds the first result table, refocuses the
 * previously focused title by tore_pkey and updates the e-mail button through Gerenciar_Ribbon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.WSUTIL;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Carteira_Inadimplencia
{
    public partial class uscCarteira_Inadimplencia_Sintetico : UserControl
    {
        #region Variáveis

        /// <summary>
        /// Parsed as a Guid and passed with the logged-in user to CALTARIX_Carregar_Layouts, so the
        /// saved layouts for this grid are looked up under this fixed key.
        /// </summary>
        private const string myGrid_Layout_ID = "39BBEFD3-44D5-43D0-B1C4-3F127122229F";
        /// <summary>
        /// Set only by Criar_Ribbon; while it is null, Gerenciar_Ribbon returns at once and no
        /// ribbon button is touched.
        /// </summary>
        private RibbonControl myRibbonControl;

        public GridView GridView_Sintetico
        {
            get { return this.gridView_Sintetico; }
        }

        /// <summary>
        /// The busy state has no field of its own: it is the grid's progress panel. Atualizar_Grid
        /// reads it to skip a refresh while another one is running, and sets it for the length of
        /// the load.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_0);
                else
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Set after the first Carregar, so later calls do not load layouts, branches and templates
        /// again.
        /// </summary>
        private bool myCarregado = false;

        #endregion

        #region Construtor e destrutor

        public uscCarteira_Inadimplencia_Sintetico()
        {
            InitializeComponent();

            // The constructor only wires the filter container's events; nothing is loaded here, so
            // the grid stays empty until the first refresh.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid +=
                (s, e) =>
                {
                    Atualizar_Grid();
                };
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros +=
                (s, e) =>
                {
                    Limpar_Filtros();
                };
        }
        #endregion

        #region Métodos privados

        /// <summary>
        /// Both bounds are offsets from DateTime.Now, including the current time of day. For
        /// example, on the 31st at 10:00 the period runs from the 1st at 10:00 to the 30th at
        /// 10:00. The branch goes back to the current logon branch.
        /// </summary>
        private void Limpar_Filtros()
        {
            this.caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            this.caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now.AddDays(-1);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Filial = Util.Logon.Filial_Atual;
        }

        /// <summary>
        /// Binds the options bar to the grid and applies the grid attributes. It then loads the
        /// branch list and the templates over one connection, which is closed before the filter
        /// defaults are set.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos();
            objGridView_Atributos.Editavel = DefaultBoolean.False;
            objGridView_Atributos.Quebrar_Linha_Header = DefaultBoolean.True;
            objGridView_Atributos.Quebrar_Linha_Row = false;
            objGridView_Atributos.Exibir_Auto_Filtro = DefaultBoolean.True;
            objGridView_Atributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            objGridView_Atributos.Exibir_Rodape = DefaultBoolean.False;
            objGridView_Atributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            objGridView_Atributos.Exibir_Checkbox_Selecao = true;
            objGridView_Atributos.Exibir_Foco_Na_Selecao = true;
            objGridView_Atributos.Exibir_Painel_Busca = true;
            objGridView_Atributos.Permitir_Filtrar_Coluna = true;

            gridView_Sintetico.CALTARIX_Ajustar_UI(objGridView_Atributos);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Carregar(objConexao);
            _Componentes._Util._ComboBoxEdit.Carregar_Email_Template(objConexao, comboBoxEdit_Template, Objetos.clsEmail_Template.eCarregar_Todos_Filtro.Uso_Financeiro);
            // With exactly one template it is preselected. Otherwise nothing is selected, and
            // Atualizar_Grid sends DBNull for @emtpl_id.
            if (comboBoxEdit_Template.Properties.Items.Count == 1)
                comboBoxEdit_Template.SelectedIndex = 0;
            objConexao.Fechar();

            Limpar_Filtros();
        }

        /// <summary>
        /// Safe to call many times: initialization happens only on the first call.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            myCarregado = true;
        }

        /// <summary>
        /// An empty ID makes the overload fall back to the currently focused row when it restores
        /// focus.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// This is async void, so callers cannot await it or catch its errors; every failure is
        /// routed to Erros.Processar_Erro inside. The filter controls are read here, before
        /// Task.Run, so the worker thread never touches a control.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            if (this.CALTARIX_Trabalhando)
                return;

            Stored_Procedure objSP = new Stored_Procedure("sp_uscCarteira_Inadimplencia_Sintetico_Atualizar_Grid");
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.caltarixPeriodo.CALTARIX_Data_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.caltarixPeriodo.CALTARIX_Data_Final, false);
            // With no branch chosen, DBNull is sent for @Filial.
            if (uscFiltro_Filial_searchLookUpEdit_Filial.Filial != null)
                objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID, false);
            else
                objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);
            // The selected combo item is turned into the template's integer key by
            // Dicionario.Pegar_Chave.
            if (comboBoxEdit_Template.SelectedIndex >= 0)
                objSP.Adicionar_Parametro("@emtpl_id", SqlDbType.Int, Dicionario.Pegar_Chave(comboBoxEdit_Template.SelectedItem), false);
            else
                objSP.Adicionar_Parametro("@emtpl_id", SqlDbType.Int, DBNull.Value, false);

            // Set only after the parameters are built, so the finally block below is always what
            // clears it.
            this.CALTARIX_Trabalhando = true;

            try
            {
                // Carregar_Stored_Procedure returns its error instead of throwing. Such an error
                // is therefore reported through the same Erros.Processar_Erro call as an exception
                // from the await.
                Exception objErro = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (objErro == null)
                {
                    // The focused key is read before the DataSource is replaced, because rebinding
                    // changes the rows. If the cell is null, ToString throws, the catch runs, and
                    // the key is left empty.
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace())
                    {
                        if (this.gridView_Sintetico.FocusedRowHandle >= 0)
                        {
                            try
                            {
                                sID_Item_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("tore_pkey").ToString();
                            }
                            catch
                            {
                                sID_Item_Selecionado = string.Empty;
                            }
                        }
                    }

                    // Only the first table of the returned DataSet is shown.
                    this.gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // A linear scan over the view's rows that compares keys case-insensitively
                        // through ToUpper. The first match gets focus; with no match, focus stays
                        // where rebinding put it.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            if (gridView_Sintetico.GetRowCellValue(i, "tore_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                    Erros.Processar_Erro(objErro, null);

            }
            catch (Exception objErro)
            {
                Erros.Processar_Erro(objErro, null);
            }
            finally
            {
                // Runs on success and on failure, so the e-mail button matches the rows now loaded
                // before the busy state is cleared.
                Gerenciar_Ribbon();
                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Opens its own connection on the calling worker thread and closes it in finally only if
        /// it is still open. It returns null on success and the caught exception otherwise.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
            finally
            {
                if ((objConexao != null) && ((objConexao.Estado_Conexao == ConnectionState.Open)))
                    objConexao.Fechar();
            }
        }
        #endregion

        #region Ribbon

        /// <summary>
        /// Enables the e-mail button only when CALTARIX_Pegar_Chaves returns at least one
        /// tore_pkey. Any error, such as the button not being found, is swallowed so a refresh
        /// never fails here.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (this.myRibbonControl == null) return;

            try
            {
                List<string> myLista = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("tore_pkey", false);
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Email", false).Enabled = myLista.Count > 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the page's ribbon for Gerenciar_Ribbon and adds two groups: Actions, with the
        /// collection e-mail button, and Close, whose button closes the parent form.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Ações", "ribbonPageGroup_Acoes");
            objGrupo_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Email = objGrupo_Fechar.CALTARIX_Criar_Botao("Gerar e-mail de cobrança", "barButtonItem_Email",
                                                                                                    svgImageCollection["actions_send"] as SvgImage,
                                                                                                    null, true, false);
            objBotao_Email.ItemClick += ObjBotao_Email_ItemClick;

            RibbonPageGroup objGrupo_Fechar1 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar1.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objGrupo_Fechar1.CALTARIX_Criar_Botao_Fechar(null, true, false);
            objBotao_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }
        #endregion

        #region Eventos Principal

        /// <summary>
        /// Shows the global busy indicator while the marked rows are read. It must be stopped on
        /// every exit path, so the early return below calls Descansar before warning the user.
        /// </summary>
        private void ObjBotao_Email_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            List<int> lista = gridView_Sintetico.CALTARIX_Pegar_RowHandles(false);
            if (!(lista.Count > 0))
            {
                Util.Trabalho.Descansar();
                Mensagem.Exibir_Aviso("Marque um ou mais títulos primeiro.", this);
                return;
            }

            frmCarteira_Inadimplencia_Email frmCarteira_Inadimplencia_Email = new frmCarteira_Inadimplencia_Email();

            foreach (int iRow in lista)
            {
                // Each marked row becomes one clsFonte item. Cell values are converted with
                // ToString and Convert, so a null e-mail, name or document cell would throw here.
                clsFonte item = new clsFonte();
                item.Cliente_Email = gridView_Sintetico.GetRowCellValue(iRow, "cust_inet_mail").ToString();
                item.Cliente_Nome = gridView_Sintetico.GetRowCellValue(iRow, "cust_desc").ToString();
                // When the sales order number is blank, the title's document number stands in. For
                // example, with selo_docu_numb "" and tore_docu_numb "123", Pedido_Numero becomes
                // "123".
                if (!String.IsNullOrWhiteSpace(gridView_Sintetico.GetRowCellValue(iRow, "selo_docu_numb").ToString()))
                    item.Pedido_Numero = gridView_Sintetico.GetRowCellValue(iRow, "selo_docu_numb").ToString();
                else
                    item.Pedido_Numero = gridView_Sintetico.GetRowCellValue(iRow, "tore_docu_numb").ToString();
                item.Titulo_Documento = gridView_Sintetico.GetRowCellValue(iRow, "tore_docu_numb").ToString();
                item.Titulo_Valor_Liquido = Convert.ToDecimal(gridView_Sintetico.GetRowCellValue(iRow, "tore_valu_liqu"));
                item.Titulo_Vencimento = Convert.ToDateTime(gridView_Sintetico.GetRowCellValue(iRow, "tore_due__date"));
                item.Titulo_ID = gridView_Sintetico.GetRowCellValue(iRow, "tore_pkey").ToString();
                frmCarteira_Inadimplencia_Email.Adicionar(item);
            }

            frmCarteira_Inadimplencia_Email.Carregar();

            // The busy indicator is stopped before the modal dialog opens. The grid is refreshed
            // only when the form returns OK, and the refresh keeps the focused title.
            Util.Trabalho.Descansar();
            if (frmCarteira_Inadimplencia_Email.ShowDialog() == DialogResult.OK)
                this.Atualizar_Grid();
        }
        #endregion
    }
}
