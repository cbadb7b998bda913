using CALTARIX;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Financeiro.Cheques.Selecao_Cheques;

namespace BriveVan.Financeiro.Cheques
{
    public partial class frmSelecao_Cheques : XtraForm
    {
        public string CALTARIX_Titulo { get; set; } = string.Empty;

        private Selecao_Cheques mySelecao;
        private decimal myValor_Referencia = 0;
        private List<Cheque> myVisiveis = new List<Cheque>();
        private bool myCarregando = false;
        private bool myLeitura_Agendada = false;

        public frmSelecao_Cheques()
        {
            //Utilizar apenas nas telas do Designer
            InitializeComponent();
        }

        public frmSelecao_Cheques(Selecao_Cheques objSelecao, decimal dValor_Referencia): this()
        {
            mySelecao = objSelecao;
            myValor_Referencia = dValor_Referencia;

            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Nothing runs in the designer or without a Selecao_Cheques. The parameterless
            // constructor leaves mySelecao null.
            if (Program.IsInDesignMode(this) || mySelecao == null) return;

            Carregar();
        }

        #region Inicialização e eventos

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Confirmar, true);

            caltarixValidacao.CALTARIX_ParentForm = this;

            // Applying the numeric mask first means the 0.0m below is shown formatted, not
            // overwritten as plain text.
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00"); // Tem que ajustar o componente antes de inserir valor default
            textEdit_Valor.EditValue = 0.0m;

            textEdit_Emitente.Properties.CharacterCasing = CharacterCasing.Upper;
            textEdit_Agencia.Properties.MaxLength = 10;
            textEdit_Conta.Properties.MaxLength = 20;
            textEdit_Numero.Properties.MaxLength = 10;
            textEdit_Emitente.Properties.MaxLength = 120;
            textEdit_CPF_CNPJ.Properties.MaxLength = 20;
            textEdit_RG_IE.Properties.MaxLength = 20;
            radioGroup_Tipo.EditValue = "F";
            caltarixFiltro_Banco.CALTARIX_Permitir_Opcao_Todos = false;

