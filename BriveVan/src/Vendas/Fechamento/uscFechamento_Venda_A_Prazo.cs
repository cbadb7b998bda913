/*
 * Shows the deferred ("a prazo") installments of a sale closing in an editable grid. The grid is
 * backed by a local DataTable that is rebuilt from Fechamento_Venda.A_Prazo. Typed days, due dates
 * and values are handed to the closing object's Alterar_* methods during validation, and the cell
 * keeps the value only when the call returns no error. After that, every row is reread from the
 * closing object and Alterado is raised. The add, remove, divide and choose-type actions change
 * the closing object first and then rebuild or refresh the table, while myAtualizando keeps the
 * control's own writes from being treated as user edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Fechamento;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Ext = BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Vendas.Fechamento
{
   // Usercontrol de parcelas "a prazo" do fechamento de venda
   public class uscFechamento_Venda_A_Prazo : DevExpress.XtraEditors.XtraUserControl
   {
      /// <summary>
      /// These are the local DataTable column names. The same strings are the designer columns'
      /// FieldName and the keys for GetRowCellValue, so all three uses must stay equal.
      /// </summary>
      private const String cntCol_Linha = "GridCol_Linha";
      private const String cntCol_Dias = "GridCol_Dias";
      private const String cntCol_Vencimento = "GridCol_Vencimento";
      private const String cntCol_Valor = "GridCol_Valor";
      private const String cntCol_Percentual = "GridCol_Percentual";
      private const String cntCol_Tipo = "GridCol_Tipo";
      /// <summary>
      /// Holds the due-date warning text from Aviso_Vencimento. The column stays hidden and is
      /// shown as the preview band, and a non-empty value also paints the due date red.
      /// </summary>
      private const String cntCol_Aviso = "GridCol_Aviso";

      // Objetos utilizados
      private BriveVan.Negocios.Vendas.Fechamento.Fechamento_Venda myFechamento;
      // Tabela local do grid
      private DataTable myTabela;
      // Indica que o grid está sendo atualizado
      private Boolean myAtualizando;

      // Evento lançado quando o conjunto de parcelas "a prazo" muda
      public event EventHandler Alterado;

      #region " Construtor "
      // Construtor padrão
      public uscFechamento_Venda_A_Prazo()
      {
         // Must run first, because the grid view, the columns and the buttons used below are
         // created here.
         this.InitializeComponent();
         // Inicializar grid
         Ext.GridView_Atributos GridView_Opcoes = new Ext.GridView_Atributos
         {
            Editavel = DevExpress.Utils.DefaultBoolean.True,
            Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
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
            Permitir_Filtrar_Coluna = false
         };
         Ext.CALTARIX_Ajustar_UI(this.gridView_A_Prazo, GridView_Opcoes);
         // Only days, due date and value can be typed. Number, percentage and type are read-only,
         // and the type is changed through the dialog opened by a click.
         Ext.CALTARIX_Definir_Campos_Editaveis(this.gridView_A_Prazo, cntCol_Dias, cntCol_Vencimento, cntCol_Valor);
         // Sorting is off so the row order follows the order in which Montar_Tabela adds the
         // installments.
         this.gridView_A_Prazo.OptionsCustomization.AllowSort = false;
         // Validar valor digitado
         this.gridView_A_Prazo.ValidatingEditor += this.GridView_A_Prazo_ValidatingEditor;
         // Atualizar linhas conforme o usuário altera
         this.gridView_A_Prazo.CellValueChanged += (s, e) =>
         {
            // Skips changes written by Montar_Tabela or Atualizar_Linhas. Without this check,
            // copying recomputed values back would refresh the rows and raise Alterado again.
            if (this.myAtualizando == false)
            {
               // ValidatingEditor has already applied the edit to myFechamento, so all rows are
               // reread from it, not only the edited one.
               if ((e.Column == this.gridColumn_Dias) || (e.Column == this.gridColumn_Vencimento) || (e.Column == this.gridColumn_Valor))
               {
                  this.Atualizar_Linhas();
                  this.Alterado?.Invoke(this, System.EventArgs.Empty);
               }
            }
         };
         // Ajustar aparência do grid
         this.gridView_A_Prazo.RowCellStyle += (s, e) =>
         {
            // Desabilitar aparência editável do tipo de pagamento
            if (e.Column == this.gridColumn_Tipo)
               if (this.gridView_A_Prazo.OptionsBehavior.Editable)
                  e.Appearance.BackColor = Color.LightGray;
            // Colorir de vermelho pré-datado
            if (e.Column == this.gridColumn_Vencimento)
            {
               // A null cell becomes an empty string through the null-coalescing operator, and
               // DBNull also converts to an empty string.
               String Aviso_Vencimento = System.Convert.ToString(this.gridView_A_Prazo.GetRowCellValue(e.RowHandle, cntCol_Aviso) ?? string.Empty);
               if (Aviso_Vencimento != string.Empty)
                  e.Appearance.ForeColor = DXSkinColors.ForeColors.Critical;
            }
         };
         // Configurar exibição da coluna Aviso como faixa abaixo de cada linha
         this.gridView_A_Prazo.PreviewFieldName = cntCol_Aviso;
         // Lets a long warning take as many preview lines as it needs.
         this.gridView_A_Prazo.OptionsView.AutoCalcPreviewLineCount = true;
         this.gridView_A_Prazo.Appearance.Preview.ForeColor = DXSkinColors.ForeColors.Critical;
         // Rows without a warning get a preview height of 0, so no empty band is drawn under them.
         this.gridView_A_Prazo.MeasurePreviewHeight += (s, e) =>
         {
            String Aviso_Vencimento = System.Convert.ToString(this.gridView_A_Prazo.GetRowCellValue(e.RowHandle, cntCol_Aviso) ?? string.Empty);
            if (Aviso_Vencimento == string.Empty)
               e.RowHeight = 0;
         };
         // Destacar feriados no calendário
         this.gridView_A_Prazo.ShownEditor += (s, e) =>
         {
            // Only a date editor, as used for the due-date column, gets holiday highlighting;
            // other editors are left alone.
            if (!(this.gridView_A_Prazo.ActiveEditor is DevExpress.XtraEditors.DateEdit DateEditor))
               return;
            if (this.myFechamento == null || this.myFechamento.Calendario == null)
               return;
            DateEditor.Properties.HighlightHolidays = true;
            // A new style provider is built from the closing's calendar each time the editor
            // opens.
            DateEditor.Properties.CellStyleProvider = new Calendario_Feriados_Estilo(this.myFechamento.Calendario);
         };
         // Escolher tipo de pagamento ao clicar na coluna Tipo
         this.gridView_A_Prazo.RowCellClick += (s, e) =>
         {
            // Negative handles are not data rows, so they have no installment to change.
            if (e.RowHandle < 0)
               return;
            if (e.Column == this.gridColumn_Tipo)
               this.Escolher_Tipo();
         };
         // Adicionar parcela "a prazo"
         this.barButtonItem_Adicionar.ItemClick += (s, e) =>
         {
            this.Adicionar();
         };
         // Remover parcela "a prazo"
         this.barButtonItem_Remover.ItemClick += (s, e) =>
         {
            this.Remover();
         };
         // Dividir o restante em novas parcelas "a prazo"
         this.barButtonItem_Dividir.ItemClick += (s, e) =>
         {
            this.Dividir();
         };
      }
      #endregion

      #region " Métodos "
      // Atualiza as informações na tela
      public void Carregar(BriveVan.Negocios.Vendas.Fechamento.Fechamento_Venda objFechamento)
      {
         // Keeps a reference to the closing object; every later edit goes through its methods.
         this.myFechamento = objFechamento;
         // Coluna de observação fica oculta, aparecendo como faixa abaixo de cada linha
         this.gridColumn_Aviso.Visible = false;
         // The warning band is shown only when a calendar is present.
         this.gridView_A_Prazo.OptionsView.ShowPreview = (this.myFechamento != null) && (this.myFechamento.Calendario != null);
         // The focus target 0 matches a row only if some installment has Linha 0; otherwise the
         // focus is left where the grid puts it.
         this.Montar_Tabela(0);
      }
      // Descarrega alterações em andamento
      public void Descarregar()
      {
         // CloseEditor posts the open editor's value, which runs ValidatingEditor, and
         // UpdateCurrentRow commits the row. Callers do this before changing myFechamento so a
         // pending edit isn't lost by the rebuild.
         this.gridView_A_Prazo.CloseEditor();
         this.gridView_A_Prazo.UpdateCurrentRow();
      }
      // Recarrega o grade
      public void Atualizar()
      {
         this.Montar_Tabela(0);
      }
      #endregion

      #region " Métodos Privados "
      // Obtém a parcela "a prazo" da linha focada
      private BriveVan.Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Prazo Parcela_Selecionada
      {
         get
         {
            // Returns null before Carregar or when no data row is focused.
            if (this.myFechamento == null || this.gridView_A_Prazo.FocusedRowHandle < 0)
               return null;
            Object Valor_Linha = this.gridView_A_Prazo.GetRowCellValue(this.gridView_A_Prazo.FocusedRowHandle, cntCol_Linha);
            if (Valor_Linha == null || Valor_Linha == DBNull.Value)
               return null;
            // The grid row is tied to its installment by the Linha number, not by the row index.
            int Linha = System.Convert.ToInt32(Valor_Linha);
            return this.myFechamento.A_Prazo.FirstOrDefault(p => p.Linha == Linha);
         }
      }
      // Monta a tabela local
      private void Montar_Tabela(int iFocar_Linha)
      {
         // Before Carregar nothing is built and the grid keeps its previous data source.
         if (this.myFechamento == null) return;
         this.myAtualizando = true;
         try
         {
            // A new table replaces the data source on each call. This is what Adicionar, Remover
            // and Dividir need, because the set of rows changes.
            this.myTabela = new DataTable();
            this.myTabela.Columns.Add(cntCol_Linha, typeof(int));
            this.myTabela.Columns.Add(cntCol_Dias, typeof(int));
            this.myTabela.Columns.Add(cntCol_Vencimento, typeof(DateTime));
            this.myTabela.Columns.Add(cntCol_Valor, typeof(decimal));
            this.myTabela.Columns.Add(cntCol_Percentual, typeof(decimal));
            this.myTabela.Columns.Add(cntCol_Tipo, typeof(string));
            this.myTabela.Columns.Add(cntCol_Aviso, typeof(string));
            foreach (BriveVan.Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Prazo Parcela in this.myFechamento.A_Prazo)
            {
               // The values must stay in the same order as the columns added above.
               this.myTabela.Rows.Add(new object[]
               {
                  Parcela.Linha, Parcela.Dias, Parcela.Vencimento, Parcela.Valor,
                  Parcela.Percentual, Parcela.Tipo_Pagamento,
                  this.myFechamento.Aviso_Vencimento(Parcela)
               });
            }
            this.gridControl_A_Prazo.DataSource = this.myTabela;
            // Focar na linha desejada
            for (int Indice = 0; Indice < this.gridView_A_Prazo.RowCount; Indice++)
            {
               if (System.Convert.ToInt32(this.gridView_A_Prazo.GetRowCellValue(Indice, cntCol_Linha)) == iFocar_Linha)
               {
                  this.gridView_A_Prazo.FocusedRowHandle = Indice;
                  break;
               }
            }
         }
         finally
         {
            // Clears the flag even when building the table throws.
            this.myAtualizando = false;
         }
      }
      // Atualiza os valores da tabela local conforme o fechamento
      private void Atualizar_Linhas()
      {
         // Only updates rows that already exist and never adds or removes any. It fits edits and
         // type changes, which keep the same set of installments.
         if (this.myFechamento == null || this.myTabela == null) return;
         this.myAtualizando = true;
         try
         {
            foreach (DataRow dr in this.myTabela.Rows)
            {
               // Matches each table row to its installment by Linha; a row without a match is left
               // as it is.
               Fechamento_Venda.Parcela_A_Prazo Parcela = this.myFechamento.A_Prazo.FirstOrDefault(x => x.Linha == System.Convert.ToInt32(dr[cntCol_Linha]));
               if (Parcela != null)
               {
                  // Writes a cell only when its value differs from the installment's current
                  // value.
                  if (System.Convert.ToInt32(dr[cntCol_Dias]) != Parcela.Dias) dr[cntCol_Dias] = Parcela.Dias;
                  if (System.Convert.ToDateTime(dr[cntCol_Vencimento]) != Parcela.Vencimento) dr[cntCol_Vencimento] = Parcela.Vencimento;
                  if (System.Convert.ToDecimal(dr[cntCol_Valor]) != Parcela.Valor) dr[cntCol_Valor] = Parcela.Valor;
                  if (System.Convert.ToDecimal(dr[cntCol_Percentual]) != Parcela.Percentual) dr[cntCol_Percentual] = Parcela.Percentual;
                  if (dr[cntCol_Tipo].ToString() != Parcela.Tipo_Pagamento) dr[cntCol_Tipo] = Parcela.Tipo_Pagamento;
                  String Aviso = this.myFechamento.Aviso_Vencimento(Parcela);
                  if (dr[cntCol_Aviso].ToString() != Aviso) dr[cntCol_Aviso] = Aviso;
               }
            }
         }
         finally
         {
            this.myAtualizando = false;
         }
         // Forces a redraw so that a changed warning gains or loses its band and its red due date.
         this.gridView_A_Prazo.LayoutChanged();
      }
      // Validar digitação na célula
      private void GridView_A_Prazo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
      {
         // With no installment found, the typed value is accepted without any checks.
         BriveVan.Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Prazo Parcela = this.Parcela_Selecionada;
         if (Parcela == null)
            return;
         Exception Erro = null;
         // The text is trimmed for parsing; the date branch uses e.Value directly instead.
         String Texto = e.Value == null ? string.Empty : e.Value.ToString().Trim();
         if (this.gridView_A_Prazo.FocusedColumn == this.gridColumn_Dias)
         {
            // Parsed with the current culture: "30" gives 30, while empty text fails with "Informe
            // os dias.".
            if (!Int32.TryParse(Texto, NumberStyles.Integer, CultureInfo.CurrentCulture, out int Dias))
            {
               e.ErrorText = "Informe os dias.";
               e.Valid = false;
               return;
            }
            // The closing object applies the change and returns an Exception when it rejects it,
            // or null when it accepts it.
            Erro = this.myFechamento.Alterar_Dias(Parcela, Dias);
            if (Erro == null)
               e.Value = Dias;
         }
         else if (this.gridView_A_Prazo.FocusedColumn == this.gridColumn_Vencimento)
         {
            // The date editor must deliver a DateTime; anything else, including a cleared value,
            // is rejected.
            if (!(e.Value is DateTime Data))
            {
               e.ErrorText = "Data inválida.";
               e.Valid = false;
               return;
            }
            Erro = this.myFechamento.Alterar_Vencimento(Parcela, Data);
            if (Erro == null)
               e.Value = Data.Date;
         }
         else if (this.gridView_A_Prazo.FocusedColumn == this.gridColumn_Valor)
         {
            // NumberStyles.Number accepts group and decimal separators of the current culture. For
            // example, in pt-BR "1.234,567" parses as 1234.567, and the cell then gets 1234.57.
            if (!decimal.TryParse(Texto, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal Valor))
            {
               e.ErrorText = "Valor inválido.";
               e.Valid = false;
               return;
            }
            Erro = this.myFechamento.Alterar_Valor(Parcela, Valor);
            if (Erro == null)
               e.Value = Math.Round(Valor, 2, MidpointRounding.AwayFromZero);
         }
         // A rejection from the closing object marks the editor value invalid and shows its
         // message.
         if (Erro != null)
         {
            e.ErrorText = Erro.Message;
            e.Valid = false;
         }
      }
      // Escolher forma de pagamento da parcela selecionada
      private void Escolher_Tipo()
      {
         BriveVan.Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Prazo Parcela = this.Parcela_Selecionada;
         if (Parcela == null) return;
         // Descarrega alterações pendentes
         this.Descarregar();
         // Obtém os tipos de pagamento disponíveis
         DataTable Cadastro_Pagamento;
         ConexaoSqlClient ConLib = null;
         Exception Erro;
         try
         {
            // A connection is opened for each call and closed in finally, but only if it is still
            // open.
            ConLib = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Errors come back as an Exception; an exception that is thrown is handled the same
            // way, and the table is then null.
            Erro = this.myFechamento.Tipos_Pagamento(false, ConLib, out Cadastro_Pagamento);
         }
         catch (Exception ex)
         {
            Erro = ex;
            Cadastro_Pagamento = null;
         }
         finally
         {
            if (ConLib != null) if (ConLib.Estado_Conexao == ConnectionState.Open) ConLib.Fechar();
         }
         // On an error it is reported and no dialog opens.
         if (Erro != null)
         {
            Util.Erros.Processar_Erro(Erro);
            return;
         }
         using (var frmFormas = new BriveVan.Vendas.Fluxo_Vendas.frmDuplicatas_Tipo_Pagamento())
         {
            frmFormas.Carregar(Cadastro_Pagamento);
            if (frmFormas.ShowDialog(this) != DialogResult.OK)
               return;
            // When the dialog's apply-to-all option is set, null is passed in place of the
            // selected installment, together with the key chosen in the dialog.
            this.myFechamento.Definir_Tipo(frmFormas.CALTARIX_Aplicar_a_Todos ? null : Parcela, frmFormas.CALTARIX_acpa_pkey);
         }
         // The set of installments is unchanged, so refreshing the rows is enough.
         this.Atualizar_Linhas();
         this.Alterado?.Invoke(this, System.EventArgs.Empty);
      }
      // Adicionar nova parcela "a prazo"
      private void Adicionar()
      {
         if (this.myFechamento == null)
            return;
         this.Descarregar();
         BriveVan.Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Prazo Parcela = this.myFechamento.Adicionar_A_Prazo();
         // Rebuilds because a row was added, focuses the new installment by its Linha and puts the
         // cursor on the days column.
         this.Montar_Tabela(Parcela.Linha);
         this.gridView_A_Prazo.FocusedColumn = this.gridColumn_Dias;
         this.Alterado?.Invoke(this, System.EventArgs.Empty);
      }
      // Remover parcela "a prazo" selecionada
      private void Remover()
      {
         BriveVan.Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Prazo Parcela = this.Parcela_Selecionada;
         if (Parcela == null)
            return;
         this.Descarregar();
         this.myFechamento.Remover(Parcela);
         // Aims at the same position or the last row. For example, removing Linha 3 when two
         // installments remain gives Min(3, 2) = 2.
         int Linha = Math.Min(Parcela.Linha, this.myFechamento.A_Prazo.Count);
         this.Montar_Tabela(Linha);
         this.Alterado?.Invoke(this, System.EventArgs.Empty);
      }
      // Abre janela para dividir o que falta nas parcelas "a prazo"
      private void Dividir()
      {
         if (this.myFechamento == null)
            return;
         this.Descarregar();
         // There is nothing to divide when Pendente is zero or negative, so only a message is
         // shown.
         if (this.myFechamento.Pendente <= 0)
         {
            Util.Mensagem.Exibir_Informacao("Não há valor pendente para dividir.");
            return;
         }
         // The dialog works on the closing object directly; if it is cancelled, nothing is rebuilt
         // and no event is raised.
         using (var frmDividir = new frmFechamento_Venda_Dividir(this.myFechamento))
         {
            if (frmDividir.ShowDialog(this) != DialogResult.OK)
               return;
         }
         // Focuses the Linha equal to the number of installments; with 4 installments that is
         // Linha 4.
         this.Montar_Tabela(this.myFechamento.A_Prazo.Count);
         this.Alterado?.Invoke(this, System.EventArgs.Empty);
      }
      #endregion

      #region " Designer "
      private System.ComponentModel.IContainer components = null;
      private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
      private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
      private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
      private DevExpress.XtraBars.BarButtonItem barButtonItem_Dividir;
      private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
      private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
      private DevExpress.XtraGrid.GridControl gridControl_A_Prazo;
      private DevExpress.XtraGrid.Views.Grid.GridView gridView_A_Prazo;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Percentual;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
      /// <summary>
      /// This column is never made visible here; it is the field shown in the preview band.
      /// </summary>
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aviso;

      /// <summary>
      /// Disposes the components container before the base control.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
            this.components.Dispose();
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds a ribbon with three buttons above a grid with seven columns that fills the rest of
      /// the control.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFechamento_Venda_A_Prazo));
         this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
         this.barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem_Dividir = new DevExpress.XtraBars.BarButtonItem();
         this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
         this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
         this.gridControl_A_Prazo = new DevExpress.XtraGrid.GridControl();
         this.gridView_A_Prazo = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
         ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_A_Prazo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_A_Prazo)).BeginInit();
         this.SuspendLayout();
         // 
         // ribbonControl1
         // 
         this.ribbonControl1.AllowMinimizeRibbon = false;
         this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
         this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
         this.ribbonControl1.ExpandCollapseItem.Id = 0;
         this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Adicionar,
            this.barButtonItem_Remover,
            this.barButtonItem_Dividir});
         this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
         this.ribbonControl1.MaxItemId = 4;
         this.ribbonControl1.Name = "ribbonControl1";
         this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
         this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
         this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
         this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
         this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
         this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
         this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
         this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
         this.ribbonControl1.ShowQatLocationSelector = false;
         this.ribbonControl1.ShowToolbarCustomizeItem = false;
         this.ribbonControl1.Size = new System.Drawing.Size(610, 57);
         this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
         this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
         // 
         // barButtonItem_Adicionar
         // 
         this.barButtonItem_Adicionar.Caption = "Adicionar";
         this.barButtonItem_Adicionar.Id = 1;
         this.barButtonItem_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage")));
         this.barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
         // 
         // barButtonItem_Remover
         // 
         this.barButtonItem_Remover.Caption = "Remover";
         this.barButtonItem_Remover.Id = 2;
         this.barButtonItem_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage")));
         this.barButtonItem_Remover.Name = "barButtonItem_Remover";
         // 
         // barButtonItem_Dividir
         // 
         this.barButtonItem_Dividir.Caption = "Dividir";
         this.barButtonItem_Dividir.Id = 3;
         this.barButtonItem_Dividir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Dividir.ImageOptions.SvgImage")));
         this.barButtonItem_Dividir.Name = "barButtonItem_Dividir";
         // 
         // ribbonPage1
         // 
         this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
         this.ribbonPage1.Name = "ribbonPage1";
         this.ribbonPage1.Text = "Principal";
         // 
         // ribbonPageGroup1
         // 
         this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Adicionar);
         this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Remover);
         this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Dividir);
         this.ribbonPageGroup1.Name = "ribbonPageGroup1";
         this.ribbonPageGroup1.Text = "ribbonPageGroup1";
         // 
         // gridControl_A_Prazo
         // 
         this.gridControl_A_Prazo.Dock = System.Windows.Forms.DockStyle.Fill;
         this.gridControl_A_Prazo.Location = new System.Drawing.Point(0, 57);
         this.gridControl_A_Prazo.MainView = this.gridView_A_Prazo;
         this.gridControl_A_Prazo.MenuManager = this.ribbonControl1;
         this.gridControl_A_Prazo.Name = "gridControl_A_Prazo";
         this.gridControl_A_Prazo.Size = new System.Drawing.Size(610, 352);
         this.gridControl_A_Prazo.TabIndex = 0;
         this.gridControl_A_Prazo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_A_Prazo});
         // 
         // gridView_A_Prazo
         // 
         this.gridView_A_Prazo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Linha,
            this.gridColumn_Dias,
            this.gridColumn_Vencimento,
            this.gridColumn_Valor,
            this.gridColumn_Percentual,
            this.gridColumn_Tipo,
            this.gridColumn_Aviso});
         this.gridView_A_Prazo.GridControl = this.gridControl_A_Prazo;
         this.gridView_A_Prazo.Name = "gridView_A_Prazo";
         // 
         // gridColumn_Linha
         // 
         this.gridColumn_Linha.AppearanceCell.Options.UseTextOptions = true;
         this.gridColumn_Linha.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.gridColumn_Linha.AppearanceHeader.Options.UseTextOptions = true;
         this.gridColumn_Linha.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.gridColumn_Linha.Caption = "Parc";
         this.gridColumn_Linha.FieldName = cntCol_Linha;
         this.gridColumn_Linha.Name = "gridColumn_Linha";
         this.gridColumn_Linha.OptionsColumn.FixedWidth = true;
         this.gridColumn_Linha.Visible = true;
         this.gridColumn_Linha.VisibleIndex = 0;
         this.gridColumn_Linha.Width = 45;
         // 
         // gridColumn_Dias
         // 
         this.gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
         this.gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
         this.gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.gridColumn_Dias.Caption = "Dias";
         this.gridColumn_Dias.FieldName = cntCol_Dias;
         this.gridColumn_Dias.Name = "gridColumn_Dias";
         this.gridColumn_Dias.OptionsColumn.FixedWidth = true;
         this.gridColumn_Dias.Visible = true;
         this.gridColumn_Dias.VisibleIndex = 1;
         this.gridColumn_Dias.Width = 50;
         // 
         // gridColumn_Vencimento
         // 
         this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
         this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
         this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.gridColumn_Vencimento.Caption = "Vencimento";
         this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
         this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.gridColumn_Vencimento.FieldName = cntCol_Vencimento;
         this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
         this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
         this.gridColumn_Vencimento.Visible = true;
         this.gridColumn_Vencimento.VisibleIndex = 2;
         this.gridColumn_Vencimento.Width = 85;
         // 
         // gridColumn_Valor
         // 
         this.gridColumn_Valor.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
         this.gridColumn_Valor.AppearanceCell.Options.UseFont = true;
         this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
         this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
         this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.gridColumn_Valor.Caption = "Valor";
         this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
         this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.gridColumn_Valor.FieldName = cntCol_Valor;
         this.gridColumn_Valor.Name = "gridColumn_Valor";
         this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
         this.gridColumn_Valor.Visible = true;
         this.gridColumn_Valor.VisibleIndex = 3;
         this.gridColumn_Valor.Width = 90;
         // 
         // gridColumn_Percentual
         // 
         this.gridColumn_Percentual.AppearanceCell.Options.UseTextOptions = true;
         this.gridColumn_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.gridColumn_Percentual.AppearanceHeader.Options.UseTextOptions = true;
         this.gridColumn_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.gridColumn_Percentual.Caption = "%";
         this.gridColumn_Percentual.DisplayFormat.FormatString = "N4";
         this.gridColumn_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.gridColumn_Percentual.FieldName = cntCol_Percentual;
         this.gridColumn_Percentual.Name = "gridColumn_Percentual";
         this.gridColumn_Percentual.OptionsColumn.FixedWidth = true;
         this.gridColumn_Percentual.Visible = true;
         this.gridColumn_Percentual.VisibleIndex = 4;
         this.gridColumn_Percentual.Width = 60;
         // 
         // gridColumn_Tipo
         // 
         this.gridColumn_Tipo.Caption = "Tipo de Pagamento";
         this.gridColumn_Tipo.FieldName = cntCol_Tipo;
         this.gridColumn_Tipo.Name = "gridColumn_Tipo";
         this.gridColumn_Tipo.Visible = true;
         this.gridColumn_Tipo.VisibleIndex = 5;
         this.gridColumn_Tipo.Width = 255;
         // 
         // gridColumn_Aviso
         // 
         this.gridColumn_Aviso.Caption = "Observação";
         this.gridColumn_Aviso.FieldName = cntCol_Aviso;
         this.gridColumn_Aviso.Name = "gridColumn_Aviso";
         this.gridColumn_Aviso.Width = 220;
         // 
         // uscFechamento_Venda_A_Prazo
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.gridControl_A_Prazo);
         this.Controls.Add(this.ribbonControl1);
         this.Name = "uscFechamento_Venda_A_Prazo";
         this.Size = new System.Drawing.Size(610, 409);
         ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_A_Prazo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_A_Prazo)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
