/*
 * Manages the storage hosts in an upper grid and the contracts of the focused host in a lower
 * grid. The constructor loads no data; both grids stay empty until the owner calls Atualizar.
 * Atualizar reads the hosts through clsHost_Storage and restores focus by cahost_id. It and every
 * focus change then run Gerenciar_Ribbon and Carregar_Contratos, so the buttons and the contract
 * grid follow the focused host. A contract cell edit is saved at once by Gravar_Subpasta, which
 * patches the contract row and the host's Contratos count in place; Excluir reads that count. Novo
 * and Alterar reread only when the editor returns a host id, and Testar runs its connection check
 * off the UI thread.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos.Backup;
using ValroZa.FTP;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Util;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Global.GlobalUtil;
using Mensagem = Util.Mensagem;

namespace ValroZa.Administracao
{
    /// <summary>
    /// Cadastro dos hosts FTP, FTPS, SFTP e S3. Traz junto os contratos de cada host, com a
    /// subpasta e as bases de cada contrato, que se gravam no detalhe.
    /// </summary>
    public class uscAdministracao_Hosts : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Container for designer components. Dispose releases it when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Hosts;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Testar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Hosts;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Cadastro;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Conexao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Lista;
        private DevExpress.XtraGrid.GridControl gridControl_Hosts;
        /// <summary>
        /// The master view. Its focused DataRow is the host that Carregar_Contratos,
        /// Gravar_Subpasta, Testar and Excluir act on.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Hosts;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servidor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pasta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exibir_Storage;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contratos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Alterado_Por;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Alteracao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pasta_Clientes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Backup;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Hosts;
        private DevExpress.XtraEditors.GroupControl groupControl_Contratos;
        private DevExpress.XtraGrid.GridControl gridControl_Contratos;
        /// <summary>
        /// The detail view. Its data source is the DataTable built by Carregar_Contratos, or null
        /// when no host is focused or the read fails.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Contratos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Subpasta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bases;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pasta_Destino;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contrato_Alterado_Por;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contrato_Alteracao;

        #region "Construtor"

        /// <summary>
        /// Styles both grids, makes three contract fields editable, and wires the grid and ribbon
        /// events. No data is read here.
        /// </summary>
        public uscAdministracao_Hosts()
        {
            InitializeComponent();

            // The host grid is read-only and shows focus on the selected row, since that row
            // drives the detail grid and the buttons.
            GridView_Atributos crlGrid_Atributos = new GridView_Atributos();

            crlGrid_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            crlGrid_Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            crlGrid_Atributos.Quebrar_Linha_Row = false;
            crlGrid_Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            crlGrid_Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            crlGrid_Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            crlGrid_Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            crlGrid_Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            crlGrid_Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            crlGrid_Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            crlGrid_Atributos.Exibir_Checkbox_Selecao = false;
            crlGrid_Atributos.Exibir_Foco_Na_Selecao = true;
            crlGrid_Atributos.Exibir_Painel_Busca = true;

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Hosts, crlGrid_Atributos);

            GridView_Atributos crlGrid_Contratos_Atributos = new GridView_Atributos();

            // Editing is enabled for the whole view, but the call to
            // CALTARIX_Definir_Campos_Editaveis below limits it to three field names.
            crlGrid_Contratos_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            crlGrid_Contratos_Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            crlGrid_Contratos_Atributos.Quebrar_Linha_Row = false;
            crlGrid_Contratos_Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            crlGrid_Contratos_Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            crlGrid_Contratos_Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            crlGrid_Contratos_Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            crlGrid_Contratos_Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            crlGrid_Contratos_Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            crlGrid_Contratos_Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            crlGrid_Contratos_Atributos.Exibir_Checkbox_Selecao = false;
            // Unlike the host grid, focus is not drawn on the selected row here, which leaves the
            // cell being edited in view.
            crlGrid_Contratos_Atributos.Exibir_Foco_Na_Selecao = false;
            crlGrid_Contratos_Atributos.Exibir_Painel_Busca = true;

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Contratos, crlGrid_Contratos_Atributos);

            // Os três campos do contrato se editam direto na grade.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Contratos, new[] { "Subpasta", "Pasta_Destino", "Bases" });

            // Each edit is saved as soon as the cell value changes, with no separate save step.
            gridView_Contratos.CellValueChanged += (s, e) => { Gravar_Subpasta(e); };
            // Both steps run on each focus change, so a newly focused host gets its buttons and
            // its contract list together.
            gridView_Hosts.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); Carregar_Contratos(); };
            // A double click opens the same editor as the Alterar button.
            gridView_Hosts.DoubleClick += (s, e) => { Alterar(); };

            // Each ribbon button calls the matching action method. None of them takes event data.
            barButtonItem_Novo.ItemClick += (s, e) => { Novo(); };
            barButtonItem_Alterar.ItemClick += (s, e) => { Alterar(); };
            barButtonItem_Testar.ItemClick += (s, e) => { Testar(); };
            barButtonItem_Excluir.ItemClick += (s, e) => { Excluir(); };
            barButtonItem_Atualizar.ItemClick += (s, e) => { Atualizar(); };

            // Sets the buttons for the initial state, before any host is loaded.
            Gerenciar_Ribbon();
        }

        #endregion

        #region "Listar"

        /// <summary>
        /// iFoco is the cahost_id to focus after the reread. Null means keep the host focused now.
        /// Novo and Alterar pass the id returned by the editor.
        /// </summary>
        internal void Atualizar(int? iFoco = null)
        {
            if (iFoco == null)
            {
                // Taken before the data source is replaced, since the new table drops the current
                // focus.
                iFoco = Focado();
            }

            // Paired with CALTARIX_Trabalho_Descansar in the finally, so it is ended even when
            // Listar throws.
            this.CALTARIX_Trabalho_Iniciar();

            try
            {
                gridControl_Hosts.DataSource = clsHost_Storage.Listar();

                if (iFoco != null)
                {
                    // Focus is restored by cahost_id. A host no longer listed, or hidden by the
                    // filter or search, is not found, and focus stays where the grid leaves it.
                    for (int i = 0; i < gridView_Hosts.RowCount; i++)
                    {
                        // Compared by id and not by row position, because the new table may order
                        // or filter rows differently. Example: if iFoco is 7 and row 3 now holds
                        // cahost_id 7, row 3 is focused.
                        if (Convert.ToInt32(gridView_Hosts.GetRowCellValue(i, "cahost_id")) == iFoco.Value)
                        {
                            gridView_Hosts.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception p_objErro)
            {
                // The previous list stays in the grid when reading fails.
                Mensagem.Exibir_Erro("Não foi possível ler os hosts. " + p_objErro.Message, this);
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            // Runs even after a failed read, so the buttons and contracts follow whatever row is
            // focused.
            Gerenciar_Ribbon();
            Carregar_Contratos();
        }

        /// <summary>
        /// Fills the detail grid for the focused host, adding a computed destination-folder column
        /// and, when absent, a Bases column.
        /// </summary>
        private void Carregar_Contratos()
        {
            DataRow rowHost = gridView_Hosts.GetFocusedDataRow();

            // No focused host, as with an empty or fully filtered list, gives an empty detail
            // grid.
            if (rowHost == null)
            {
                gridControl_Contratos.DataSource = null;
                return;
            }

            try
            {
                // The host key is read from the focused row at call time, so the list always
                // belongs to the host then focused.
                DataTable dtbContratos = clsHost_Storage.Listar_Contratos(Convert.ToInt32(rowHost["cahost_id"]));

                // A pasta de destino é só calculada para a grade; no banco grava a subpasta.
                dtbContratos.Columns.Add("Pasta_Destino", typeof(string));

                // The query may return no Bases column. An empty one is added so the grid column
                // and the edit code can rely on it.
                if (!dtbContratos.Columns.Contains("Bases"))
                {
                    dtbContratos.Columns.Add("Bases", typeof(string));
                }

                // Each destination is computed from the host's client root and that row's stored
                // subpasta. This is the same call Gravar_Subpasta uses after a save.
                foreach (DataRow rowContrato in dtbContratos.Rows)
                {
                    rowContrato["Pasta_Destino"] = clsHost_Storage.Pasta_Contrato(
                        Raiz_Clientes(rowHost),
                        rowContrato["Subpasta"].ToString());
                }

                // Replacing the data source discards any uncommitted cell state from the previous
                // host.
                gridControl_Contratos.DataSource = dtbContratos;
            }
            catch (Exception p_objErro)
            {
                // Cleared so contracts of the previously focused host are not left under the new
                // one.
                gridControl_Contratos.DataSource = null;
                Mensagem.Exibir_Erro("Não foi possível ler os contratos do host. " + p_objErro.Message, this);
            }
        }

        /// <summary>
        /// Gives the host row's client root as text. It is used when building a destination from a
        /// subpasta and when turning a typed destination back into a subpasta.
        /// </summary>
        private static string Raiz_Clientes(DataRow rowHost)
        {
            // A NULL client root is treated as an empty string.
            if (rowHost["cahost_pasta_clientes"] != DBNull.Value)
            {
                return rowHost["cahost_pasta_clientes"].ToString();
            }

            return string.Empty;
        }

        // Grava a subpasta, ou as bases, do contrato editado na grade. A pasta de destino
        // digitada é convertida em subpasta antes de gravar.
        private void Gravar_Subpasta(CellValueChangedEventArgs e)
        {
            // Only the three editable contract columns are saved, and other columns are ignored.
            if (e.Column.FieldName != "Subpasta" && e.Column.FieldName != "Pasta_Destino" && e.Column.FieldName != "Bases")
            {
                return;
            }

            // The host is taken from the focused row at edit time. The detail grid only lists
            // contracts of that host.
            DataRow rowHost = gridView_Hosts.GetFocusedDataRow();
            // The contract row comes from the event's row handle, not the focused row, so the row
            // actually edited is saved.
            DataRow rowContrato = gridView_Contratos.GetDataRow(e.RowHandle);

            if (rowHost == null || rowContrato == null)
            {
                return;
            }

            // A null cell value is handled as empty text.
            string sTexto = e.Value == null ? string.Empty : e.Value.ToString();
            // Starts from the stored subpasta, so a Bases edit still has it for the destination,
            // the audit and the count below.
            string sSubpasta = rowContrato["Subpasta"].ToString().Trim();
            // Null marks that bases were not edited. It sends null to Salvar_Contrato and skips
            // the Bases update below.
            string sBases = null;

            if (e.Column.FieldName == "Bases")
            {
                // The typed list is normalized and rejoined with "; ", so the row shows the same
                // text that was saved.
                sBases = string.Join("; ", clsHost_Storage.Lista_Bases(sTexto));
            }
            else if (e.Column.FieldName == "Pasta_Destino")
            {
                // A typed destination folder is turned back into a subpasta relative to the host's
                // client root, because only the subpasta is saved.
                sSubpasta = clsHost_Storage.Subpasta_Da_Pasta(Raiz_Clientes(rowHost), sTexto);
            }
            else
            {
                // For a Subpasta edit the typed text is trimmed and taken as is.
                sSubpasta = sTexto.Trim();
            }

            try
            {
                // Only the edited field is passed and the other goes as null. A Bases edit sends
                // no subpasta, and a folder edit sends no bases.
                clsHost_Storage.Salvar_Contrato(
                    Convert.ToInt32(rowHost["cahost_id"]),
                    Convert.ToInt32(rowContrato["conts_id"]),
                    e.Column.FieldName == "Bases" ? null : sSubpasta,
                    sBases);
            }
            catch (Exception p_objErro)
            {
                Mensagem.Exibir_Erro(
                    string.Format("Não foi possível gravar o contrato {0}. {1}", rowContrato["conts_numero"], p_objErro.Message),
                    this);
                // Rereading discards the value the failed edit left in the grid. The return skips
                // the row updates below, which must follow a successful save only.
                Carregar_Contratos();
                return;
            }

            // These row updates run only after Salvar_Contrato returned, so the grid shows what
            // was saved.
            rowContrato["Subpasta"] = sSubpasta;
            // Recomputed from the saved subpasta, so the Subpasta and Pasta de Destino columns
            // agree whichever one was edited.
            rowContrato["Pasta_Destino"] = clsHost_Storage.Pasta_Contrato(Raiz_Clientes(rowHost), sSubpasta);

            // Only a Bases edit rewrites this column. A folder edit keeps whatever bases the row
            // already had.
            if (sBases != null)
            {
                rowContrato["Bases"] = sBases;
            }

            // A contract counts as configured while it has a subpasta or a base list. When both
            // end up empty, the author and date are cleared, as for a contract never set. Example:
            // clearing the subpasta while bases hold "A; B" keeps an author and stamps the new
            // time.
            bool bDefinido = sSubpasta.Length > 0 || rowContrato["Bases"].ToString().Trim().Length > 0;

            // The logged user's name becomes the displayed author, and an unconfigured contract
            // shows an empty author.
            rowContrato["Alterado_Por"] = bDefinido ? GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome : string.Empty;
            // The cast to object lets the conditional operator take both a DateTime and
            // DBNull.Value.
            rowContrato["cahct_alteracao_data"] = bDefinido ? (object)DateTime.Now : DBNull.Value;

            // Only rows with a subpasta are counted, matching the "Contratos com Subpasta" column,
            // so a row with bases alone adds nothing. Example: three rows, two with a subpasta,
            // gives 2. Excluir reads this count to refuse deletion.
            int iLigados = 0;

            // Walks the DataTable rows, not the view rows, so contracts hidden by the auto filter
            // or search still count.
            foreach (DataRow rowLinha in ((DataTable)gridControl_Contratos.DataSource).Rows)
            {
                // A subpasta made only of spaces does not count, matching the trimmed test used
                // for bDefinido.
                if (rowLinha["Subpasta"].ToString().Trim().Length > 0)
                {
                    iLigados++;
                }
            }

            // A coluna Contratos do grid de cima vem contada da consulta; é ajustada aqui sem reler.
            rowHost["Contratos"] = iLigados;
        }

        /// <summary>
        /// Returns the cahost_id of the focused host, or null when no row is focused. Atualizar
        /// uses it to keep focus across a reread.
        /// </summary>
        private int? Focado()
        {
            DataRow rowHost = gridView_Hosts.GetFocusedDataRow();

            if (rowHost != null)
            {
                return Convert.ToInt32(rowHost["cahost_id"]);
            }

            return null;
        }

        #endregion

        #region "Ações"

        /// <summary>
        /// Called after each focus change, after each reread and at the end of Testar, so the
        /// buttons always match the row focused at that moment.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Alterar, Testar and Excluir need a focused host, while Novo and Atualizar stay
            // enabled.
            bool bSelecionado = gridView_Hosts.GetFocusedDataRow() != null;

            barButtonItem_Alterar.Enabled = bSelecionado;
            barButtonItem_Testar.Enabled = bSelecionado;
            barButtonItem_Excluir.Enabled = bSelecionado;
        }

        /// <summary>
        /// Passing a null row opens the editor for a new host.
        /// </summary>
        private void Novo()
        {
            // A null return means nothing was saved, so the list is not reread. Otherwise the
            // returned host is focused after the reread.
            int? iFoco = frmAdministracao_Host.Editar(base.FindForm(), null);

            if (iFoco != null)
            {
                Atualizar(iFoco);
            }
        }

        /// <summary>
        /// Does nothing without a focused host, which also covers a double click on an empty grid.
        /// </summary>
        private void Alterar()
        {
            DataRow rowHost = gridView_Hosts.GetFocusedDataRow();

            if (rowHost == null)
            {
                return;
            }

            // The focused host row is handed to the editor. The grid is reread only when the
            // editor returns an id.
            int? iFoco = frmAdministracao_Host.Editar(base.FindForm(), rowHost);

            if (iFoco != null)
            {
                Atualizar(iFoco);
            }
        }

        /// <summary>
        /// Conecta no host com o que está gravado, login e pasta inicial, e diz na hora se deu.
        /// A senha é lida do cadastro e não aparece na tela.
        /// </summary>
        private async void Testar()
        {
            // A test needs a focused host. The button is disabled otherwise, but a call can still
            // arrive through this method.
            DataRow rowHost = gridView_Hosts.GetFocusedDataRow();

            if (rowHost == null)
            {
                return;
            }

            // Everything the test needs is read from the row here, on the UI thread, before the
            // await. The focused row may change or the grid be reloaded while the connection runs.
            clsBackup_Destino.eTipo enTipo = clsHost_Storage.Tipo(rowHost["cahost_tipo"].ToString());
            // The connection parameters are built from the row, while the password is read
            // separately below.
            clsBackup_Destino_Parametros objParametros = clsHost_Storage.Parametros(rowHost);
            string sPasta = rowHost["cahost_remote_dir"].ToString();
            string sNome = rowHost["cahost_nome"].ToString();
            string sSenha;

            try
            {
                // Read before the button is disabled, so a failure here returns with no state to
                // restore.
                sSenha = clsHost_Storage.Senha(rowHost);
            }
            catch (Exception p_objErro)
            {
                Mensagem.Exibir_Erro(
                    "Não foi possível ler a senha gravada de " + sNome + ". Grave a senha de novo pelo Alterar. " + p_objErro.Message,
                    this);
                return;
            }

            // Disabled so a second test cannot start while one runs. The finally re-enables it
            // through Gerenciar_Ribbon, by the row focused at that time.
            barButtonItem_Testar.Enabled = false;
            // The caption is restored to its designer text in the finally, which covers success,
            // failure and an exception from Testar_Conexao.
            barButtonItem_Testar.Caption = "Testando...";
            this.UseWaitCursor = true;

            try
            {
                // A conexão roda fora da thread da tela, para não travá-la.
                clsHost_Storage.Resultado_Teste objResultado = await Task.Run(() => clsHost_Storage.Testar_Conexao(enTipo, objParametros, sSenha, sPasta));

                // The screen may be closed during the await, and nothing is shown on a disposed
                // control.
                if (this.IsDisposed)
                {
                    return;
                }

                // A failed test shows the returned message prefixed with the host name and ends.
                // The finally still restores the button and cursor.
                if (!objResultado.OK)
                {
                    Mensagem.Exibir_Erro(sNome + ": " + objResultado.Mensagem, this);
                    return;
                }

                // OK with an empty message is full success. OK with a message is a success with a
                // warning.
                if (objResultado.Mensagem.Length == 0)
                {
                    Mensagem.Exibir_Informacao(
                        "Conexão com " + sNome + " OK: o servidor aceitou o usuário e a senha, e a pasta inicial existe.",
                        this);
                }
                else
                {
                    Mensagem.Exibir_Aviso(
                        "Conexão com " + sNome + " OK, com um aviso:\n\n" + objResultado.Mensagem,
                        this);
                }
            }
            finally
            {
                // After disposal no control is touched, and the button state is left as the closed
                // screen had it.
                if (!this.IsDisposed)
                {
                    this.UseWaitCursor = false;
                    barButtonItem_Testar.Caption = "Testar Conexão";
                    Gerenciar_Ribbon();
                }
            }
        }

        /// <summary>
        /// Só exclui host sem contrato vinculado. Para tirar do Storage um host que já tem
        /// subpasta cadastrada, deixa o cadastro e desmarca "Aparece no Storage" no Alterar.
        /// </summary>
        private void Excluir()
        {
            // Deletion works only on the focused host and is refused while any contract of it has
            // a subpasta.
            DataRow rowHost = gridView_Hosts.GetFocusedDataRow();

            if (rowHost == null)
            {
                return;
            }

            // This is the count Gravar_Subpasta keeps current, so a subpasta set just now blocks
            // deletion without a reread.
            int iContratos = Convert.ToInt32(rowHost["Contratos"]);

            // Refused without asking, and the warning names the host and the count taken from the
            // grid.
            if (iContratos > 0)
            {
                Mensagem.Exibir_Aviso(
                    string.Format(
                        "{0} tem subpasta cadastrada para {1} contrato(s) e não pode ser excluído. Para tirá-lo do Storage, abra o Alterar e desmarque \"Aparece no Storage\".",
                        rowHost["cahost_nome"],
                        iContratos),
                    this);
                return;
            }

            // Anything other than Yes cancels, and nothing is sent to the database.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(
                    string.Format("Excluir o host {0} ({1}, {2})?\n\nA senha gravada vai junto. A exclusão não pode ser desfeita.",
                        rowHost["cahost_nome"],
                        rowHost["Tipo_Exibicao"],
                        rowHost["cahost_host"]),
                    this) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // The host is deleted by its cahost_id.
                clsHost_Storage.Excluir(Convert.ToInt32(rowHost["cahost_id"]));
            }
            catch (SqlException p_objErro) when (p_objErro.Number == 50001)
            {
                Mensagem.Exibir_Aviso(p_objErro.Message, this);
            }
            catch (Exception p_objErro)
            {
                Mensagem.Exibir_Erro("Não foi possível excluir o host. " + p_objErro.Message, this);
                return;
            }

            // The deleted host is no longer listed, so focus is left where the grid puts it.
            Atualizar();
        }

        #endregion

        #region "Designer"

        /// <summary>
        /// Standard designer disposal. The designer components container is released only on an
        /// explicit dispose, then the base control disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon with its three groups and a vertical split, with hosts on top and
        /// contracts below. Each column's FieldName must match a DataTable column name; the
        /// contract columns Alterado_Por and cahct_alteracao_data are the ones Gravar_Subpasta
        /// writes after a save.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscAdministracao_Hosts));
            this.ribbonControl_Hosts = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Alterar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Testar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Hosts = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Cadastro = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Conexao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Hosts = new DevExpress.XtraGrid.GridControl();
            this.gridView_Hosts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Servidor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pasta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Exibir_Storage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pasta_Clientes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destino_Backup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contratos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Alterado_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl_Hosts = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Contratos = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Contratos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Contratos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Contrato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Subpasta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pasta_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bases = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contrato_Alterado_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contrato_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Hosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Hosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Hosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Hosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Hosts.Panel1)).BeginInit();
            this.splitContainerControl_Hosts.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Hosts.Panel2)).BeginInit();
            this.splitContainerControl_Hosts.Panel2.SuspendLayout();
            this.splitContainerControl_Hosts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Contratos)).BeginInit();
            this.groupControl_Contratos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Contratos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Contratos)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Hosts
            // 
            this.ribbonControl_Hosts.AllowMinimizeRibbon = false;
            this.ribbonControl_Hosts.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Hosts.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Hosts.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Hosts.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Hosts.ExpandCollapseItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Alterar,
            this.barButtonItem_Testar,
            this.barButtonItem_Excluir,
            this.barButtonItem_Atualizar});
            this.ribbonControl_Hosts.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Hosts.MaxItemId = 6;
            this.ribbonControl_Hosts.Name = "ribbonControl_Hosts";
            this.ribbonControl_Hosts.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Hosts});
            this.ribbonControl_Hosts.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Hosts.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Hosts.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Hosts.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Hosts.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Hosts.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Hosts.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Hosts.ShowQatLocationSelector = false;
            this.ribbonControl_Hosts.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Hosts.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl_Hosts.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Hosts.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo";
            this.barButtonItem_Novo.Hint = "Inclui um host (FTP, FTPS, SFTP ou S3)";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage")));
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Alterar
            // 
            this.barButtonItem_Alterar.Caption = "Alterar";
            this.barButtonItem_Alterar.Hint = "Altera o host focado. A senha em branco mantém a gravada";
            this.barButtonItem_Alterar.Id = 2;
            this.barButtonItem_Alterar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Alterar.ImageOptions.SvgImage")));
            this.barButtonItem_Alterar.Name = "barButtonItem_Alterar";
            // 
            // barButtonItem_Testar
            // 
            this.barButtonItem_Testar.Caption = "Testar Conexão";
            this.barButtonItem_Testar.Hint = "Conecta no host focado com o que está gravado: login e pasta inicial";
            this.barButtonItem_Testar.Id = 3;
            this.barButtonItem_Testar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Testar.ImageOptions.SvgImage")));
            this.barButtonItem_Testar.Name = "barButtonItem_Testar";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Hint = "Exclui o host focado. Só host sem contrato vinculado";
            this.barButtonItem_Excluir.Id = 4;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Hint = "Relê os hosts";
            this.barButtonItem_Atualizar.Id = 5;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // ribbonPage_Hosts
            // 
            this.ribbonPage_Hosts.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Cadastro,
            this.ribbonPageGroup_Conexao,
            this.ribbonPageGroup_Lista});
            this.ribbonPage_Hosts.Name = "ribbonPage_Hosts";
            this.ribbonPage_Hosts.Text = "Principal";
            // 
            // ribbonPageGroup_Cadastro
            // 
            this.ribbonPageGroup_Cadastro.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup_Cadastro.ItemLinks.Add(this.barButtonItem_Alterar);
            this.ribbonPageGroup_Cadastro.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup_Cadastro.Name = "ribbonPageGroup_Cadastro";
            this.ribbonPageGroup_Cadastro.Text = "Cadastro";
            // 
            // ribbonPageGroup_Conexao
            // 
            this.ribbonPageGroup_Conexao.ItemLinks.Add(this.barButtonItem_Testar);
            this.ribbonPageGroup_Conexao.Name = "ribbonPageGroup_Conexao";
            this.ribbonPageGroup_Conexao.Text = "Conexão";
            // 
            // ribbonPageGroup_Lista
            // 
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Lista.Name = "ribbonPageGroup_Lista";
            this.ribbonPageGroup_Lista.Text = "Lista";
            // 
            // gridControl_Hosts
            // 
            this.gridControl_Hosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Hosts.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Hosts.MainView = this.gridView_Hosts;
            this.gridControl_Hosts.Name = "gridControl_Hosts";
            this.gridControl_Hosts.Size = new System.Drawing.Size(1100, 240);
            this.gridControl_Hosts.TabIndex = 0;
            this.gridControl_Hosts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Hosts});
            // 
            // gridView_Hosts
            // 
            this.gridView_Hosts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nome,
            this.gridColumn_Tipo,
            this.gridColumn_Servidor,
            this.gridColumn_Usuario,
            this.gridColumn_Pasta,
            this.gridColumn_Exibir_Storage,
            this.gridColumn_Pasta_Clientes,
            this.gridColumn_Destino_Backup,
            this.gridColumn_Contratos,
            this.gridColumn_Observacoes,
            this.gridColumn_Alterado_Por,
            this.gridColumn_Alteracao});
            this.gridView_Hosts.GridControl = this.gridControl_Hosts;
            this.gridView_Hosts.Name = "gridView_Hosts";
            this.gridView_Hosts.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Nome (aba)";
            this.gridColumn_Nome.FieldName = "cahost_nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 0;
            this.gridColumn_Nome.Width = 160;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "Tipo_Exibicao";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 1;
            this.gridColumn_Tipo.Width = 110;
            // 
            // gridColumn_Servidor
            // 
            this.gridColumn_Servidor.Caption = "Servidor";
            this.gridColumn_Servidor.FieldName = "cahost_host";
            this.gridColumn_Servidor.Name = "gridColumn_Servidor";
            this.gridColumn_Servidor.Visible = true;
            this.gridColumn_Servidor.VisibleIndex = 2;
            this.gridColumn_Servidor.Width = 180;
            // 
            // gridColumn_Usuario
            // 
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "cahost_user";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 3;
            this.gridColumn_Usuario.Width = 120;
            // 
            // gridColumn_Pasta
            // 
            this.gridColumn_Pasta.Caption = "Pasta Inicial";
            this.gridColumn_Pasta.FieldName = "cahost_remote_dir";
            this.gridColumn_Pasta.Name = "gridColumn_Pasta";
            this.gridColumn_Pasta.Visible = true;
            this.gridColumn_Pasta.VisibleIndex = 4;
            this.gridColumn_Pasta.Width = 120;
            // 
            // gridColumn_Exibir_Storage
            // 
            this.gridColumn_Exibir_Storage.Caption = "No Storage";
            this.gridColumn_Exibir_Storage.FieldName = "Exibir_Storage";
            this.gridColumn_Exibir_Storage.Name = "gridColumn_Exibir_Storage";
            this.gridColumn_Exibir_Storage.Visible = true;
            this.gridColumn_Exibir_Storage.VisibleIndex = 5;
            this.gridColumn_Exibir_Storage.Width = 70;
            // 
            // gridColumn_Pasta_Clientes
            // 
            this.gridColumn_Pasta_Clientes.Caption = "Pasta Raiz de Clientes";
            this.gridColumn_Pasta_Clientes.FieldName = "cahost_pasta_clientes";
            this.gridColumn_Pasta_Clientes.Name = "gridColumn_Pasta_Clientes";
            this.gridColumn_Pasta_Clientes.Visible = true;
            this.gridColumn_Pasta_Clientes.VisibleIndex = 6;
            this.gridColumn_Pasta_Clientes.Width = 140;
            // 
            // gridColumn_Destino_Backup
            // 
            this.gridColumn_Destino_Backup.Caption = "Destino do Upload de Backup";
            this.gridColumn_Destino_Backup.FieldName = "cahost_destino_backup";
            this.gridColumn_Destino_Backup.Name = "gridColumn_Destino_Backup";
            this.gridColumn_Destino_Backup.Visible = true;
            this.gridColumn_Destino_Backup.VisibleIndex = 7;
            this.gridColumn_Destino_Backup.Width = 80;
            // 
            // gridColumn_Contratos
            // 
            this.gridColumn_Contratos.Caption = "Contratos com Subpasta";
            this.gridColumn_Contratos.FieldName = "Contratos";
            this.gridColumn_Contratos.Name = "gridColumn_Contratos";
            this.gridColumn_Contratos.Visible = true;
            this.gridColumn_Contratos.VisibleIndex = 8;
            this.gridColumn_Contratos.Width = 70;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "cahost_observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 9;
            this.gridColumn_Observacoes.Width = 200;
            // 
            // gridColumn_Alterado_Por
            // 
            this.gridColumn_Alterado_Por.Caption = "Alterado Por";
            this.gridColumn_Alterado_Por.FieldName = "Alterado_Por";
            this.gridColumn_Alterado_Por.Name = "gridColumn_Alterado_Por";
            this.gridColumn_Alterado_Por.Visible = true;
            this.gridColumn_Alterado_Por.VisibleIndex = 10;
            this.gridColumn_Alterado_Por.Width = 140;
            // 
            // gridColumn_Alteracao
            // 
            this.gridColumn_Alteracao.Caption = "Alteração";
            this.gridColumn_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Alteracao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Alteracao.FieldName = "cahost_alteracao_data";
            this.gridColumn_Alteracao.Name = "gridColumn_Alteracao";
            this.gridColumn_Alteracao.Visible = true;
            this.gridColumn_Alteracao.VisibleIndex = 11;
            this.gridColumn_Alteracao.Width = 110;
            // 
            // splitContainerControl_Hosts
            // 
            this.splitContainerControl_Hosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Hosts.Horizontal = false;
            this.splitContainerControl_Hosts.Location = new System.Drawing.Point(0, 57);
            this.splitContainerControl_Hosts.Name = "splitContainerControl_Hosts";
            this.splitContainerControl_Hosts.Panel1.Controls.Add(this.gridControl_Hosts);
            this.splitContainerControl_Hosts.Panel1.Text = "Panel1";
            this.splitContainerControl_Hosts.Panel2.Controls.Add(this.groupControl_Contratos);
            this.splitContainerControl_Hosts.Panel2.Text = "Panel2";
            this.splitContainerControl_Hosts.Size = new System.Drawing.Size(1100, 543);
            this.splitContainerControl_Hosts.SplitterPosition = 240;
            this.splitContainerControl_Hosts.TabIndex = 1;
            // 
            // groupControl_Contratos
            // 
            this.groupControl_Contratos.Controls.Add(this.gridControl_Contratos);
            this.groupControl_Contratos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Contratos.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Contratos.Name = "groupControl_Contratos";
            this.groupControl_Contratos.Size = new System.Drawing.Size(1100, 293);
            this.groupControl_Contratos.TabIndex = 0;
            this.groupControl_Contratos.Text = "Subpasta e bases de cada contrato no host (subpasta vazia usa a pasta raiz de clientes. Bases separadas por ponto e vírgula, vazia mostra todas no Upload de Backup)";
            // 
            // gridControl_Contratos
            // 
            this.gridControl_Contratos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Contratos.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Contratos.MainView = this.gridView_Contratos;
            this.gridControl_Contratos.Name = "gridControl_Contratos";
            this.gridControl_Contratos.Size = new System.Drawing.Size(1096, 268);
            this.gridControl_Contratos.TabIndex = 0;
            this.gridControl_Contratos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Contratos});
            // 
            // gridView_Contratos
            // 
            this.gridView_Contratos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Contrato,
            this.gridColumn_Cliente,
            this.gridColumn_Descricao,
            this.gridColumn_Ativo,
            this.gridColumn_Subpasta,
            this.gridColumn_Pasta_Destino,
            this.gridColumn_Bases,
            this.gridColumn_Contrato_Alterado_Por,
            this.gridColumn_Contrato_Alteracao});
            this.gridView_Contratos.GridControl = this.gridControl_Contratos;
            this.gridView_Contratos.Name = "gridView_Contratos";
            this.gridView_Contratos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Contrato
            // 
            this.gridColumn_Contrato.Caption = "Contrato";
            this.gridColumn_Contrato.FieldName = "conts_numero";
            this.gridColumn_Contrato.Name = "gridColumn_Contrato";
            this.gridColumn_Contrato.Visible = true;
            this.gridColumn_Contrato.VisibleIndex = 0;
            this.gridColumn_Contrato.Width = 100;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 1;
            this.gridColumn_Cliente.Width = 260;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "conts_descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 2;
            this.gridColumn_Descricao.Width = 200;
            // 
            // gridColumn_Ativo
            // 
            this.gridColumn_Ativo.Caption = "Ativo";
            this.gridColumn_Ativo.FieldName = "Ativo";
            this.gridColumn_Ativo.Name = "gridColumn_Ativo";
            this.gridColumn_Ativo.Visible = true;
            this.gridColumn_Ativo.VisibleIndex = 3;
            this.gridColumn_Ativo.Width = 50;
            // 
            // gridColumn_Subpasta
            // 
            this.gridColumn_Subpasta.Caption = "Subpasta";
            this.gridColumn_Subpasta.FieldName = "Subpasta";
            this.gridColumn_Subpasta.Name = "gridColumn_Subpasta";
            this.gridColumn_Subpasta.Visible = true;
            this.gridColumn_Subpasta.VisibleIndex = 4;
            this.gridColumn_Subpasta.Width = 160;
            // 
            // gridColumn_Pasta_Destino
            // 
            this.gridColumn_Pasta_Destino.Caption = "Pasta de Destino";
            this.gridColumn_Pasta_Destino.FieldName = "Pasta_Destino";
            this.gridColumn_Pasta_Destino.Name = "gridColumn_Pasta_Destino";
            this.gridColumn_Pasta_Destino.Visible = true;
            this.gridColumn_Pasta_Destino.VisibleIndex = 5;
            this.gridColumn_Pasta_Destino.Width = 240;
            // 
            // gridColumn_Bases
            // 
            this.gridColumn_Bases.Caption = "Bases do Upload";
            this.gridColumn_Bases.FieldName = "Bases";
            this.gridColumn_Bases.Name = "gridColumn_Bases";
            this.gridColumn_Bases.ToolTip = "Bases que aparecem no Upload de Backup, separadas por ponto e vírgula. Os repositórios delas aparecem sem citar. Vazia: todas as bases do servidor";
            this.gridColumn_Bases.Visible = true;
            this.gridColumn_Bases.VisibleIndex = 6;
            this.gridColumn_Bases.Width = 240;
            // 
            // gridColumn_Contrato_Alterado_Por
            // 
            this.gridColumn_Contrato_Alterado_Por.Caption = "Alterado Por";
            this.gridColumn_Contrato_Alterado_Por.FieldName = "Alterado_Por";
            this.gridColumn_Contrato_Alterado_Por.Name = "gridColumn_Contrato_Alterado_Por";
            this.gridColumn_Contrato_Alterado_Por.Visible = true;
            this.gridColumn_Contrato_Alterado_Por.VisibleIndex = 7;
            this.gridColumn_Contrato_Alterado_Por.Width = 140;
            // 
            // gridColumn_Contrato_Alteracao
            // 
            this.gridColumn_Contrato_Alteracao.Caption = "Alteração";
            this.gridColumn_Contrato_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Contrato_Alteracao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Contrato_Alteracao.FieldName = "cahct_alteracao_data";
            this.gridColumn_Contrato_Alteracao.Name = "gridColumn_Contrato_Alteracao";
            this.gridColumn_Contrato_Alteracao.Visible = true;
            this.gridColumn_Contrato_Alteracao.VisibleIndex = 8;
            this.gridColumn_Contrato_Alteracao.Width = 110;
            // 
            // uscAdministracao_Hosts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Hosts);
            this.Controls.Add(this.ribbonControl_Hosts);
            this.Name = "uscAdministracao_Hosts";
            this.Size = new System.Drawing.Size(1100, 600);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Hosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Hosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Hosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Hosts.Panel1)).EndInit();
            this.splitContainerControl_Hosts.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Hosts.Panel2)).EndInit();
            this.splitContainerControl_Hosts.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Hosts)).EndInit();
            this.splitContainerControl_Hosts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Contratos)).EndInit();
            this.groupControl_Contratos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Contratos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Contratos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
