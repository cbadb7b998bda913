/*
 * Code-behind for a form that links causes to defects. On load it wires the event handlers and
 * fills two lookups from SQL queries: defects, and the cause catalogue. Choosing a defect reloads
 * the grid of causes already linked to it through a stored procedure. Adicionar checks for an
 * existing link before creating one, and Remover confirms and then deletes the focused row's link;
 * both reload the grid afterwards. Button enabling follows the lookup values and the grid's
 * focused row.
 */
using System;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Windows.Forms;
using CALTARIX;
using System.Data;

namespace BriveVan.Producao
{
    public partial class frmCausas_por_Defeito : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public frmCausas_por_Defeito()
        {
            InitializeComponent();
        }

        private void frmDefeitos_Area_Fabril_Load(object sender, EventArgs e)
        {
            // Places the form at the top-left corner of the screen.
            this.Top = 0;
            this.Left = 0;

            barButtonItem_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Fechar_ItemClick);

            // Both lookups share one handler, so changing either refreshes the grid and recomputes
            // whether Adicionar is enabled.
            searchLookUpEdit_Defeito.EditValueChanged += new EventHandler(searchLookUpEdit_EditValueChanged);
            searchLookUpEdit_Causa.EditValueChanged += new EventHandler(searchLookUpEdit_EditValueChanged);
            simpleButton_Adicionar.Click += new EventHandler(simpleButton_Adicionar_Click);
            simpleButton_Remover.Click += new EventHandler(simpleButton_Remover_Click);
            gridView_Causas.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_Defeitos_FocusedRowChanged);

            // Handlers are attached before the fields are initialised, so the lookup setup below
            // runs with events already wired.
            Inicializar_Campos();
        }

        /// <summary>
        /// Removes the link between the selected defect and the cause in the focused grid row.
        /// </summary>
        private void simpleButton_Remover_Click(object sender, EventArgs e)
        {
            String sNcon_Pkey = String.Empty;
            String sCadef_ID = String.Empty;

            // If no defect is selected, or no row is focused, the ToString call throws and the
            // click just returns without any message.
            try { sNcon_Pkey = searchLookUpEdit_Defeito.EditValue.ToString(); }
            catch { return; }

            try { sCadef_ID = gridView_Causas.GetRowCellValue(gridView_Causas.FocusedRowHandle, "dfcau_cadef_id").ToString(); }
            catch { return; }

            // Answering No aborts before any object is built or any database call is made.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção desta Causa da lista de causas deste Defeito?") == DialogResult.No) return;

            BriveVan.Objetos.clsNao_Conformidade objNao_Conformidade;
            BriveVan.Objetos.clsCausas_Defeito objCausas_Defeito;

            objNao_Conformidade = new BriveVan.Objetos.clsNao_Conformidade(BriveVan.Util.Sessao.Sessao_Atual, BriveVan.Util.Logon.String_Conexao);
            // The cause object only carries its ID here, which tells Remover_Causa on the defect
            // object which link to delete.
            objCausas_Defeito = new BriveVan.Objetos.clsCausas_Defeito(null);

            objCausas_Defeito.ID = sCadef_ID;

            objNao_Conformidade.ID = sNcon_Pkey;
            objNao_Conformidade.Remover_Causa(objCausas_Defeito);

            // Reloads from the database so the removed row disappears and focus moves to a
            // remaining row.
            Carregar_Grid(sNcon_Pkey);

            objNao_Conformidade = null;
        }

        private void gridView_Defeitos_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty,
            // so there is nothing to remove.
            if (e.FocusedRowHandle >= 0) simpleButton_Remover.Enabled = true;
            else simpleButton_Remover.Enabled = false;
        }

        private void simpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            // The button is only enabled when both lookups hold values, so both EditValue reads
            // rely on that state. A false result means the pair is already linked.
            if (!Adicionar_Causa(searchLookUpEdit_Defeito.EditValue.ToString(), searchLookUpEdit_Causa.EditValue.ToString()))
            {
                Util.Mensagem.Exibir_Aviso("Essa causa já foi relacionada neste Defeito.");
            }
            else
            {
                Carregar_Grid(searchLookUpEdit_Defeito.EditValue.ToString());
            }
        }

        private void searchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The grid depends only on the defect. Adicionar additionally needs a cause, so it is
            // enabled only when both are set.
            if (searchLookUpEdit_Defeito.EditValue != null)
            {
                Carregar_Grid(searchLookUpEdit_Defeito.EditValue.ToString());

                if (searchLookUpEdit_Causa.EditValue != null) simpleButton_Adicionar.Enabled = true;
                else simpleButton_Adicionar.Enabled = false;
            }
            else
            {
                // With no defect selected, the grid is unbound and adding is blocked.
                gridControl_Causas.DataSource = null;
                simpleButton_Adicionar.Enabled = false;
            }
        }

        private void barButtonItem_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Binds each lookup to a table where the SQL builds the shown text as "code - description"
        /// and the value member is the row key. The same connection serves both queries and is
        /// closed afterwards. Buttons start disabled until a selection is made.
        /// </summary>
        private void Inicializar_Campos()
        {
            CALTARIX.ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet ds = new DataSet();
            String sSql = "";

            //Carregar Defeitos
            sSql = "SELECT ncon_pkey, (ncon_codigo + ' - ' + ncon_desc) AS Defeito FROM Nao_Conformidades ORDER BY ncon_codigo";
            ds = objConexao.Carregar_DataSet(sSql);

            searchLookUpEdit_Defeito.Properties.NullText = "[Nenhum Defeito Selecionado]";
            searchLookUpEdit_Defeito.Properties.ShowClearButton = false;
            searchLookUpEdit_Defeito.Properties.DisplayMember = "Defeito";
            searchLookUpEdit_Defeito.Properties.ValueMember = "ncon_pkey";
            // The first table stays bound to the lookup even though ds is reassigned for the
            // second query.
            searchLookUpEdit_Defeito.Properties.DataSource = ds.Tables[0];


            //Carregar Causas
            sSql = "SELECT cadef_id, (cadef_codigo + ' - ' + cadef_descricao) AS Causa FROM EVRANO_Causas_Defeito ORDER BY cadef_codigo";
            ds = objConexao.Carregar_DataSet(sSql);

            searchLookUpEdit_Causa.Properties.NullText = "[Nenhuma Causa Selecionada]";
            searchLookUpEdit_Causa.Properties.ShowClearButton = false;
            searchLookUpEdit_Causa.Properties.DisplayMember = "Causa";
            searchLookUpEdit_Causa.Properties.ValueMember = "cadef_id";
            searchLookUpEdit_Causa.Properties.DataSource = ds.Tables[0];

            ds.Dispose();
            objConexao.Fechar();


            simpleButton_Adicionar.Enabled = false;
            simpleButton_Remover.Enabled = false;
            // The grid is read-only; links change only through the two buttons.
            gridView_Causas.OptionsBehavior.Editable = false;

            ribbon_Defeitos.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Defeitos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            barButtonItem_Fechar.ImageIndex = 2;
            barButtonItem_Fechar.LargeImageIndex = 2;

            simpleButton_Adicionar.Image = CALTARIX.Resources.Icones_16.Adicionar;
            simpleButton_Remover.Image = CALTARIX.Resources.Icones_16.Remover;
        }

        /// <summary>
        /// Runs the grid procedure with the defect key as a Char parameter and binds its first
        /// result table. The hidden dfcau_cadef_id column from this result is what Remover reads.
        /// </summary>
        private void Carregar_Grid(String sNcon_Pkey)
        {
            CALTARIX.ConexaoSqlClient objConexao;
            CALTARIX.Stored_Procedure objStored_Procedure;

            objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            objStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmCausas_por_Defeito_Grid");
            objStored_Procedure.Adicionar_Parametro("@dfcau_ncon_fkey", SqlDbType.Char, sNcon_Pkey, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            gridControl_Causas.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
        }

        /// <summary>
        /// Checks first and inserts only when the defect and cause are not yet related. Returns
        /// true only when a new link was created, and false for a duplicate, in which case nothing
        /// is written.
        /// </summary>
        private Boolean Adicionar_Causa(String sNcon_Pkey, String sCadef_ID)
        {
            BriveVan.Objetos.clsNao_Conformidade objNao_Conformidade;
            BriveVan.Objetos.clsCausas_Defeito objCausas_Defeito;

            objNao_Conformidade = new BriveVan.Objetos.clsNao_Conformidade(BriveVan.Util.Sessao.Sessao_Atual, BriveVan.Util.Logon.String_Conexao);
            objCausas_Defeito = new BriveVan.Objetos.clsCausas_Defeito(null);

            Boolean bRetorno = false;

            objNao_Conformidade.ID = sNcon_Pkey;
            objCausas_Defeito.ID = sCadef_ID;

            if (!objNao_Conformidade.Existe_Causa_Relacionada(objCausas_Defeito))
            {
                objNao_Conformidade.Relacionar_Causa(objCausas_Defeito);
                bRetorno = true;
            }
            else
            {
                bRetorno = false;
            }

            objCausas_Defeito = null;

            return bRetorno;
        }
    }
}
