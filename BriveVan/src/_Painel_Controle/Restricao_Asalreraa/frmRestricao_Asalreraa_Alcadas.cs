/*
 * Lists the approval limits (user and ceiling) of a single restriction and lets the user add, edit
 * or delete them. Carregar stores the restriction's key, name and unit, sets the caption and the
 * instruction text, and then loads the grid through a stored procedure. Include and Alter open
 * frmRestricao_Asalreraa_Alcada as a modal dialog and reload the grid only when it returns OK.
 * Delete asks for confirmation, runs the delete procedure and reloads the grid. Carregar must run
 * before the form is used, otherwise int.MinValue is sent as the restriction key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.Restricao_Asalreraa
{
    /// <summary>
    /// Alçadas de Liberação de uma restrição: quem pode liberar e até quanto (teto).
    /// </summary>
    public partial class frmRestricao_Asalreraa_Alcadas : XtraForm
    {
        /// <summary>
        /// Stays int.MinValue until Carregar runs. It is sent unchanged to the load procedure and
        /// to the edit form.
        /// </summary>
        private int myCpdra_ID = int.MinValue;
        private string myNome_Restricao = string.Empty;
        /// <summary>
        /// Used here only to pass on to the edit form.
        /// </summary>
        private string myUnidade = string.Empty;

        public frmRestricao_Asalreraa_Alcadas()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures and subscribes to the
            // controls created there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, false);

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos mGV_Attributes = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            mGV_Attributes.Editavel = DevExpress.Utils.DefaultBoolean.False;
            mGV_Attributes.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            mGV_Attributes.Quebrar_Linha_Row = false;
            mGV_Attributes.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            mGV_Attributes.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            mGV_Attributes.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            mGV_Attributes.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            mGV_Attributes.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            mGV_Attributes.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            mGV_Attributes.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            mGV_Attributes.Exibir_Checkbox_Selecao = false;
            mGV_Attributes.Exibir_Foco_Na_Selecao = true;
            mGV_Attributes.Exibir_Painel_Busca = true;
            mGV_Attributes.Permitir_Filtrar_Coluna = false;
            // The grid is read-only, with the search panel on and column filtering off, so all
            // edits go through the buttons.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Alcadas, mGV_Attributes);

            simpleButton_Incluir.Click += (s, e) => Editar(true);
            simpleButton_Alterar.Click += (s, e) => Editar(false);
            simpleButton_Excluir.Click += (s, e) => Excluir();
            // Double-click behaves like Alterar and returns silently when no data row is focused.
            gridView_Alcadas.DoubleClick += (s, e) => Editar(false);
            gridView_Alcadas.FocusedRowChanged += (s, e) => Gerenciar_Botoes();
        }

        /// <summary>
        /// Carrega as alçadas da restrição.
        /// </summary>
        public void Carregar(int iCpdra_ID, string sNome_Restricao, string sUnidade, bool bControlar_Alcada)
        {
            myCpdra_ID = iCpdra_ID;
            myNome_Restricao = sNome_Restricao;
            myUnidade = sUnidade;

            Text = "Alçadas de Liberação - " + sNome_Restricao;
            // bControlar_Alcada changes only this text. The list is loaded and editable in both
            // cases.
            labelControl_Instrucoes.Text = bControlar_Alcada
                ? "Alçada controlada: só libera quem está nesta lista, até o teto dele."
                : "Alçada desligada nesta restrição: a lista fica guardada, mas não vale até marcar " +
                  "\"Controlar alçada\" no cadastro.";

            Atualizar_Grid();
        }

        private void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient mCon = null;
            try
            {
                mCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The first table returned must supply the grid fields (Usuario, Teto,
                // Alterado_Por, cpdal_data_alteracao). It must also supply cpdal_id,
                // cpdal_cuse_fkey and cpdal_valor_maximo, which Editar and Excluir read from the
                // focused row.
                CALTARIX.Stored_Procedure mSP = new CALTARIX.Stored_Procedure("sp_frmRestricao_Asalreraa_Alcadas_Carregar");
                mSP.Adicionar_Parametro("@cpdra_id", SqlDbType.Int, myCpdra_ID, false);
                mCon.Carregar_Stored_Procedure(mSP);

                gridControl_Alcadas.DataSource = mSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // mCon is null if the connection constructor threw, so it is checked before
                // closing.
                if (mCon != null && mCon.Estado_Conexao == ConnectionState.Open)
                    mCon.Fechar();
            }
            // Runs even after a failed load, so the buttons match whatever the grid now shows.
            Gerenciar_Botoes();
        }

        private void Gerenciar_Botoes()
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            bool bTem = gridView_Alcadas.FocusedRowHandle >= 0;
            simpleButton_Alterar.Enabled = bTem;
            simpleButton_Excluir.Enabled = bTem;
        }

        private void Editar(bool bIncluir)
        {
            // When including, these defaults are passed as is: key int.MinValue, empty user and no
            // ceiling.
            int iCpdal_ID = int.MinValue;
            string sUsuario = string.Empty;
            decimal? dTeto = null;

            if (bIncluir == false)
            {
                if (gridView_Alcadas.FocusedRowHandle < 0)
                    return;

                var mLinha = gridView_Alcadas.GetFocusedDataRow();
                iCpdal_ID = Convert.ToInt32(mLinha["cpdal_id"]);
                sUsuario = mLinha["cpdal_cuse_fkey"].ToString();
                // A DBNull ceiling stays null rather than becoming zero, so the edit form receives
                // "no limit" unchanged.
                if (mLinha["cpdal_valor_maximo"] != DBNull.Value)
                    dTeto = Convert.ToDecimal(mLinha["cpdal_valor_maximo"]);
            }

            frmRestricao_Asalreraa_Alcada mFrm = new frmRestricao_Asalreraa_Alcada();
            mFrm.Carregar(myCpdra_ID, myNome_Restricao, myUnidade, iCpdal_ID, sUsuario, dTeto);
            // Cancelling leaves the grid as it was, and no reload happens.
            if (mFrm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        private void Excluir()
        {
            if (gridView_Alcadas.FocusedRowHandle < 0)
                return;

            // The row is read before the question. Its Usuario value fills the message and its
            // cpdal_id drives the delete.
            var mLinha = gridView_Alcadas.GetFocusedDataRow();

            Util.Trabalho.Descansar();
            // Only a No answer aborts the deletion.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Excluir a alçada de {0}? Com a alçada controlada, " +
                                                                    "este usuário deixa de liberar esta restrição.", mLinha["Usuario"])) == DialogResult.No)
                return;

            CALTARIX.ConexaoSqlClient mCon = null;
            try
            {
                mCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure mSP = new CALTARIX.Stored_Procedure("sp_frmRestricao_Asalreraa_Alcada_Excluir");
                mSP.Adicionar_Parametro("@cpdal_id", SqlDbType.Int, Convert.ToInt32(mLinha["cpdal_id"]), false);
                mCon.Executar_Stored_Procedure(mSP);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (mCon != null && mCon.Estado_Conexao == ConnectionState.Open)
                    mCon.Fechar();
            }
            // The grid is reloaded even if the delete failed, so it reflects the database either
            // way.
            Atualizar_Grid();
        }
    }
}
