/*
 * Shows a preview of the titles to be generated from the selected card expense lines, lets the
 * user edit each row's document, date and value, choose one date rule for all rows and a bank
 * history, and then validates and records them. Exibir loads the data through Carregar, Mostrar
 * binds the grid and sets the controls while myCarregando is still true, and the dialog then
 * opens. Gerar commits any pending edit, checks the captcha, runs Validar and then Gravar through
 * Executar, and reports the lines that failed. Every edit in the grid writes straight into
 * myGeracao's items, so the business object always holds the current preview.
 */
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Integracao.Despesa_Cartao;
using static BriveVan.Util;
using DataTable = System.Data.DataTable;

namespace BriveVan.Integracoes.Despesa_Cartao
{
    /// <summary>
    /// Prévia do que será gerado a partir das despesas de cartão selecionadas:
    /// Valor editável e data editável por título, e a opção de data de todos os títulos.
    /// </summary>
    public partial class frmDespesa_Cartao_Geracao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the preview items bound to the grid, the totals, the date option, the history and
        /// the results (Geradas, Falhas, Lote) that Gerar and Exibir read.
        /// </summary>
        Despesa_Cartao_Geracao myGeracao = new Despesa_Cartao_Geracao();

        /// <summary>Vale durante a montagem da tela, para não reagir às mudanças dos controles.</summary>
        bool myCarregando = true;

        /// <summary>
        /// Retorna da geração se foi gerado ao menos um título.
        /// </summary>
        /// <param name="owner">Tela que chama.</param>
        /// <param name="listLinhas">Linhas selecionadas na tela de despesas de cartão.</param>
        /// <returns>true quando ao menos um título foi gerado.</returns>
        public static bool Exibir(System.Windows.Forms.IWin32Window owner, System.Collections.Generic.List<int> listLinhas)
        {
            using (frmDespesa_Cartao_Geracao obj = new frmDespesa_Cartao_Geracao())
            {
                // Carregar reports its failure through a returned exception. The finally block
                // ends the busy indicator even when something is thrown.
                System.Exception objEx = null;
                try
                {
                    Trabalho.Iniciar();
                    objEx = obj.myGeracao.Carregar(listLinhas);
                }
                finally
                {
                    Trabalho.Descansar();
                }

                // On a load failure the dialog is never shown, and the caller gets false.
                if (objEx is not null)
                {
                    Util.Erros.Processar_Erro(objEx);
                    return false;
                }

                obj.Mostrar();
                obj.ShowDialog(owner);

                // Read after the dialog closes. Gerar only closes with OK once at least one title
                // was generated.
                return obj.myGeracao.Geradas > 0;
            }
        }

        #region Construtor

