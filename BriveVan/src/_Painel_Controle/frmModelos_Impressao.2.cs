/*
 * Loads the print-model rows through a stored procedure, groups them by the screen class they
 * belong to, and lets the user edit, add, change the file of, remove and reorder the models of one
 * screen. The left grid lists the screens from Locais_Impressao, plus the entry from
 * Locais_Impressao.Criar_Sem_Suporte when some row's ccrpt_class matches none of them. Focusing a
 * screen rebuilds the mode, rule and file editors and binds a copy of that screen's rows to the
 * right grid. Each cell edit and button action builds clsModelo_Impressao objects, and Gravar
 * saves them in one transaction and then reloads through Carregar, refocusing a row by its
 * ccrpt_id. The myGravando flag lets code write a cell without triggering a second save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CALTARIX;

using BriveVan._Painel_Controle.Modelos_Impressao;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using static BriveVan.Util;

namespace BriveVan._Painel_Controle
{
    /// <summary>
    /// Tela de cadastro dos modelos de impressão: quais modelos aparecem no
    /// botão "Imprimir" de cada tela, em qual ordem, com qual regra de
    /// habilitação, e o que cada um recebe.
    /// </summary>
    public partial class frmModelos_Impressao : XtraForm
    {
        /// <summary>
        /// Holds every screen's rows as loaded. The right grid binds to a per-screen copy built in
        /// Mostrar_Local, so grid edits reach this table only through a save and the reload that
        /// follows it.
        /// </summary>
        private DataTable myModelos = null;
        /// <summary>
        /// The Indice column of each left-grid row is its position in this list, so Carregar
        /// rebuilds the list and that table together.
        /// </summary>
        private List<Locais_Impressao.Local> myLocais = new List<Locais_Impressao.Local>();
        /// <summary>
        /// Null when the left grid has no focused row; most actions return early on null or when
        /// Sem_Suporte is set.
        /// </summary>
        private Locais_Impressao.Local myLocal = null;

        /// <summary>
        /// Read from the REPORT_DIRECTORY parameter while it is still empty. When it stays empty,
        /// Escolher_Arquivo warns for every file chosen.
        /// </summary>
        private string myPasta_Relatorios = string.Empty;
        /// <summary>
        /// Set while code writes a cell itself, so the CellValueChanged handler skips its automatic
        /// save and the caller saves once.
        /// </summary>
        private bool myGravando = false;

        /// <summary>
        /// In-place editors for the editable model columns; Mostrar_Local refills the item lists of
        /// the mode, rule and file editors for each screen.
        /// </summary>
        private RepositoryItemTextEdit myRepositorio_Nome = new RepositoryItemTextEdit();
        private RepositoryItemComboBox myRepositorio_RPT = new RepositoryItemComboBox();
        private RepositoryItemImageComboBox myRepositorio_Modo = new RepositoryItemImageComboBox();
        private RepositoryItemImageComboBox myRepositorio_Habilitacao = new RepositoryItemImageComboBox();

        public frmModelos_Impressao()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Loading waits for Shown, so the first database call happens after the form is
            // displayed rather than inside the constructor.
            Shown += (s, e) => Carregar();
        }

        #region Inicialização

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16();

            this.CALTARIX_Ajustar_Icone(this.svgImageCollection["print"]);

            // One attribute set serves both grids; only Editavel changes between the two calls, so
            // the model grid looks the same but accepts edits.
            ExtGridView.GridView_Atributos A = new ExtGridView.GridView_Atributos();
            A.Editavel = DevExpress.Utils.DefaultBoolean.False;
            A.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            A.Quebrar_Linha_Row = false;
            A.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            A.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            A.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            A.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            A.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            A.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            A.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            A.Exibir_Checkbox_Selecao = false;
            A.Exibir_Foco_Na_Selecao = true;
            A.Exibir_Painel_Busca = false;
            A.Permitir_Filtrar_Coluna = false;

            gridView_Locais.CALTARIX_Ajustar_UI(A);
            gridView_Locais.OptionsCustomization.AllowSort = false;

            A.Editavel = DevExpress.Utils.DefaultBoolean.True;
            gridView_Modelos.CALTARIX_Ajustar_UI(A);
            // Mover renumbers ccrpt_order from the visible row sequence, so a user sort would
            // write the sorted sequence as the new menu order.
            gridView_Modelos.OptionsCustomization.AllowSort = false;

            // ccrpt_order is not in this list; the order changes only through Subir and Descer.
            gridView_Modelos.CALTARIX_Definir_Campos_Editaveis(new string[]
                                                                {
                                                                    "ccrpt_name_pt", "ccrpt_rpt", "ccrpt_print_mode",
                                                                    "Habilitacao", "ccrpt_begin_group"
                                                                });

            // Matches the check in Escolher_Arquivo, which refuses file names longer than 120
            // characters.
            myRepositorio_Nome.MaxLength = 120;
            myRepositorio_RPT.MaxLength = 120;
            // The Standard style lets the user type any file name as well as pick one of the
            // screen's Especiais keys.
            myRepositorio_RPT.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

            // A pick in the mode or rule combo is posted at once, so CellValueChanged fires and
            // the row is saved without leaving the cell.
            myRepositorio_Modo.InplaceModeImmediatePostChanges = DevExpress.Utils.DefaultBoolean.True;
            myRepositorio_Habilitacao.InplaceModeImmediatePostChanges = DevExpress.Utils.DefaultBoolean.True;

            gridControl_Modelos.RepositoryItems.AddRange(new RepositoryItem[] { myRepositorio_Nome, myRepositorio_RPT, myRepositorio_Modo, myRepositorio_Habilitacao });

            gridColumn_Nome.ColumnEdit = myRepositorio_Nome;
            gridColumn_RPT.ColumnEdit = myRepositorio_RPT;
            gridColumn_Modo.ColumnEdit = myRepositorio_Modo;
            gridColumn_Habilitacao.ColumnEdit = myRepositorio_Habilitacao;

            gridView_Locais.FocusedRowChanged += (s, e) => Mostrar_Local();
            gridView_Modelos.FocusedRowChanged += (s, e) =>
            {
                Atualizar_Contrato();
                Ajustar_Botoes();
            };

            // Edits are refused with no screen focused or on the Sem_Suporte entry; rows there can
            // only be removed.
            gridView_Modelos.ShowingEditor += (s, e) =>
            {
                if (myLocal == null || myLocal.Sem_Suporte)
                    e.Cancel = true;
            };

            // An empty or all-blank name or file keeps the editor open with the message shown; no
            // other column is checked here.
            gridView_Modelos.ValidatingEditor += (s, e) =>
            {
                string sCampo = gridView_Modelos.FocusedColumn.FieldName;

                if ((sCampo == "ccrpt_name_pt" || sCampo == "ccrpt_rpt") && (e.Value == null || e.Value.ToString().Trim() == string.Empty))
                {
                    e.Valid = false;
                    e.ErrorText = sCampo == "ccrpt_name_pt"
                                        ? "Informe o nome que aparece no menu de impressão."
                                        : "Informe o arquivo do modelo.";
                }
            };

            // Posting the checkbox while it toggles makes CellValueChanged save the row on the
            // click, not when the cell loses focus.
            gridView_Modelos.CellValueChanging += (s, e) =>
            {
                if (e.Column.FieldName == "ccrpt_begin_group")
                    gridView_Modelos.PostEditor();
            };

            // Each committed cell edit saves its whole row at once and refocuses it by ccrpt_id
            // after the reload. Negative row handles have no data row and are skipped.
            gridView_Modelos.CellValueChanged += (s, e) =>
            {
                if (myGravando || e.RowHandle < 0)
                    return;

                DataRow drModelo = gridView_Modelos.GetDataRow(e.RowHandle);

                if (drModelo != null)
                    Gravar(new List<clsModelo_Impressao> { Montar(drModelo) }, Convert.ToInt32(drModelo["ccrpt_id"]));
            };

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Arquivo.Click += (s, e) => Trocar_Arquivo();
            simpleButton_Remover.Click += (s, e) => Remover();
            simpleButton_Subir.Click += (s, e) => Mover(-1);
            simpleButton_Descer.Click += (s, e) => Mover(1);

            FormClosing += (s, e) => gridView_Modelos.PostEditor();
        }

        #endregion

        #region Carga e montagem

        /// <summary>
        /// Carrega do banco os modelos cadastrados e monta a lista de telas,
        /// mantendo a tela que estava focada.
        /// </summary>
        private void Carregar(int iID_Foco = int.MinValue)
        {
            // iID_Foco is the ccrpt_id to focus after loading; int.MinValue means no model row is
            // chosen. A load failure shows the error and returns before the screen list is
            // rebuilt.
            ConexaoSqlClient objBanco = null;

            try
            {
                Trabalho.Iniciar(true);

                objBanco = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure objPesquisa = new Stored_Procedure("sp_frmModelos_Impressao_Carregar");

                objBanco.Carregar_Stored_Procedure(objPesquisa);

                // Only the first table of the result is used; it carries the rows of every screen
                // at once.
                myModelos = objPesquisa.Retorno_DataSet.Tables[0];

                // The folder parameter is fetched on the same connection, and not again once it
                // holds a value.
                if (myPasta_Relatorios == string.Empty)
                    myPasta_Relatorios = clsParametro.Pegar(objBanco, "REPORT_DIRECTORY").Valor.ToString().Trim();
            }
            catch (Exception objException)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(objException);
                return;
            }
            finally
            {
                if (objBanco != null && objBanco.Estado_Conexao == ConnectionState.Open)
                    objBanco.Fechar();
                Trabalho.Descansar();
            }

            // A row counts as unsupported when its ccrpt_class is none of these classes.
            List<string> listClasses = Locais_Impressao.Listar().Select(l => l.Classe).ToList();

            myLocais = new List<Locais_Impressao.Local>(Locais_Impressao.Listar());

            // The extra entry exists only while at least one row is unsupported, so it is no
            // longer listed after its last row is removed.
            if (myModelos.Rows.Cast<DataRow>().Any(r => !listClasses.Contains(r["ccrpt_class"].ToString())))
                myLocais.Add(Locais_Impressao.Criar_Sem_Suporte());

            // The previous screen is found again by name because the list is rebuilt. When the
            // name is gone, FindIndex gives -1 and Math.Max moves focus to row 0.
            string sLocal_Atual = myLocal == null ? string.Empty : myLocal.Nome;

            DataTable dtLocais = new DataTable();
            dtLocais.Columns.Add("Indice", typeof(int));
            dtLocais.Columns.Add("Nome", typeof(string));
            dtLocais.Columns.Add("Modelos", typeof(int));

            // Indice is stored so Mostrar_Local can map a left-grid row back to its Local, since
            // the grid holds only the name and the row count.
            for (int i = 0; i < myLocais.Count; i++)
                dtLocais.Rows.Add(i, myLocais[i].Nome, Linhas_Do_Local(myLocais[i]).Count);

            int iIndice = Math.Max(0, myLocais.FindIndex(l => l.Nome == sLocal_Atual));

            gridControl_Locais.DataSource = dtLocais;
            gridView_Locais.FocusedRowHandle = iIndice;

            // Called directly because setting the same focused handle need not raise
            // FocusedRowChanged, and only this call passes iID_Foco.
            Mostrar_Local(iID_Foco);
        }

        /// <summary>
        /// As linhas que pertencem a uma tela, na ordem do menu. Em "Sem suporte"
        /// entram as linhas cujo ccrpt_class não bate com nenhum local cadastrado.
        /// </summary>
        private List<DataRow> Linhas_Do_Local(Locais_Impressao.Local objLocal)
        {
            // Needs myModelos loaded. Ties in ccrpt_order are broken by ccrpt_id, so orders 10,
            // 10, 20 with ids 7, 3, 5 come out as ids 3, 7, 5.
            List<string> listClasses = Locais_Impressao.Listar().Select(l => l.Classe).ToList();

            return myModelos.Rows.Cast<DataRow>()
                                 .Where(r => objLocal.Sem_Suporte
                                                ? !listClasses.Contains(r["ccrpt_class"].ToString())
                                                : r["ccrpt_class"].ToString() == objLocal.Classe)
                                 .OrderBy(r => Convert.ToInt32(r["ccrpt_order"]))
                                 .ThenBy(r => Convert.ToInt32(r["ccrpt_id"]))
                                 .ToList();
        }

        private void Mostrar_Local(int iID_Foco = int.MinValue)
        {
            DataRow drLocal = gridView_Locais.GetFocusedDataRow();

            // drLocal is null when the left grid is empty; Indice then leads back to the matching
            // entry of myLocais.
            myLocal = drLocal == null ? null : myLocais[Convert.ToInt32(drLocal["Indice"])];

            if (myLocal == null || myModelos == null)
            {
                gridControl_Modelos.DataSource = null;
                Atualizar_Contrato();
                Ajustar_Botoes();
                return;
            }

            List<DataRow> listLinhas = Linhas_Do_Local(myLocal);

            // The screen's own modes come first. Stored modes the screen does not declare are
            // appended with a note, so the combo can still show each row's value.
            myRepositorio_Modo.Items.Clear();

            foreach (KeyValuePair<clsModelo_Impressao.eModo, string> objPar in myLocal.Modos)
                myRepositorio_Modo.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(clsModelo_Impressao.Descrever_Modo(objPar.Key), (int)objPar.Key, -1));

            // Modos gravados no banco que a tela não trata continuam aparecendo
            foreach (int iModo in listLinhas.Select(r => Convert.ToInt32(r["ccrpt_print_mode"])).Distinct())
            {
                if (!myLocal.Modos.ContainsKey((clsModelo_Impressao.eModo)iModo))
                    myRepositorio_Modo.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(clsModelo_Impressao.Descrever_Modo((clsModelo_Impressao.eModo)iModo) + " (a tela não trata)", iModo, -1));
            }

            myRepositorio_Habilitacao.Items.Clear();

            // Each rule is a symbol, '|', and an integer quantity; the loop below and Montar read
            // both parts.
            List<string> listRegras = new List<string> { "=|1", ">=|1", ">|1" };

            // Regras gravadas no banco que o seletor não conhece continuam aparecendo e sendo guardadas
            listRegras.AddRange(listLinhas.Select(r => r["Habilitacao"].ToString()).Where(h => !listRegras.Contains(h)).Distinct().ToList());

            foreach (string sRegra in listRegras)
            {
                // For example ">=|1" gives ">=" and 1 for the caption, while the whole string
                // stays the item value, which is what the Habilitacao column holds.
                string[] arrPartes = sRegra.Split('|');

                myRepositorio_Habilitacao.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(clsModelo_Impressao.Descrever_Habilitacao(arrPartes[0], Convert.ToInt32(arrPartes[1])), sRegra, -1));
            }

            myRepositorio_RPT.Items.Clear();

            // Only the screen's Especiais keys are offered; other names can still be typed.
            foreach (string sArquivo in myLocal.Especiais.Keys)
                myRepositorio_RPT.Items.Add(sArquivo);

            // Clone copies only the columns; ImportRow then copies each row, so the grid edits a
            // separate table.
            DataTable dtLocal = myModelos.Clone();

            foreach (DataRow dr in listLinhas)
                dtLocal.ImportRow(dr);

            gridControl_Modelos.DataSource = dtLocal;

            // Focus moves to the row whose ccrpt_id matches, searched by row handle; when none
            // matches, focus stays where the grid puts it.
            if (iID_Foco != int.MinValue)
            {
                for (int i = 0; i < gridView_Modelos.RowCount; i++)
                {
                    if (Convert.ToInt32(gridView_Modelos.GetRowCellValue(i, "ccrpt_id")) == iID_Foco)
                    {
                        gridView_Modelos.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            Atualizar_Contrato();
            Ajustar_Botoes();
        }

        /// <summary>
        /// Mostra o que chega no modelo da tela selecionada, no modo da linha focada.
        /// </summary>
        private void Atualizar_Contrato()
        {
            if (myLocal == null)
                memoEdit_Contrato.Text = string.Empty;
            else
            {
                DataRow drModelo = gridView_Modelos.GetFocusedDataRow();

                // With no focused row a null mode is passed, so Descrever gets the screen without
                // a mode.
                memoEdit_Contrato.Text = myLocal.Descrever(drModelo == null ? (clsModelo_Impressao.eModo?)null : (clsModelo_Impressao.eModo)Convert.ToInt32(drModelo["ccrpt_print_mode"]));
            }
        }

        private void Ajustar_Botoes()
        {
            // Remover is the only action allowed on the Sem_Suporte entry.
            bool bLocal_Com_Suporte = myLocal != null && !myLocal.Sem_Suporte;
            bool bLinha_Focada = gridView_Modelos.FocusedRowHandle >= 0;

            simpleButton_Adicionar.Enabled = bLocal_Com_Suporte;
            simpleButton_Arquivo.Enabled = bLocal_Com_Suporte && bLinha_Focada;
            simpleButton_Remover.Enabled = myLocal != null && bLinha_Focada;
            // Subir is off on the first row and Descer on the last; with three rows and focus on
            // handle 2, Descer is off because 2 < 2 is false.
            simpleButton_Subir.Enabled = bLocal_Com_Suporte && bLinha_Focada && gridView_Modelos.FocusedRowHandle > 0;
            simpleButton_Descer.Enabled = bLocal_Com_Suporte && bLinha_Focada && gridView_Modelos.FocusedRowHandle < gridView_Modelos.RowCount - 1;
        }

        #endregion

        #region Ações

        /// <summary>Escolhe o arquivo do modelo, abrindo na pasta onde os .rpt ficam.</summary>
        private string Escolher_Arquivo()
        {
            // Returns the bare file name without its folder, or an empty string when the dialog is
            // cancelled or the name is too long; callers stop on empty.
            string sArquivo;

            using (OpenFileDialog objDialogo = new OpenFileDialog())
            {
                objDialogo.Title = "Arquivo do modelo de impressão";
                objDialogo.Filter = "Relatório do Crystal Reports (*.rpt)|*.rpt";

                if (myPasta_Relatorios != string.Empty && Directory.Exists(myPasta_Relatorios))
                    objDialogo.InitialDirectory = myPasta_Relatorios;

                if (objDialogo.ShowDialog(this) != DialogResult.OK)
                    return string.Empty;

                sArquivo = objDialogo.FileName;
            }

            string sNome = Path.GetFileName(sArquivo);

            if (sNome.Length > 120)
            {
                Mensagem.Exibir_Aviso("O nome do arquivo tem " + sNome.Length + " caracteres e o limite é 120. Renomeie o arquivo e escolha de novo.");
                return string.Empty;
            }

            // Trailing separators are trimmed on both sides and the comparison ignores case, so
            // "...\Relatorios\" and "...\relatorios" match.
            string sPasta = Path.GetDirectoryName(sArquivo).TrimEnd('\\', '/');

            // A file outside the folder is still accepted after the warning, since only its name
            // is returned.
            if (myPasta_Relatorios == string.Empty || !string.Equals(sPasta, myPasta_Relatorios.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
            {
                Mensagem.Exibir_Aviso("O arquivo " + sNome + " está em " + sPasta + ", e o sistema procura os modelos só em " + (myPasta_Relatorios == string.Empty ? "(parâmetro REPORT_DIRECTORY vazio)" : myPasta_Relatorios) + ". O modelo será gravado, mas só imprime depois que o arquivo for copiado para lá.");
            }

            return sNome;
        }

        private void Adicionar()
        {
            if (myLocal == null || myLocal.Sem_Suporte)
                return;

            // Commits a pending cell edit first, so it is saved before the new row causes a
            // reload.
            gridView_Modelos.PostEditor();

            string sArquivo = Escolher_Arquivo();

            if (sArquivo == string.Empty)
                return;

            // Read before the new row exists, so the maximum below covers only the rows already
            // stored.
            List<DataRow> listLinhas = Linhas_Do_Local(myLocal);

            clsModelo_Impressao objModelo = new clsModelo_Impressao(Sessao.Sessao_Atual);

            objModelo.Classe = myLocal.Classe;
            objModelo.Nome = Path.GetFileNameWithoutExtension(sArquivo);
            objModelo.RPT = sArquivo;
            // First requires the screen to declare at least one mode.
            objModelo.Modo = myLocal.Modos.Keys.First();
            objModelo.Habilita_Simbolo = "=";
            objModelo.Habilita_Quantidade = 1;
            // Ten past the highest current order, or 10 on an empty screen; orders 10, 20, 35 give
            // 45.
            objModelo.Ordem = listLinhas.Count == 0 ? 10 : listLinhas.Max(r => Convert.ToInt32(r["ccrpt_order"])) + 10;
            objModelo.Separador_Antes = false;

            // int.MinValue lets Gravar focus the ID the save returns, and true opens the name
            // editor on that row.
            Gravar(new List<clsModelo_Impressao> { objModelo }, int.MinValue, true);
        }

        private void Trocar_Arquivo()
        {
            DataRow drModelo = gridView_Modelos.GetFocusedDataRow();

            if (drModelo == null || myLocal == null || myLocal.Sem_Suporte)
                return;

            gridView_Modelos.PostEditor();

            string sArquivo = Escolher_Arquivo();

            if (sArquivo == string.Empty)
                return;

            // The focused row is read again, since a reload during the dialog replaces the grid table.
            drModelo = gridView_Modelos.GetFocusedDataRow();

            if (drModelo == null)
                return;

            // Writing the cell with myGravando set avoids a save from CellValueChanged; the single
            // save below reads the row with its new file name.
            myGravando = true;

            try
            {
                gridView_Modelos.SetFocusedRowCellValue("ccrpt_rpt", sArquivo);
            }
            finally
            {
                myGravando = false;
            }

            Gravar(new List<clsModelo_Impressao> { Montar(drModelo) }, Convert.ToInt32(drModelo["ccrpt_id"]));
        }

        private void Remover()
        {
            DataRow drModelo = gridView_Modelos.GetFocusedDataRow();

            if (drModelo == null || myLocal == null)
                return;

            // Nothing is deleted when the user answers No.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Remover o modelo \"" + drModelo["ccrpt_name_pt"] + "\" de " + myLocal.Nome + "? Ele sai do botão Imprimir da tela.") == DialogResult.No)
                return;

            ConexaoSqlClient objBanco = null;
            bool bTransacao_Iniciada = false;

            try
            {
                objBanco = new ConexaoSqlClient(Logon.String_Conexao);

                // Rollback runs only once Transacao_Begin has succeeded, as tracked by
                // bTransacao_Iniciada.
                objBanco.Transacao_Begin();
                bTransacao_Iniciada = true;

                clsModelo_Impressao objModelo = new clsModelo_Impressao(Sessao.Sessao_Atual, objBanco);

                objModelo.ID = Convert.ToInt32(drModelo["ccrpt_id"]);
                // The screen name is passed along with the ID of the row to delete.
                objModelo.Local_Nome = myLocal.Nome;

                objModelo.Excluir(new clsCALTARIX_Evento_Params_Simples(Name, ""));

                objBanco.Transacao_Commit(false);
                bTransacao_Iniciada = false;
            }
            catch (Exception objException)
            {
                if (bTransacao_Iniciada)
                    objBanco.Transacao_Rollback();
                Erros.Processar_Erro(objException);
            }
            finally
            {
                if (objBanco != null && objBanco.Estado_Conexao == ConnectionState.Open)
                    objBanco.Fechar();
            }

            // Reloads even after a failed delete, so the grids show what the database holds; no
            // model row is refocused.
            Carregar();
        }

        /// <summary>
        /// Sobe ou desce a linha focada e renumera a ordem da tela, na sequência que
        /// o usuário vê, em passos de 10. Só as linhas cuja ordem mudou são gravadas.
        /// </summary>
        private void Mover(int iDirecao)
        {
            if (myLocal == null || myLocal.Sem_Suporte)
                return;

            gridView_Modelos.PostEditor();

            // Row handles equal visible positions because sorting is off.
            int iAtual = gridView_Modelos.FocusedRowHandle;
            int iDestino = iAtual + iDirecao;

            if (iAtual < 0 || iDestino < 0 || iDestino >= gridView_Modelos.RowCount)
                return;

            // Rows A(10), B(20), C(30) with C focused and direction -1 become A, C, B; the targets
            // are 10, 20, 30, so A is skipped and only C (to 20) and B (to 30) are saved.
            List<DataRow> listLinhas = new List<DataRow>();

            for (int i = 0; i < gridView_Modelos.RowCount; i++)
                listLinhas.Add(gridView_Modelos.GetDataRow(i));

            DataRow drAnterior = listLinhas[iAtual];

            listLinhas[iAtual] = listLinhas[iDestino];
            listLinhas[iDestino] = drAnterior;

            List<clsModelo_Impressao> listLinhasAlteradas = new List<clsModelo_Impressao>();

            for (int i = 0; i < listLinhas.Count; i++)
            {
                // Irregular stored orders such as 10, 10, 45 are all normalised to steps of 10 on
                // the first move, which may save more than the two swapped rows.
                int iOrdemCorreta = (i + 1) * 10;

                if (Convert.ToInt32(listLinhas[i]["ccrpt_order"]) == iOrdemCorreta)
                    continue;

                clsModelo_Impressao objModelo = Montar(listLinhas[i]);

                objModelo.Ordem = iOrdemCorreta;

                listLinhasAlteradas.Add(objModelo);
            }

            // drAnterior is the row that had focus, so focus follows it to its new position after
            // the reload.
            Gravar(listLinhasAlteradas, Convert.ToInt32(drAnterior["ccrpt_id"]));
        }

        /// <summary>
        /// Rebuilds a model object from a grid row; the combined Habilitacao value is split back
        /// into symbol and quantity.
        /// </summary>
        private clsModelo_Impressao Montar(DataRow drModelo)
        {
            string[] arrHabilitacao = drModelo["Habilitacao"].ToString().Split('|');

            return new clsModelo_Impressao(Sessao.Sessao_Atual)
            {
                ID = Convert.ToInt32(drModelo["ccrpt_id"]),
                Classe = drModelo["ccrpt_class"].ToString(),
                Nome = drModelo["ccrpt_name_pt"].ToString(),
                RPT = drModelo["ccrpt_rpt"].ToString(),
                Modo = (clsModelo_Impressao.eModo)Convert.ToInt32(drModelo["ccrpt_print_mode"]),
                Habilita_Simbolo = arrHabilitacao[0],
                Habilita_Quantidade = Convert.ToInt32(arrHabilitacao[1]),
                Ordem = Convert.ToInt32(drModelo["ccrpt_order"]),
                Separador_Antes = Convert.ToBoolean(drModelo["ccrpt_begin_group"])
            };
        }

        /// <summary>
        /// Grava várias linhas numa transação só e recarrega. Quando pedido, o campo
        /// do nome da linha gravada já fica em edição, pronto para o usuário corrigir.
        /// </summary>
        private void Gravar(List<clsModelo_Impressao> listModelos, int iID_Foco, bool bEditar_Nome = false)
        {
            // An empty list or no focused screen returns without saving or reloading.
            if (listModelos.Count == 0 || myLocal == null)
                return;

            int iID_Salvo = int.MinValue;
            ConexaoSqlClient objBanco = null;
            bool bTransacao_Iniciada = false;

            try
            {
                objBanco = new ConexaoSqlClient(Logon.String_Conexao);

                objBanco.Transacao_Begin();
                bTransacao_Iniciada = true;

                // Each object is copied into a new one bound to the open connection, so every save
                // shares one transaction; Local_Nome comes from the focused screen.
                foreach (clsModelo_Impressao objModeloTela in listModelos)
                {
                    clsModelo_Impressao objModelo = new clsModelo_Impressao(Sessao.Sessao_Atual, objBanco);

                    objModelo.ID = objModeloTela.ID;
                    objModelo.Classe = objModeloTela.Classe;
                    objModelo.Local_Nome = myLocal.Nome;
                    objModelo.Nome = objModeloTela.Nome;
                    objModelo.RPT = objModeloTela.RPT;
                    objModelo.Modo = objModeloTela.Modo;
                    objModelo.Habilita_Simbolo = objModeloTela.Habilita_Simbolo;
                    objModelo.Habilita_Quantidade = objModeloTela.Habilita_Quantidade;
                    objModelo.Ordem = objModeloTela.Ordem;
                    objModelo.Separador_Antes = objModeloTela.Separador_Antes;

                    objModelo.Salvar(new clsCALTARIX_Evento_Params_Simples(Name, ""));

                    // Keeps the value of objModelo.ID read after the first Salvar, used for focus
                    // when no ID was passed.
                    if (iID_Salvo == int.MinValue)
                        iID_Salvo = objModelo.ID;
                }

                objBanco.Transacao_Commit(false);
                bTransacao_Iniciada = false;
            }
            catch (Exception objException)
            {
                if (bTransacao_Iniciada)
                    objBanco.Transacao_Rollback();
                // After a failure nothing is focused by saved ID and the name editor is not
                // opened; the reload still runs.
                iID_Salvo = int.MinValue;
                bEditar_Nome = false;
                Erros.Processar_Erro(objException);
            }
            finally
            {
                if (objBanco != null && objBanco.Estado_Conexao == ConnectionState.Open)
                    objBanco.Fechar();
            }

            // A passed ID wins; otherwise the first saved ID is used.
            int iFoco = iID_Foco == int.MinValue ? iID_Salvo : iID_Foco;

            // BeginInvoke runs the reload after the current grid event returns, rather than
            // rebinding the grid while the edit that caused the save is still under way.
            BeginInvoke((Action)(() =>
            {
                Carregar(iFoco);

                // Opens the name editor only when the refocus found a row.
                if (bEditar_Nome && gridView_Modelos.FocusedRowHandle >= 0)
                {
                    gridView_Modelos.FocusedColumn = gridColumn_Nome;
                    gridView_Modelos.ShowEditor();
                }
            }));
        }

        #endregion
    }
}
