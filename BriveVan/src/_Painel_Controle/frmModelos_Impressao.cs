/*
 * Lets the user keep, for each screen, the list of Crystal Reports templates offered in its print
 * menu, in menu order. Carregar reads every model through one stored procedure into myModelos and
 * fills the screens grid. Mostrar_Local then binds a copy holding only the focused screen's rows
 * to the models grid and refills its mode, rule and file combos. Cell edits, file swaps,
 * additions, moves and removals each go to the database in their own transaction and then trigger
 * a full reload that refocuses the affected model by ccrpt_id. myLocal and myModelos are the
 * shared state every handler reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan._Painel_Controle.Modelos_Impressao;
using static BriveVan._Painel_Controle.Modelos_Impressao.Locais_Impressao;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Util;

namespace BriveVan._Painel_Controle
{
    /// <summary>Tela de cadastro dos modelos de impressão (arquivos "<c>.rpt</c>") de cada tela
    /// que o sistema atende, na ordem em que aparecem no menu do botão Imprimir.</summary>
    public partial class frmModelos_Impressao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Filled only by Carregar. The models grid is bound to a filtered copy of it, so grid
        /// edits never change it directly.
        /// </summary>
        DataTable myModelos;                                    // Todos os modelos cadastrados.
        /// <summary>
        /// Rebuilt on every load. The screens grid stores each entry's position here in its Indice
        /// column.
        /// </summary>
        List<Local> myLocais = new List<Local>();               // Cada tela que o sistema atende com report.
        /// <summary>
        /// Null while no screen row is focused, and most handlers return early in that case.
        /// </summary>
        Local myLocal;                                          // A tela escolhida.
        /// <summary>
        /// Used as the start folder of the file dialog and to warn when a picked file lies outside
        /// it.
        /// </summary>
        string myPasta_Relatorios = string.Empty;               // Onde ficam guardados os arquivos "*.rpt".
        /// <summary>
        /// Set by Trocar_Arquivo around its own cell write, so the CellValueChanged handler does
        /// not save the same change a second time.
        /// </summary>
        bool myGravando;                                        // Não grava de novo a troca feita pelo próprio código.

        // Repositórios dos campos editáveis.
        RepositoryItemTextEdit myRepositorio_Nome = new RepositoryItemTextEdit();
        /// <summary>
        /// Refilled per screen with the file names of its Especiais. The Standard style lets the
        /// user also type a name that is not in the list.
        /// </summary>
        RepositoryItemComboBox myRepositorio_RPT = new RepositoryItemComboBox();
        RepositoryItemImageComboBox myRepositorio_Modo = new RepositoryItemImageComboBox();
        /// <summary>
        /// Refilled per screen by Mostrar_Local. Each item's value is the rule as stored text, such
        /// as "=|1".
        /// </summary>
        RepositoryItemImageComboBox myRepositorio_Habilitacao = new RepositoryItemImageComboBox();

        public frmModelos_Impressao()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Loading waits for Shown, so the form is already on screen when the stored procedure
            // runs.
            Shown += (s, e) => Carregar();
        }

        #region "Inicializar dos Componentes"

        /// <summary>
        /// Ajusta a tela, as grades e os editores e liga os eventos.
        /// As grades não ordenam ao clicar no cabeçalho, a ordem dos modelos é ajustada
        /// com os botões de subir e descer.
        /// </summary>
        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(svgImageCollection["print"]);

            // One attribute set serves both grids. It is applied read-only to the screens grid
            // first and then switched to editable for the models grid, so the order of the calls
            // below matters.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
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
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false,
            };

            gridView_Locais.CALTARIX_Ajustar_UI(objAtributos);
            // Carregar restores the chosen screen by setting a row handle equal to its position in
            // the bound table, which only holds while the grid cannot be re-sorted.
            gridView_Locais.OptionsCustomization.AllowSort = false;

            objAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            gridView_Modelos.CALTARIX_Ajustar_UI(objAtributos);
            // Mover, Ajustar_Botoes and the refocus loop treat row handle order as menu order,
            // which holds only while sorting is off.
            gridView_Modelos.OptionsCustomization.AllowSort = false;
            // ccrpt_id is not among these fields, so a row's key cannot be edited in place.
            gridView_Modelos.CALTARIX_Definir_Campos_Editaveis(
                "ccrpt_name_pt", "ccrpt_rpt", "ccrpt_print_mode", "Habilitacao", "ccrpt_begin_group");

            // 120 matches the length limit that Escolher_Arquivo enforces on picked file names.
            myRepositorio_Nome.MaxLength = 120;
            myRepositorio_RPT.MaxLength = 120;
            myRepositorio_RPT.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // Choosing a mode or a rule commits at once, which raises CellValueChanged and saves
            // without the user leaving the cell.
            myRepositorio_Modo.InplaceModeImmediatePostChanges =
            myRepositorio_Habilitacao.InplaceModeImmediatePostChanges = DevExpress.Utils.DefaultBoolean.True;
            gridControl_Modelos.RepositoryItems.AddRange(new RepositoryItem[] {
                myRepositorio_Nome, myRepositorio_RPT, myRepositorio_Modo, myRepositorio_Habilitacao });

            gridColumn_Nome.ColumnEdit = myRepositorio_Nome;
            gridColumn_RPT.ColumnEdit = myRepositorio_RPT;
            gridColumn_Modo.ColumnEdit = myRepositorio_Modo;
            gridColumn_Habilitacao.ColumnEdit = myRepositorio_Habilitacao;

            // Switching screens rebuilds the models grid with no model id to refocus.
            gridView_Locais.FocusedRowChanged += (s, e) => Mostrar_Local();
            gridView_Modelos.FocusedRowChanged += (s, e) => { Atualizar_Contrato(); Ajustar_Botoes(); };
            gridView_Modelos.ShowingEditor += (s, e) =>
                {
                    // Blocks in-place editing for the unsupported-models group and while no screen
                    // is chosen.
                    if (myLocal == null || myLocal.Sem_Suporte) e.Cancel = true;
                };
            gridView_Modelos.ValidatingEditor += (s, e) =>
                {
                    string sCampo = gridView_Modelos.FocusedColumn.FieldName;
                    // Only the name and the file are required. A blank or whitespace-only value
                    // keeps the editor open and shows the message below.
                    if ((sCampo == "ccrpt_name_pt" || sCampo == "ccrpt_rpt") &&
                        (e.Value == null || e.Value.ToString().Trim() == string.Empty))
                    {
                        e.Valid = false;
                        e.ErrorText = sCampo == "ccrpt_name_pt" ?
                            "Informe o nome que aparece no menu de impressão." : "Informe o arquivo do modelo.";
                    }
                };
            gridView_Modelos.CellValueChanging += (s, e) =>
                {
                    // A caixinha do separador grava na hora em que é marcada.
                    if (e.Column.FieldName == "ccrpt_begin_group")
                        gridView_Modelos.PostEditor();
                };
            gridView_Modelos.CellValueChanged += (s, e) =>
                {
                    // Negative handles are not data rows. myGravando marks a write made by
                    // Trocar_Arquivo, which saves on its own.
                    if (myGravando || e.RowHandle < 0) return;
                    DataRow drModelo = gridView_Modelos.GetDataRow(e.RowHandle);
                    // Each cell change saves the whole row, rebuilt from the grid's copy, and
                    // passes its id so focus returns to it after the reload.
                    if (drModelo != null) Gravar(new List<clsModelo_Impressao> { Montar(drModelo) }, Convert.ToInt32(drModelo["ccrpt_id"]));
                };

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Arquivo.Click += (s, e) => Trocar_Arquivo();
            simpleButton_Remover.Click += (s, e) => Remover();
            // -1 moves the focused model one place up in the menu, and 1 moves it one place down.
            simpleButton_Subir.Click += (s, e) => Mover(-1);
            simpleButton_Descer.Click += (s, e) => Mover(1);

            // Encerra a edição em curso antes de fechar a tela.
            FormClosing += (s, e) => gridView_Modelos.PostEditor();
        }
        #endregion

        #region "Carregar dos Registros"

        /// <summary>
        /// Lê os modelos do cadastro e monta a lista das telas. Ao recarregar, a tela
        /// escolhida continua escolhida.
        /// </summary>
        void Carregar(int iID_Foco = int.MinValue)
        {
            ConexaoSqlClient objBanco = null;
            DataTable dtLocais;
            int iFoco_Local;

            try
            {
                Trabalho.Iniciar(true);
                objBanco = new ConexaoSqlClient(Logon.String_Conexao);

                // One stored procedure returns the models of every screen; its first table becomes
                // myModelos.
                Stored_Procedure objSP = new Stored_Procedure("sp_frmModelos_Impressao_Carregar");
                objBanco.Carregar_Stored_Procedure(objSP);
                myModelos = objSP.Retorno_DataSet.Tables[0];

                // The parameter is looked up only while the folder is still empty, so later
                // reloads keep the value already read.
                if (myPasta_Relatorios == string.Empty)
                    myPasta_Relatorios = clsParametro.Pegar(objBanco, "REPORT_DIRECTORY", "").Valor.ToString().Trim();
            }
            catch (Exception ex) { Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); return; }
            finally { if (objBanco != null && objBanco.Estado_Conexao == ConnectionState.Open) objBanco.Fechar(); Trabalho.Descansar(); }

            // Modelos de classes que nenhuma tela atende ficam juntos em um local sem suporte.
            List<string> listClasses = Locais_Impressao.Listar().Select(l => l.Classe).ToList();
            // Rebuilt on each load, so the unsupported group is added or left out depending on the
            // current data.
            myLocais = new List<Local>(Locais_Impressao.Listar());
            if (myModelos.Rows.Cast<DataRow>().Any(r => !listClasses.Contains(r["ccrpt_class"].ToString())))
                myLocais.Add(Locais_Impressao.Criar_Sem_Suporte());

            // The chosen screen is remembered by name, because myLocais and the grid rows are
            // rebuilt below.
            string sLocal_Atual = myLocal == null ? string.Empty : myLocal.Nome;
            dtLocais = new DataTable();
            dtLocais.Columns.Add("Indice", typeof(int));
            dtLocais.Columns.Add("Nome", typeof(string));
            dtLocais.Columns.Add("Modelos", typeof(int));
            // Modelos counts the rows Linhas_Do_Local returns, so the unsupported group shows how
            // many models no screen handles.
            for (int i = 0; i < myLocais.Count; i++)
                dtLocais.Rows.Add(new object[] { i, myLocais[i].Nome, Linhas_Do_Local(myLocais[i]).Count });

            // FindIndex gives -1 on the first load or when the remembered screen is gone, and
            // Math.Max turns that into the first row.
            iFoco_Local = Math.Max(0, myLocais.FindIndex(l => l.Nome == sLocal_Atual));
            gridControl_Locais.DataSource = dtLocais;
            // If this raises FocusedRowChanged, Mostrar_Local runs once without a model id; the
            // explicit call below then runs with iID_Foco.
            gridView_Locais.FocusedRowHandle = iFoco_Local;
            Mostrar_Local(iID_Foco);
        }

        /// <summary>Os modelos do local, na ordem do menu.</summary>
        List<DataRow> Linhas_Do_Local(Local objLocal)
        {
            // A row belongs to the unsupported group when its class matches no listed screen, and
            // otherwise to the screen with the same class. Ties in ccrpt_order fall back to
            // ccrpt_id: orders 10, 10 and 20 with ids 7, 3 and 9 come out as ids 3, 7, 9.
            List<string> listClasses = Locais_Impressao.Listar().Select(l => l.Classe).ToList();
            return myModelos.Rows.Cast<DataRow>()
                    .Where(r => objLocal.Sem_Suporte ?
                        !listClasses.Contains(r["ccrpt_class"].ToString()) :
                        r["ccrpt_class"].ToString() == objLocal.Classe)
                    .OrderBy(r => Convert.ToInt32(r["ccrpt_order"]))
                    .ThenBy(r => Convert.ToInt32(r["ccrpt_id"]))
                    .ToList();
        }

        /// <summary>
        /// When iID_Foco is not int.MinValue, the row with that ccrpt_id is focused after binding.
        /// An id that is not found leaves the grid's default focus.
        /// </summary>
        void Mostrar_Local(int iID_Foco = int.MinValue)
        {
            DataRow drLocal = gridView_Locais.GetFocusedDataRow();
            // Indice maps the grid row back to its entry in myLocais.
            myLocal = drLocal == null ? null : myLocais[Convert.ToInt32(drLocal["Indice"])];

            // myModelos stays null until a load succeeds, so an early focus change only clears the
            // models grid, the text and the buttons.
            if (myLocal == null || myModelos == null)
            {
                gridControl_Modelos.DataSource = null;
                Atualizar_Contrato();
                Ajustar_Botoes();
                return;
            }

            List<DataRow> listLinhas = Linhas_Do_Local(myLocal);

            // O combo do modo traz os modos que a tela trata e também os que já estão no cadastro.
            myRepositorio_Modo.Items.Clear();
            foreach (KeyValuePair<clsModelo_Impressao.eModo, string> eModo in myLocal.Modos)
                myRepositorio_Modo.Items.Add(new ImageComboBoxItem(
                    clsModelo_Impressao.Descrever_Modo(eModo.Key), (int)eModo.Key, -1));
            // Stored modes that the screen does not handle are still listed, marked as such, so
            // those rows show a description instead of a bare number.
            foreach (int iModo in listLinhas.Select(r => Convert.ToInt32(r["ccrpt_print_mode"])).Distinct())
                if (!myLocal.Modos.ContainsKey((clsModelo_Impressao.eModo)iModo))
                    myRepositorio_Modo.Items.Add(new ImageComboBoxItem(
                        clsModelo_Impressao.Descrever_Modo((clsModelo_Impressao.eModo)iModo) + " (a tela não trata)", iModo, -1));

            // As regras mais comuns primeiro, depois as que já estão no cadastro.
            myRepositorio_Habilitacao.Items.Clear();
            // Rules are stored as symbol|count. Stored values that are not among the three
            // defaults are appended once each.
            List<string> listRegras = new List<string> { "=|1", ">=|1", ">|1" };
            listRegras.AddRange(listLinhas.Select(r => r["Habilitacao"].ToString())
                                          .Where(h => !listRegras.Contains(h)).Distinct().ToList());
            foreach (string sRegra in listRegras)
            {
                // For "=|1", part 0 is the symbol "=" and part 1 is the count 1.
                string[] arrRegra = sRegra.Split('|');
                myRepositorio_Habilitacao.Items.Add(new ImageComboBoxItem(
                    clsModelo_Impressao.Descrever_Habilitacao(arrRegra[0], Convert.ToInt32(arrRegra[1])),
                    sRegra, -1));
            }

            myRepositorio_RPT.Items.Clear();
            foreach (string sArquivo in myLocal.Especiais.Keys) myRepositorio_RPT.Items.Add(sArquivo);

            // A clone has the same columns but no rows. Importing only this screen's rows keeps
            // myModelos unchanged until the save and reload.
            DataTable dtModelos = myModelos.Clone();
            foreach (DataRow drModelo in listLinhas) dtModelos.ImportRow(drModelo);
            gridControl_Modelos.DataSource = dtModelos;

            // The loop scans row handles in display order, which is menu order because sorting is
            // off.
            if (iID_Foco != int.MinValue)
                for (int iLinha = 0; iLinha < gridView_Modelos.RowCount; iLinha++)
                    if (Convert.ToInt32(gridView_Modelos.GetRowCellValue(iLinha, "ccrpt_id")) == iID_Foco)
                    {
                        gridView_Modelos.FocusedRowHandle = iLinha;
                        break;
                    }

            Atualizar_Contrato();
            Ajustar_Botoes();
        }

        /// <summary>Mostra o que a tela passa ao modelo escolhido, conforme o modo.</summary>
        void Atualizar_Contrato()
        {
            if (myLocal == null) { memoEdit_Contrato.Text = string.Empty; return; }

            DataRow drModelo = gridView_Modelos.GetFocusedDataRow();
            // With no model focused, null is passed as the mode.
            memoEdit_Contrato.Text = myLocal.Descrever(drModelo == null ? (clsModelo_Impressao.eModo?)null :
                                                (clsModelo_Impressao.eModo)Convert.ToInt32(drModelo["ccrpt_print_mode"]));
        }

        void Ajustar_Botoes()
        {
            // The unsupported group stays read-only, but Remover only needs a screen and a model,
            // so models no screen handles can still be deleted.
            bool bEditavel = myLocal != null && !myLocal.Sem_Suporte;
            bool bModelo_Selecionado = gridView_Modelos.FocusedRowHandle >= 0;

            simpleButton_Adicionar.Enabled = bEditavel;
            simpleButton_Arquivo.Enabled = bEditavel && bModelo_Selecionado;
            simpleButton_Remover.Enabled = myLocal != null && bModelo_Selecionado;
            // Up is off on the first row and down on the last. With three rows, handle 0 allows
            // only down and handle 2 allows only up.
            simpleButton_Subir.Enabled = bEditavel && bModelo_Selecionado && gridView_Modelos.FocusedRowHandle > 0;
            simpleButton_Descer.Enabled = bEditavel && bModelo_Selecionado &&
                                          gridView_Modelos.FocusedRowHandle < gridView_Modelos.RowCount - 1;
        }
        #endregion

        #region "Rotinas dos Registros"

        /// <summary>Escolhe o arquivo "<c>*.rpt</c>" do modelo.
        /// Devolve só o nome do arquivo; a pasta vem do parâmetro REPORT_DIRECTORY.</summary>
        string Escolher_Arquivo()
        {
            using (OpenFileDialog oDialogo = new OpenFileDialog())
            {
                oDialogo.Title = "Arquivo do modelo de impressão";
                oDialogo.Filter = "Relatório do Crystal Reports (*.rpt)|*.rpt";
                if (myPasta_Relatorios != string.Empty && System.IO.Directory.Exists(myPasta_Relatorios))
                    oDialogo.InitialDirectory = myPasta_Relatorios;
                // Cancelling returns an empty string, which every caller treats as no change.
                if (oDialogo.ShowDialog(this) != DialogResult.OK) return string.Empty;

                string sArquivo = oDialogo.FileName;
                string sNome = System.IO.Path.GetFileName(sArquivo);

                // This is the same 120-character limit as the name and file editors.
                if (sNome.Length > 120)
                {
                    Mensagem.Exibir_Aviso($"O nome do arquivo tem {sNome.Length} caracteres e o limite é 120. Renomeie o arquivo e escolha de novo.");
                    return string.Empty;
                }

                // Fora da pasta dos modelos o cadastro grava, mas a impressão não acha o arquivo.
                string sPasta = System.IO.Path.GetDirectoryName(sArquivo).TrimEnd('\\', '/');
                // The folder match ignores case and a trailing separator, so C:\Rel\ and c:\rel
                // count as the same folder. A mismatch only warns and still returns the name.
                if (myPasta_Relatorios == string.Empty || !string.Equals(sPasta, myPasta_Relatorios.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
                    Mensagem.Exibir_Aviso($"O arquivo {sNome} está em {sPasta}, e o sistema procura os modelos só em {(myPasta_Relatorios == string.Empty ? "(parâmetro REPORT_DIRECTORY vazio)" : myPasta_Relatorios)}. O modelo será gravado, mas só imprime depois que o arquivo for copiado para lá.");

                return sNome;
            }
        }

        void Adicionar()
        {
            if (myLocal == null || myLocal.Sem_Suporte) return;
            // Commits any pending cell edit first, so its save runs before the new row is written.
            gridView_Modelos.PostEditor();

            string sArquivo = Escolher_Arquivo();
            if (sArquivo == string.Empty) return;

            // The order goes 10 past the highest: with orders 10, 20 and 35 the new model gets 45,
            // and an empty screen starts at 10.
            List<DataRow> listLinhas = Linhas_Do_Local(myLocal);

            // A new model is named after the file without its extension. It takes the screen's
            // first mode, the rule "=" with count 1, and no separator.
            clsModelo_Impressao objModelo = new clsModelo_Impressao(Sessao.Sessao_Atual)
            {
                Classe = myLocal.Classe,
                Nome = System.IO.Path.GetFileNameWithoutExtension(sArquivo),
                RPT = sArquivo,
                Modo = myLocal.Modos.Keys.First(),
                Habilita_Simbolo = "=",
                Habilita_Quantidade = 1,
                Ordem = listLinhas.Count == 0 ? 10 : listLinhas.Max(r => Convert.ToInt32(r["ccrpt_order"])) + 10,
                Separador_Antes = false,
            };
            // No focus id is passed, so Gravar focuses the id read back after the save and opens
            // the name editor on that row.
            Gravar(new List<clsModelo_Impressao> { objModelo }, int.MinValue, true);
        }

        void Trocar_Arquivo()
        {
            DataRow drModelo = gridView_Modelos.GetFocusedDataRow();
            // Changing the file needs a focused model on a supported screen.
            if (drModelo == null || myLocal == null || myLocal.Sem_Suporte) return;
            gridView_Modelos.PostEditor();

            string sArquivo = Escolher_Arquivo();
            if (sArquivo == string.Empty) return;
            // The focused row is fetched again after the dialog closes, and the change is dropped
            // if no row is focused.
            drModelo = gridView_Modelos.GetFocusedDataRow();
            if (drModelo == null) return;

            myGravando = true;
            try
            {
                gridView_Modelos.SetFocusedRowCellValue("ccrpt_rpt", sArquivo);
            }
            finally { myGravando = false; }

            // Saves once, with the row rebuilt from the copy that now holds the new file name.
            Gravar(new List<clsModelo_Impressao> { Montar(drModelo) }, Convert.ToInt32(drModelo["ccrpt_id"]));
        }

        void Remover()
        {
            DataRow drModelo = gridView_Modelos.GetFocusedDataRow();
            // Unlike the other edits, removal is allowed in the unsupported group.
            if (drModelo == null || myLocal == null) return;

            if (Mensagem.Exibir_Pergunta_Sim_Nao($"Remover o modelo \"{drModelo["ccrpt_name_pt"]}\" de {myLocal.Nome}? Ele sai do botão Imprimir da tela.") == DialogResult.No) return;

            ConexaoSqlClient objBanco = null;
            bool bTransacao = false;
            try
            {
                objBanco = new ConexaoSqlClient(Logon.String_Conexao);
                // Local_Nome and the event parameters go to Excluir inside this transaction; any
                // exception rolls it back.
                objBanco.Transacao_Begin();
                bTransacao = true;

                new clsModelo_Impressao(Sessao.Sessao_Atual, objBanco)
                {
                    ID = Convert.ToInt32(drModelo["ccrpt_id"]),
                    Local_Nome = myLocal.Nome,
                }.Excluir(new clsCALTARIX_Evento_Params_Simples(this.Name, ""));

                objBanco.Transacao_Commit(false);
                bTransacao = false;
            }
            catch (Exception ex) { if (bTransacao) objBanco.Transacao_Rollback(); Util.Erros.Processar_Erro(ex, null); }
            finally { if (objBanco != null && objBanco.Estado_Conexao == ConnectionState.Open) objBanco.Fechar(); }

            // Reloads with no model id whether or not the delete succeeded, so the grid matches
            // the database.
            Carregar();
        }

        /// <summary>
        /// Troca a linha com a vizinha e regrava a ordem de 10 em 10, só das que mudaram.
        /// </summary>
        void Mover(int iDirecao)
        {
            if (myLocal == null || myLocal.Sem_Suporte) return;
            gridView_Modelos.PostEditor();

            int iPosicao = gridView_Modelos.FocusedRowHandle;
            int iVizinho = iPosicao + iDirecao;
            // Does nothing with no focused row, or when the move would pass either end of the
            // list.
            if (iPosicao < 0 || iVizinho < 0 || iVizinho >= gridView_Modelos.RowCount) return;

            List<DataRow> listLinhas = new List<DataRow>();
            for (int iLinha = 0; iLinha < gridView_Modelos.RowCount; iLinha++)
                listLinhas.Add(gridView_Modelos.GetDataRow(iLinha));

            // After the swap, drTmp sits at the neighbour's position. Its id is passed as the
            // focus id, so the selection follows the moved model.
            DataRow drTmp = listLinhas[iPosicao];
            listLinhas[iPosicao] = listLinhas[iVizinho];
            listLinhas[iVizinho] = drTmp;

            List<clsModelo_Impressao> listModelos = new List<clsModelo_Impressao>();
            for (int iLinha = 0; iLinha < listLinhas.Count; iLinha++)
            {
                // Orders are renumbered 10, 20, 30 and only changed rows are saved. With A, B, C
                // at 10, 20, 30, moving B up gives B 10 and A 20, while C keeps 30 and is skipped.
                int iOrdem = (iLinha + 1) * 10;
                if (Convert.ToInt32(listLinhas[iLinha]["ccrpt_order"]) == iOrdem) continue;

                clsModelo_Impressao objModelo = Montar(listLinhas[iLinha]);
                objModelo.Ordem = iOrdem;
                listModelos.Add(objModelo);
            }
            // If every order already matches, the list is empty and Gravar returns without saving
            // or reloading.
            Gravar(listModelos, Convert.ToInt32(drTmp["ccrpt_id"]));
        }

        clsModelo_Impressao Montar(DataRow drModelo)
        {
            // Habilitacao is split the same way as the combo values: ">=|2" becomes the symbol
            // ">=" and the count 2.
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
                Separador_Antes = Convert.ToBoolean(drModelo["ccrpt_begin_group"]),
            };
        }

        /// <summary>
        /// All models are saved in one transaction, so a failure rolls back every one of them.
        /// </summary>
        void Gravar(List<clsModelo_Impressao> listModelos, int iID_Foco, bool bEditar_Nome = false)
        {
            if (listModelos.Count == 0 || myLocal == null) return;

            int iID = int.MinValue;
            ConexaoSqlClient objBanco = null;
            bool bTransacao = false;

            try
            {
                objBanco = new ConexaoSqlClient(Logon.String_Conexao);
                objBanco.Transacao_Begin();
                bTransacao = true;

                foreach (clsModelo_Impressao objModelo in listModelos)
                {
                    // A fresh object bound to this connection is filled from each model, adds the
                    // screen name, and is saved.
                    clsModelo_Impressao objBanco_ModIm = new clsModelo_Impressao(Sessao.Sessao_Atual, objBanco);
                    objBanco_ModIm.ID = objModelo.ID;
                    objBanco_ModIm.Classe = objModelo.Classe;
                    objBanco_ModIm.Local_Nome = myLocal.Nome;
                    objBanco_ModIm.Nome = objModelo.Nome;
                    objBanco_ModIm.RPT = objModelo.RPT;
                    objBanco_ModIm.Modo = objModelo.Modo;
                    objBanco_ModIm.Habilita_Simbolo = objModelo.Habilita_Simbolo;
                    objBanco_ModIm.Habilita_Quantidade = objModelo.Habilita_Quantidade;
                    objBanco_ModIm.Ordem = objModelo.Ordem;
                    objBanco_ModIm.Separador_Antes = objModelo.Separador_Antes;
                    objBanco_ModIm.Salvar(new clsCALTARIX_Evento_Params_Simples(this.Name, ""));

                    // Only the first saved model's id is kept, read back after Salvar.
                    if (iID == int.MinValue) iID = objBanco_ModIm.ID;
                }

                objBanco.Transacao_Commit(false);
                bTransacao = false;
            }
            catch (Exception ex)
            {
                if (bTransacao) objBanco.Transacao_Rollback();
                // After a failure, no saved id is refocused and the name editor is not opened.
                iID = int.MinValue;
                bEditar_Nome = false;
                Util.Erros.Processar_Erro(ex, null);
            }
            finally { if (objBanco != null && objBanco.Estado_Conexao == ConnectionState.Open) objBanco.Fechar(); }

            // An explicit focus id wins. Otherwise the saved id is used, as when adding a model.
            int iFoco = iID_Foco == int.MinValue ? iID : iID_Foco;

            // Recarrega depois que o evento da grade em curso terminar.
            BeginInvoke((Action)delegate()
            {
                Carregar(iFoco);
                // Opening the editor on the name column lets the user rename a just-added model
                // right away.
                if (bEditar_Nome && gridView_Modelos.FocusedRowHandle >= 0)
                {
                    gridView_Modelos.FocusedColumn = gridColumn_Nome;
                    gridView_Modelos.ShowEditor();
                }
            });
        }
        #endregion
    }
}
