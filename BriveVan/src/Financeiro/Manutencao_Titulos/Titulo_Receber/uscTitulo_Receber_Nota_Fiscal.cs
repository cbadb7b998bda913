/*
 * Shows the own-issued invoice tied to a receivable title, lets the user open that invoice, and
 * lets them unlink the title from it. The constructor fixes whether the control is editable and
 * wires both buttons. The host then calls Carregar with the note key, branch ID and title key, and
 * may set Permitir_Detalhar. Both of these recompute the Desatrelar button from the same three
 * fields plus the filter's current note key, so they can be called in either order. Desatrelar
 * runs permission check, server check, reason prompt, confirmation and the unlink, then raises
 * Desatrelado so the host can reload the title.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Componentes.Filtros;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Negocios.Financeiro.Titulo_Receber;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
   /// <summary>
   /// Aba Nota Fiscal do visualizador de título a receber.
   /// Mostra a nota própria atrelada ao título, permite detalhá-la e desatrelar o título dela.
   /// </summary>
   public class uscTitulo_Receber_Nota_Fiscal : XtraUserControl
   {
      /// <summary>
      /// Fixed for the control's lifetime by the constructor; it gates series loading in Carregar
      /// and the Desatrelar button.
      /// </summary>
      private bool myEditavel;
      /// <summary>
      /// Trimmed title key set by Carregar; empty means a title not yet saved, which keeps
      /// Desatrelar disabled and makes it return early.
      /// </summary>
      private string myTitulo_Pkey = String.Empty;
      /// <summary>
      /// True when the host turned Detalhar off, meaning the title was opened from the note itself;
      /// that state blocks Desatrelar.
      /// </summary>
      private bool myAberto_Pela_Nota;

      /// <summary>
      /// Designer container, released in Dispose.
      /// </summary>
      private IContainer components;
      private LayoutControl layoutControl1;
      private LayoutControlGroup Root;
      private LayoutControlGroup layoutControlGroup_Nota_Fiscal;
      /// <summary>
      /// Holds the loaded note; its key and ID are what every button action reads, so this control
      /// keeps no copy of them.
      /// </summary>
      private CALTARIXFiltro_Nota_Fiscal_Propria caltarixFiltro_Nota_Fiscal_Propria;
      private SimpleButton simpleButton_Detalhar;
      private LayoutControlItem layoutControlItem_Nota;
      private LayoutControlItem layoutControlItem_Detalhar;
      private SimpleButton simpleButton_Desatrelar;
      private LayoutControlItem layoutControlItem_Desatrelar;
      private EmptySpaceItem emptySpaceItem1;

      /// <summary>
      /// Título saiu da nota (Desatrelado ou Zerado). Quem hospeda recarrega o título.
      /// </summary>
      public event EventHandler Desatrelado;

      /// <summary>
      /// Only the editable flag is passed in; title and note data arrive later through Carregar.
      /// </summary>
      public uscTitulo_Receber_Nota_Fiscal ( bool bEditavel )
      {
         myEditavel = bEditavel;

         // Must run before the click handlers are attached, since the buttons are created here.
         InitializeComponent();

         // Lambdas discard sender and args so the actions can be plain parameterless methods.
         simpleButton_Detalhar.Click += ( s, e ) => Detalhar();
         simpleButton_Desatrelar.Click += ( s, e ) => Desatrelar();
      }

      public string Nota_Fiscal_Propria_Pkey
      {
         // Read straight from the filter, so it reflects the note the user picked in the filter,
         // not just the key passed to Carregar.
         get { return caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Fiou_Pkey; }
      }

      /// <summary>
      /// Habilita o botão Detalhar. Desabilitado indica que o título foi aberto pela
      /// própria nota, o que também impede o Desatrelar.
      /// </summary>
      public bool Permitir_Detalhar
      {
         set
         {
            simpleButton_Detalhar.Enabled = value;
            // Inverse of the button state: setting false marks the title as opened by its note,
            // and the Desatrelar button is recomputed at once.
            myAberto_Pela_Nota = !value;
            Habilitar_Desatrelar();
         }
      }

      /// <summary>
      /// Chave da nota propria do titulo ja gravado; vazio quando nao tem
      /// Na inclusao completa o combo de Serie; na edicao so preenche, fixo.
      /// </summary>
      public void Carregar ( string sFiou_Pkey, string sFilial_ID, string sTore_Pkey = "" )
      {
         // A null title key becomes empty, so the later empty-string comparisons treat it as an
         // unsaved title.
         myTitulo_Pkey = ( sTore_Pkey ?? String.Empty ).Trim();

         clsFilial xFilial = null;
         // A branch object is built only when an ID is given; otherwise null reaches the series
         // load.
         if ( sFilial_ID.IsNullOrWhiteSpace() == false )
         {
            xFilial = new clsFilial() { ID = sFilial_ID };
         }

         // Clears any previous note first, so a reload with no key leaves the filter empty instead
         // of showing the last note.
         caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Limpar();
         if ( sFiou_Pkey.IsNullOrWhiteSpace() == false )
         {
            // Second argument is true when the control is read-only or the title is already saved.
            // For example, editable with empty title key gives false, while any saved title gives
            // true.
            caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Carregar(sFiou_Pkey, myEditavel == false || ( myTitulo_Pkey != String.Empty ));
         }
         else
         {
            // No note and editable: offer the branch's series so a note can be chosen; read-only
            // with no note leaves the filter empty.
            if ( myEditavel )
            {
               caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Carregar_Series(xFilial);
            }
         }

         // Recomputed after loading because the filter's note key may have just changed.
         Habilitar_Desatrelar();
      }

      /// <summary>
      /// All four must hold: editable, not opened from the note, title saved, and a note key in the
      /// filter. For example, editable, title "X" and a loaded note enable it, and a later
      /// Permitir_Detalhar = false disables it.
      /// </summary>
      private void Habilitar_Desatrelar ()
      {
         simpleButton_Desatrelar.Enabled = myEditavel && myAberto_Pela_Nota == false && myTitulo_Pkey != String.Empty && caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Fiou_Pkey.IsNullOrWhiteSpace() == false;
      }

      private void Detalhar ()
      {
         // Int32.MinValue is handled as having no note to open, so nothing happens.
         if ( caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Fiou_ID == Int32.MinValue )
         {
            return;
         }

         // Opens the note screen over this control's form; a failure comes back as a returned
         // exception, not a throw.
         Exception xErro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(FindForm(), caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Fiou_ID, false);
         if ( xErro != null )
         {
            // Errors from navigation go through the component's error handler rather than
            // Util.Erros.
            caltarixErro xCALTARIXErro = new caltarixErro();
            xCALTARIXErro.CALTARIX_Processar_Erro(xErro);
         }
      }

      // ─── Desatrelar ──────────────────────────────────────────────────

      private void Desatrelar ()
      {
         // Repeats the button's guard, since the filter's note may change after the button was
         // enabled.
         if ( myTitulo_Pkey == String.Empty || caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Fiou_Pkey.IsNullOrWhiteSpace() )
         {
            return;
         }

         // Identifies this operation to the permission check and to the unlink call, which records
         // it.
         string xFuncionalidade = GetType().FullName + ".Desatrelar()";

         clsRestricoes xRestricoes = new clsRestricoes();
         // Adds a generic access-permission restriction under the fixed key shown.
         xRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_FIN_RECEBER_DESATRELAR_NOTA");

         // The title key is passed as context; a false result cancels with no further prompt.
         if ( xRestricoes.Validar(String.Empty, myTitulo_Pkey, xFuncionalidade) == false )
         {
            return;
         }

         // Busy state wraps only the server check and is ended before any dialog opens or any
         // error is reported.
         Util.Trabalho.Iniciar();
         Titulo_Receber_Desatrelar_Nota.Desatrelar_Info xInfo;
         // Conferir fills xInfo with document, note number, Zerar flag, remittances and amounts
         // used by every message below; on error xInfo is not read.
         Exception xErro = Titulo_Receber_Desatrelar_Nota.Conferir(myTitulo_Pkey, out xInfo);
         Util.Trabalho.Descansar();

         if ( xErro != null )
         {
            Util.Erros.Processar_Erro(xErro);
            return;
         }

         // Dialog title and message are built from the checked data, and the message warns of
         // zeroing when Zerar is set.
         string xTitulo = "Desatrelar o título " + xInfo.Documento + " da nota " + xInfo.Nota_Numero;
         string xMensagem = xInfo.Zerar
            ? "Informe por que o título sai da nota. Ele já foi enviado ao banco por CNAB e vai ficar zerado. O motivo fica no log."
            : "Informe por que o título sai da nota. O motivo fica no log.";

         CALTARIXFormularios xCALTARIXFormularios = new CALTARIXFormularios();
         string xMotivo = String.Empty;

         // Cancelling the dialog or entering only whitespace stops the operation, so a reason is
         // always supplied to Desatrelar.
         if ( xCALTARIXFormularios.CALTARIX_Exibir_Janela_MemoEdit(xTitulo, xMensagem, true, ref xMotivo) == false || xMotivo.IsNullOrWhiteSpace() )
         {
            return;
         }

         Exception xErroFinal;

         // Zerar branch needs a critical confirmation listing amounts and the bank-slip warning;
         // the other branch uses a plain yes/no question.
         if ( xInfo.Zerar )
         {
            // Empty remittance text switches the wording to say the bank has already returned the
            // title; otherwise the remittance list is quoted.
            string xBanco = xInfo.Remessas == String.Empty
               ? "o banco já devolveu retorno dele"
               : "remessa " + xInfo.Remessas;

            // Amounts use the "C2" currency format of the current culture.
            string xPergunta = "O título " + xInfo.Documento + " deixa a nota " + xInfo.Nota_Numero + ". " +
               "Ele já foi enviado ao banco por CNAB (" + xBanco + ") e não pode ser excluído, " +
               "por isso fica zerado: a emissão de " + xInfo.Movimento_Emissao.ToString("C2") + " e o líquido de " + xInfo.Valor_Liquido.ToString("C2") + " passam a zero, " +
               "e ele deixa de contar no financeiro. " +
               "ATENÇÃO: o boleto continua registrado no banco. Peça a baixa dele no banco, senão o cliente ainda pode pagar ou ser protestado. " +
               "Se o cliente pagar mesmo assim, o retorno não lança nada neste título e o valor precisa ser tratado à mão. " +
               "Depois disso a nota pode ser cancelada. " +
               "Alterações não salvas nesta tela são descartadas. A operação fica registrada no log com o motivo.";

            // Declining here leaves the title untouched, although the reason has already been
            // typed.
            if ( xCALTARIXFormularios.CALTARIX_Exibir_Confirmacao_Critica("Desatrelar e Zerar o Título", xPergunta) == false )
            {
               return;
            }
         }
         else
         {
            // Only an explicit Yes continues; any other result returns.
            if ( Util.Mensagem.Exibir_Pergunta_Sim_Nao("O título " + xInfo.Documento + " deixa a nota " + xInfo.Nota_Numero + ", com os valores como estão. " +
               "Alterações não salvas nesta tela são descartadas. A operação fica registrada no log com o motivo.\r\n\r\nConfirma?") != DialogResult.Yes )
            {
               return;
            }
         }

         Util.Trabalho.Iniciar();
         // Uses the same title key checked by Conferir, with the reason and the operation name.
         xErroFinal = Titulo_Receber_Desatrelar_Nota.Desatrelar(myTitulo_Pkey, xMotivo, xFuncionalidade);
         Util.Trabalho.Descansar();

         // On failure no success message is shown and the event is not raised, so the host keeps
         // its current title data.
         if ( xErroFinal != null )
         {
            Util.Erros.Processar_Erro(xErroFinal);
            return;
         }

         // The Zerar wording adds a reminder to request the slip's write-off at the bank.
         Util.Mensagem.Exibir_Informacao(xInfo.Zerar
            ? "Título " + xInfo.Documento + " desatrelado da nota " + xInfo.Nota_Numero + " e zerado. Não esqueça de pedir a baixa do boleto no banco."
            : "Título " + xInfo.Documento + " desatrelado da nota " + xInfo.Nota_Numero + ".");

         // Raised only after success; it fires on both the plain and the zeroing path.
         Desatrelado?.Invoke(this, EventArgs.Empty);
      }

      /// <summary>
      /// Frees the designer components before the base control.
      /// </summary>
      protected override void Dispose ( bool disposing )
      {
         if ( disposing && components != null )
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout: a group titled "Nota Fiscal" holding the note filter on the left, then
      /// Detalhar and Desatrelar, then a spacer.
      /// </summary>
      private void InitializeComponent ()
      {
         // Supplies the two SVG button images by resource name.
         ComponentResourceManager resources = new ComponentResourceManager(typeof(uscTitulo_Receber_Nota_Fiscal));
         layoutControl1 = new LayoutControl();
         simpleButton_Desatrelar = new SimpleButton();
         simpleButton_Detalhar = new SimpleButton();
         Root = new LayoutControlGroup();
         layoutControlGroup_Nota_Fiscal = new LayoutControlGroup();
         layoutControlItem_Detalhar = new LayoutControlItem();
         layoutControlItem_Desatrelar = new LayoutControlItem();
         emptySpaceItem1 = new EmptySpaceItem();
         caltarixFiltro_Nota_Fiscal_Propria = new CALTARIXFiltro_Nota_Fiscal_Propria();
         layoutControlItem_Nota = new LayoutControlItem();
         ( (ISupportInitialize)layoutControl1 ).BeginInit();
         // Layout suspended while items are added and sized, resumed at the end.
         layoutControl1.SuspendLayout();
         ( (ISupportInitialize)Root ).BeginInit();
         ( (ISupportInitialize)layoutControlGroup_Nota_Fiscal ).BeginInit();
         ( (ISupportInitialize)layoutControlItem_Detalhar ).BeginInit();
         ( (ISupportInitialize)layoutControlItem_Desatrelar ).BeginInit();
         ( (ISupportInitialize)emptySpaceItem1 ).BeginInit();
         ( (ISupportInitialize)layoutControlItem_Nota ).BeginInit();
         // Also suspends this control's own layout until all children are set.
         SuspendLayout();
         //
         // layoutControl1
         //
         layoutControl1.Controls.Add(simpleButton_Desatrelar);
         layoutControl1.Controls.Add(simpleButton_Detalhar);
         layoutControl1.Controls.Add(caltarixFiltro_Nota_Fiscal_Propria);
         layoutControl1.Dock = DockStyle.Fill;
         layoutControl1.Location = new System.Drawing.Point(0, 0);
         layoutControl1.Name = "layoutControl1";
         layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(557, 410, 779, 496);
         layoutControl1.Root = Root;
         layoutControl1.Size = new System.Drawing.Size(800, 73);
         layoutControl1.TabIndex = 0;
         layoutControl1.Text = "layoutControl1";
         //
         // simpleButton_Desatrelar
         //
         simpleButton_Desatrelar.Enabled = false;
         // Desatrelar starts disabled in the designer and is only enabled by Habilitar_Desatrelar.
         simpleButton_Desatrelar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
         simpleButton_Desatrelar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Desatrelar.ImageOptions.SvgImage");
         simpleButton_Desatrelar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
         // Button positions sit inside their layout items; the layout control places them from the
         // items' locations.
         simpleButton_Desatrelar.Location = new System.Drawing.Point(695, 26);
         simpleButton_Desatrelar.Name = "simpleButton_Desatrelar";
         simpleButton_Desatrelar.Size = new System.Drawing.Size(81, 42);
         simpleButton_Desatrelar.StyleController = layoutControl1;
         simpleButton_Desatrelar.TabIndex = 2;
         simpleButton_Desatrelar.Text = "Desatrelar";
         //
         // simpleButton_Detalhar
         //
         simpleButton_Detalhar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
         simpleButton_Detalhar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Detalhar.ImageOptions.SvgImage");
         simpleButton_Detalhar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
         simpleButton_Detalhar.Location = new System.Drawing.Point(610, 26);
         simpleButton_Detalhar.Name = "simpleButton_Detalhar";
         simpleButton_Detalhar.Size = new System.Drawing.Size(81, 42);
         simpleButton_Detalhar.StyleController = layoutControl1;
         simpleButton_Detalhar.TabIndex = 1;
         simpleButton_Detalhar.Text = "Detalhar";
         //
         // Root
         //
         Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
         Root.GroupBordersVisible = false;
         // Root has no border, caption or padding, so the "Nota Fiscal" group fills the control.
         Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup_Nota_Fiscal });
         Root.Name = "Root";
         Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         Root.Size = new System.Drawing.Size(800, 73);
         Root.TextVisible = false;
         //
         // layoutControlGroup_Nota_Fiscal
         //
         layoutControlGroup_Nota_Fiscal.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Nota, layoutControlItem_Detalhar, layoutControlItem_Desatrelar, emptySpaceItem1 });
         layoutControlGroup_Nota_Fiscal.Location = new System.Drawing.Point(0, 0);
         layoutControlGroup_Nota_Fiscal.Name = "layoutControlGroup_Nota_Fiscal";
         layoutControlGroup_Nota_Fiscal.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         layoutControlGroup_Nota_Fiscal.Size = new System.Drawing.Size(800, 73);
         layoutControlGroup_Nota_Fiscal.Text = "Nota Fiscal";
         //
         // layoutControlItem_Detalhar
         //
         layoutControlItem_Detalhar.Control = simpleButton_Detalhar;
         // Items sit left to right at 0, 605, 690 and 775 with widths 605, 85, 85 and 19, summing
         // to 794 of the 800 width.
         layoutControlItem_Detalhar.Location = new System.Drawing.Point(605, 0);
         layoutControlItem_Detalhar.MaxSize = new System.Drawing.Size(85, 0);
         layoutControlItem_Detalhar.MinSize = new System.Drawing.Size(85, 1);
         layoutControlItem_Detalhar.Name = "layoutControlItem_Detalhar";
         layoutControlItem_Detalhar.Size = new System.Drawing.Size(85, 46);
         // Custom constraints with equal minimum and maximum width of 85 keep each button's width
         // fixed while the note item takes resizing.
         layoutControlItem_Detalhar.SizeConstraintsType = SizeConstraintsType.Custom;
         layoutControlItem_Detalhar.TextVisible = false;
         //
         // layoutControlItem_Desatrelar
         //
         layoutControlItem_Desatrelar.Control = simpleButton_Desatrelar;
         layoutControlItem_Desatrelar.Location = new System.Drawing.Point(690, 0);
         layoutControlItem_Desatrelar.MaxSize = new System.Drawing.Size(85, 0);
         layoutControlItem_Desatrelar.MinSize = new System.Drawing.Size(85, 1);
         layoutControlItem_Desatrelar.Name = "layoutControlItem_Desatrelar";
         layoutControlItem_Desatrelar.Size = new System.Drawing.Size(85, 46);
         layoutControlItem_Desatrelar.SizeConstraintsType = SizeConstraintsType.Custom;
         layoutControlItem_Desatrelar.TextVisible = false;
         //
         // emptySpaceItem1
         //
         emptySpaceItem1.Location = new System.Drawing.Point(775, 0);
         emptySpaceItem1.Name = "emptySpaceItem1";
         emptySpaceItem1.Size = new System.Drawing.Size(19, 46);
         //
         // caltarixFiltro_Nota_Fiscal_Propria
         //
         caltarixFiltro_Nota_Fiscal_Propria.Location = new System.Drawing.Point(5, 26);
         caltarixFiltro_Nota_Fiscal_Propria.Name = "caltarixFiltro_Nota_Fiscal_Propria";
         caltarixFiltro_Nota_Fiscal_Propria.Size = new System.Drawing.Size(601, 36);
         caltarixFiltro_Nota_Fiscal_Propria.TabIndex = 0;
         //
         // layoutControlItem_Nota
         //
         layoutControlItem_Nota.Control = caltarixFiltro_Nota_Fiscal_Propria;
         // Note item starts at the left edge with a small minimum size so it can shrink.
         layoutControlItem_Nota.Location = new System.Drawing.Point(0, 0);
         layoutControlItem_Nota.MinSize = new System.Drawing.Size(5, 5);
         layoutControlItem_Nota.Name = "layoutControlItem_Nota";
         layoutControlItem_Nota.Size = new System.Drawing.Size(605, 46);
         layoutControlItem_Nota.SizeConstraintsType = SizeConstraintsType.Custom;
         layoutControlItem_Nota.TextVisible = false;
         //
         // uscTitulo_Receber_Nota_Fiscal
         //
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         // Font-based scaling with the 6x13 base set above.
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(layoutControl1);
         Name = "uscTitulo_Receber_Nota_Fiscal";
         Size = new System.Drawing.Size(800, 73);
         ( (ISupportInitialize)layoutControl1 ).EndInit();
         // Layouts resumed without forcing an immediate relayout.
         layoutControl1.ResumeLayout(false);
         ( (ISupportInitialize)Root ).EndInit();
         ( (ISupportInitialize)layoutControlGroup_Nota_Fiscal ).EndInit();
         ( (ISupportInitialize)layoutControlItem_Detalhar ).EndInit();
         ( (ISupportInitialize)layoutControlItem_Desatrelar ).EndInit();
         ( (ISupportInitialize)emptySpaceItem1 ).EndInit();
         ( (ISupportInitialize)layoutControlItem_Nota ).EndInit();
         // Control layout resumed last, after every child and item has finished initialising.
         ResumeLayout(false);
      }
   }
}
