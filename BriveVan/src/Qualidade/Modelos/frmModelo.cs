/*
 * Edits one model record: a number, a description, a list of cota rows with lower and upper
 * limits, and a list of media files. Load wires the event handlers and calls
 * Inicializar_Componentes, which builds the two in-memory DataTables and the letter table used for
 * new cota ids. Shown then fills those tables from the database through Carregar when ID is set.
 * The buttons and file drops change only these tables, and each change rebinds the table to its
 * grid. Salvar writes the model, then replaces its cotas and media with the grid rows inside one
 * transaction, and closes the form with OK on success.
 */
using CALTARIX;
using BriveVan.Objetos;
using static BriveVan.Util;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BriveVan.Qualidade.Modelos
{
    public partial class frmModelo : XtraForm
    {
        /// <summary>
        /// Both tables are created in Inicializar_Componentes, so they are null until Load has run;
        /// every handler that touches them runs after that point.
        /// </summary>
        DataTable myDt_Cotas;
        DataTable myDt_Midias;
        /// <summary>
        /// Adicionar_Midia compares these extensions without regard to case, so ".JPG" and ".jpg"
        /// are both accepted.
        /// </summary>
        string[] sArray_EXT_Permitidas = [".jpg", ".jpeg", ".bmp", ".png", ".gif", ".mp4", ".mpeg", ".mpg", ".avi", ".pdf"];

        /// <summary>
        /// A non-blank value makes Shown load the existing model. Salvar always passes this value
        /// to clsModelo, including when it is empty.
        /// </summary>
        string myID = string.Empty;
        public string ID { get { return myID; } set { myID = value; } }

        /// <summary>
        /// Maps 0..25 to "A".."Z". Inicializar_Componentes fills it, and
        /// SimpleButton_Adicionar_Click reads it to pick a new cota id.
        /// </summary>
        Dictionary<int, string> myDicionario_ID_Cotas = [];

        public frmModelo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here instead of in the constructor. Shown fires after Load, so
        /// Inicializar_Componentes has already created the tables by the time Carregar fills them.
        /// </summary>
        private void frmModelo_Load(object sender, EventArgs e)
        {
            this.Shown += FrmModelo_Shown;
            simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
            simpleButton_Remover.Click += SimpleButton_Remover_Click;

            simpleButton_Midia_Adicionar.Click += SimpleButton_Midia_Adicionar_Click;
            simpleButton_Midia_Remover.Click += SimpleButton_Midia_Remover_Click;
            simpleButton_Midia_Remover_Todos.Click += SimpleButton_Midia_Remover_Todos_Click;
            panelControl_Drag.DragEnter += PanelControl_Drag_DragEnter;
            panelControl_Drag.DragDrop += PanelControl_Drag_DragDrop;
            gridView_Midias.ShowingEditor += GridView_Midias_ShowingEditor;

            Inicializar_Componentes();
        }

        private void SimpleButton_Midia_Remover_Todos_Click(object? sender, EventArgs e)
        {
            // Answering No leaves the list untouched. Only the in-memory rows are cleared; the
            // stored media are replaced only when Salvar runs.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção de todas as mídias?") == DialogResult.No) return;

            myDt_Midias.Rows.Clear();
            gridControl_Midias.DataSource = myDt_Midias;
        }

        private void SimpleButton_Midia_Remover_Click(object? sender, EventArgs e)
        {
            // A negative handle means no data row has focus, for example when the grid is empty.
            if (gridView_Midias.FocusedRowHandle < 0)
            {
                Mensagem.Exibir_Aviso("Selecione uma cota primeiro.");
                return;
            }

            // The focused row's file name is the table's primary key, so Find returns exactly one
            // row or null.
            DataRow? dr_Midia = myDt_Midias.Rows.Find(gridView_Midias.GetFocusedRowCellValue("Arquivo").ToString());
            if (dr_Midia != null) myDt_Midias.Rows.Remove(dr_Midia);

            gridControl_Midias.DataSource = myDt_Midias;
        }

        private void SimpleButton_Midia_Adicionar_Click(object? sender, EventArgs e)
        {
            // The dialog offers only image types, while drag and drop through Adicionar_Midia also
            // accepts the video and PDF extensions from sArray_EXT_Permitidas.
            xtraOpenFileDialog_Abrir.Filter = "Arquivos de Imagem|*.bmp;*.jpg;*.jpeg;*.png;*.gif;";
            if (xtraOpenFileDialog_Abrir.ShowDialog() == DialogResult.OK) Adicionar_Midia(xtraOpenFileDialog_Abrir.FileName);
        }

        private void GridView_Midias_ShowingEditor(object? sender, CancelEventArgs e)
        {
            // Only the Grupo and Nome cells can be edited. Every other column cancels its editor,
            // which keeps the key and path columns as Adicionar_Midia or Carregar set them.
            var view = (GridView)sender;
            var sArrayLerAcoesEdicao = new List<string> { "Grupo", "Nome" };
            e.Cancel = !sArrayLerAcoesEdicao.Contains(view.FocusedColumn.FieldName.ToString());
        }

        private void PanelControl_Drag_DragEnter(object? sender, DragEventArgs e)
        {
            // When no file list is being dragged, the effect is not set, so the panel refuses the
            // drop and DragDrop is never raised for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        private void PanelControl_Drag_DragDrop(object? sender, DragEventArgs e)
        {
            // Each dropped path goes through the same extension check and duplicate check as a
            // file picked in the dialog. Unsupported files are skipped without any message.
            string[] sArquivos = (string[])e.Data.GetData(DataFormats.FileDrop);

            foreach (string sArquivo in sArquivos)
            {
                Adicionar_Midia(sArquivo);
            }
        }

        private void Adicionar_Midia(string sMidia)
        {
            // Both sides are upper-cased before comparing, while the EXT cell keeps the file's
            // original spelling.
            string sEXT = Path.GetExtension(sMidia).ToUpper();
            bool bValido = false;

            foreach (string ext in sArray_EXT_Permitidas)
            {
                if (ext.ToUpper() == sEXT)
                {
                    bValido = true;
                    break;
                }
            }

            // A file whose extension is not on the list, or whose name is already a key, adds
            // nothing and shows no message.
            if (bValido && myDt_Midias.Rows.Find(Path.GetFileName(sMidia)) == null)
            {
                var dr_Nova_Midia = myDt_Midias.NewRow();
                dr_Nova_Midia["Arquivo"] = Path.GetFileName(sMidia);
                dr_Nova_Midia["Grupo"] = "<SEM GRUPO>";
                dr_Nova_Midia["Nome"] = "<SEM NOME>";
                dr_Nova_Midia["EXT"] = Path.GetExtension(sMidia);
                dr_Nova_Midia["Caminho"] = Path.GetFullPath(sMidia);
                // An empty ID marks a media row that Carregar did not load from the database.
                dr_Nova_Midia["ID"] = string.Empty;
                // Because "Arquivo" is the primary key, a file with the same name as one already
                // listed is skipped, even if it comes from another folder.
                myDt_Midias.Rows.Add(dr_Nova_Midia);

                gridControl_Midias.DataSource = myDt_Midias;
            }


        }

        private void FrmModelo_Shown(object? sender, EventArgs e)
        {
            // If the ID is blank, the form stays empty so a new model can be entered.
            if (!string.IsNullOrWhiteSpace(myID)) Carregar();
        }

        private void SimpleButton_Remover_Click(object? sender, EventArgs e)
        {
            if (gridView_Cota.FocusedRowHandle < 0)
            {
                Mensagem.Exibir_Aviso("Selecione uma cota primeiro.");
                return;
            }

            // The id column is the cota table's primary key, so at most one row is removed.
            var myRow = myDt_Cotas.Rows.Find(gridView_Cota.GetFocusedRowCellValue("id").ToString());
            if (myRow != null) myDt_Cotas.Rows.Remove(myRow);

            gridControl_Cota.DataSource = myDt_Cotas;
        }

        private void SimpleButton_Adicionar_Click(object? sender, EventArgs e)
        {
            var myRow = myDt_Cotas.NewRow();

            try
            {
                // The id is a letter picked by the current row count: 0 rows gives "A", 3 rows
                // gives "D". From 26 rows on the key is missing, so the catch uses count + 1
                // instead, e.g. 26 rows gives "27". Ids already in use are skipped.
                int iIndice = myDt_Cotas.Rows.Count;
                // Example: rows "A" and "C" remain after "B" was removed, so the count is 2 and
                // the first try gives "C". That id is taken, so iIndice becomes 3, the next pass
                // gives "D", and the loop stops because "D" is free.
                do
                {
                    try
                    {
                        myRow["id"] = myDicionario_ID_Cotas[iIndice];
                    }
                    catch
                    {
                        myRow["id"] = (iIndice + 1).ToString();
                    }
                    iIndice++;
                }
                while (myDt_Cotas.Rows.Find(myRow["id"]) != null);
            }
            catch
            {
                // If the id search throws, the row falls back to count + 1 without checking
                // whether that id is free.
                myRow["id"] = (myDt_Cotas.Rows.Count + 1).ToString();
            }

            // New cotas start with both limits at zero until the user edits the cells.
            myRow["limite_inferior"] = 0;
            myRow["limite_superior"] = 0;
            myDt_Cotas.Rows.Add(myRow);

            gridControl_Cota.DataSource = myDt_Cotas;
        }

        private void Inicializar_Componentes()
        {
            // Registers Salvar and Fechar as the form's confirm and cancel actions, so those are
            // the only paths that close the form with a result.
            Guidelines.Ajustar_UI_Tela_Alreraa(this,
                Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                Guidelines.eTipo_Acao_Confirmacao.Salvar,
                Guidelines.eTipo_Acao_Desistencia.Fechar,
                Salvar, Fechar);

            var GridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True
            };

            // Both grids share one attribute set, so both are editable;
            // GridView_Midias_ShowingEditor then limits editing in the media grid.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Cota, GridView_Atributos);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Midias, GridView_Atributos);

            simpleButton_Adicionar.Image = CALTARIX.Resources.Icones_16.Adicionar;
            simpleButton_Remover.Image = CALTARIX.Resources.Icones_16.Remover;

            myDt_Cotas = Criar_DataSet_Cota();
            myDt_Midias = Criar_DataSet_Midia();

            xtraTabPage_Cotas.Image = CALTARIX.Resources.Icones_16.Merge;
            xtraTabPage_Midias.Image = CALTARIX.Resources.Icones_16.Objeto;

            // Number and description are the controls whose validation decides whether Salvar may
            // proceed.
            evranoCadastro_Validar.Setar_Form_Controlado(this);
            evranoCadastro_Validar.Adicionar_Controle_Validado(textEdit_Numero);
            evranoCadastro_Validar.Adicionar_Controle_Validado(textEdit_Descricao);
            evranoCadastro_Validar.Executar_Validar_Cadastro(false);

            int iContador = 0;
            // Character codes 65 to 90 are "A" to "Z", which gives the 26 entries mapped to keys 0
            // to 25.
            for (int i = 65; i < 91; i++)
            {
                myDicionario_ID_Cotas.Add(iContador, Convert.ToChar(i).ToString());
                iContador++;
            }
        }

        private DataTable Criar_DataSet_Cota()
        {
            var myDataTable = new DataTable();
            var myCol_ID = new DataColumn("id", typeof(string));
            myDataTable.Columns.Add(myCol_ID);
            // Making id the primary key lets Rows.Find look rows up by id, and Rows.Add rejects a
            // duplicate id.
            myDataTable.PrimaryKey = [myCol_ID];
            var myCol_Limite_Inferior = new DataColumn("limite_inferior", typeof(double));
            myDataTable.Columns.Add(myCol_Limite_Inferior);
            var myCol_Limite_Superior = new DataColumn("limite_superior", typeof(double));
            myDataTable.Columns.Add(myCol_Limite_Superior);
            return myDataTable;
        }

        private DataTable Criar_DataSet_Midia()
        {
            var myDataTable = new DataTable();
            var myCol_Arquivo = new DataColumn("Arquivo", typeof(string));
            myDataTable.Columns.Add(myCol_Arquivo);
            // The file name alone is the key, which is why Adicionar_Midia checks for duplicates
            // by name.
            myDataTable.PrimaryKey = [myCol_Arquivo];
            var myCol_Grupo = new DataColumn("Grupo", typeof(string));
            myDataTable.Columns.Add(myCol_Grupo);
            var myCol_Descricao = new DataColumn("Nome", typeof(string));
            myDataTable.Columns.Add(myCol_Descricao);
            var myCol_Extensao = new DataColumn("EXT", typeof(string));
            myDataTable.Columns.Add(myCol_Extensao);
            var myCol_Caminho = new DataColumn("Caminho", typeof(string));
            myDataTable.Columns.Add(myCol_Caminho);
            var myCol_ID = new DataColumn("ID", typeof(string));
            myDataTable.Columns.Add(myCol_ID);
            return myDataTable;
        }

        private void Carregar()
        {
            // Carregar uses a connection string with no transaction. The connection is closed
            // after the attempt whether or not the load succeeds.
            var myModelo = new clsModelo(Sessao.Sessao_Atual, Logon.String_Conexao);
            myModelo.ID = myID;
            if (myModelo.Carregar())
            {
                textEdit_Numero.Text = myModelo.Numero;
                textEdit_Descricao.Text = myModelo.Descricao;

                foreach (var myCota in myModelo.Cotas)
                {
                    var myRow = myDt_Cotas.NewRow();
                    myRow["id"] = myCota.ID;
                    myRow["limite_inferior"] = myCota.Limite_Inferior;
                    myRow["limite_superior"] = myCota.Limite_Superior;
                    myDt_Cotas.Rows.Add(myRow);
                }
                // Loaded rows are added through the same tables that the buttons edit, so later
                // removals and id picks see them.
                gridControl_Cota.DataSource = myDt_Cotas;

                foreach (var myMidia in myModelo.Midias)
                {
                    var myRow = myDt_Midias.NewRow();
                    myRow["Arquivo"] = myMidia.Arquivo_Nome;
                    myRow["Grupo"] = myMidia.Grupo;
                    myRow["Nome"] = myMidia.Descricao;
                    myRow["EXT"] = myMidia.Arquivo_Extensao;
                    myRow["Caminho"] = myMidia.Arquivo_Caminho;
                    myRow["ID"] = myMidia.ID;

                    myDt_Midias.Rows.Add(myRow);
                }
                gridControl_Midias.DataSource = myDt_Midias;

                // Validation runs again after the text boxes are filled, passing false just as
                // Inicializar_Componentes does.
                evranoCadastro_Validar.Executar_Validar_Cadastro(false);
            }
            myModelo.Conexao.Fechar();
            myModelo = null;
        }

        private void Salvar()
        {
            // Nothing is written unless validation passes with true.
            if (evranoCadastro_Validar.Executar_Validar_Cadastro(true))
            {
                Trabalho.Iniciar(true);

                var myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                var myModelo = new clsModelo(Sessao.Sessao_Atual, myConexao);
                myModelo.ID = myID;
                myModelo.Numero = textEdit_Numero.Text.Trim();
                myModelo.Descricao = textEdit_Descricao.Text.Trim();

                try
                {
                    // All of the writes below share this connection and transaction, so a failure
                    // at any step rolls back the model, its cotas and its media together.
                    myConexao.Transacao_Begin();

                    // Salva O Modelo
                    myModelo.Salvar();

                    // Salva as Cotas
                    myModelo.Resetar_Cotas();
                    // The stored cotas are reset and then rebuilt from every grid row, so a cota
                    // removed from the grid is gone after the commit.
                    for (int i = 0; i <= gridView_Cota.DataRowCount - 1; i++)
                    {
                        var myCota = new clsModelo_Cota(Sessao.Sessao_Atual, myConexao);
                        // Each child points to the model by the ID that myModelo holds after its
                        // Salvar call.
                        myCota.Modelo = new clsModelo(null) { ID = myModelo.ID };
                        myCota.ID = gridView_Cota.GetRowCellValue(i, "id").ToString();
                        // The grid cells hold doubles, and they are converted to decimal here for
                        // clsModelo_Cota.
                        myCota.Limite_Inferior = Convert.ToDecimal(gridView_Cota.GetRowCellValue(i, "limite_inferior"));
                        myCota.Limite_Superior = Convert.ToDecimal(gridView_Cota.GetRowCellValue(i, "limite_superior"));
                        myCota.Inserir();
                    }

                    // Salva as Mídias
                    myModelo.Resetar_Midias();
                    for (int i = 0; i <= gridView_Midias.DataRowCount - 1; i++)
                    {
                        // Each media row is rebuilt from its full path in Caminho, so rows loaded
                        // by Carregar rely on the stored Arquivo_Caminho.
                        var myMidia = new clsModelo_Midia(Sessao.Sessao_Atual, myConexao, gridView_Midias.GetRowCellValue(i, "Caminho").ToString());
                        myMidia.Modelo = new clsModelo(null) { ID = myModelo.ID };
                        myMidia.Grupo = gridView_Midias.GetRowCellValue(i, "Grupo").ToString();
                        myMidia.Descricao = gridView_Midias.GetRowCellValue(i, "Nome").ToString();
                        myMidia.Inserir();
                    }

                    myConexao.Transacao_Commit(false);
                    Trabalho.Descansar();

                    // Setting OK before Close lets the caller tell a save apart from Fechar, which
                    // sets Cancel.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // After a rollback, the form stays open with the user's edits intact, so the
                    // save can be retried.
                    myConexao.Transacao_Rollback();
                    Trabalho.Descansar();
                    Erros.Processar_Erro(ex, null);
                }

            }
        }

        private void Fechar()
        {
            // Closes without writing anything; edits made in the grids are discarded.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
