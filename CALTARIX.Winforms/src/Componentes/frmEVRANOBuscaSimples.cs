/*
 * Modal search dialog over one database table. Before showing it, the caller sets Conexao, Tabela,
 * Campo_Filtrado and Campo_Chave, and optionally Complemento_WHERE and Tipo_BestFit. Pressing
 * Enter in the search box or clicking Buscar builds a SELECT with a prefix LIKE on Campo_Filtrado
 * and loads the result into the grid. Double-clicking a row, pressing Enter on it or clicking
 * Fechar stores that row's key in Chave_Localizadas and closes with OK. Escape in the search box,
 * or a row without a key, closes with Cancel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using EVRANO;
using static EVRANO.Funcoes.BancoDados;

namespace CALTARIX.Winforms.Componentes
{
    public partial class frmEVRANOBuscaSimples : XtraForm
    {
        // internal variables
        private string myTabela = string.Empty;
        private string myCampo_Filtrado = string.Empty;
        private string myCampo_Chave = string.Empty;
        private string myComplemento_WHERE = string.Empty;
        private string myCampo_Ordenacao = string.Empty;
        private ConexaoSqlClient myConexao = null;
        /// <summary>
        /// After an OK close this holds exactly one key. Chave_Localizadas returns this same list
        /// instance.
        /// </summary>
        private List<string> myChaves_Localizadas = new List<string>();
        private Util.eTipo_BestFit myTipo_BestFit = Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;

        #region Properties
        public Util.eTipo_BestFit Tipo_BestFit { set => myTipo_BestFit = value; }

        public List<string> Chave_Localizadas
        {
            get
            {
                return myChaves_Localizadas;
            }
        }

        public ConexaoSqlClient Conexao { set => myConexao = value; }
        /// <summary>
        /// The value is trimmed, so a null assignment throws. The key column named here is read
        /// from the grid rows and always added to the SELECT.
        /// </summary>
        public string Campo_Chave { set => myCampo_Chave = value.Trim(); }
        public string Campo_Filtrado { get => myCampo_Filtrado; set => myCampo_Filtrado = value.Trim(); }
        public string Tabela { get => myTabela; set => myTabela = value.Trim(); }
        public string Complemento_WHERE { get => myComplemento_WHERE; set => myComplemento_WHERE = value.Trim(); }
        public string Campo_Ordenacao { get => myCampo_Ordenacao; set => myCampo_Ordenacao = value.Trim(); }
        #endregion

        public frmEVRANOBuscaSimples()
        {
            InitializeComponent();

            // Each time the form becomes active, focus goes back to the search box so the user can
            // type straight away.
            this.Activated += frmEVRANOCadastro_Buscar_Activated;
            simpleButton_Buscar.Click += simpleButton_Buscar_Click;
            textEdit_Buscar.KeyPress += textEdit_Buscar_KeyPress;
            textEdit_Buscar.KeyDown += textEdit_Buscar_KeyDown;
            gridControl_Buscar.KeyDown += gridControl_Buscar_KeyDown;
            gridView_Buscar.KeyDown += gridView_Buscar_KeyDown;
            gridView_Buscar.DoubleClick += gridView_Buscar_DoubleClick;
            simpleButton_Fechar.Click += simpleButton_Fechar_Click;

            simpleButton_Buscar.Image = Resources.Icones_16.Buscar;
            simpleButton_Fechar.Image = Resources.Icones_16.Fechar;

            // The label starts by showing a count of 0 until the first search runs.
            labelControl_Registros.Text = string.Format(Idiomas.Idioma.CALTARIXPesistencia_Simples_Registros_Localizados, "0");
        }

        private void frmEVRANOCadastro_Buscar_Activated(object sender, EventArgs e)
        {
            textEdit_Buscar.Focus();
        }

        /// <summary>
        /// Closes only when the focused row has a non-empty key. A missing cell value makes
        /// ToString throw, which is caught and treated as empty. The actual result handling is
        /// delegated to the Fechar handler.
        /// </summary>
        private void Localizar()
        {
            if (gridView_Buscar.FocusedRowHandle < 0)
                return;

            string mySelecionado = string.Empty;
            try
            {
                mySelecionado = gridView_Buscar.GetRowCellValue(gridView_Buscar.FocusedRowHandle, myCampo_Chave).ToString();
            }
            catch { mySelecionado = string.Empty; }

            if (mySelecionado != string.Empty)
                simpleButton_Fechar_Click(null, null);
        }

        private void gridView_Buscar_DoubleClick(object sender, EventArgs e)
        {
            Localizar();
        }

        private void gridView_Buscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13) // ENTER
            {
                Localizar();
            }
        }

        /// <summary>
        /// With no focused row, the form just closes, and a modal form closed this way reports
        /// Cancel.
        /// </summary>
        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            if (gridView_Buscar.FocusedRowHandle < 0)
            {
                this.Close();
                return;
            }

            string mySelecionado = string.Empty;
            try
            {
                mySelecionado = gridView_Buscar.GetRowCellValue(gridView_Buscar.FocusedRowHandle, myCampo_Chave).ToString();
            }
            catch { mySelecionado = string.Empty; }

            if (mySelecionado != string.Empty)
            {
                // Clearing first keeps the list at a single key even if the dialog instance is
                // reused.
                myChaves_Localizadas.Clear();
                myChaves_Localizadas.Add(mySelecionado);

                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            this.Close();
        }

        private void gridControl_Buscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape inside the grid only returns focus to the search box. The dialog is closed
            // only by Escape pressed in the search box itself.
            if (e.KeyValue == 27) // ESC
            {
                textEdit_Buscar.Focus();
                return;
            }
        }

        private void textEdit_Buscar_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves from the search box into the results grid for keyboard
            // selection.
            if (e.KeyValue == 40) // DOWN
            {
                gridView_Buscar.Focus();
                return;
            }
            else if (e.KeyValue == 27) // ESC
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

        }

        private void textEdit_Buscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is handled in KeyPress rather than KeyDown, which only handles Down and
            // Escape.
            if (e.KeyChar == (char)13) // ENTER
            {
                Localizar_Registros();
            }
        }

        private void simpleButton_Buscar_Click(object sender, EventArgs e)
        {
            Localizar_Registros();
        }

        /// <summary>
        /// Builds and runs the query. For example, with visible columns A and B, Campo_Chave ID,
        /// Tabela T and Campo_Filtrado NOME, the SQL is "SELECT A, B, ID FROM T WHERE NOME LIKE
        /// '&lt;text&gt;%' ORDER BY T.A". Here &lt;text&gt; is the search box content after
        /// Pegar_Acento_Inteligente_WHERE_SQL and quote doubling.
        /// </summary>
        private void Localizar_Registros()
        {
            panelControl_Ocupado.Visible = true;
            // DoEvents lets the busy panel paint before the query blocks the UI thread.
            Application.DoEvents(); // Precisa para exibir 

            StringBuilder myStrSql = new StringBuilder();
            string myStrBusca = EVRANO.Funcoes.BancoDados.Sql.Pegar_Acento_Inteligente_WHERE_SQL(textEdit_Buscar.Text.Trim());
            DataSet myDts = new DataSet();

            myStrSql.AppendFormat("SELECT ");

            foreach (GridColumn myColumn in gridView_Buscar.Columns)
            {
                if (myColumn.Visible)
                    myStrSql.AppendFormat("{0}, ", myColumn.FieldName);
            }

            // The key column goes last without a trailing comma, which closes the column list that
            // the loop above left with one.
            myStrSql.AppendFormat("{0} ", myCampo_Chave);
            myStrSql.AppendFormat("FROM {0} ", myTabela);
            // The trailing % makes this a prefix match: rows whose filtered field starts with the
            // processed search text.
            myStrSql.AppendFormat("WHERE {0} LIKE '{1}%' ", myCampo_Filtrado, (myStrBusca ?? string.Empty).Replace("'", "''"));

            // The extra condition is appended exactly as given, joined with AND.
            if (!string.IsNullOrWhiteSpace(myComplemento_WHERE))
                myStrSql.AppendFormat("AND {0} ", myComplemento_WHERE);

            // Ordering uses the first grid column, qualified with the table name, whether or not
            // that column is visible.
            myStrSql.AppendFormat("ORDER BY {0}.{1} ", myTabela, gridView_Buscar.Columns[0].FieldName);

            try
            {
                // On failure the busy panel is hidden, the message is shown, and the grid keeps
                // the previous results.
                myDts = myConexao.Carregar_DataSet(myStrSql.ToString());
            }
            catch (Exception ex)
            {
                panelControl_Ocupado.Visible = false;
                MessageBox.Show(ex.Message);
                return;
            }

            gridControl_Buscar.DataSource = myDts.Tables[0];
            // Column widths are fitted only as Tipo_BestFit requests. The default does no fitting.
            if (myTipo_BestFit == Util.eTipo_BestFit.BestFit_Primeiro_Campo)
                gridView_Buscar.Columns[0].BestFit();
            else if (myTipo_BestFit == Util.eTipo_BestFit.BestFit_Todos_Campos)
                gridView_Buscar.BestFitColumns();

            // The count shown is the number of rows the query returned.
            labelControl_Registros.Text = string.Format(Idiomas.Idioma.CALTARIXPesistencia_Simples_Registros_Localizados, myDts.Tables[0].Rows.Count.ToString());

            panelControl_Ocupado.Visible = false;
        }
    }
}
