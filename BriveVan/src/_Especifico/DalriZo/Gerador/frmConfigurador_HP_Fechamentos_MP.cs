/*
 * Links "fechamentos" from the available list (HP_Tipo_Fechamento) to one product by inserting and
 * deleting rows in HP_MP_Tipo_Fechamento. The constructor fills the available grid and wires the
 * handlers, but Carregar must run next: it sets the product key every query uses, fills the
 * assigned grid and shows or hides the optional price column and the price ribbon. Add and remove
 * write to the database and then reload the assigned grid through one stored procedure. A cell
 * edit in the assigned grid is saved at once with an UPDATE, and values placed into SQL text pass
 * through Sql_Texto and Sql_Numero.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using CALTARIX;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    public partial class frmConfigurador_HP_Fechamentos_MP : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Empty until Carregar sets it, so any add, remove or edit before that call works with an
        /// empty product key.
        /// </summary>
        private string myProd_Pkey = string.Empty;

        public frmConfigurador_HP_Fechamentos_MP()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it changes the grids and the column created
            // there.
            Inicializar_Componentes();

            simpleButton_Add.Click += SimpleButton_Add_Click;
            simpleButton_Remover.Click += SimpleButton_Remover_Click;
            // A double-click uses the same handler as the button, so it acts on whichever row is
            // focused.
            gridControl_Origem.DoubleClick += (s, e) => SimpleButton_Add_Click(s, e);
            gridControl_Destino.DoubleClick += (s, e) => SimpleButton_Remover_Click(s, e);

            // The price form gets the product key and the fechamento id of the focused assigned
            // row, and it is shown modally.
            barButtonItem_Precos.ItemClick += (s, e) =>
            {
                if (gridView_Destino.FocusedRowHandle < 0) return;
                string sHpfch_id = gridView_Destino.GetFocusedRowCellValue("hpmptf_hpfch_id").ToString();
                frmConfigurador_HP_Fechamentos_MP_Preco frm = new frmConfigurador_HP_Fechamentos_MP_Preco();
                frm.Carregar(myProd_Pkey, sHpfch_id);
                frm.ShowDialog();
            };

            // Each committed cell edit updates only the edited column of the row that matches the
            // product key and fechamento id, and the value is always written as numeric.
            gridView_Destino.CellValueChanged += (s, e) =>
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                SQLEdit sql = new SQLEdit();
                // For key A'1 and id 7, the clause becomes WHERE hpmptf_prod_fkey = 'A''1' AND
                // hpmptf_hpfch_id = 7.
                sql.Edit("HP_MP_Tipo_Fechamento", string.Format("WHERE hpmptf_prod_fkey = '{0}' AND hpmptf_hpfch_id = {1}", Sql_Texto(myProd_Pkey), Sql_Numero(gridView_Destino.GetRowCellValue(e.RowHandle, "hpmptf_hpfch_id"))), SQLEdit.eType.Update);
                sql.Fd(e.Column.FieldName, e.Value, SQLEdit.eSQLEdit_DataType.Numerico);
                sql.CreateSQL();
                objConexao.Executar_Sql(sql.SQL);
                objConexao.Fechar();
            };
        }

        private static string Sql_Texto(string sValor)
        {
            // Doubling each single quote keeps the value inside its quoted literal, and null
            // becomes an empty string.
            return (sValor ?? string.Empty).Replace("'", "''");
        }

        private static string Sql_Numero(object oValor)
        {
            long lValor;
            // When TryParse fails, lValor stays 0, so "12" gives "12" while "12a", an empty string
            // or null all give "0".
            long.TryParse(Convert.ToString(oValor), out lValor);
            return lValor.ToString();
        }

        private void SimpleButton_Remover_Click(object sender, EventArgs e)
        {
            if (gridView_Destino.FocusedRowHandle < 0) return;
            gridControl_Destino.CALTARIX_Trabalho_Iniciar();
            Remover_Item(gridView_Destino.GetFocusedRowCellValue("hpmptf_hpfch_id").ToString());
            gridControl_Destino.CALTARIX_Trabalho_Descansar();
        }

        private void SimpleButton_Add_Click(object sender, EventArgs e)
        {
            if (gridView_Origem.FocusedRowHandle < 0) return;
            gridControl_Destino.CALTARIX_Trabalho_Iniciar();
            Adicionar_Item(gridView_Origem.GetFocusedRowCellValue("hpfch_id").ToString());
            gridControl_Destino.CALTARIX_Trabalho_Descansar();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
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
                Exibir_Painel_Busca = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Origem, objAtributos);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Destino, objAtributos);

            // This is set after the shared attributes, which set Editavel to False, so only the
            // assigned view is editable again, and only in the two named columns.
            gridView_Destino.OptionsBehavior.Editable = true;
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Destino, new string[] { "hpmptf_adicao_comprimento", "hpmptf_preco_adicional_mm_largura" });

            // Hidden by default, and Carregar shows it only when its flag is true.
            gridColumn_Preco_Adicional_Largura.Visible = false;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Loaded once, sorted by sigla and not filtered by what is already assigned, so the
            // same fechamento can be added more than once.
            DataSet oDs = objConexao.Carregar_DataSet("SELECT * FROM HP_Tipo_Fechamento ORDER BY hpfch_sigla");
            objConexao.Fechar();
            gridControl_Origem.DataSource = oDs.Tables[0];
        }

        private void Adicionar_Item(string sHpfch_id)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            SQLEdit objSQLEdit = new SQLEdit();
            // A new link starts with both the length addition and the width price at 0, and the
            // user then edits them in the assigned grid.
            objSQLEdit.AddNew("HP_MP_Tipo_Fechamento");
            objSQLEdit.Fd("hpmptf_prod_fkey", myProd_Pkey, SQLEdit.eSQLEdit_DataType.Texto);
            objSQLEdit.Fd("hpmptf_hpfch_id", sHpfch_id, SQLEdit.eSQLEdit_DataType.Numerico);
            objSQLEdit.Fd("hpmptf_adicao_comprimento", 0, SQLEdit.eSQLEdit_DataType.Numerico);
            objSQLEdit.Fd("hpmptf_preco_adicional_mm_largura", 0, SQLEdit.eSQLEdit_DataType.Numerico);
            objSQLEdit.CreateSQL();
            objConexao.Executar_Sql(objSQLEdit.SQL);
            // Reloads on the same open connection before it is closed, so the grid shows the new
            // row.
            Carregar_Destino(objConexao);
            objConexao.Fechar();
        }

        private void Remover_Item(string hpfch_id)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            objConexao.Transacao_Begin();
            // Grampo rows that point to the link are deleted first, in the same transaction as the
            // link itself, so both deletions commit together.
            objConexao.Executar_Sql("DELETE FROM HP_MP_Tipo_Fechamento_Grampo WHERE hptfgr_hpmptf_id IN (SELECT hpmptf_id FROM HP_MP_Tipo_Fechamento WHERE hpmptf_prod_fkey = '" + Sql_Texto(myProd_Pkey) + "' AND hpmptf_hpfch_id = " + Sql_Numero(hpfch_id) + ")");
            objConexao.Executar_Sql("DELETE FROM HP_MP_Tipo_Fechamento WHERE hpmptf_prod_fkey = '" + Sql_Texto(myProd_Pkey) + "' AND hpmptf_hpfch_id = " + Sql_Numero(hpfch_id));
            objConexao.Transacao_Commit();
            Carregar_Destino(objConexao);
            objConexao.Fechar();
        }

        public void Carregar(string sProd_Pkey, bool bHabilitar_Preco_Adicional_Largura, bool bHabilitar_Precos_Perfil)
        {
            myProd_Pkey = sProd_Pkey;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            textEdit_MP.Text = objConexao.Pegar_Campo("SELECT RTRIM(LTRIM(prod_bar__code)) + ' - ' + prod_desc FROM Product WHERE prod_pkey = '" + Sql_Texto(sProd_Pkey) + "'").ToString();
            Carregar_Destino(objConexao);
            objConexao.Fechar();

            if (bHabilitar_Preco_Adicional_Largura)
            {
                gridColumn_Preco_Adicional_Largura.Visible = true;
                // An index past the other visible columns (0 to 3) places this column last.
                gridColumn_Preco_Adicional_Largura.VisibleIndex = 5;
            }
            else
                gridColumn_Preco_Adicional_Largura.Visible = false;

            // Hiding the layout item hides the whole price ribbon, including the Preço button.
            if (!bHabilitar_Precos_Perfil)
                layoutControlItem_Preco.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            else
                layoutControlItem_Preco.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        private void Carregar_Destino(ConexaoSqlClient objConexao)
        {
            // The caller owns the connection and closes it, and the first table of the result
            // replaces the assigned grid's data.
            Stored_Procedure objProcedure = new Stored_Procedure("sp_HP_frmConfigurador_HP_Fechamentos_MP_Carregar_Destino");
            objProcedure.Adicionar_Parametro("@hpmptf_prod_fkey", System.Data.SqlDbType.Char, myProd_Pkey);
            objConexao.Carregar_Stored_Procedure(objProcedure);
            gridControl_Destino.DataSource = objProcedure.Retorno_DataSet.Tables[0];
        }
    }
}
