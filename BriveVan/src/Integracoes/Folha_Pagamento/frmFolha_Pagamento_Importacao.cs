/*
 * Lets the user pick a file layout, payroll type and competence month, open a payroll file,
 * preview the payments and warnings parsed from it, and then write them. Opening a file or
 * changing the layout calls Ler_Arquivo, which stores the parse in myLeitura. Atualizar_Resumo
 * builds the summary label from myLeitura, and Gravar checks myLeitura before writing. A
 * successful Gravar stores myResultado and closes with OK, after which Exibir calls
 * Exibir_Resultado to report the counts. myCarregando marks competence changes made by code so
 * that they are not taken as the user's choice.
 */
using System;
using System.Globalization;
using System.Linq;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Integracao.Folha_Pagamento;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Integracoes.Folha_Pagamento
{
   public partial class frmFolha_Pagamento_Importacao : XtraForm
   {
      #region Campos

      /// <summary>
      /// Empty means no file has been chosen yet; the layout handler and Ler_Arquivo compare
      /// against string.Empty, not null.
      /// </summary>
      private string myCaminho = string.Empty;
      /// <summary>
      /// Used to fill the competence list, to parse the chosen text back and to look up the
      /// suggested month, so all three agree; March 2024 becomes "03/2024".
      /// </summary>
      private const string cntFormato_Competencia = "MM/yyyy";

      /// <summary>
      /// Null until a read returns without error; Ler_Arquivo clears it first, so a failed read
      /// leaves nothing for Gravar to write.
      /// </summary>
      private Folha_Pagamento_Importacao.Leitura myLeitura;
      /// <summary>
      /// Set only by a successful Gravar and read by Exibir_Resultado after the dialog closes with
      /// OK.
      /// </summary>
      private Folha_Pagamento_Importacao.Resultado myResultado;

      /// <summary>
      /// Once the user picks a competence, later reads stop replacing it with the suggested month;
      /// nothing resets it.
      /// </summary>
      private bool myCompetencia_Escolhida;
      /// <summary>
      /// True while code fills or selects the competence, so its EditValueChanged handler does not
      /// set myCompetencia_Escolhida.
      /// </summary>
      private bool myCarregando;

      #endregion

      #region Construtor --------------------------------------------------------

      public frmFolha_Pagamento_Importacao()
      {
         InitializeComponent();

         // Gravar is handed to this extension as the handler for the Processar configuration; the
         // summary text tells the user nothing is written until Processar.
         this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Gravar, true);

         Inicializar_Componentes();

         // Changing the layout re-reads an already chosen file with the new layout; with no file
         // yet it does nothing.
         comboBoxEdit_Layout.EditValueChanged += (s, e) =>
            {
               if (myCaminho != string.Empty)
               {
                  Ler_Arquivo();
               }
            };

         comboBoxEdit_Competencia.EditValueChanged += (s, e) =>
            {
               if (!myCarregando) { myCompetencia_Escolhida = true; }
               Atualizar_Resumo();
            };

         comboBoxEdit_Tipo.EditValueChanged += (s, e) =>
            {
               Atualizar_Resumo();
            };

         simpleButton_Abrir_Arquivo.Click += (s, e) =>
            {
               Escolher_Arquivo();
            };

         this.Shown += (s, e) =>
            {
               // With a single layout it is selected on show; the layout handler then finds no
               // file and skips the read.
               if (comboBoxEdit_Layout.Properties.Items.Count == 1)
               {
                  comboBoxEdit_Layout.SelectedIndex = 0;
               }
            };
      }

      private void Inicializar_Componentes()
      {
         // Importação.

         var dal = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
         // Loads the layouts whose schema matches this prefix; the connection is closed as soon as
         // the list is filled.
         comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(dal, "Folha de Pagamento - ");
         dal.Fechar();

         // On error the type list stays empty and its text editor is left editable.
         var erro = Folha_Pagamento_Importacao.Pegar_Tipos(out var tb_tipo);

         if (erro != null)
         {
            Util.Erros.Processar_Erro(erro);
         }
         else
         {
            comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            foreach (System.Data.DataRow r in tb_tipo.Rows)
            {
               comboBoxEdit_Tipo.CALTARIX_Adicionar_Item(r["ifpt_id"].ToString(), r["Nome"].ToString());
            }
         }

         // Competência: meses da janela que a folha aceita, do mais novo para o mais antigo.

         myCarregando = true;

         // First day of the current month, so AddMonths never lands on a day that the month lacks.
         var hoje = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

         // 27 entries, newest first, from two months ahead down to 24 back; in May 2024 this gives
         // 07/2024 through 05/2022.
         for (int i = 2; i >= -24; i--)
         {
            comboBoxEdit_Competencia.Properties.Items.Add(hoje.AddMonths(i).ToString(cntFormato_Competencia));
         }

         myCarregando = false;

         // Validação.

         caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Layout);
         caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo);
         caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Competencia);

         caltarixValidacao.CALTARIX_Executar_Validacao(false);

         // Grid.

         gridView_Previa.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
         {
            Editavel = DevExpress.Utils.DefaultBoolean.False,
            Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
            Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
            Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
            Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
         });

         // With no reading yet this shows the opening instruction.
         Atualizar_Resumo();
      }

      #endregion

      #region Métodos públicos --------------------------------------------------

      /// <summary>
      /// Abre a tela e, se o usuário gravar, mostra o resultado da importação. 
      /// Devolve true se gravou alguma coisa.
      /// </summary>
      public static bool Exibir(System.Windows.Forms.IWin32Window owner)
      {
         // The form is disposed only after Exibir_Resultado, which still reads myResultado from
         // it.
         using var frm = new frmFolha_Pagamento_Importacao();

         // Only Gravar sets OK, so any other close returns false.
         if (frm.ShowDialog(owner) != System.Windows.Forms.DialogResult.OK)
         {
            return false;
         }

         frm.Exibir_Resultado();

         return true;
      }

      #endregion

      #region Métodos privados

      /// <summary>
      /// int.MinValue means nothing is selected; the selected item's Chave is converted to int.
      /// </summary>
      private int Layout_ID()
      {
         return comboBoxEdit_Layout.SelectedIndex < 0 ? 
                int.MinValue : Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave);
      }

      private int Tipo_ID()
      {
         return comboBoxEdit_Tipo.SelectedIndex < 0 ? 
                int.MinValue : Convert.ToInt32(comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave);
      }

      /// <summary>
      /// Parsed with the invariant culture; empty or unparseable text yields DateTime.MinValue, and
      /// "03/2024" yields 1 March 2024.
      /// </summary>
      private DateTime Competencia()
      {
         return DateTime.TryParseExact(comboBoxEdit_Competencia.Text, cntFormato_Competencia,
                CultureInfo.InvariantCulture, DateTimeStyles.None, out var data) ? data : DateTime.MinValue;
      }

      // Abrir -------------------------------------------------------------------

      private void Escolher_Arquivo()
      {
         // The layout must come first because the file filter depends on it.
         if (Layout_ID() == int.MinValue)
         {
            Mensagem.Exibir_Aviso("Escolha o layout do arquivo antes de abrir."); return;
         }

         using var frm = new DevExpress.XtraEditors.XtraOpenFileDialog
         {
            Title = "Abrir arquivo de folha de pagamento",
            Filter = Folha_Pagamento_Importacao.Filtro_Arquivo(Layout_ID()),
         };

         if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
         {
            return;
         }

         // The path is kept so that a later layout change can re-read the same file.
         myCaminho = frm.FileName;

         Ler_Arquivo();
      }

      private void Ler_Arquivo()
      {
         // Old preview, warnings and reading are cleared before anything else, so an early return
         // leaves no stale data.
         myLeitura = null;

         gridControl_Previa.DataSource = null;
         memoEdit_Avisos.Text = string.Empty;
         textEdit_Arquivo.Text = myCaminho;

         if (Layout_ID() == int.MinValue || myCaminho == string.Empty)
         {
            Atualizar_Resumo(); return;
         }

         Folha_Pagamento_Importacao.Leitura leitura = null;
         Exception erro = null;

         // Iniciar and Descansar are paired through finally; with no catch here, an exception
         // thrown by Ler still propagates after Descansar.
         try
         {
            Trabalho.Iniciar();
            erro = Folha_Pagamento_Importacao.Ler(Layout_ID(), myCaminho, out leitura);
         }
         finally
         {
            Trabalho.Descansar();
         }

         if (erro != null)
         {
            Util.Erros.Processar_Erro(erro);

            Atualizar_Resumo(); return;
         }

         // Kept even when not Ok, so the summary and Gravar can report the defect instead of
         // asking for a file.
         myLeitura = leitura;

         if (!leitura.Ok)
         {
            memoEdit_Avisos.Text = "O arquivo não pode ser importado:" + Environment.NewLine + leitura.Erro;
         }
         else
         {
            gridControl_Previa.DataSource = leitura.Linhas;
            memoEdit_Avisos.Text = string.Join(Environment.NewLine, leitura.Avisos);

            // A competência não vem do arquivo: sugere o mês do menor pagamento
            // dentre as linhas; o usuário confere depois.

            if (!myCompetencia_Escolhida)
            {
               myCarregando = true;

               // The earliest payment date suggests the month; a payment on 15/04/2024 selects
               // "04/2024".
               var mes = leitura.Linhas.Min(l => l.Data_Pagamento);
               var i = comboBoxEdit_Competencia.Properties.Items.IndexOf(mes.ToString(cntFormato_Competencia));

               // A month outside the 27-entry list gives -1 and leaves the current selection
               // unchanged.
               if (i >= 0) { comboBoxEdit_Competencia.SelectedIndex = i; }

               myCarregando = false;
            }
         }

         Atualizar_Resumo();
      }

      private void Atualizar_Resumo()
      {
         if (myLeitura == null)
         {
            labelControl_Resumo.Text = "Escolha o layout e o tipo da folha e abra o arquivo. Nada é gravado até o <b>Processar</b>.";
            return;
         }

         if (!myLeitura.Ok)
         {
            labelControl_Resumo.Text = "<b>O arquivo tem defeito que impede a importação.</b> O motivo está no quadro de avisos. Peça ao escritório um arquivo novo.";
            return;
         }

         // Counts payments carrying their own warning, shown beside the file-wide warning count.
         int avisos = myLeitura.Linhas.Count(l => l.Aviso != string.Empty);

         string aviso_arquivo = myLeitura.Avisos.Count == 0 ? "Arquivo sem aviso." :
            $"<b>{myLeitura.Avisos.Count} aviso(s)</b> no arquivo, {avisos} em pagamentos. Os pagamentos entram, e os avisos são para o escritório corrigir o gerador.";

         labelControl_Resumo.Text = $"{myLeitura.Linhas.Count} pagamento(s) somando <b>{myLeitura.Total:N2}</b>, empresa {myLeitura.Empresa_Documento}, conta {myLeitura.Conta_Pagadora}. "
                                  + aviso_arquivo + " Confira a competência: ela vem do mês do pagamento, e o salário é pago no mês seguinte.";
      }

      // Gravar ------------------------------------------------------------------

      private void Gravar()
      {
         // Order: field validation, then reading state, then competence, then the user's
         // confirmation, before anything is written.
         if (!caltarixValidacao.CALTARIX_Executar_Validacao()) { return; }

         if (myLeitura == null)
         {
            Mensagem.Exibir_Aviso("Abra o arquivo primeiro."); return;
         }

         if (!myLeitura.Ok)
         {
            Mensagem.Exibir_Aviso("O arquivo tem defeito que impede a importação. O motivo está no quadro de avisos."); return;
         }

         var competencia = Competencia();

         if (competencia == DateTime.MinValue)
         {
            Mensagem.Exibir_Aviso("Escolha a competência da folha."); return;
         }

         var pergunta = $"Confirma a gravação de {myLeitura.Linhas.Count} pagamento(s), somando {myLeitura.Total:N2}, como " +
                        $"{comboBoxEdit_Tipo.Text} da competência {competencia:MM/yyyy}?";

         if (Mensagem.Exibir_Pergunta_Sim_Nao(pergunta) != System.Windows.Forms.DialogResult.Yes) { return; }

         Exception erro = null;

         // Unlike Ler_Arquivo, exceptions are caught and handled like a returned error, so the
         // form stays open for another try.
         try
         {
            Trabalho.Iniciar();

            erro = Folha_Pagamento_Importacao.Gravar(Layout_ID(), Tipo_ID(), competencia,
                                                     myCaminho, myLeitura, this.Name, out myResultado);
         }
         catch (Exception e)
         {
            erro = e;
         }
         finally
         {
            Trabalho.Descansar();
         }

         if (erro != null)
         {
            Util.Erros.Processar_Erro(erro); return;
         }

         // OK closes the dialog and makes Exibir show the result.
         this.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.Close();
      }

      private void Exibir_Resultado()
      {
         // When Conta_Encontrada is false a note is added saying the paying account must still be
         // chosen.
         string sem_conta = myResultado.Conta_Encontrada ? string.Empty :
            " A conta pagadora do arquivo não foi achada no cadastro de contas correntes (ou foi achada mais de uma), e a conta da baixa fica para escolher.";

         // The part about already titled payments appears only when Geradas is above zero.
         Mensagem.Exibir_Informacao($"{myResultado.Incluidas} pagamento(s) incluído(s), {myResultado.Atualizadas} atualizado(s) e {myResultado.Iguais} igual(is) ao que já estava gravado." + 
            (myResultado.Geradas > 0 ? $" {myResultado.Geradas} já têm título e não mudaram." : string.Empty) + sem_conta);
      }

      #endregion
   }
}
