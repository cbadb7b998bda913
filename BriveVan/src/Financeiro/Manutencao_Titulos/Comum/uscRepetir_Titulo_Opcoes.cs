/*
 * User control that edits how a financial title is repeated: how many titles to generate, the
 * interval and its unit, the due-day rule, what to do on a non-business day, the issue date,
 * installment numbering, and templates for document and description. Carregar fills the editors
 * from an options object while a loading flag mutes change handling. Ler writes the editor values
 * back into an object the caller supplies. Edits re-evaluate which fields are enabled and restart
 * a 500 ms timer, so Opcoes_Alteradas fires once after a pause in typing. The Legendas button
 * lists formulas and inserts the chosen one into the last text field the user left.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    public partial class uscRepetir_Titulo_Opcoes : DevExpress.XtraEditors.XtraUserControl
    {
        #region Propriedades

        /// <summary>
        /// Passed to Listar_Legendas and shown in the dialog title. It is hidden from designer
        /// serialization, so the DateTime.Today default is not written into the designer file.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime Data_Referencia_Legendas { get; set; } = DateTime.Today;

        #endregion

        /// <summary>
        /// Raised only from the timer tick. It is not raised while Carregar is running, and not
        /// after disposal.
        /// </summary>
        public event EventHandler Opcoes_Alteradas;

        /// <summary>
        /// True while Carregar writes the editors. Mudou_Opcao returns early during that time, so
        /// loading neither toggles enabled states halfway through nor starts the timer.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Debounce timer. For example, three edits 200 ms apart raise a single Opcoes_Alteradas
        /// 500 ms after the last edit.
        /// </summary>
        private readonly Timer myEspera = new Timer() { Interval = 500 };
        /// <summary>
        /// The text field last left and its caret position there; -1 means no position recorded.
        /// These are captured on Leave because clicking the Legendas button takes focus away from
        /// the field.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit myTexto_Formula = null;
        private int myPosicao_Formula = -1;

        /// <summary>
        /// Exists only in this control. Ler turns Mesmo_Dia into Dia_Fixo = 0.
        /// </summary>
        private enum eVencimento { Mesmo_Dia, Dia_Fixo }

        public uscRepetir_Titulo_Opcoes()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "##0");
            textEdit_Intervalo.CALTARIX_Ajustar_Campo_Numerico(true, "##0");
            textEdit_Dia_Fixo.CALTARIX_Ajustar_Campo_Numerico(true, "#0");

            // Each item's value is the enum's int, so Ler and Mes_Ou_Ano can cast EditValue
            // straight back to eUnidade.
            imageComboBoxEdit_Unidade.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Mês", (int)BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eUnidade.Mes, -1));
            imageComboBoxEdit_Unidade.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Semana", (int)BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eUnidade.Semana, -1));
            imageComboBoxEdit_Unidade.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Dia", (int)BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eUnidade.Dia, -1));
            imageComboBoxEdit_Unidade.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ano", (int)BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eUnidade.Ano, -1));

            imageComboBoxEdit_Vencimento.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Mesmo dia do título de origem", (int)eVencimento.Mesmo_Dia, -1));
            imageComboBoxEdit_Vencimento.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Dia fixo do mês", (int)eVencimento.Dia_Fixo, -1));

            imageComboBoxEdit_Dia_Util.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Manter a data", (int)BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eDia_Util.Manter, -1));
            imageComboBoxEdit_Dia_Util.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Antecipar para o dia útil anterior", (int)BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eDia_Util.Antecipar, -1));
            imageComboBoxEdit_Dia_Util.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Prorrogar para o próximo dia útil", (int)BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eDia_Util.Prorrogar, -1));

            // Issue-date and installment items use 0/1 as values. Ler and Ajustar_Habilitados
            // compare them against 1.
            imageComboBoxEdit_Emissao.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Acompanha o intervalo (competência)", 0, -1));
            imageComboBoxEdit_Emissao.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Fixa", 1, -1));

            imageComboBoxEdit_Parcela.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Mesma do título de origem", 0, -1));
            imageComboBoxEdit_Parcela.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Em sequência", 1, -1));

            // Every editor's change goes through Mudou_Opcao, which enables fields and debounces
            // the notification.
            foreach (var objControl in new DevExpress.XtraEditors.BaseEdit[]
            {
                textEdit_Quantidade,
                textEdit_Intervalo,
                imageComboBoxEdit_Unidade,
                imageComboBoxEdit_Vencimento,
                textEdit_Dia_Fixo,
                imageComboBoxEdit_Dia_Util,
                imageComboBoxEdit_Emissao,
                dateEdit_Emissao_Fixa,
                imageComboBoxEdit_Parcela,
                textEdit_Documento,
                textEdit_Descricao
            })
                objControl.EditValueChanged += (s, e) => Mudou_Opcao();

            // Only the document and description fields accept formulas, so only these two record
            // the field and caret.
            foreach (var objTexto in new DevExpress.XtraEditors.TextEdit[] { textEdit_Documento, textEdit_Descricao })
                objTexto.Leave += (s, e) =>
                {
                    myTexto_Formula = (DevExpress.XtraEditors.TextEdit)s;
                    myPosicao_Formula = myTexto_Formula.SelectionStart;
                };

            // Stopping first makes each burst of edits fire once. The IsDisposed check avoids
            // raising the event from a control that is already disposed.
            myEspera.Tick += (s, e) =>
            {
                myEspera.Stop();
                if (!IsDisposed)
                    Opcoes_Alteradas?.Invoke(this, EventArgs.Empty);
            };
            // The timer is not in the components container, so it is disposed together with the
            // control here.
            Disposed += (s, e) => myEspera.Dispose();

            simpleButton_Legendas.Click += (s, e) => Exibir_Legendas();
        }

        #region Carregar / Ler

        public void Carregar(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Opcoes objOpcoes)
        {
            myCarregando = true;
            try
            {
                textEdit_Quantidade.EditValue = (decimal)objOpcoes.Quantidade;
                textEdit_Intervalo.EditValue = (decimal)objOpcoes.Intervalo;
                imageComboBoxEdit_Unidade.EditValue = (int)objOpcoes.Unidade;
                // The due-day mode is not stored in the options; it is derived from the day.
                // Dia_Fixo 10 selects "Dia fixo do mês", while 0 selects "Mesmo dia".
                imageComboBoxEdit_Vencimento.EditValue = (objOpcoes.Dia_Fixo > 0) ? (int)eVencimento.Dia_Fixo : (int)eVencimento.Mesmo_Dia;
                textEdit_Dia_Fixo.EditValue = (decimal)objOpcoes.Dia_Fixo;
                imageComboBoxEdit_Dia_Util.EditValue = (int)objOpcoes.Dia_Util;
                imageComboBoxEdit_Emissao.EditValue = objOpcoes.Emissao_Fixa ? 1 : 0;
                // DateTime.MinValue means no fixed issue date, and in that case the editor keeps
                // its current value.
                if (objOpcoes.Data_Emissao_Fixa != DateTime.MinValue)
                    dateEdit_Emissao_Fixa.DateTime = objOpcoes.Data_Emissao_Fixa;
                imageComboBoxEdit_Parcela.EditValue = objOpcoes.Parcela_Sequencial ? 1 : 0;
                textEdit_Documento.Text = objOpcoes.Modelo_Documento;
                textEdit_Descricao.Text = objOpcoes.Modelo_Descricao;
            }
            finally { myCarregando = false; }
            // Called after the flag is cleared, because Mudou_Opcao skipped enabling during the
            // load. Loading never starts the timer, so no Opcoes_Alteradas follows.
            Ajustar_Habilitados();
        }

        public void Ler(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Opcoes objOpcoes)
        {
            objOpcoes.Quantidade = Inteiro(textEdit_Quantidade);
            objOpcoes.Intervalo = Inteiro(textEdit_Intervalo);
            // Convert.ToInt32 of a null EditValue gives 0, so an empty combo reads as the enum
            // value 0.
            objOpcoes.Unidade = (BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eUnidade)Convert.ToInt32(imageComboBoxEdit_Unidade.EditValue);
            // A disabled day field can still hold a number. The condition is therefore checked
            // again here: with unit Semana and 15 typed in, Dia_Fixo is saved as 0.
            objOpcoes.Dia_Fixo = Dia_Fixo_Ativo() ? Inteiro(textEdit_Dia_Fixo) : 0;
            objOpcoes.Dia_Util = (BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eDia_Util)Convert.ToInt32(imageComboBoxEdit_Dia_Util.EditValue);
            objOpcoes.Emissao_Fixa = Convert.ToInt32(imageComboBoxEdit_Emissao.EditValue) == 1;
            // Written even when the issue date follows the interval. An empty editor gives
            // DateTime.MinValue, matching how Carregar reads that value.
            objOpcoes.Data_Emissao_Fixa = dateEdit_Emissao_Fixa.EditValue == null ? DateTime.MinValue : dateEdit_Emissao_Fixa.DateTime.Date;
            objOpcoes.Parcela_Sequencial = Convert.ToInt32(imageComboBoxEdit_Parcela.EditValue) == 1;
            objOpcoes.Modelo_Documento = textEdit_Documento.Text;
            objOpcoes.Modelo_Descricao = textEdit_Descricao.Text;
        }

        public void Focar() => textEdit_Quantidade.Focus();

        /// <summary>
        /// Null or DBNull gives 0. Other values pass through decimal, and Convert.ToInt32(decimal)
        /// rounds half to even, so 2.5 becomes 2.
        /// </summary>
        private static int Inteiro(DevExpress.XtraEditors.TextEdit objTexto)
        {
            return (objTexto.EditValue == null || objTexto.EditValue == DBNull.Value) ? 0 : Convert.ToInt32(Convert.ToDecimal(objTexto.EditValue));
        }

        #endregion

        #region Habilitados

        private bool Mes_Ou_Ano()
        {
            var eUnidade = (BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eUnidade)Convert.ToInt32(imageComboBoxEdit_Unidade.EditValue);
            return eUnidade == BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eUnidade.Mes ||
                   eUnidade == BriveVan.Negocios.Financeiro.Titulo_Repeticao.Datas_Repeticao.eUnidade.Ano;
        }

        /// <summary>
        /// A fixed day applies only to month or year units. With day or week units it is off,
        /// whatever the due-day combo shows.
        /// </summary>
        private bool Dia_Fixo_Ativo() => Mes_Ou_Ano() && Convert.ToInt32(imageComboBoxEdit_Vencimento.EditValue) == (int)eVencimento.Dia_Fixo;

        /// <summary>
        /// Only changes Enabled and leaves the values untouched, which is why Ler checks
        /// Dia_Fixo_Ativo again.
        /// </summary>
        private void Ajustar_Habilitados()
        {
            imageComboBoxEdit_Vencimento.Enabled = Mes_Ou_Ano();
            textEdit_Dia_Fixo.Enabled = Dia_Fixo_Ativo();
            dateEdit_Emissao_Fixa.Enabled = Convert.ToInt32(imageComboBoxEdit_Emissao.EditValue) == 1;
        }

        private void Mudou_Opcao()
        {
            if (myCarregando) return;
            Ajustar_Habilitados();
            // Stop followed by Start restarts the full 500 ms countdown on every change.
            myEspera.Stop();
            myEspera.Start();
        }

        #endregion

        #region Legendas

        private void Exibir_Legendas()
        {
            var objTabela = new DataTable();
            objTabela.Columns.Add("Formula", typeof(string));
            objTabela.Columns.Add("Significado", typeof(string));
            objTabela.Columns.Add("Exemplo", typeof(string));

            // The examples are computed for Data_Referencia_Legendas, and that date also appears
            // in the dialog title.
            foreach (var objLegenda in BriveVan.Negocios.Financeiro.Titulo_Repeticao.Formula_Titulo.Listar_Legendas(Data_Referencia_Legendas))
                objTabela.Rows.Add(objLegenda.Formula, objLegenda.Significado, objLegenda.Exemplo);

            var objJanela = BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Pegar_Janela_GridView("Formula", "Formula", $"Fórmulas para documento e descrição (exemplos na emissão {Data_Referencia_Legendas:dd/MM/yyyy})", null);
            objJanela.CALTARIX_Adicionar_Coluna("Formula", "Fórmula", 140, "", DevExpress.Utils.FormatType.Numeric, false);
            objJanela.CALTARIX_Adicionar_Coluna("Exemplo", "Resultado", 140, "", DevExpress.Utils.FormatType.Numeric, false);
            objJanela.CALTARIX_Adicionar_Coluna("Significado", "Significado", "", DevExpress.Utils.FormatType.Numeric, false);
            objJanela.CALTARIX_Carregar(objTabela);
            // If the dialog is cancelled or nothing is selected, both text fields stay unchanged.
            if (objJanela.ShowDialog() != DialogResult.OK || objJanela.CALTARIX_Chave == null)
                return;

            // The dialog is keyed on the Formula column, so CALTARIX_Chave holds the formula text
            // to insert.
            var strFormula = objJanela.CALTARIX_Chave.ToString();
            // If neither field has been left yet, the formula goes at the end of the description.
            var objTexto = myTexto_Formula ?? textEdit_Descricao;
            var strTexto = objTexto.Text ?? string.Empty;
            // A stored position beyond the current length, for example after the text was
            // shortened, falls back to appending. With text length 3 and caret 3, a 5-character
            // formula is inserted at 3.
            var intInserir = (myPosicao_Formula >= 0 && myPosicao_Formula <= strTexto.Length && myTexto_Formula != null) ? myPosicao_Formula : strTexto.Length;
            objTexto.Text = strTexto.Insert(intInserir, strFormula);
            // Focus comes first, so the selection set afterwards leaves the caret just after the
            // formula: 3 + 5 = 8 in the example above.
            objTexto.Focus();
            objTexto.SelectionStart = intInserir + strFormula.Length;
            objTexto.SelectionLength = 0;
        }

        #endregion
    }
}
