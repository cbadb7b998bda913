/*
 * Lets the user manage saved layouts for one grid held by a CALTARIXOpcoesGridView: list, apply,
 * create, overwrite, rename, delete, mark as default or public, export to a file and import from
 * one. The form builds a DataTable from the options object's layouts, with one extra row for the
 * built-in system layout, and binds it to a read-only grid. Each ribbon action reads the focused
 * row, runs a clsGrid_Layout call over a short-lived SQL connection, and then rebuilds the grid
 * with Carregar_Grade so the list, the "in use" label and the button states stay in step. Write
 * actions go through Layout_Proprio_Focado, which stops them on rows the current user does not
 * own.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using System;
using System.Data;
using System.Linq;

namespace BriveVan.Componentes
{
    /// <summary>
    /// Tela de apoio ao CALTARIXOpcoesGridView: permite selecionar, criar,
    /// salvar, renomear, excluir, exportar e importar os layouts da grade.
    ///
    /// Cada usuário pode alterar (salvar, renomear, excluir e marcar)
    /// apenas os próprios layouts; os dos demais usuários ficam somente
    /// para consulta (selecionar e exportar).
    /// </summary>
    public class frmGerenciar_Layouts : XtraForm
    {
        /// <summary>
        /// Column names of myTabela; the grid columns in InitializeComponent bind to them through
        /// FieldName.
        /// </summary>
        private const string cntCol_ID = "ID";
        private const string cntCol_Nome = "Nome";
        private const string cntCol_Padrao = "Padrao";
        private const string cntCol_Publico = "Publico";
        private const string cntCol_Dono = "Dono";
        private const string cntCol_Criado_Em = "Criado_Em";
        /// <summary>
        /// ID and Proprio have no visible grid column; ID_Da_Linha and Linha_Propria read them from
        /// the row by field name.
        /// </summary>
        private const string cntCol_Proprio = "Proprio";
        /// <summary>
        /// File extension used as the dialogs' default extension and added to the proposed export
        /// file name.
        /// </summary>
        private const string cntExtensao_Arquivo = "cpdlayout";
        /// <summary>
        /// Importar rejects a file whose text does not contain this string anywhere; it is a
        /// substring check, not an XML parse.
        /// </summary>
        private const string cntMarca_Layout_Valido = "<XtraSerializer";
        private const int cntTamanho_Nome = 120;

        /// <summary>
        /// Supplied by the caller and kept for the form's life: it is the source of the layout list
        /// and the applied layout, and it receives the layout chosen with Selecionar.
        /// </summary>
        private CALTARIXOpcoesGridView myOpcoes;
        /// <summary>
        /// Replaced with a new table on every Carregar_Grade, so row data never outlives a reload.
        /// </summary>
        private DataTable myTabela;

        private System.ComponentModel.IContainer components;
        private RibbonControl ribbonControl_Acoes;
        private BarButtonItem barButtonItem_Novo;
        private BarButtonItem barButtonItem_Salvar;
        private BarButtonItem barButtonItem_Renomear;
        private BarButtonItem barButtonItem_Excluir;
        private BarButtonItem barButtonItem_Padrao;
        private BarButtonItem barButtonItem_Publico;
        private BarButtonItem barButtonItem_Exportar;
        private BarButtonItem barButtonItem_Importar;
        private RibbonPage ribbonPage_Acoes;
        private RibbonPageGroup ribbonPageGroup_Layout;
        private RibbonPageGroup ribbonPageGroup_Marcas;
        private RibbonPageGroup ribbonPageGroup_Arquivo;
        private DevExpress.XtraGrid.GridControl gridControl_Layouts;
        private GridView gridView_Layouts;
        private GridColumn gridColumn_Nome;
        private GridColumn gridColumn_Padrao;
        private GridColumn gridColumn_Publico;
        private GridColumn gridColumn_Dono;
        private GridColumn gridColumn_Criado_Em;
        private LabelControl labelControl_Layout_Em_Uso;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Importar;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Exportar;

        /// <summary>
        /// myOpcoes must be set before Carregar_Grade runs at the end, because the grid is filled
        /// from it and from its applied layout.
        /// </summary>
        public frmGerenciar_Layouts(CALTARIXOpcoesGridView opcoes)
        {
            this.myOpcoes = opcoes;

            this.InitializeComponent();
            this.Inicializar_Componentes();

            this.barButtonItem_Novo.ItemClick += (s, e) => this.Novo();
            this.barButtonItem_Salvar.ItemClick += (s, e) => this.Salvar_Alteracoes();
            this.barButtonItem_Renomear.ItemClick += (s, e) => this.Renomear();
            this.barButtonItem_Excluir.ItemClick += (s, e) => this.Excluir();
            this.barButtonItem_Padrao.ItemClick += (s, e) => this.Alternar_Padrao();
            this.barButtonItem_Publico.ItemClick += (s, e) => this.Alternar_Publico();
            this.barButtonItem_Exportar.ItemClick += (s, e) => this.Exportar();
            this.barButtonItem_Importar.ItemClick += (s, e) => this.Importar();

            this.gridView_Layouts.FocusedRowChanged += (s, e) => this.Ajustar_Botoes();
            // The hit test limits double-click to a real data row, so a double-click on a header
            // or empty space does not apply a layout and close the form.
            this.gridView_Layouts.DoubleClick += (s, e) =>
            {
                GridHitInfo oHit = this.gridView_Layouts.CalcHitInfo(this.gridControl_Layouts.PointToClient(System.Windows.Forms.Control.MousePosition));
                if (oHit.InRow && oHit.RowHandle >= 0) this.Selecionar();
            };

            // Null focuses the layout now applied to the grid, or the system row when none is
            // applied.
            this.Carregar_Grade(null);
        }

        private void Inicializar_Componentes()
        {
            // Sets up the form's close and confirm buttons, with the confirm button calling
            // Selecionar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Fechar, ExtXtraForm.eTP_Conf.Selecionar, this.Selecionar, false);
            this.labelControl_Layout_Em_Uso.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            // Editing is off because every change goes through the ribbon actions. The footer is
            // on so the name column's summary from the resources can show.
            this.gridView_Layouts.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            });

            this.barButtonItem_Salvar.CALTARIX_Criar_SuperToolTip(Idioma.frmGerenciar_Layouts_Salvar_Tip_Titulo, null, Idioma.frmGerenciar_Layouts_Salvar_Tip);
            this.barButtonItem_Padrao.CALTARIX_Criar_SuperToolTip(Idioma.frmGerenciar_Layouts_Padrao_Tip_Titulo, null, Idioma.frmGerenciar_Layouts_Padrao_Tip);
            this.barButtonItem_Publico.CALTARIX_Criar_SuperToolTip(Idioma.frmGerenciar_Layouts_Publico_Tip_Titulo, null, Idioma.frmGerenciar_Layouts_Publico_Tip);

            // Import and export share the filter and extension, so an exported file shows up
            // unchanged in the import dialog.
            this.openFileDialog_Importar.Filter = Idioma.frmGerenciar_Layouts_Arquivo_Filtro;
            this.openFileDialog_Importar.DefaultExt = cntExtensao_Arquivo;
            this.openFileDialog_Importar.AddExtension = true;
            this.openFileDialog_Importar.Title = Idioma.frmGerenciar_Layouts_Importar_Titulo;
            this.saveFileDialog_Exportar.Filter = Idioma.frmGerenciar_Layouts_Arquivo_Filtro;
            this.saveFileDialog_Exportar.DefaultExt = cntExtensao_Arquivo;
            this.saveFileDialog_Exportar.AddExtension = true;
            this.saveFileDialog_Exportar.Title = Idioma.frmGerenciar_Layouts_Exportar_Titulo;
        }

        /// <summary>
        /// Monta a grade com o layout padrão do sistema (ID vazio) e os layouts
        /// da componente. Se sID_Focar for informado, foca a linha; caso
        /// contrário, foca o layout aplicado.
        /// </summary>
        private void Carregar_Grade(string sID_Focar)
        {
            // The empty string matches the system row's ID, so with no layout applied the system
            // row gets focus.
            string sFoco = sID_Focar ?? (this.myOpcoes.Layout_Aplicado == null ? string.Empty : this.myOpcoes.Layout_Aplicado.ID);
            string sID_Usuario = GlobalUtil.Sessao.Sessao_Atual.Usuario.ID;

            this.myTabela = new DataTable();
            this.myTabela.Columns.Add(cntCol_ID, typeof(string));
            this.myTabela.Columns.Add(cntCol_Nome, typeof(string));
            this.myTabela.Columns.Add(cntCol_Padrao, typeof(bool));
            this.myTabela.Columns.Add(cntCol_Publico, typeof(bool));
            this.myTabela.Columns.Add(cntCol_Dono, typeof(string));
            this.myTabela.Columns.Add(cntCol_Criado_Em, typeof(DateTime));
            this.myTabela.Columns.Add(cntCol_Proprio, typeof(bool));

            // Layout padrão do sistema: não fica entre os layouts salvos.
            this.myTabela.Rows.Add(string.Empty, Idioma.EVRANOOpcoesGridView_comboBoxEdit_Layout_Padrao, false, false, string.Empty, DBNull.Value, false);

            foreach (CALTARIXOpcoesGridView_Layout oLayout in this.myOpcoes.Pegar_Layouts())
            {
                // Ownership is an exact match of the layout owner's key against the logged-in
                // user's ID.
                bool bProprio = oLayout.Dono_Cuse_Fkey == sID_Usuario;

                // DateTime.MinValue counts as no creation date and becomes DBNull, so the date
                // cell stays blank instead of showing year 1.
                object oCriado_Em = oLayout.Data_Criacao == DateTime.MinValue ? (object)DBNull.Value : oLayout.Data_Criacao;

                // A default flag shows only on the user's own layouts; another user's default
                // appears unmarked here.
                this.myTabela.Rows.Add(
                    oLayout.ID,
                    oLayout.Nome,
                    bProprio && oLayout.Layout_Padrao,
                    oLayout.Layout_Publico,
                    oLayout.Dono_Cuse_Desc.Trim(),
                    oCriado_Em,
                    bProprio);
            }

            this.gridControl_Layouts.DataSource = this.myTabela;

            // Focus is set after binding, and before the label and buttons are updated, because
            // Ajustar_Botoes reads the focused row.
            this.Focar_Linha(sFoco);
            this.Atualizar_Rotulo();
            this.Ajustar_Botoes();
        }

        /// <summary>
        /// Searches by ID across the view's row handles rather than a fixed position, so it finds
        /// the row under any sort. If no row matches, for example a deleted layout, focus falls
        /// back to the first row.
        /// </summary>
        private void Focar_Linha(string sID)
        {
            for (int iLinha = 0; iLinha < this.gridView_Layouts.RowCount; iLinha++)
            {
                if (this.ID_Da_Linha(iLinha) == sID)
                {
                    this.gridView_Layouts.FocusedRowHandle = iLinha;
                    return;
                }
            }

            if (this.gridView_Layouts.RowCount > 0) this.gridView_Layouts.FocusedRowHandle = 0;
        }

        /// <summary>
        /// Returns null for a negative handle (nothing focused) but an empty string for the system
        /// row, so callers can tell the two apart.
        /// </summary>
        private string ID_Da_Linha(int iRowHandle)
        {
            if (iRowHandle < 0) return null;

            object oValor = this.gridView_Layouts.GetRowCellValue(iRowHandle, cntCol_ID);

            return oValor == null ? string.Empty : oValor.ToString();
        }

        /// <summary>
        /// False for a negative handle or a missing or DBNull value, which covers the system row
        /// and the case where no row has focus.
        /// </summary>
        private bool Linha_Propria(int iRowHandle)
        {
            if (iRowHandle < 0) return false;

            object oValor = this.gridView_Layouts.GetRowCellValue(iRowHandle, cntCol_Proprio);

            return oValor != null && oValor != DBNull.Value && Convert.ToBoolean(oValor);
        }

        /// <summary>
        /// Apara o nome informado ao máximo de 120 caracteres.
        /// </summary>
        private static string Ajustar_Nome(string sNome)
        {
            sNome = (sNome ?? string.Empty).Trim();
            // The result is trimmed again after the cut, so spaces that land at the 120-character
            // edge are removed. A 125-character name whose 120th character is a space comes back
            // with 119 characters. Null or blank input gives an empty string.
            if (sNome.Length > cntTamanho_Nome) sNome = sNome.Substring(0, cntTamanho_Nome).Trim();

            return sNome;
        }

        /// <summary>
        /// Returns null for the system row or when nothing is focused. Otherwise it looks the ID up
        /// in the options object's current list, which gives null if the list no longer holds it.
        /// </summary>
        private CALTARIXOpcoesGridView_Layout Layout_Da_Linha(int iRowHandle)
        {
            string sID = this.ID_Da_Linha(iRowHandle);
            if (string.IsNullOrEmpty(sID)) return null;

            return this.myOpcoes.Pegar_Layouts().FirstOrDefault(l => l.ID == sID);
        }

        /// <summary>
        /// Layout focado quando o usuário for o dono; avisa e devolve null caso
        /// contrário (alterações em layouts alheios são bloqueadas).
        /// </summary>
        private CALTARIXOpcoesGridView_Layout Layout_Proprio_Focado()
        {
            int iRowHandle = this.gridView_Layouts.FocusedRowHandle;
            CALTARIXOpcoesGridView_Layout oLayout = this.Layout_Da_Linha(iRowHandle);

            // The object lookup and the row's Proprio flag are both checked, so a row without a
            // matching layout object is refused as well.
            if (oLayout == null || !this.Linha_Propria(iRowHandle))
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Idioma.frmGerenciar_Layouts_Somente_Proprio);
                return null;
            }

            return oLayout;
        }

        /// <summary>
        /// Write buttons follow ownership of the focused row. Export needs only a focused row, so
        /// the system row and other users' layouts can be exported too.
        /// </summary>
        private void Ajustar_Botoes()
        {
            int iRowHandle = this.gridView_Layouts.FocusedRowHandle;
            bool bProprio = this.Linha_Propria(iRowHandle);
            CALTARIXOpcoesGridView_Layout oLayout = bProprio ? this.Layout_Da_Linha(iRowHandle) : null;

            this.barButtonItem_Salvar.Enabled = bProprio;
            this.barButtonItem_Renomear.Enabled = bProprio;
            this.barButtonItem_Excluir.Enabled = bProprio;
            this.barButtonItem_Padrao.Enabled = bProprio;
            this.barButtonItem_Publico.Enabled = bProprio;
            this.barButtonItem_Exportar.Enabled = iRowHandle >= 0;

            // Captions show the action the toggle will take, based on the layout's current flag;
            // rows that are not the user's show the "make" wording.
            this.barButtonItem_Padrao.Caption = oLayout != null && oLayout.Layout_Padrao ? Idioma.frmGerenciar_Layouts_Remover_Padrao : Idioma.frmGerenciar_Layouts_Tornar_Padrao;
            this.barButtonItem_Publico.Caption = oLayout != null && oLayout.Layout_Publico ? Idioma.frmGerenciar_Layouts_Tornar_Privado : Idioma.frmGerenciar_Layouts_Tornar_Publico;
        }

        private void Atualizar_Rotulo()
        {
            string sNome = this.myOpcoes.Layout_Aplicado == null ? Idioma.EVRANOOpcoesGridView_comboBoxEdit_Layout_Padrao : this.myOpcoes.Layout_Aplicado.Nome;
            this.labelControl_Layout_Em_Uso.Text = string.Format(Idioma.frmGerenciar_Layouts_Layout_Em_Uso, sNome);
        }

        /// <summary>
        /// Aplica o layout focado na grade e fecha a tela.
        /// Layouts alheios também podem ser aplicados: restaurar a vista de
        /// outro usuário não altera nada dele.
        /// </summary>
        private void Selecionar()
        {
            // A negative handle means the grid has no focused row, for example when the list is
            // empty.
            int iRowHandle = this.gridView_Layouts.FocusedRowHandle;
            if (iRowHandle < 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Idioma.frmGerenciar_Layouts_Selecione_Layout);
                return;
            }

            try
            {
                // For the system row Layout_Da_Linha returns null, and that null is what is passed
                // to Aplicar_Layout.
                this.myOpcoes.Aplicar_Layout(this.Layout_Da_Linha(iRowHandle));
            }
            catch (Exception oEx)
            {
                GlobalUtil.Erros.Processar_Erro(oEx);
                // On failure the form stays open with no result, so the user can pick another row.
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancelling the name prompt ends the action. The new layout holds the grid's current
        /// configuration and is marked as applied.
        /// </summary>
        private void Novo()
        {
            string sNome = string.Empty;

            CALTARIXFormularios.CALTARIXFormularios oFormularios = new CALTARIXFormularios.CALTARIXFormularios();
            if (!oFormularios.CALTARIX_Exibir_Janela_TextEdit(Idioma.frmGerenciar_Layouts_Novo_Titulo, Idioma.frmGerenciar_Layouts_Novo_Instrucoes, true, ref sNome, false)) return;

            this.Inserir_Layout(Ajustar_Nome(sNome), this.myOpcoes.Capturar_Layout_Atual(), true);
        }

        private void Salvar_Alteracoes()
        {
            // Replaces the stored content of the focused layout with the grid's current
            // configuration, after the user confirms.
            CALTARIXOpcoesGridView_Layout oLayout = this.Layout_Proprio_Focado();
            if (oLayout == null) return;

            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(Idioma.frmGerenciar_Layouts_Salvar_Confirmar, oLayout.Nome)) == GlobalUtil.Mensagem.WindowsDialogResult.No) return;

            string sLayout = this.myOpcoes.Capturar_Layout_Atual();

            ConexaoSqlClient oSQL = null;
            try
            {
                oSQL = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                clsGrid_Layout oDAL = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, oSQL);
                oDAL.ID = oLayout.ID;
                oDAL.Layout = sLayout;

                oDAL.Alterar();
            }
            catch (Exception oEx)
            {
                GlobalUtil.Erros.Processar_Erro(oEx);
                return;
            }
            finally
            {
                // The connection is closed only if it is still open, whether the update worked or
                // threw.
                if (oSQL != null && oSQL.Estado_Conexao == ConnectionState.Open) oSQL.Fechar();
            }

            // After the overwrite the grid matches this layout, so the list is reloaded first, the
            // layout is then marked as applied, and only then is the form rebuilt, so the label
            // reads the new state.
            this.myOpcoes.Recarregar_Layouts();
            this.myOpcoes.Marcar_Layout_Aplicado(oLayout.ID);
            this.Carregar_Grade(oLayout.ID);
        }

        private void Renomear()
        {
            CALTARIXOpcoesGridView_Layout oLayout = this.Layout_Proprio_Focado();
            if (oLayout == null) return;

            string sNome = oLayout.Nome;

            CALTARIXFormularios.CALTARIXFormularios oFormularios = new CALTARIXFormularios.CALTARIXFormularios();
            if (!oFormularios.CALTARIX_Exibir_Janela_TextEdit(Idioma.frmGerenciar_Layouts_Renomear_Titulo, Idioma.frmGerenciar_Layouts_Renomear_Instrucoes, true, ref sNome, false)) return;

            sNome = Ajustar_Nome(sNome);
            // An empty name or an unchanged name ends the action without touching the database.
            if (sNome == string.Empty || sNome == oLayout.Nome) return;

            ConexaoSqlClient oSQL = null;
            try
            {
                oSQL = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                clsGrid_Layout oDAL = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, oSQL);
                oDAL.ID = oLayout.ID;
                oDAL.Nome = sNome;

                oDAL.Alterar();
            }
            catch (Exception oEx)
            {
                GlobalUtil.Erros.Processar_Erro(oEx);
                return;
            }
            finally
            {
                if (oSQL != null && oSQL.Estado_Conexao == ConnectionState.Open) oSQL.Fechar();
            }

            // Only the name changed, so the in-memory object is updated instead of reloading the
            // list.
            oLayout.Nome = sNome;
            this.Carregar_Grade(oLayout.ID);
        }

        private void Excluir()
        {
            CALTARIXOpcoesGridView_Layout oLayout = this.Layout_Proprio_Focado();
            if (oLayout == null) return;

            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(Idioma.frmGerenciar_Layouts_Excluir_Confirmar, oLayout.Nome)) == GlobalUtil.Mensagem.WindowsDialogResult.No) return;

            ConexaoSqlClient oSQL = null;
            try
            {
                oSQL = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                clsGrid_Layout oDAL = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, oSQL);
                // Unlike the other updates, the delete also passes the component ID along with the
                // layout ID.
                oDAL.Componente_ID = this.myOpcoes.Componente_Id.ToString();
                oDAL.ID = oLayout.ID;

                oDAL.Excluir();
            }
            catch (Exception oEx)
            {
                GlobalUtil.Erros.Processar_Erro(oEx);
                return;
            }
            finally
            {
                if (oSQL != null && oSQL.Estado_Conexao == ConnectionState.Open) oSQL.Fechar();
            }

            this.myOpcoes.Recarregar_Layouts();
            // Null lets focus go back to the applied layout, or to the first row if the deleted
            // one was applied.
            this.Carregar_Grade(null);
        }

        private void Alternar_Padrao()
        {
            CALTARIXOpcoesGridView_Layout oLayout = this.Layout_Proprio_Focado();
            if (oLayout == null) return;

            // The new state is the opposite of the flag on the layout object in memory.
            bool bMarcar = !oLayout.Layout_Padrao;

            ConexaoSqlClient oSQL = null;
            try
            {
                oSQL = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                clsGrid_Layout oDAL = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, oSQL);
                oDAL.ID = oLayout.ID;

                oDAL.Tornar_Padrao(bMarcar);
            }
            catch (Exception oEx)
            {
                GlobalUtil.Erros.Processar_Erro(oEx);
                return;
            }
            finally
            {
                if (oSQL != null && oSQL.Estado_Conexao == ConnectionState.Open) oSQL.Fechar();
            }

            // The list is reloaded from the database rather than flipping the local flag, so the
            // grid shows the stored default flags after the change.
            this.myOpcoes.Recarregar_Layouts();
            this.Carregar_Grade(oLayout.ID);
        }

        private void Alternar_Publico()
        {
            CALTARIXOpcoesGridView_Layout oLayout = this.Layout_Proprio_Focado();
            if (oLayout == null) return;

            bool bMarcar = !oLayout.Layout_Publico;

            ConexaoSqlClient oSQL = null;
            try
            {
                oSQL = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                clsGrid_Layout oDAL = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, oSQL);
                oDAL.ID = oLayout.ID;

                oDAL.Tornar_Publico(bMarcar);
            }
            catch (Exception oEx)
            {
                GlobalUtil.Erros.Processar_Erro(oEx);
                return;
            }
            finally
            {
                if (oSQL != null && oSQL.Estado_Conexao == ConnectionState.Open) oSQL.Fechar();
            }

            // For the public flag only the local object is updated; the list is not reloaded.
            oLayout.Layout_Publico = bMarcar;
            this.Carregar_Grade(oLayout.ID);
        }

        /// <summary>
        /// Salva o layout focado em arquivo .cpdlayout. O layout padrão
        /// do sistema é exportado com o conteúdo padrão da grade.
        /// </summary>
        private void Exportar()
        {
            int iRowHandle = this.gridView_Layouts.FocusedRowHandle;
            if (iRowHandle < 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Idioma.frmGerenciar_Layouts_Selecione_Layout);
                return;
            }

            CALTARIXOpcoesGridView_Layout oLayout = this.Layout_Da_Linha(iRowHandle);

            // The system row has no layout object, so its content is asked for from the options
            // object and the proposed file name is "layout".
            string sConteudo = oLayout == null ? this.myOpcoes.Conteudo_Layout_Padrao_Sistema() : oLayout.Conteudo;
            string sNome = oLayout == null ? "layout" : oLayout.Nome;

            this.saveFileDialog_Exportar.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            // Characters that a file name cannot contain are replaced with underscores, so
            // "Sales/Month" becomes "Sales_Month.cpdlayout".
            this.saveFileDialog_Exportar.FileName = string.Join("_", sNome.Split(System.IO.Path.GetInvalidFileNameChars())) + "." + cntExtensao_Arquivo;

            if (this.saveFileDialog_Exportar.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            try
            {
                // Writes the text as UTF-8, the same encoding Importar uses to read it back.
                System.IO.File.WriteAllText(this.saveFileDialog_Exportar.FileName, sConteudo, System.Text.Encoding.UTF8);
                GlobalUtil.Mensagem.Exibir_Informacao(Idioma.frmGerenciar_Layouts_Exportar_Sucesso);
            }
            catch (Exception oEx)
            {
                GlobalUtil.Erros.Processar_Erro(oEx);
            }
        }

        /// <summary>
        /// Lê um arquivo .cpdlayout (ou qualquer XML serializado pelo
        /// GridView) e cria um layout privado a partir dele. Arquivos sem a
        /// marca do serializador são recusados.
        /// </summary>
        private void Importar()
        {
            this.openFileDialog_Importar.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            // The file name is cleared so each import starts without the previous choice.
            this.openFileDialog_Importar.FileName = string.Empty;

            if (this.openFileDialog_Importar.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            string sConteudo;
            try
            {
                sConteudo = System.IO.File.ReadAllText(this.openFileDialog_Importar.FileName, System.Text.Encoding.UTF8);
            }
            catch (Exception oEx)
            {
                GlobalUtil.Erros.Processar_Erro(oEx);
                return;
            }

            // Only the marker is checked here; content that holds it but does not load is not
            // caught at this point.
            if (!sConteudo.Contains(cntMarca_Layout_Valido))
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Idioma.frmGerenciar_Layouts_Importar_Invalido);
                return;
            }

            // The proposed name is the file name without its extension, and the user can edit it
            // before saving.
            string sNome = System.IO.Path.GetFileNameWithoutExtension(this.openFileDialog_Importar.FileName);

            CALTARIXFormularios.CALTARIXFormularios oFormularios = new CALTARIXFormularios.CALTARIXFormularios();
            if (!oFormularios.CALTARIX_Exibir_Janela_TextEdit(Idioma.frmGerenciar_Layouts_Importar_Titulo, Idioma.frmGerenciar_Layouts_Importar_Instrucoes, true, ref sNome, false)) return;

            // Imported layouts are stored but not marked as applied, because the grid does not
            // show them yet.
            this.Inserir_Layout(Ajustar_Nome(sNome), sConteudo, false);
        }

        /// <summary>
        /// Grava um layout como privado do usuário; com bAplicado, marca-o
        /// como aplicado (o novo layout é a configuração atual da grade).
        /// </summary>
        private void Inserir_Layout(string sNome, string sConteudo, bool bAplicado)
        {
            // The ID of the new object is sent to the database and later used to mark and focus
            // the layout, so one value ties all three steps together.
            CALTARIXOpcoesGridView_Layout oNovo = new CALTARIXOpcoesGridView_Layout();
            oNovo.Nome = sNome;
            oNovo.Conteudo = sConteudo;

            ConexaoSqlClient oSQL = null;
            try
            {
                oSQL = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                clsGrid_Layout oDAL = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, oSQL);
                oDAL.Componente_ID = this.myOpcoes.Componente_Id.ToString();
                oDAL.ID = oNovo.ID;
                oDAL.Nome = oNovo.Nome;
                oDAL.Layout = oNovo.Conteudo;
                // New layouts always start private; they can be made public later with
                // Alternar_Publico.
                oDAL.Publico = false;

                oDAL.Salvar();
            }
            catch (Exception oEx)
            {
                GlobalUtil.Erros.Processar_Erro(oEx);
                // On failure the method returns before the reload, leaving the list and grid as
                // they were.
                return;
            }
            finally
            {
                if (oSQL != null && oSQL.Estado_Conexao == ConnectionState.Open) oSQL.Fechar();
            }

            // Reloading comes before marking as applied so the new layout is in the options
            // object's list when it is marked, and the rebuild then focuses it.
            this.myOpcoes.Recarregar_Layouts();
            if (bAplicado) this.myOpcoes.Marcar_Layout_Aplicado(oNovo.ID);
            this.Carregar_Grade(oNovo.ID);
        }

        /// <summary>
        /// Disposes the designer container and the components it holds, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon with three groups (layout actions, flags, file) and binds the five
        /// visible grid columns to the table fields by name, with captions, icons, the
        /// creation-date format and the name summary loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerenciar_Layouts));
            this.ribbonControl_Acoes = new RibbonControl();
            this.barButtonItem_Novo = new BarButtonItem();
            this.barButtonItem_Salvar = new BarButtonItem();
            this.barButtonItem_Renomear = new BarButtonItem();
            this.barButtonItem_Excluir = new BarButtonItem();
            this.barButtonItem_Padrao = new BarButtonItem();
            this.barButtonItem_Publico = new BarButtonItem();
            this.barButtonItem_Exportar = new BarButtonItem();
            this.barButtonItem_Importar = new BarButtonItem();
            this.ribbonPage_Acoes = new RibbonPage();
            this.ribbonPageGroup_Layout = new RibbonPageGroup();
            this.ribbonPageGroup_Marcas = new RibbonPageGroup();
            this.ribbonPageGroup_Arquivo = new RibbonPageGroup();
            this.gridControl_Layouts = new DevExpress.XtraGrid.GridControl();
            this.gridView_Layouts = new GridView();
            this.gridColumn_Nome = new GridColumn();
            this.gridColumn_Padrao = new GridColumn();
            this.gridColumn_Publico = new GridColumn();
            this.gridColumn_Dono = new GridColumn();
            this.gridColumn_Criado_Em = new GridColumn();
            this.labelControl_Layout_Em_Uso = new LabelControl();
            this.openFileDialog_Importar = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_Exportar = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)this.ribbonControl_Acoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Layouts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Layouts).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Acoes
            // 
            this.ribbonControl_Acoes.AllowMinimizeRibbon = false;
            this.ribbonControl_Acoes.DrawGroupCaptions = DefaultBoolean.False;
            this.ribbonControl_Acoes.DrawGroupsBorderMode = DefaultBoolean.True;
            this.ribbonControl_Acoes.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Acoes.Items.AddRange(new BarItem[] {
                this.ribbonControl_Acoes.ExpandCollapseItem,
                this.barButtonItem_Novo,
                this.barButtonItem_Salvar,
                this.barButtonItem_Renomear,
                this.barButtonItem_Excluir,
                this.barButtonItem_Padrao,
                this.barButtonItem_Publico,
                this.barButtonItem_Exportar,
                this.barButtonItem_Importar});
            resources.ApplyResources(this.ribbonControl_Acoes, "ribbonControl_Acoes");
            this.ribbonControl_Acoes.MaxItemId = 9;
            this.ribbonControl_Acoes.Name = "ribbonControl_Acoes";
            this.ribbonControl_Acoes.Pages.AddRange(new RibbonPage[] { this.ribbonPage_Acoes });
            this.ribbonControl_Acoes.RibbonStyle = RibbonControlStyle.Office2019;
            this.ribbonControl_Acoes.ShowApplicationButton = DefaultBoolean.False;
            this.ribbonControl_Acoes.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            this.ribbonControl_Acoes.ShowExpandCollapseButton = DefaultBoolean.False;
            this.ribbonControl_Acoes.ShowMoreCommandsButton = DefaultBoolean.False;
            this.ribbonControl_Acoes.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            this.ribbonControl_Acoes.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            this.ribbonControl_Acoes.ShowQatLocationSelector = false;
            this.ribbonControl_Acoes.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Acoes.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Acoes.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Novo
            // 
            resources.ApplyResources(this.barButtonItem_Novo, "barButtonItem_Novo");
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage");
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Salvar
            // 
            resources.ApplyResources(this.barButtonItem_Salvar, "barButtonItem_Salvar");
            this.barButtonItem_Salvar.Id = 2;
            this.barButtonItem_Salvar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Salvar.ImageOptions.SvgImage");
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // barButtonItem_Renomear
            // 
            resources.ApplyResources(this.barButtonItem_Renomear, "barButtonItem_Renomear");
            this.barButtonItem_Renomear.Id = 6;
            this.barButtonItem_Renomear.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Renomear.ImageOptions.SvgImage");
            this.barButtonItem_Renomear.Name = "barButtonItem_Renomear";
            // 
            // barButtonItem_Excluir
            // 
            resources.ApplyResources(this.barButtonItem_Excluir, "barButtonItem_Excluir");
            this.barButtonItem_Excluir.Id = 3;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage");
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Padrao
            // 
            resources.ApplyResources(this.barButtonItem_Padrao, "barButtonItem_Padrao");
            this.barButtonItem_Padrao.Id = 7;
            this.barButtonItem_Padrao.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Padrao.ImageOptions.SvgImage");
            this.barButtonItem_Padrao.Name = "barButtonItem_Padrao";
            // 
            // barButtonItem_Publico
            // 
            resources.ApplyResources(this.barButtonItem_Publico, "barButtonItem_Publico");
            this.barButtonItem_Publico.Id = 8;
            this.barButtonItem_Publico.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Publico.ImageOptions.SvgImage");
            this.barButtonItem_Publico.Name = "barButtonItem_Publico";
            // 
            // barButtonItem_Exportar
            // 
            resources.ApplyResources(this.barButtonItem_Exportar, "barButtonItem_Exportar");
            this.barButtonItem_Exportar.Id = 4;
            this.barButtonItem_Exportar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Exportar.ImageOptions.SvgImage");
            this.barButtonItem_Exportar.Name = "barButtonItem_Exportar";
            // 
            // barButtonItem_Importar
            // 
            resources.ApplyResources(this.barButtonItem_Importar, "barButtonItem_Importar");
            this.barButtonItem_Importar.Id = 5;
            this.barButtonItem_Importar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Importar.ImageOptions.SvgImage");
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // ribbonPage_Acoes
            // 
            this.ribbonPage_Acoes.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonPageGroup_Layout,
                this.ribbonPageGroup_Marcas,
                this.ribbonPageGroup_Arquivo});
            this.ribbonPage_Acoes.Name = "ribbonPage_Acoes";
            resources.ApplyResources(this.ribbonPage_Acoes, "ribbonPage_Acoes");
            // 
            // ribbonPageGroup_Layout
            // 
            this.ribbonPageGroup_Layout.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup_Layout.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup_Layout.ItemLinks.Add(this.barButtonItem_Renomear);
            this.ribbonPageGroup_Layout.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup_Layout.Name = "ribbonPageGroup_Layout";
            resources.ApplyResources(this.ribbonPageGroup_Layout, "ribbonPageGroup_Layout");
            // 
            // ribbonPageGroup_Marcas
            // 
            this.ribbonPageGroup_Marcas.ItemLinks.Add(this.barButtonItem_Padrao);
            this.ribbonPageGroup_Marcas.ItemLinks.Add(this.barButtonItem_Publico);
            this.ribbonPageGroup_Marcas.Name = "ribbonPageGroup_Marcas";
            resources.ApplyResources(this.ribbonPageGroup_Marcas, "ribbonPageGroup_Marcas");
            // 
            // ribbonPageGroup_Arquivo
            // 
            this.ribbonPageGroup_Arquivo.ItemLinks.Add(this.barButtonItem_Exportar);
            this.ribbonPageGroup_Arquivo.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup_Arquivo.Name = "ribbonPageGroup_Arquivo";
            resources.ApplyResources(this.ribbonPageGroup_Arquivo, "ribbonPageGroup_Arquivo");
            // 
            // gridControl_Layouts
            // 
            resources.ApplyResources(this.gridControl_Layouts, "gridControl_Layouts");
            this.gridControl_Layouts.MainView = this.gridView_Layouts;
            this.gridControl_Layouts.MenuManager = this.ribbonControl_Acoes;
            this.gridControl_Layouts.Name = "gridControl_Layouts";
            this.gridControl_Layouts.ViewCollection.AddRange(new BaseView[] { this.gridView_Layouts });
            // 
            // gridView_Layouts
            // 
            this.gridView_Layouts.Columns.AddRange(new GridColumn[] {
                this.gridColumn_Nome,
                this.gridColumn_Padrao,
                this.gridColumn_Publico,
                this.gridColumn_Dono,
                this.gridColumn_Criado_Em});
            this.gridView_Layouts.GridControl = this.gridControl_Layouts;
            this.gridView_Layouts.Name = "gridView_Layouts";
            this.gridView_Layouts.OptionsBehavior.Editable = false;
            this.gridView_Layouts.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Nome
            // 
            resources.ApplyResources(this.gridColumn_Nome, "gridColumn_Nome");
            this.gridColumn_Nome.FieldName = cntCol_Nome;
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("gridColumn_Nome.Summary"), resources.GetString("gridColumn_Nome.Summary1"), resources.GetString("gridColumn_Nome.Summary2"))});
            // 
            // gridColumn_Padrao
            // 
            resources.ApplyResources(this.gridColumn_Padrao, "gridColumn_Padrao");
            this.gridColumn_Padrao.FieldName = cntCol_Padrao;
            this.gridColumn_Padrao.Name = "gridColumn_Padrao";
            // 
            // gridColumn_Publico
            // 
            resources.ApplyResources(this.gridColumn_Publico, "gridColumn_Publico");
            this.gridColumn_Publico.FieldName = cntCol_Publico;
            this.gridColumn_Publico.Name = "gridColumn_Publico";
            // 
            // gridColumn_Dono
            // 
            resources.ApplyResources(this.gridColumn_Dono, "gridColumn_Dono");
            this.gridColumn_Dono.FieldName = cntCol_Dono;
            this.gridColumn_Dono.Name = "gridColumn_Dono";
            // 
            // gridColumn_Criado_Em
            // 
            resources.ApplyResources(this.gridColumn_Criado_Em, "gridColumn_Criado_Em");
            this.gridColumn_Criado_Em.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Criado_Em.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn_Criado_Em.FieldName = cntCol_Criado_Em;
            this.gridColumn_Criado_Em.Name = "gridColumn_Criado_Em";
            // 
            // labelControl_Layout_Em_Uso
            // 
            resources.ApplyResources(this.labelControl_Layout_Em_Uso, "labelControl_Layout_Em_Uso");
            this.labelControl_Layout_Em_Uso.Name = "labelControl_Layout_Em_Uso";
            // 
            // frmGerenciar_Layouts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Layouts);
            this.Controls.Add(this.ribbonControl_Acoes);
            this.Controls.Add(this.labelControl_Layout_Em_Uso);
            this.Name = "frmGerenciar_Layouts";
            ((System.ComponentModel.ISupportInitialize)this.ribbonControl_Acoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Layouts).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Layouts).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
