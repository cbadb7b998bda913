/*
 * Shows the places of one contract in a read-only grid and lets the user create, open or delete
 * them from ribbon buttons or by double-clicking a row. Carregar must run first: it stores the
 * contract ID that the stored procedure, the detail form and deletion all use, sets up the grid
 * and ribbon, and fills the grid. A save confirmed with OK in the detail form, or a successful
 * deletion, reloads the grid from the database instead of editing the bound table.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using CALTARIX.Winforms;
using BriveVan;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe
{
    [ToolboxItem(false)]
    public partial class uscCALTARIX_Contrato_Locais : UserControl
    {
        // ====== CAMPOS ======
        private string myContrato_ID;


        public uscCALTARIX_Contrato_Locais()
        {
            InitializeComponent();

            // With no data row focused, Focado returns an empty string, so a double-click then
            // opens the form for a new place, the same as the Novo button.
            gridView_Locais.DoubleClick += (s, e) => Abrir(Focado());
        }


        // ====== API PUBLICA ======
        public void Carregar(string sContrato_ID)
        {
            // Kept for later reloads and for the detail form, which receives it as its contract.
            myContrato_ID = sContrato_ID;

            // Grid
            gridView_Locais.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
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
                Exibir_Foco_Na_Selecao = true
            });

            // Ribbon
            ribbonControl_Locais.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_Locais.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // An empty ID makes Abrir open the detail form for a new place.
            ribbonPageGroup_Locais.CALTARIX_Criar_Botao_Novo(null, true, false).ItemClick += (s, e) => Abrir(string.Empty);
            ribbonPageGroup_Locais.CALTARIX_Criar_Botao_Detalhes(null, true, false).ItemClick += (s, e) => Abrir(Focado());
            ribbonPageGroup_Locais.CALTARIX_Criar_Botao_Excluir(null, true, false).ItemClick += (s, e) => Excluir();

            Atualizar_Grid();
        }


        // ====== MÉTODOS PRIVADOS ======

        private void Atualizar_Grid()
        {
            ConexaoSqlClient xConexao = null;

            try
            {
                xConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure xSP = new Stored_Procedure("sp_uscCALTARIX_Contrato_Locais_Atualizar_Grid");
                // The ID is held as a string and passed for an Int parameter.
                xSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, myContrato_ID);

                xConexao.Carregar_Stored_Procedure(xSP);
                // Binds the first result table; its column names must match the grid columns'
                // FieldName values, such as cclcl_nome and cclcl_km.
                gridControl_Locais.DataSource = xSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception e)
            {
                // On failure the error is reported and the grid keeps its previous data.
                Util.Erros.Processar_Erro(e);
            }
            finally
            {
                if (xConexao != null && xConexao.Estado_Conexao == ConnectionState.Open)
                    xConexao.Fechar();
            }
        }


        private string Focado()
        {
            // A negative handle means no data row is focused.
            if (gridView_Locais.FocusedRowHandle < 0) return string.Empty;
            // A null or DBNull cell converts to an empty string, which Excluir treats as no
            // selection.
            return Convert.ToString(gridView_Locais.GetFocusedRowCellValue("cclcl_id"));
        }


        private void Abrir(string sID)
        {
            frmCALTARIX_Contrato_Local xForm = new frmCALTARIX_Contrato_Local(myContrato_ID);
            xForm.ID = sID;

            try
            {
                Util.Trabalho.Iniciar(true);
                // False means the place with this ID was not found; the list is reloaded so the
                // stale row goes away.
                if (!xForm.Carregar())
                {
                    // Stops the busy indicator before the warning is shown; finally calls
                    // Descansar again.
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O local não foi localizado. A lista vai ser atualizada.");
                    Atualizar_Grid();
                    return;
                }
            }
            catch (Exception e)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(e);
                return;

            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // The dialog opens only after the busy indicator ends; the grid reloads only when the
            // form returns OK.
            if (xForm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }


        private void Excluir()
        {
            string xID = Focado();
            // Nothing focused means nothing to delete, so no question is asked.
            if (string.IsNullOrWhiteSpace(xID)) return;

            // Pergunta sim nao
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            Cadastro_Contrato xBLL = new Cadastro_Contrato(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient xConexao = null;
            Exception xResult = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                xConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                xBLL.Conexao = xConexao;

                // Excluir_Local reports failure by returning an Exception; thrown errors are
                // caught into the same variable.
                xResult = xBLL.Excluir_Local(xID);
            }
            catch (Exception e)
            {
                xResult = e;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (xConexao != null && xConexao.Estado_Conexao == ConnectionState.Open)
                    xConexao.Fechar();
                xBLL.Conexao = null;
            }

            if (xResult != null)
            {
                Util.Erros.Processar_Erro(xResult);
                return;
            }

            // Reached only after a successful deletion.
            Atualizar_Grid();
        }
    }
}