        public frmDespesa_Cartao_Geracao()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, Cancelar, ExtXtraForm.eTP_Conf.Ok, Gerar, false);

            gridView_Previa.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
            });

            // Only the document, title date and title value can be edited. The other columns are
            // display only.
            gridView_Previa.CALTARIX_Definir_Campos_Editaveis(gridColumn_Documento.FieldName, gridColumn_Data.FieldName, gridColumn_Valor.FieldName);

            var objEdit_Documento = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit() { MaxLength = 20, };
            gridControl_Previa.RepositoryItems.Add(objEdit_Documento);
            gridColumn_Documento.ColumnEdit = objEdit_Documento;

            // AllowNullInput False keeps the date and value cells from being cleared to null.
            var objEdit_Data = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit() { AllowNullInput = DevExpress.Utils.DefaultBoolean.False, };
            gridControl_Previa.RepositoryItems.Add(objEdit_Data);
            gridColumn_Data.ColumnEdit = objEdit_Data;

            var objEdit_Valor = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit() { AllowNullInput = DevExpress.Utils.DefaultBoolean.False, EditMask = "n2", };
            gridControl_Previa.RepositoryItems.Add(objEdit_Valor);
            gridColumn_Valor.ColumnEdit = objEdit_Valor;

            gridView_Previa.CellValueChanged += (s, e) =>
            {
                // A date edit only marks the item as edited by hand and returns early. The summary
                // label is rebuilt only for value edits.
                if (e.Column == gridColumn_Data)
                {
                    var objItem = gridView_Previa.GetRow(e.RowHandle) as Despesa_Cartao_Geracao.Item;
                    if (objItem is not null)
                    {
                        objItem.Data_Editada = true;
                    }
                    return;
                }

                if (e.Column == gridColumn_Valor)
                {
                    Atualizar_Resumo();
                }
            };

            // The item order must match the eData values, because SelectedIndex is cast to and
            // from Despesa_Cartao_Geracao.eData.
            comboBoxEdit_Data.Properties.Items.AddRange(new object[] { "Data da despesa", "Último dia do mês da despesa" });
            // Hiding the text editor limits the user to picking one of the two entries.
            comboBoxEdit_Data.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Data.SelectedIndexChanged += (s, e) => { Opcao_Alterada(); };

            // Pressing Enter in the captcha starts the same generation as the confirm button.
            caltarixCaptcha.CALTARIX_Enter += (s, e) => { Gerar(); };
        }

        private void Mostrar()
        {
            // The grid is bound to the item list itself, so edits change the items without any
            // copy step.
            gridControl_Previa.DataSource = myGeracao.Itens;

            Atualizar_Resumo();

            // Set while myCarregando is still true, so Opcao_Alterada returns without applying the
            // option.
            comboBoxEdit_Data.SelectedIndex = (int)myGeracao.Opcao_Data;

            Carregar_Historico();

            myCarregando = false;

            // A new captcha is drawn after each option change and each failed attempt, so every
            // generation needs a fresh answer.
            caltarixCaptcha.CALTARIX_Sortear();
        }

        private void Atualizar_Resumo()
        {
            // Example: with Total_Despesa 1000 and Total 950, the extra sentence reports that
            // 50.00 stays outside the titles. When the two totals are equal, nothing is appended.
            string sComplemento = myGeracao.Total == myGeracao.Total_Despesa ? string.Empty : $" As despesas somam {myGeracao.Total_Despesa:N2}, {myGeracao.Total_Despesa - myGeracao.Total:N2} ficam fora dos títulos.";
            labelControl_Resumo.Text = $"{myGeracao.Itens.Count} título(s) serão gerados e baixados, somando {myGeracao.Total:N2}.{sComplemento}";
        }

        private void Carregar_Historico()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new(Logon.String_Conexao);
                caltarixFiltro_Historico.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Historico.CALTARIX_Controle_SearchLookUpEdit.EditValue = myGeracao.Historico_ID;
            }
            catch (System.Exception objEx)
            {
                // A failure to load the history is reported but does not stop the form from
                // opening.
                Util.Erros.Processar_Erro(objEx);
            }
            finally
            {
                // The connection is closed only if it ended up open.
                if (objConexao is not null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        private void Opcao_Alterada()
        {
            if (myCarregando)
            {
                return;
            }

            // Commits the cell being edited into its item before the option rewrites the dates.
            gridView_Previa.CloseEditor();

            myGeracao.Opcao_Data = (Despesa_Cartao_Geracao.eData)comboBoxEdit_Data.SelectedIndex;
            myGeracao.Aplicar_Opcao();
            // Redisplays the dates that Aplicar_Opcao changed in the items.
            gridView_Previa.RefreshData();

            caltarixCaptcha.CALTARIX_Sortear();
        }

        private void Cancelar()
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Roda uma etapa com painel de progresso e trava a tela, devolvendo a exceção quando ocorre.
        /// </summary>
        private System.Exception Executar(string sAviso, System.Func<System.Exception> objEtapa)
        {
            System.Exception objEx = null;
            // Input stays blocked until the finally block turns it back on.
            Enabled = false;

            try
            {
                // The progress range runs from zero to the number of preview items.
                Trabalho.Progresso.Iniciar(Text, sAviso, myGeracao.Itens.Count);
                objEx = objEtapa();
            }
            catch (System.Exception objErro)
            {
                // A thrown exception becomes the return value, so callers handle thrown and
                // returned failures the same way.
                objEx = objErro;
            }
            finally
            {
                Trabalho.Descansar();
                Enabled = true;
            }

            return objEx;
        }

        private void Gerar()
        {
            // Commits any pending cell edit so that validation and recording see it.
            gridView_Previa.CloseEditor();

            // An empty selection becomes an empty string. The value is stored even if the captcha
            // check below fails.
            myGeracao.Historico_ID = caltarixFiltro_Historico.CALTARIX_Controle_SearchLookUpEdit.EditValue?.ToString().Trim() ?? string.Empty;

            if (!caltarixCaptcha.CALTARIX_Conferir())
            {
                return;
            }

            // Forwards the business object's progress reports to the panel that Executar opened.
            myGeracao.Progresso = (sAviso, iAtual, iTotal) => { Trabalho.Progresso.Atualizar(sAviso, iAtual, iTotal); };

            System.Exception objEx = Executar("Conferindo as linhas", myGeracao.Validar);
            // A MensagemInformativa_Exception is shown as a plain warning instead of going through
            // error processing, and the dialog stays open.
            if (objEx is MensagemInformativa_Exception)
            {
                Mensagem.Exibir_Aviso_Longo(objEx.Message);
                caltarixCaptcha.CALTARIX_Sortear();
                return;
            }

            if (objEx is not null)
            {
                Util.Erros.Processar_Erro(objEx);
                caltarixCaptcha.CALTARIX_Sortear();
                return;
            }

            // Gravar receives the form's Name.
            objEx = Executar("Gerando os títulos", () => myGeracao.Gravar(Name));

            if (objEx is not null)
            {
                Util.Erros.Processar_Erro(objEx);
                caltarixCaptcha.CALTARIX_Sortear();
                return;
            }

            string sFalhas = string.Join(System.Environment.NewLine, myGeracao.Falhas);

            // When no title is generated, the dialog stays open and shows the reason for each
            // line.
            if (myGeracao.Geradas == 0)
            {
                Mensagem.Exibir_Aviso_Longo("Nenhum título foi gerado. Motivo por linha:" + System.Environment.NewLine + System.Environment.NewLine + sFalhas);
                caltarixCaptcha.CALTARIX_Sortear();
                return;
            }

            // Partial success still closes the dialog with OK, but the failed lines are listed in
            // a long warning first.
            if (myGeracao.Falhas.Count == 0)
            {
                this.CALTARIX_Exibir_Toast($"{myGeracao.Geradas} título(s) gerado(s) e baixado(s) no lote {myGeracao.Lote}.", 4);
            }
            else
            {
                Mensagem.Exibir_Aviso_Longo($"{myGeracao.Geradas} título(s) gerado(s) e baixado(s) no lote {myGeracao.Lote}.{System.Environment.NewLine}{myGeracao.Falhas.Count} linha(s) não geraram e continuam na lista. Motivo por linha:{System.Environment.NewLine}{System.Environment.NewLine}{sFalhas}");
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion
    }
}
