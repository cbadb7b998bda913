/*
 * Edits one event of a contract and the list of values attached to it. The constructor keeps the
 * contract key and wires up the editors and buttons. The caller then sets ID, empty for a new
 * event, and calls Carregar, which loads or creates the record, fills the event list and writes
 * the screen. Salvar reads the screen back, validates, asks for confirmation, writes the record,
 * stores the resulting ID and closes with OK. myCadastro gets a connection only for the duration
 * of Carregar and of Salvar's write, and it is cleared in both finally blocks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Winforms;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using BriveVan.Componentes.Extensoes;
using Util = BriveVan.Util;


namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos
{
    public partial class frmCALTARIX_Contrato_Evento : XtraForm
    {
        /// <summary>
        /// InitializeComponent must run before Inicializar_Componentes, since the latter configures
        /// the designer's controls. The contract key is only used later, by Carregar, when a new
        /// event is started.
        /// </summary>
        public frmCALTARIX_Contrato_Evento(string sContrato_ID)
        {
            InitializeComponent();
            myContrato_ID = sContrato_ID;
            Inicializar_Componentes();
        }

        /// <summary>
        /// Empty or whitespace makes Carregar start a new event. Otherwise that record is loaded.
        /// After a successful save it holds the saved item's ID, for the caller to read once the
        /// dialog returns OK.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        private string myContrato_ID;
        /// <summary>
        /// Holds the event being edited in Item. Every screen read and write in this form goes
        /// through it.
        /// </summary>
        private Cadastro_Contrato_Evento myCadastro = new Cadastro_Contrato_Evento(Util.Sessao.Sessao_Atual);
        /// <summary>
        /// Stays null until Carregar fills it, which is why Mostrar_Texto_Modelo checks for null.
        /// </summary>
        private DataTable myEventos;

        private void Inicializar_Componentes()
        {
            // Binds the form's OK button to Salvar.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Salvar);

            // Blocks typing in the combo, so only listed events can be chosen and SelectedIndex
            // always refers to a real item.
            comboBoxEdit_Evento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Each selection change refreshes the model text and whether quantity can be edited.
            comboBoxEdit_Evento.SelectedIndexChanged += (s, e) => Mostrar_Texto_Modelo();

            // Quantity accepts up to three decimal places.
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Quantidade, true, "#,###,##0.000");

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Valores, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            });
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Valores, "Inicio", "Valor", "Observacoes");
            // Gives the editable columns their in-cell editors.
            Ajustar_Editores_Valores();

            ribbonControl_Valores.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_Valores.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            var oBT_Novo = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(ribbonPageGroup_Valores);
            oBT_Novo.Caption = "Adicionar";
            oBT_Novo.ItemClick += (s, e) => Adicionar_Valor();

            var oBT_Excluir = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(ribbonPageGroup_Valores);
            oBT_Excluir.Caption = "Remover";
            oBT_Excluir.ItemClick += (s, e) => Remover_Valor();

            // Puts focus on the event combo once the form is displayed.
            Shown += (s, e) => comboBoxEdit_Evento.Focus();
        }

        /// <summary>
        /// Builds in-grid editors for the value columns. Inicio uses the same month/year format and
        /// mask as the header date fields, and Observacoes has the same 240-character limit as
        /// Texto Próprio. Adding them to RepositoryItems ties them to the grid.
        /// </summary>
        private void Ajustar_Editores_Valores()
        {
            var oREdit_Inicio = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            oREdit_Inicio.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            oREdit_Inicio.DisplayFormat.FormatString = "MM/yyyy";
            oREdit_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            oREdit_Inicio.EditFormat.FormatString = "MM/yyyy";
            oREdit_Inicio.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            oREdit_Inicio.Mask.EditMask = "MM/yyyy";

            var oREdit_Valor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ExtRepositoryItemTextEdit.CALTARIX_Ajustar_Campo_Numerico(oREdit_Valor, "#,###,###,##0.00");

            var oREdit_Observacoes = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            oREdit_Observacoes.MaxLength = 240;

            gridControl_Valores.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { oREdit_Inicio, oREdit_Valor, oREdit_Observacoes });
            gridColumn_Inicio.ColumnEdit = oREdit_Inicio;
            gridColumn_Valor.ColumnEdit = oREdit_Valor;
            gridColumn_Observacoes.ColumnEdit = oREdit_Observacoes;
        }

        /// <summary>
        /// Returns false, without throwing, only when loading an existing record reports a
        /// MensagemInformativa_Exception. Any other error from Novo or Carregar is thrown to the
        /// caller. Returns true once the screen is written. The finally block closes the connection
        /// and clears it from myCadastro in every case.
        /// </summary>
        public bool Carregar()
        {
            ConexaoSqlClient oConexao = null;
            try
            {
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = oConexao;
                Exception ex;
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ex = myCadastro.Novo(myContrato_ID);
                }
                else
                {
                    ex = myCadastro.Carregar(ID);
                    if (ex is MensagemInformativa_Exception)
                        return false;
                }
                if (ex != null)
                    throw ex;

                myEventos = myCadastro.Pegar_Eventos_Disponiveis();
                // Each item's key is cevcb_id, and its text is the trimmed description followed by
                // the nature label in parentheses. The list must be filled before Escrever_Tela so
                // the stored event can be positioned.
                foreach (DataRow dr in myEventos.Rows)
                    comboBoxEdit_Evento.CALTARIX_Adicionar_Item(dr["cevcb_id"].ToString(), dr["cevcb_descricao"].ToString().Trim() + " (" + Nome_Natureza(dr) + ")");

                Escrever_Tela();
                return true;
            }
            finally
            {
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                    oConexao.Fechar();
                myCadastro.Conexao = null;
            }
        }

        private void Escrever_Tela()
        {
            clsCALTARIX_Admin_Contrato_Evento oEvento = myCadastro.Item;
            // An existing record reselects its saved event. A new one falls back to the first
            // available event, if there is any.
            if (!myCadastro.Inclusao)
                comboBoxEdit_Evento.CALTARIX_Posicionar_Item(oEvento.Evento_ID);
            else
            {
                if (comboBoxEdit_Evento.Properties.Items.Count > 0)
                    comboBoxEdit_Evento.SelectedIndex = 0;
            }

            textEdit_Texto_Proprio.Text = oEvento.Texto_Proprio;
            textEdit_Quantidade.EditValue = oEvento.Quantidade;
            // DateTime.MinValue marks an unset first competence, so a new event starts at the
            // competence of today.
            dateEdit_Primeira.DateTime = oEvento.Primeira_Competencia == DateTime.MinValue ? Cadastro_Contrato_Evento.Competencia(DateTime.Today) : oEvento.Primeira_Competencia;
            // An unset last competence is shown as an empty editor, and Ler_Tela turns it back
            // into MinValue.
            if (oEvento.Ultima_Competencia != DateTime.MinValue)
                dateEdit_Ultima.DateTime = oEvento.Ultima_Competencia;
            else
                dateEdit_Ultima.EditValue = null;

            // The grid is bound straight to the Valores list, so adding, removing and sorting
            // change that list and then refresh the grid.
            gridControl_Valores.DataSource = oEvento.Valores;
            // Runs last so the label and the quantity state match the selected event. For a
            // per-posting event it also overwrites the loaded quantity with 1.
            Mostrar_Texto_Modelo();
        }

        private void Ler_Tela()
        {
            clsCALTARIX_Admin_Contrato_Evento oEvento = myCadastro.Item;

            // With no selection the event key is saved as an empty string.
            oEvento.Evento_ID = comboBoxEdit_Evento.SelectedIndex < 0 ? string.Empty : comboBoxEdit_Evento.CALTARIX_Pegar_Item().Chave;
            oEvento.Texto_Proprio = textEdit_Texto_Proprio.Text.Trim();
            // A disabled quantity field, meaning a per-posting event, always saves 1. Otherwise
            // the typed value is converted, with zero as the fallback.
            oEvento.Quantidade = textEdit_Quantidade.Enabled ? textEdit_Quantidade.CALTARIX_ToDecimal(decimal.Zero) : decimal.One;
            // Both dates go through Competencia. An empty editor maps to MinValue, the same marker
            // Escrever_Tela reads.
            oEvento.Primeira_Competencia = dateEdit_Primeira.EditValue == null ? DateTime.MinValue : Cadastro_Contrato_Evento.Competencia(dateEdit_Primeira.DateTime);
            oEvento.Ultima_Competencia = dateEdit_Ultima.EditValue == null ? DateTime.MinValue : Cadastro_Contrato_Evento.Competencia(dateEdit_Ultima.DateTime);
        }

        private string Nome_Natureza(DataRow dr)
        {
            // Any value other than "L", including an empty one, is labelled as recurring.
            return dr["cevcb_natureza"].ToString() == "L" ? "Por Lançamento" : "Recorrente";
        }

        private void Mostrar_Texto_Modelo()
        {
            // Before Carregar runs, or with nothing selected, the label is cleared and the
            // quantity field is left as it is.
            if (myEventos == null || comboBoxEdit_Evento.SelectedIndex < 0)
            {
                labelControl_Texto_Modelo.Text = string.Empty;
                return;
            }
            string sEvento = comboBoxEdit_Evento.CALTARIX_Pegar_Item().Chave;
            var oLinhas = myEventos.Select("cevcb_id = " + sEvento);
            labelControl_Texto_Modelo.Text = oLinhas.Length == 0 ? string.Empty : Nome_Natureza(oLinhas[0]) + ". Texto na fatura: " + oLinhas[0]["cevcb_texto_modelo"].ToString().Trim();
            // When no row matches, the event is treated as recurring and quantity stays editable.
            bool lPorLancamento = oLinhas.Length > 0 && oLinhas[0]["cevcb_natureza"].ToString() == "L";
            textEdit_Quantidade.Enabled = !lPorLancamento;
            labelControl_Quantidade.Text = lPorLancamento ? "Evento por lançamento: a quantidade vem de cada lançamento, aqui fica só o preço." : string.Empty;
            if (lPorLancamento)
                textEdit_Quantidade.EditValue = 1;
        }

        private void Adicionar_Valor()
        {
            clsCALTARIX_Admin_Contrato_Evento oEvento = myCadastro.Item;
            // A new value's default start is the first competence while the list is still empty
            // and that date is set, and today's competence otherwise. Either way it passes through
            // Competencia.
            using (frmCALTARIX_Contrato_Evento_Valor frm = new frmCALTARIX_Contrato_Evento_Valor(Cadastro_Contrato_Evento.Competencia(oEvento.Valores.Count == 0 && dateEdit_Primeira.EditValue != null ? dateEdit_Primeira.DateTime : DateTime.Today)))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
                // The value is added only when the dialog closes with OK. It is read before the
                // using block disposes the dialog.
                oEvento.Valores.Add(frm.Valor);
            }
            Atualizar_Valores();
        }

        private void Remover_Valor()
        {
            // A negative handle means there is no real data row under focus, so nothing is
            // removed.
            if (gridView_Valores.FocusedRowHandle < 0)
                return;
            clsCALTARIX_Admin_Contrato_Evento_Valor oValor = gridView_Valores.GetFocusedRow() as clsCALTARIX_Admin_Contrato_Evento_Valor;
            if (oValor == null)
                return;
            myCadastro.Item.Valores.Remove(oValor);
            Atualizar_Valores();
        }

        private void Atualizar_Valores()
        {
            // Keeps the values in ascending start order, then refreshes the grid so it shows the
            // changed list.
            myCadastro.Item.Valores.Sort((a, b) => a.Inicio.CompareTo(b.Inicio));
            gridControl_Valores.RefreshDataSource();
        }

        private void Salvar()
        {
            // Commits any cell still being edited, so the last typed value reaches the bound
            // object before it is read.
            gridView_Valores.PostEditor();
            gridView_Valores.UpdateCurrentRow();
            // Normalises every start date edited in the grid to its competence before validation
            // and writing.
            foreach (clsCALTARIX_Admin_Contrato_Evento_Valor oValor in myCadastro.Item.Valores)
                oValor.Inicio = Cadastro_Contrato_Evento.Competencia(oValor.Inicio);
            Ler_Tela();

            // Validation errors are shown and the form stays open, with no connection opened.
            Exception ex = myCadastro.Validar();
            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(string.Empty) == DialogResult.No)
                return;

            ConexaoSqlClient oConexao = null;
            try
            {
                // Turns on the busy indicator, which the finally block always switches off.
                Util.Trabalho.Iniciar(true);
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = oConexao;
                ex = myCadastro.Gravar();
            }
            catch (Exception k)
            {
                // Exceptions raised while opening the connection or writing are funnelled into ex,
                // so they reach the same error handler as a returned error.
                ex = k;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                    oConexao.Fechar();
                myCadastro.Conexao = null;
            }

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }

            // The form closes with OK only after a successful write.
            ID = myCadastro.Item.ID;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
