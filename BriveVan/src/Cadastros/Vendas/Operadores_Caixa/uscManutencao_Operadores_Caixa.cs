/*
 * Lists cash operators in a grid filtered by a three-way situation radio group, and opens a detail
 * dialog to create or edit one. Carregar sets up the options panel, grid look and double-click
 * only on its first call, then reloads the grid on every call. The Load handler hooks the filter
 * container's refresh and clear events. Atualizar_Grid runs a stored procedure with a situation
 * parameter, binds its first table and refocuses a row by cash_pkey. Criar_Ribbon adds New,
 * Details and Close buttons to a host ribbon page, and New and Details reload the grid only when
 * the dialog returns OK.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using CALTARIX.Extensions;

namespace BriveVan.Cadastros.Vendas.Operadores_Caixa
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Operadores_Caixa : global::System.Windows.Forms.UserControl
    {
        #region PROPRIEDADES PRIVADAS
        /// <summary>
        /// Becomes true after the first Carregar, so Inicializar_Componentes runs once; without it
        /// every Carregar would add another DoubleClick handler and one double-click would open the
        /// dialog several times.
        /// </summary>
        private bool myCarregado = false;
        #endregion

        #region CONSTRUTORES
        public uscManutencao_Operadores_Caixa()
        {
            InitializeComponent();
        }
        #endregion

        #region EVENTOS
        private void uscManutencao_Operadores_Caixa_Load(object sender, EventArgs e)
        {
            // The clear handler only puts the radio group back to "Ativos", the designer's
            // starting value; it does not reload the grid itself.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, ev) => Atualizar_Grid();
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, ev) =>
            {
                radioGroup_Situacao.EditValue = "Ativos";
            };
        }
        #endregion

        #region METODOS PRIVADOS
        /// <summary>
        /// Binds the options panel to the grid view, showing only the columns, export and print
        /// buttons, makes the view read-only with auto filter, search panel and footer, and wires
        /// DoubleClick to Abrir_Detalhes.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //
            //Opções do Grid Principal.
            //
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Operadores_Caixa;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;

            //
            //Configurações do GridView.
            //
            ExtGridView.GridView_Atributos objGridView_Config = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False
                ,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True

                ,
                Quebrar_Linha_Row = false
                ,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True
                ,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True
                ,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True
                ,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False
                ,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True
                ,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True
                ,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
                ,
                Exibir_Checkbox_Selecao = false
                ,
                Exibir_Foco_Na_Selecao = true
                ,
                Exibir_Painel_Busca = true
                ,
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Operadores_Caixa, objGridView_Config);

            gridView_Operadores_Caixa.DoubleClick += (s, e) => Abrir_Detalhes();
        }

        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }

        /// <summary>
        /// Passing an empty ID makes the reload keep whichever row was focused before.
        /// </summary>
        void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        void Atualizar_Grid(string sID_Item_Selecionado)
        {
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_uscManutencao_Operadores_Caixa_Atualizar_Grid");

                if (radioGroup_Situacao.EditValue.ToString() == radioGroup_Situacao.Properties.Items[1].Value.ToString())
                {
                    objStored.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.Char, "A");
                }
                else if (radioGroup_Situacao.EditValue.ToString() == radioGroup_Situacao.Properties.Items[2].Value.ToString())
                {
                    objStored.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.Char, "I");
                }
                else
                {
                    objStored.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.Char, DBNull.Value);
                }

                objConexao.Carregar_Stored_Procedure(objStored);

                // The focused key is read before the DataSource is replaced, because it has to
                // come from the old rows; for example, with row "12" focused and no ID passed, the
                // loop below looks for "12" in the new data.
                if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Operadores_Caixa.FocusedRowHandle >= 0) sID_Item_Selecionado = Convert.ToString(gridView_Operadores_Caixa.GetFocusedRowCellValue("cash_pkey"));

                this.gridControl_Operador_Caixa.DataSource = objStored.Retorno_DataSet.Tables[0];

                if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
                {
                    for (int i = 0; i < this.gridView_Operadores_Caixa.RowCount; i++)
                    {
                        // Both sides are trimmed and uppercased, so keys that differ only in case
                        // or surrounding spaces still match. The first match wins, and if nothing
                        // matches, focus stays wherever the rebinding left it.
                        if (Convert.ToString(gridView_Operadores_Caixa.GetRowCellValue(i, "cash_pkey")).Trim().ToUpper() == sID_Item_Selecionado.Trim().ToUpper())
                        {
                            gridView_Operadores_Caixa.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Ends the wait indicator before the error is shown; finally calls Descansar again
                // on every path.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it was created and is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        void Abrir_Detalhes()
        {
            // A negative handle means no data row is focused, so there is nothing to open.
            if (gridView_Operadores_Caixa.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            Operador_Caixa.frmOperador_Caixa objFrmManutencao_Operador_Caixa = new Operador_Caixa.frmOperador_Caixa();
            objFrmManutencao_Operador_Caixa.ID = Convert.ToString(gridView_Operadores_Caixa.GetFocusedRowCellValue("cash_pkey"));
            objFrmManutencao_Operador_Caixa.Carregar();

            // The wait indicator ends after the dialog has loaded the record and before
            // ShowDialog, so it is not left on while the user works in the dialog.
            Util.Trabalho.Descansar();

            if (objFrmManutencao_Operador_Caixa.ShowDialog() == DialogResult.OK)
            {
                // Reloads and refocuses using the ID the dialog holds after OK, not the row that
                // was focused when it opened.
                Atualizar_Grid(objFrmManutencao_Operador_Caixa.ID);
            }
        }
        #endregion

        #region MENUS
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            RibbonPageGroup ribbonPageGroup_Principal = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null).ItemClick += ObjBotao_Novo_ItemClick;
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null).ItemClick += (s, e) => Abrir_Detalhes();

            RibbonPageGroup ribbonPageGroup_Fechar = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            // Closes the form that contains this control.
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null).ItemClick += (s, e) => this.ParentForm.Close();
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            // Unlike Abrir_Detalhes, the dialog gets no ID and no Carregar call here; if its ID is
            // still empty after OK, the reload falls back to keeping the previously focused row.
            Operador_Caixa.frmOperador_Caixa objFrmManutencao_Operador_Caixa = new Operador_Caixa.frmOperador_Caixa();
            Util.Trabalho.Descansar();

            if (objFrmManutencao_Operador_Caixa.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid(objFrmManutencao_Operador_Caixa.ID);
            }
        }
        #endregion
    }
}
