/*
 * Loads the rows for the given invoices into an editable grid, checks and confirms them, then
 * generates each note and leaves a summary for the caller. Carregar calls Preparar_Notas on a
 * short-lived connection and binds the returned table to the grid. Confirmar reads that same
 * table, so Carregar has to run first. Confirmar filters and validates the rows, totals Valor and
 * asks for confirmation. It then calls Gerar_Nota once per row on a new connection, builds the
 * text for Resultado and closes with OK unless a non-informative error came before anything was
 * generated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Faturas
{
    /// <summary>
    /// Lists the selected invoices, lets the user set due date and note text, confirms the totals,
    /// then generates each note. The caller reads Resultado when it closes with OK.
    /// </summary>
    public class frmCALTARIX_Gerar_Notas : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller's list is kept by reference, not copied; it is read only as the argument to
        /// Preparar_Notas in Carregar.
        /// </summary>
        private List<string> myFaturas;
        /// <summary>
        /// Bound as the grid's data source, so values typed in the grid end up in these rows, which
        /// Confirmar reads back.
        /// </summary>
        private DataTable myLinhas;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Filled only when Confirmar closes the dialog with OK; otherwise it stays empty.
        /// </summary>
        public string Resultado { get; private set; } = string.Empty;

        /// <summary>
        /// The constructor loads no data; the grid stays empty until Carregar is called.
        /// </summary>
        public frmCALTARIX_Gerar_Notas(List<string> listFaturas)
        {
            InitializeComponent();
            myFaturas = listFaturas;
            // Confirmar is handed to the extension together with the Salvar setting, so it runs
            // from the form's save action rather than from an event handler here.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Confirmar, true);
            gridView_Notas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            });
            // Only the due date and note text can be edited; the other columns come from
            // Preparar_Notas.
            gridView_Notas.CALTARIX_Definir_Campos_Editaveis(new string[] { "Vencimento", "Texto" });
        }

        /// <summary>
        /// Must run before Confirmar, which reads myLinhas; that field stays null until this call
        /// fills it.
        /// </summary>
        public void Carregar()
        {
            Cadastro_Fatura myDados = new Cadastro_Fatura(Util.Sessao.Sessao_Atual);
            // Starts as null so that the finally can tell whether the connection was ever created.
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myDados.Conexao = myConexao;
                myLinhas = myDados.Preparar_Notas(myFaturas);
                gridControl_Notas.DataSource = myLinhas;
            }
            finally
            {
                // The connection is closed only if it reached the Open state, so a failed
                // constructor or open call does not trigger a second error here.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
                // Detaches the closed connection so myDados holds no reference to it after the
                // load.
                myDados.Conexao = null;
            }
        }

        private void Confirmar()
        {
            // Commits the cell being edited, so the loop below reads the last typed value rather
            // than the previous one.
            gridView_Notas.CloseEditor();
            // Pushes the committed editor value into the bound DataRow; CloseEditor alone leaves
            // it only in the editor.
            gridView_Notas.UpdateCurrentRow();

            List<DataRow> myNotas = new List<DataRow>();
            foreach (DataRow myLinha in myLinhas.Rows)
            {
                // Rows with any Problema text are left out without a message; they also do not
                // appear in the "Não geradas" list.
                if (myLinha["Problema"].ToString() != string.Empty)
                    continue;
                // True when Emite_Nota is "N", the case with no note, which is why the text check
                // below is skipped for that row.
                bool myEmiteNota = myLinha["Emite_Nota"].ToString() == "N";
                // The due date is always required. The text is required only when Emite_Nota is
                // not "N". The first incomplete row stops the whole confirmation before anything
                // is generated.
                if (myLinha["Vencimento"] == DBNull.Value || (!myEmiteNota && myLinha["Texto"].ToString().Trim() == string.Empty))
                {
                    Util.Mensagem.Exibir_Aviso(string.Format("Informe o vencimento e o texto da nota da fatura {0}.", myLinha["Numero"]));
                    return;
                }
                myNotas.Add(myLinha);
            }

            // Counts the rows without a note; for example, three valid rows with one "N" give
            // myQtdSemNota 1 and myQtdComNota 2.
            int myQtdSemNota = 0;
            foreach (DataRow myLinha in myNotas)
            {
                if (myLinha["Emite_Nota"].ToString() == "N")
                    myQtdSemNota++;
            }
            int myQtdComNota = myNotas.Count - myQtdSemNota;

            // Reached only when every row was skipped for a Problema, since incomplete rows
            // already returned above.
            if (myNotas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma fatura pode gerar nota. O motivo está na coluna Problema.");
                return;
            }

            decimal myTotal = default(decimal);
            foreach (DataRow myLinha in myNotas)
            {
                // For example, values of 100.00 and 250.50 give 350.50, which the message shows
                // with N2 in the current culture.
                myTotal += Convert.ToDecimal(myLinha["Valor"]);
            }

            // With two notes, one row without a note and a total of 350.50, the message lists both
            // counts and then "no total de 350,50" in a pt-BR culture.
            string myMensagem = string.Format("Gerar {0} nota(s) com o título de cada uma", myQtdComNota);
            if (myQtdSemNota > 0)
                myMensagem += string.Format(" e {0} título(s) sem nota, de contrato que não emite nota", myQtdSemNota);
            myMensagem += string.Format(", no total de {0:N2}.", myTotal);

            // Several invoices get the stronger critical confirmation; a single one gets a plain
            // yes/no.
            if (myNotas.Count > 1)
            {
                CALTARIXFormularios myFormulario = new CALTARIXFormularios();
                if (!myFormulario.CALTARIX_Exibir_Confirmacao_Critica("Gerar notas", myMensagem))
                    return;
            }
            else
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(myMensagem) == DialogResult.No)
                    return;
            }

            // Counts the notes and the rows without a note separately; each row adds to at most
            // one of these counters or to myNaoGeradas.
            int myGeradas = 0;
            int myGeradasSemNota = 0;
            List<string> myNaoGeradas = new List<string>();
            Cadastro_Fatura myDados = new Cadastro_Fatura(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient myConexao = null;
            // Holds the error that stopped the loop, so it is reported only after the finally has
            // released the busy state and the connection.
            Exception myErroGeral = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myDados.Conexao = myConexao;
                foreach (DataRow myLinha in myNotas)
                {
                    // Gerar_Nota returns its error instead of throwing it, so each invoice is
                    // judged separately.
                    Exception myErro = myDados.Gerar_Nota(myLinha["cfatu_id"].ToString(),
                        Convert.ToDateTime(myLinha["Vencimento"]), myLinha["Texto"].ToString().Trim());
                    // A success on an "N" row adds to the count without a note, never to
                    // myGeradas.
                    if (myErro == null && myLinha["Emite_Nota"].ToString() == "N")
                    {
                        myGeradasSemNota++;
                        continue;
                    }
                    if (myErro == null)
                    {
                        myGeradas++;
                        continue;
                    }
                    // Informative errors are listed and the loop goes on. Any other error ends the
                    // loop, and the remaining invoices are not attempted or listed.
                    if (myErro is MensagemInformativa_Exception)
                    {
                        myNaoGeradas.Add(string.Format("Fatura {0} ({1}): {2}", myLinha["Numero"], myLinha["Cliente"], myErro.Message));
                        continue;
                    }
                    // Throwing the returned error sends it to the catch below, which keeps it in
                    // myErroGeral.
                    throw myErro;
                }
            }
            catch (Exception myErro)
            {
                myErroGeral = myErro;
            }
            finally
            {
                // Runs in finally so the busy indicator ends even when an error stops the loop.
                Util.Trabalho.Descansar();
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
                myDados.Conexao = null;
            }

            if (myErroGeral != null)
            {
                // Reported once, and the caller gets no exception from it.
                Util.Erros.Processar_Erro(myErroGeral, null);
                // The dialog stays open with an empty Resultado only when nothing was generated.
                // Otherwise the partial counts are reported and the dialog closes.
                if (myGeradas == 0 && myGeradasSemNota == 0)
                    return;
            }

            // If every row failed with an informative error, nothing is in myErroGeral, so the
            // dialog still closes with OK and Resultado reads "0 nota(s) gerada(s)." followed by
            // the list of failures.
            Resultado = string.Format("{0} nota(s) gerada(s).", myGeradas);
            if (myGeradasSemNota > 0)
                Resultado += Environment.NewLine + string.Format("{0} título(s) sem nota gerado(s), de contrato que não emite nota.", myGeradasSemNota);
            if (myNaoGeradas.Count > 0)
                Resultado += Environment.NewLine + Environment.NewLine + "Não geradas:" + Environment.NewLine + string.Join(Environment.NewLine, myNaoGeradas);

            // Set before Close so that the caller's ShowDialog returns OK and Resultado can be
            // trusted to be filled.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only the designer container is disposed here; the connections are closed by the methods
        /// that open them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds seven columns by FieldName to the table that Preparar_Notas returns. The Valor
        /// footer sums every row, including rows with Problema, so it can be higher than the total
        /// that Confirmar shows.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Notas = new DevExpress.XtraGrid.GridControl();
            gridView_Notas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Competencia = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Texto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Problema = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl_Notas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Notas).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Notas
            // 
            gridControl_Notas.Dock = DockStyle.Fill;
            gridControl_Notas.Location = new System.Drawing.Point(0, 0);
            gridControl_Notas.MainView = gridView_Notas;
            gridControl_Notas.Name = "gridControl_Notas";
            gridControl_Notas.Size = new System.Drawing.Size(1100, 420);
            gridControl_Notas.TabIndex = 0;
            gridControl_Notas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Notas });
            // 
            // gridView_Notas
            // 
            gridView_Notas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn_Numero,
            gridColumn_Cliente,
            gridColumn_Competencia,
            gridColumn_Valor,
            gridColumn_Vencimento,
            gridColumn_Texto,
            gridColumn_Problema});
            gridView_Notas.GridControl = gridControl_Notas;
            gridView_Notas.Name = "gridView_Notas";
            gridView_Notas.OptionsView.ColumnAutoWidth = false;
            gridView_Notas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Numero
            // 
            gridColumn_Numero.Caption = "Fatura";
            gridColumn_Numero.FieldName = "Numero";
            gridColumn_Numero.Name = "gridColumn_Numero";
            gridColumn_Numero.OptionsColumn.FixedWidth = true;
            gridColumn_Numero.Visible = true;
            gridColumn_Numero.VisibleIndex = 0;
            gridColumn_Numero.Width = 70;
            // 
            // gridColumn_Cliente
            // 
            gridColumn_Cliente.Caption = "Cliente";
            gridColumn_Cliente.FieldName = "Cliente";
            gridColumn_Cliente.Name = "gridColumn_Cliente";
            gridColumn_Cliente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Cliente", "{0} Registros encontrados")});
            gridColumn_Cliente.Visible = true;
            gridColumn_Cliente.VisibleIndex = 1;
            gridColumn_Cliente.Width = 220;
            // 
            // gridColumn_Competencia
            // 
            gridColumn_Competencia.Caption = "Competência";
            gridColumn_Competencia.DisplayFormat.FormatString = "MM/yyyy";
            gridColumn_Competencia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Competencia.FieldName = "Competencia";
            gridColumn_Competencia.Name = "gridColumn_Competencia";
            gridColumn_Competencia.OptionsColumn.FixedWidth = true;
            gridColumn_Competencia.Visible = true;
            gridColumn_Competencia.VisibleIndex = 2;
            gridColumn_Competencia.Width = 80;
            // 
            // gridColumn_Valor
            // 
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.DisplayFormat.FormatString = "N2";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = "Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:N2}")});
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 3;
            gridColumn_Valor.Width = 90;
            // 
            // gridColumn_Vencimento
            // 
            gridColumn_Vencimento.Caption = "Vencimento";
            gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Vencimento.FieldName = "Vencimento";
            gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            gridColumn_Vencimento.Visible = true;
            gridColumn_Vencimento.VisibleIndex = 4;
            gridColumn_Vencimento.Width = 90;
            // 
            // gridColumn_Texto
            // 
            gridColumn_Texto.Caption = "Texto da Nota";
            gridColumn_Texto.FieldName = "Texto";
            gridColumn_Texto.Name = "gridColumn_Texto";
            gridColumn_Texto.Visible = true;
            gridColumn_Texto.VisibleIndex = 5;
            gridColumn_Texto.Width = 300;
            // 
            // gridColumn_Problema
            // 
            gridColumn_Problema.Caption = "Problema";
            gridColumn_Problema.FieldName = "Problema";
            gridColumn_Problema.Name = "gridColumn_Problema";
            gridColumn_Problema.Visible = true;
            gridColumn_Problema.VisibleIndex = 6;
            gridColumn_Problema.Width = 300;
            // 
            // frmCALTARIX_Gerar_Notas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1100, 420);
            Controls.Add(gridControl_Notas);
            Name = "frmCALTARIX_Gerar_Notas";
            Text = "Gerar Nota";
            ((System.ComponentModel.ISupportInitialize)gridControl_Notas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Notas).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The grid and column fields are created in InitializeComponent; the constructor and
        /// Confirmar use gridView_Notas for setup and to commit edits.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Notas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Notas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Competencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Texto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Problema;
    }
}