            gridView_Cheques.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Painel_Busca = true
            });

            // Sempre contemplar de maneira seletiva o cheque na tabela de seleção interna, independente do filtro
            gridView_Cheques.SelectionChanged += (s, e) =>
                { if (!myCarregando) Atualizar_Selecao(); };

            // O duplo clique alterna o check do cheque no GRID
            gridView_Cheques.DoubleClick += (s, e) =>
            {
                GridHitInfo loHit = gridView_Cheques.CalcHitInfo(gridControl_Cheques.PointToClient(MousePosition));
                // Headers, group rows and empty space give a negative handle or no row, and are
                // ignored.
                if (loHit.InRow && loHit.RowHandle >= 0) gridView_Cheques.InvertRowSelection(loHit.RowHandle);
            };

            // Cheques BLOQUEADOS são exibidos em vermelho
            gridView_Cheques.RowStyle += (s, e) =>
            {
                // Negative handles are group or special rows that have no Cheque behind them.
                if (e.RowHandle < 0) return;

                Cheque loItem = gridView_Cheques.GetRow(e.RowHandle) as Cheque;
                if (loItem != null && loItem.Bloqueado) e.Appearance.ForeColor = Color.Red;
            };

            // Ao alterar um filtro do GRID, a seleção que não é exibida NÃO pode ser perdida
            gridView_Cheques.ColumnFilterChanged += (s, e) =>
                { if (!myCarregando) Marcar_Selecionados(); };

            simpleButton_Adicionar.Click += (s, e) => Adicionar_Novo();
            simpleButton_Remover_Novo.Click += (s, e) => Remover_Novo();
            simpleButton_Filtrar.Click += (s, e) => Mostrar_Cheques();

            Inicializar_Leitora();

            // Preferência gravada localmente: exibir ou não os cheques bloqueados (duplicados) na grade
            bool fExibir_Duplicados = true;
            try
            {
                // A missing or unreadable stored value falls back to showing duplicates. Any
                // conversion error is swallowed so loading continues.
                fExibir_Duplicados = Convert.ToBoolean(BriveVan.Componentes.Util.Registro.Pegar(_Chave_Exibir_Duplicados()));
            }
            catch { fExibir_Duplicados = true; }
            // This runs before CheckedChanged is attached, so restoring the preference neither
            // writes it back nor reloads the grid.
            checkEdit_Exibir_Duplicados.Checked = fExibir_Duplicados;

            // Ao alterar a preferência, regrava e recarrega para refletir imediatamente no GRID
            checkEdit_Exibir_Duplicados.CheckedChanged += (s, e) =>
            {
                try
                {
                    // A failed write is ignored; the grid is still reloaded.
                    BriveVan.Componentes.Util.Registro.Setar(_Chave_Exibir_Duplicados(), checkEdit_Exibir_Duplicados.Checked.ToString());
                }
                catch { }
                // While Carregar runs, the reload is skipped because Carregar itself ends with
                // Mostrar_Cheques.
                if (!myCarregando) Mostrar_Cheques();
            };
        }

        private void Inicializar_Leitora()
        {
            textEdit_CMC7.Properties.MaxLength = 34;

            // A leitora digita o CMC7 de uma vez: a leitura é automática assim que o campo
            // atinge 34 caracteres (tamanho padrão).
            textEdit_CMC7.EditValueChanged += (s, e) =>
            {
                // 34 is the same as MaxLength, so the field can never go past it. Readings of
                // another length depend on the Enter key handler.
                if (!myCarregando && textEdit_CMC7.Text.Length == 34) Agendar_Leitura_CMC7();
            };

            // Leitoras que transmitem terminador (CR) após a linha – com quantidade de
            // caracteres fora do padrão, o que evita a leitura automática pelo EditValueChanged.
            textEdit_CMC7.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Return) return;

                // Handled and SuppressKeyPress keep Enter from reaching the form, where it could
                // trigger the default confirm button.
                e.Handled = true;
                e.SuppressKeyPress = true;

                if (textEdit_CMC7.Text.Trim().Length > 0) Agendar_Leitura_CMC7();
            };
        }

        private void Agendar_Leitura_CMC7()
        {
            // A leitura altera o valor do campo: é adiada para fora do evento da edição.
            if (myLeitura_Agendada) return;
            myLeitura_Agendada = true;
            // BeginInvoke queues the read for after the current edit event returns. Clearing the
            // field from inside EditValueChanged would re-enter that same handler.
            BeginInvoke(new Action(Ler_CMC7));
        }

        private void Ler_CMC7()
        {
            // The text is captured before clearing, because clearing raises EditValueChanged
            // again. myCarregando suppresses that event.
            string sLeitura = textEdit_CMC7.Text;

            myCarregando = true;
            try
            {
                textEdit_CMC7.EditValue = null;
            }
            finally
            {
                myCarregando = false;
                // The scheduling flag is released once the field is empty, so the next cheque can
                // be read even if the lookup below fails.
                myLeitura_Agendada = false;
            }

            Leitura_CMC7 loLeitura = null;
            ConexaoSqlClient loConexao = null;
            Exception loErro = null;

            try
            {
                loConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is lent to mySelecao only for this call and taken back in
                // finally. Keeping it afterwards would leave a closed connection behind.
                mySelecao.Conexao = loConexao;

                loErro = mySelecao.Ler_CMC7(sLeitura, out loLeitura);
            }
            catch (Exception loEx)
            {
                loErro = loEx;
            }
            finally
            {
                if (loConexao != null && loConexao.Estado_Conexao == ConnectionState.Open) loConexao.Fechar();
                mySelecao.Conexao = null;
            }

            if (loErro != null)
            {
                Util.Erros.Processar_Erro(loErro);
                Preparar_Proxima_Leitura();
                return;
            }

            // loLeitura is only read when no error came back. A non-null Encontrado means the
            // cheque is already registered, so nothing is filled in.
            if (loLeitura.Encontrado != null)
            {
                // Cheque já cadastrado: limpa os dados do novo, atualiza a grade e prepara nova leitura.
                Limpar_Novo();
                Mostrar_Cheques();
                Preparar_Proxima_Leitura();
                return;
            }

            // In Cheque_Proprio mode, bank, branch and account were fixed by Carregar, so only the
            // number is taken from the reading.
            if (mySelecao.Cheque_Proprio)
            {
                // Cheque da própria conta (pagamento / remessa para caução): menos campos a confirmar.
                textEdit_Numero.Text = loLeitura.Numero;
                textEdit_Valor.Focus();
                return;
            }

            // Cheque de terceiro que não estava cadastrado: preenche os dados lidos
            // e foca no emitente (se vazio) ou no valor.
            clsBanco loBanco = new clsBanco(Util.Sessao.Sessao_Atual);
            loBanco.ID = loLeitura.Banco_ID;
            caltarixFiltro_Banco.Banco = loBanco;

            textEdit_Agencia.Text = loLeitura.Agencia;
            textEdit_Conta.Text = loLeitura.Conta;
            textEdit_Numero.Text = loLeitura.Numero;

            // Focus goes to Emitente when it is blank, because it has to be typed for a
            // third-party cheque. Otherwise it jumps to Valor.
            if (string.IsNullOrWhiteSpace(textEdit_Emitente.Text)) textEdit_Emitente.Focus();
            else textEdit_Valor.Focus();
        }

        private void Limpar_Novo()
        {
            textEdit_Numero.Text = string.Empty;
            textEdit_Valor.EditValue = 0.0m;

            if (mySelecao.Cheque_Proprio)
            {
                textEdit_Emitente.Text = mySelecao.Favorecido_Sugerido;
            }
            else
            {
                caltarixFiltro_Banco.Banco = null;

                textEdit_Agencia.Text = string.Empty;
                textEdit_Conta.Text = string.Empty;
                textEdit_Emitente.Text = string.Empty;
                textEdit_CPF_CNPJ.Text = string.Empty;
                textEdit_RG_IE.Text = string.Empty;
            }
        }

        private void Preparar_Proxima_Leitura()
        {
            textEdit_CMC7.Focus();
            textEdit_CMC7.SelectAll();
        }

        // Ao confirmar, a seleção é validada antes de fechar a tela
        private void Confirmar()
        {
            // The selection is first pulled from the grid, so the last mark is included even if
            // SelectionChanged was suppressed.
            Atualizar_Selecao();

            Exception loErro = mySelecao.Validar_Selecao();
            if (loErro != null)
            {
                Util.Erros.Processar_Erro(loErro);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        // Chave da preferência gravada localmente, pelo nome do formulário
        private string _Chave_Exibir_Duplicados()
        {
            // The key depends on the form's Name, so renaming the form starts the preference over
            // at its default.
            return Name + ".checkEdit_Exibir_Duplicados.Checked";
        }

        #endregion

        #region Carregamento, filtro e grade

        private void Carregar()
        {
            ConexaoSqlClient loConexao = null;
            Exception loErro = null;

            try
            {
                // myCarregando stays set for the whole setup, so the field and checkbox changes
                // made here do not fire reads or reloads.
                Util.Trabalho.Iniciar(true);
                myCarregando = true;

                loConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Banco.CALTARIX_Carregar(loConexao);

                bool fRecebidos = mySelecao.Natureza == eNatureza_Titulo.Receber;
                bool fEmitidos = mySelecao.Cheque_Proprio;

                // Title by mode, in this precedence: own cheques, then received, otherwise custody
                // for passing on. A non-empty CALTARIX_Titulo overrides all three.
                this.Text = fEmitidos ? "Cheques emitidos - " + mySelecao.Conta_Rotulo
                    : fRecebidos ? "Cheques recebidos - " + mySelecao.Conta_Rotulo
                        : "Cheques em custódia para repasse - " + mySelecao.Conta_Rotulo;

                if (!string.IsNullOrWhiteSpace(CALTARIX_Titulo)) this.Text = CALTARIX_Titulo;

                // New cheques can only be entered for received or own cheques. Custody mode only
                // picks from existing cheques.
                layoutControlGroup_Novo.Visibility =
                    fRecebidos || fEmitidos ? LayoutVisibility.Always : LayoutVisibility.Never;

                if (fRecebidos) layoutControlGroup_Filtro.Text = "Filtro dos cheques já cadastrados e sem uso";

                if (fEmitidos)
                {
                    // Cheques emitidos pela própria conta: banco, agência e conta são os da conta
                    layoutControlGroup_Novo.Text = "Cheque emitido (novo)";
                    layoutControlGroup_Filtro.Visibility = LayoutVisibility.Never;
                    layoutControlItem_Emitente.Text = "Favorecido:";
                    layoutControlItem_Tipo.Visibility = LayoutVisibility.Never;
                    layoutControlItem_CPF_CNPJ.Visibility = LayoutVisibility.Never;
                    layoutControlItem_RG_IE.Visibility = LayoutVisibility.Never;

                    if (!string.IsNullOrWhiteSpace(mySelecao.Conta_Banco_ID))
                    {
                        clsBanco loBanco = new clsBanco(Util.Sessao.Sessao_Atual);
                        loBanco.ID = mySelecao.Conta_Banco_ID;
                        caltarixFiltro_Banco.Banco = loBanco;
                    }

                    // Dados da própria conta preenchidos e bloqueados (não editáveis)
                    caltarixFiltro_Banco.Enabled = false;
                    textEdit_Agencia.Text = mySelecao.Conta_Agencia;
                    textEdit_Conta.Text = mySelecao.Conta_Numero;

                    foreach (TextEdit loCampo in new[] { textEdit_Agencia, textEdit_Conta })
                    {
                        loCampo.Properties.ReadOnly = true;
                        loCampo.TabStop = false;
                    }

                    textEdit_Emitente.Text = mySelecao.Favorecido_Sugerido;
                }

                // A opção de exibir duplicados só aparece nos cheques recebidos
                layoutControlItem_Exibir_Duplicados.Visibility = fRecebidos ? LayoutVisibility.Always : LayoutVisibility.Never;

                // Período do filtro é sempre editável, com sugestão dos últimos 12 meses
                DateTime ldHoje = loConexao.Pegar_Data_Servidor().Date;
                dateEdit_Bom_Para.DateTime = ldHoje;
                dateEdit_De.DateTime = ldHoje.AddYears(-1);
                dateEdit_Ate.EditValue = null;
            }
            catch (Exception ex)
            {
                loErro = ex;
            }
            finally
            {
                myCarregando = false;
                Util.Trabalho.Descansar();
                if (loConexao != null && loConexao.Estado_Conexao == ConnectionState.Open) loConexao.Fechar();
            }

            // A load error is reported, but the grid is still filled from whatever mySelecao
            // already holds.
            if (loErro != null) Util.Erros.Processar_Erro(loErro);

            Mostrar_Cheques();
        }

        // Reaplica o período e a sessão interna de seleção sobre a grade
        private void Mostrar_Cheques()
        {
            // The flag stops SelectionChanged and ColumnFilterChanged from writing back to the
            // selection while DataSource is swapped. Replacing the source clears the grid marks,
            // and without the flag the hidden selected cheques would be lost.
            myCarregando = true;
            try
            {
                // An empty "de" or "até" opens that end of the range with MinValue or MaxValue.
                // Both ends are compared on Date only, so a range from 01/03 to 01/03 covers the
                // whole day.
                DateTime ldDe = dateEdit_De.EditValue == null ? DateTime.MinValue : dateEdit_De.DateTime.Date;
                DateTime ldAte = dateEdit_Ate.EditValue == null ? DateTime.MaxValue : dateEdit_Ate.DateTime.Date;

                // Cheques BLOQUEADOS são exibidos apenas quando o check "Exibir duplicados" está marcado;
                // desmarcado, eles são ocultados
                bool fExibir_Duplicados = checkEdit_Exibir_Duplicados.Checked;

                // Os demais são exibidos apenas dentro do período; cheques já marcados pelo usuário aparecem sempre
                myVisiveis = mySelecao.Cheques
                    .Where(x => !x.Bloqueado || fExibir_Duplicados)
                    .Where(x => !x.Sujeito_Ao_Filtro || mySelecao.Esta_Selecionado(x.GridCol_Chave)
                        || (x.GridCol_Bom_Para.Date >= ldDe && x.GridCol_Bom_Para.Date <= ldAte))
                    .ToList();

                gridControl_Cheques.DataSource = myVisiveis;
                gridView_Cheques.RefreshData();
            }
            finally
            {
                myCarregando = false;
            }

            // Must run after the flag is cleared and after the source is set. It restores the
            // marks from the internal selection, not the other way round.
            Marcar_Selecionados();
            Atualizar_Total();
        }

        // Alreraiza a marcação da grade com a sessão interna de seleção
        private void Marcar_Selecionados()
        {
            // ClearSelection and SelectRow raise SelectionChanged; the flag keeps
            // Atualizar_Selecao from reading a half-rebuilt grid.
            myCarregando = true;
            try
            {
                gridView_Cheques.ClearSelection();
                // Row handles 0..RowCount-1 follow the grid's current sort and filter, so only
                // rows on screen are marked.
                for (int i = 0; i < gridView_Cheques.RowCount; i++)
                {
                    Cheque loItem = gridView_Cheques.GetRow(i) as Cheque;
                    if (loItem != null && mySelecao.Esta_Selecionado(loItem.GridCol_Chave))
                        gridView_Cheques.SelectRow(i);
                }
            }
            finally
            {
                myCarregando = false;
            }
        }

        // A sessão interna passa a refletir a marcação da grade, preservando o que não está visível;
        // cheques duplicados (já bloqueados, em vermelho) marcados acidentalmente são desmarcados com aviso.
        private void Atualizar_Selecao()
        {
            HashSet<string> loNa_Grade = new HashSet<string>();
            for (int i = 0; i < gridView_Cheques.RowCount; i++)
            {
                Cheque loItem = gridView_Cheques.GetRow(i) as Cheque;
                if (loItem != null) loNa_Grade.Add(loItem.GridCol_Chave);
            }

            List<string> laMarcados = gridView_Cheques.CALTARIX_Pegar_Chaves("GridCol_Chave", true);

            // Selection rebuild: keys of checked cheques hidden by the date filter or the
            // duplicates option are kept, and only the rows on the grid are replaced by what is
            // checked there. Without the exclusion set, a visible row unchecked by the user would
            // survive from the old selection.
            List<string> laChaves = mySelecao.Selecionados.Select(x => x.GridCol_Chave).Where(x => !loNa_Grade.Contains(x)).ToList();
            laChaves.AddRange(laMarcados);
            mySelecao.Definir_Selecao(laChaves);

            // Bloqueado rows are matched here only through Motivo_Bloqueio returning a non-empty
            // text. The grid is then redrawn from the internal selection, so the block has to
            // happen inside Definir_Selecao for the row to end up unchecked.
            List<string> laBloqueados = laMarcados.Where(x => mySelecao.Motivo_Bloqueio(x).Length > 0).ToList();
            if (laBloqueados.Count > 0)
            {
                // Runs under myCarregando, so the SelectionChanged it raises does not re-enter
                // this method.
                Marcar_Selecionados(); // o cheque cadastrado em dobro não resta marcado na grade
                Atualizar_Total();

                Util.Mensagem.Exibir_Informacao(laBloqueados.Count == 1
                    ? mySelecao.Motivo_Bloqueio(laBloqueados[0])
                    : $"{laBloqueados.Count} cheques da lista estão cadastrados em dobro (situação DUPLICADO, em vermelho) " +
                      "e não foram marcados: outro cadastro do mesmo cheque já foi lançado em conta.");
                return;
            }

            Atualizar_Total();
        }

        private void Atualizar_Total()
        {
            int lnQtde = mySelecao.Selecionados.Count;
            decimal lnTotal = mySelecao.Total_Selecionado;

            string lcTexto = $"{lnQtde} cheque(s) selecionado(s): {lnTotal:C2}";
            // The pending amount is shown only when positive. For example, 2 cheques totalling
            // 150.00 against 200.00 pending reads "2 cheque(s) selecionado(s): R$ 150,00 |
            // pendente da baixa: R$ 200,00", depending on the culture.
            if (myValor_Referencia > 0) lcTexto += $"   |   pendente da baixa: {myValor_Referencia:C2}";

            labelControl_Total.Text = lcTexto;
        }

        #endregion

        #region Inclusão e remoção dos cheques novos

        private void Adicionar_Novo()
        {
            ConexaoSqlClient loConexao = null;
            Exception loErro = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                loConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                mySelecao.Conexao = loConexao;

                // An empty "bom para" is sent as MinValue; whether that is accepted is up to
                // Adicionar_Novo.
                DateTime ldBom_Para = dateEdit_Bom_Para.EditValue == null ? DateTime.MinValue : dateEdit_Bom_Para.DateTime.Date;

                if (mySelecao.Cheque_Proprio)
                {
                    // Cheque da própria conta: banco, agência e conta vêm da própria conta
                    loErro = mySelecao.Adicionar_Novo_Proprio(textEdit_Numero.Text, textEdit_Emitente.Text,
                        ldBom_Para, textEdit_Valor.CALTARIX_ToDecimal(0m, ""));
                }
                else
                {
                    // A null radio value counts as "F", so any value other than "J" records the
                    // issuer as an individual.
                    clsCheque.eTipo_Emitente leTipo = (radioGroup_Tipo.EditValue ?? "F").ToString() == "J"
                        ? clsCheque.eTipo_Emitente.Juridica : clsCheque.eTipo_Emitente.Fisica;

                    loErro = mySelecao.Adicionar_Novo(caltarixFiltro_Banco.Banco, textEdit_Agencia.Text, textEdit_Conta.Text,
                        textEdit_Numero.Text, textEdit_Emitente.Text, leTipo, textEdit_CPF_CNPJ.Text,
                        textEdit_RG_IE.Text, ldBom_Para, textEdit_Valor.CALTARIX_ToDecimal(0m, ""));
                }
            }
            catch (Exception ex)
            {
                loErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (loConexao != null && loConexao.Estado_Conexao == ConnectionState.Open) loConexao.Fechar();
                mySelecao.Conexao = null;
            }

            if (loErro != null)
            {
                Util.Erros.Processar_Erro(loErro);
                return;
            }

            // Limpa número e valor para o próximo cheque e atualiza a grade
            textEdit_Numero.Text = string.Empty;
            textEdit_Valor.EditValue = 0.0m;
            textEdit_Numero.Focus();

            Mostrar_Cheques();
        }

        private void Remover_Novo()
        {
            object loLinha = gridView_Cheques.GetFocusedRow();
            Cheque loCheque = loLinha as Cheque;

            // Only cheques created on this screen (GridCol_Novo) can be removed. Cheques already
            // on record are only unchecked.
            if (loCheque == null || !loCheque.GridCol_Novo)
            {
                Util.Mensagem.Exibir_Informacao("Escolha na lista um cheque novo (cadastrado nesta tela) para remover.");
                return;
            }

            mySelecao.Remover_Novo(loCheque.GridCol_Chave);
            Mostrar_Cheques();
        }

        #endregion
    }
}
