/*
 * Shows a WinForms control with a DevExpress grid whose cells each hold one clsApontamento object.
 * CALTARIX_Inicializar_Agenda builds the table through UtilAgenda.Criar_Dataset, with
 * CALTARIX_Num_Maximo_Motoristas columns and CALTARIX_Num_Maximo_Entregas rows, and binds it to
 * the grid. Drivers are registered by ID with CALTARIX_Adicionar_Motorista before appointments
 * refer to them. CALTARIX_Adicionar_Apontamento either adds a record to a cell whose recipient and
 * driver match, or fills the next empty cell. The RowCellStyle handler colours each cell by its
 * driver and shrinks the font as more text lines are used. CALTARIX_Resetar discards drivers and
 * table together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2
{
    public partial class CALTARIX_FENVETOR_Agenda_uMovMe_V2 : UserControl
    {
        const string cntCALTARIX_Titulo_Default = "Titulo";
        const int cntCALTARIX_Num_Maximo_Entregas_Default = 1;
        const int cntCALTARIX_Num_Maximo_Motoristas_Default = 8;

        /// <summary>
        /// Fewer text lines get a larger font: one line gives 16pt and five lines give 8pt.
        /// </summary>
        const int cntFontSize_1_Linha = 16;
        const int cntFontSize_2_Linha = 14;
        const int cntFontSize_3_Linha = 12;
        const int cntFontSize_4_Linha = 10;
        const int cntFontSize_5_Linha = 8;

        [Browsable(true)]
        [Description("Título exibido no topo do componente.")]
        [Category("CALTARIX")]
        [DefaultValue(cntCALTARIX_Titulo_Default)]
        public string CALTARIX_Titulo
        {
            get => gridView_Agenda.ViewCaption.ToString();
            set
            {
                // A blank title hides the caption bar, but the value is still stored as
                // ViewCaption.
                gridView_Agenda.OptionsView.ShowViewCaption = !value.IsNullOrWhiteSpace();
                gridView_Agenda.ViewCaption = value;
            }
        }

        /// <summary>
        /// Read only by CALTARIX_Inicializar_Agenda; changing it does not rebuild a grid already shown.
        /// </summary>
        [Browsable(true)]
        [Description("Indica quantas entregas podem ser feitas no máximo nesta agenda. Define quantas linhas a agenda terá.")]
        [Category("CALTARIX")]
        [DefaultValue(cntCALTARIX_Num_Maximo_Entregas_Default)]
        public int CALTARIX_Num_Maximo_Entregas
        {
            get => myCALTARIX_Num_Maximo_Entregas;
            set => myCALTARIX_Num_Maximo_Entregas = value;
        }

        /// <summary>
        /// This is the column count handed to Criar_Dataset. A new value takes effect only at the
        /// next CALTARIX_Inicializar_Agenda.
        /// </summary>
        [Browsable(true)]
        [Description("Indica quantos motoristas existem estão disponíveis para entrega. Influencia na quantidade de colunas.")]
        [Category("CALTARIX")]
        [DefaultValue(cntCALTARIX_Num_Maximo_Motoristas_Default)]
        public int CALTARIX_Num_Maximo_Motoristas
        {
            get => myCALTARIX_Num_Maximo_Motoristas;
            set => myCALTARIX_Num_Maximo_Motoristas = value;
        }


        /// <summary>
        /// Used for cells whose appointment has no driver: black background, white text.
        /// </summary>
        Color cntCor_Sem_Motorista_Backcolor = Color.Black;
        Color cntCor_Sem_Motorista_Forecolor = Color.White;

        int myCALTARIX_Num_Maximo_Entregas = cntCALTARIX_Num_Maximo_Entregas_Default;
        int myCALTARIX_Num_Maximo_Motoristas = cntCALTARIX_Num_Maximo_Motoristas_Default;

        /// <summary>
        /// Null until CALTARIX_Inicializar_Agenda or CALTARIX_Resetar runs; after CALTARIX_Resetar
        /// it is a table with no columns.
        /// </summary>
        DataTable myDados;
        /// <summary>
        /// Keyed by driver ID with the default ordinal, case-sensitive string comparison.
        /// </summary>
        Dictionary<string, clsMotorista> myMotositas = new Dictionary<string, clsMotorista>();

        /// <summary>
        /// Raised only when an appointment lands in an existing grid cell, never when an overflow
        /// row is appended.
        /// </summary>
        public event EventHandler<CALTARIX_Apontar_Sucesso_EventArgs> CALTARIX_Apontar_Sucesso;

        public class CALTARIX_Apontar_Sucesso_EventArgs : EventArgs
        {
            public clsApontamento Apontamento { get; set; }
        }

        public CALTARIX_FENVETOR_Agenda_uMovMe_V2()
        {
            // The grid must exist before Inicializar_Componentes configures it, so this order is
            // required.
            InitializeComponent();
            Inicializar_Componentes();

            gridView_Agenda.RowCellStyle += GridView_Agenda_RowCellStyle;
        }

        private void GridView_Agenda_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Empty cells hold DBNull, whose text is empty. An appointment whose ToString is blank
            // also returns here and keeps the default look.
            if (e.CellValue == null || e.CellValue.ToString().IsNullOrWhiteSpace())
            {
                return;
            }

            // Columns are typed clsApontamento by Criar_Dataset, so a non-blank cell value
            // converts here.
            var apontamento = e.CellValue as clsApontamento;

            if (!apontamento.Texto_Linha_5.IsNullOrWhiteSpace())
            {
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_5_Linha, FontStyle.Bold);
            }
            else if (!apontamento.Texto_Linha_4.IsNullOrWhiteSpace())
            {
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_4_Linha, FontStyle.Bold);
            }
            else if (!apontamento.Texto_Linha_3.IsNullOrWhiteSpace())
            {
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_3_Linha, FontStyle.Bold);
            }
            else if (!apontamento.Texto_Linha_2.IsNullOrWhiteSpace())
            {
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_2_Linha, FontStyle.Bold);
            }
            else
            {
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_1_Linha, FontStyle.Bold);
            }

            // The driver's colour fills the cell with black text; driverless cells use the black
            // and white colours above.
            if (apontamento.Motorista != null)
            {
                e.Appearance.BackColor = apontamento.Motorista.Cor;
                e.Appearance.ForeColor = Color.Black;

            }
            else
            {
                e.Appearance.BackColor = cntCor_Sem_Motorista_Backcolor;
                e.Appearance.ForeColor = cntCor_Sem_Motorista_Forecolor;
            }
        }

        /// <summary>
        /// Applies the shared grid settings through ExtGridView, then sets the options this agenda
        /// needs on top of them.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var _BaseGridSettings = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Agenda, _BaseGridSettings);

            gridView_Agenda.RowHeight = 70;
            gridView_Agenda.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            // Focused rows and cells get no appearance of their own, so focus shows only as the
            // row focus rectangle set above.
            gridView_Agenda.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView_Agenda.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView_Agenda.Appearance.ViewCaption.Font = new Font(gridView_Agenda.Appearance.ViewCaption.Font.FontFamily, 16, FontStyle.Bold);
            // Takes its font family from the caption font set on the previous line.
            gridView_Agenda.Appearance.HeaderPanel.Font = new Font(gridView_Agenda.Appearance.ViewCaption.Font.FontFamily, 16, FontStyle.Regular);
            // Sorting, filtering, moving and resizing are off, so the displayed layout keeps the
            // table's row and column order.
            gridView_Agenda.OptionsCustomization.AllowSort = false;
            gridView_Agenda.OptionsCustomization.AllowFilter = false;
            gridView_Agenda.OptionsCustomization.AllowColumnMoving = false;
            gridView_Agenda.OptionsCustomization.AllowColumnResizing = false;

            // Going through the property also turns the caption bar on, because the default title
            // is not blank.
            CALTARIX_Titulo = cntCALTARIX_Titulo_Default;
        }

        /// <summary>
        /// Drivers are cleared as well, so they must be added again. CALTARIX_Inicializar_Agenda
        /// must run again before appointments can be placed.
        /// </summary>
        public void CALTARIX_Resetar()
        {
            myMotositas.Clear();
            myDados = new DataTable();

            gridView_Agenda.Columns.Clear();
            gridControl_Agenda.DataSource = null;
            gridControl_Agenda.RefreshDataSource();
        }

        public void CALTARIX_Inicializar_Agenda()
        {
            // Replaces myDados with a fresh table, so all placed appointments are lost, while
            // registered drivers are kept.
            UtilAgenda.Criar_Dataset(ref myDados, myCALTARIX_Num_Maximo_Entregas, myCALTARIX_Num_Maximo_Motoristas);

            gridControl_Agenda.RepositoryItems.Clear();
            gridControl_Agenda.DataSource = myDados;
            gridControl_Agenda.RefreshDataSource();

            // Walks the columns the view holds after binding. Each gets centred text and a
            // word-wrapping memo editor, so the multi-line ToString text shows on separate lines.
            foreach (GridColumn item in gridView_Agenda.Columns)
            {
                item.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                item.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;

                var repositoryItemMemoEdit = new RepositoryItemMemoEdit();
                repositoryItemMemoEdit.WordWrap = true;
                repositoryItemMemoEdit.Appearance.TextOptions.HAlignment = HorzAlignment.Center;

                item.ColumnEdit = repositoryItemMemoEdit;
            }
        }

        /// <summary>
        /// A duplicate ID throws. IDs differing only in case count as different drivers.
        /// </summary>
        public void CALTARIX_Adicionar_Motorista(string sID, string sNome, string sTAG, Color Cor)
        {
            if (myMotositas.ContainsKey(sID))
                throw new Exception("O ID " + sID + " já foi adicionado.");

            var _Motorista = new clsMotorista();
            _Motorista.ID = sID;
            _Motorista.Nome = sNome;
            _Motorista.TAG = sTAG;
            _Motorista.Cor = Cor;
            myMotositas.Add(_Motorista.ID, _Motorista);
        }

        public void CALTARIX_Adicionar_Apontamento(clsApontamento.clsRegistro Registro, string sDestinatario, string sTexto_Linha_1, string sTexto_Linha_2, string sTexto_Linha_3, string sTexto_Linha_4, string sTexto_Linha_5)
        {
            // An empty driver ID places the appointment without a driver, so it is drawn in the
            // driverless colours.
            CALTARIX_Adicionar_Apontamento(string.Empty, Registro, sDestinatario, sTexto_Linha_1, sTexto_Linha_2, sTexto_Linha_3, sTexto_Linha_4, sTexto_Linha_5);
        }

        /// <summary>
        /// Requires CALTARIX_Inicializar_Agenda to have built myDados. After CALTARIX_Resetar the table has
        /// no columns, and writing to column 0 of a new row fails.
        /// </summary>
        public void CALTARIX_Adicionar_Apontamento(string sID_Motorista, clsApontamento.clsRegistro Registro, string sDestinatario, string sTexto_Linha_1, string sTexto_Linha_2, string sTexto_Linha_3, string sTexto_Linha_4, string sTexto_Linha_5)
        {
            // bCadastrado marks a cell as filled or matched; bSucess lets the outer loop stop as
            // well.
            bool bCadastrado = false;
            bool bSucess = false;

            clsMotorista _Motorista = null;

            // A blank ID means no driver. An unknown non-blank ID throws before any cell is
            // touched.
            if (!sID_Motorista.IsNullOrWhiteSpace())
            {
                if (!myMotositas.ContainsKey(sID_Motorista))
                    throw new Exception("O motorista ID " + sID_Motorista + " não foi encontrado.");

                _Motorista = myMotositas[sID_Motorista];
            }

            clsApontamento _Apontamento;
            // Scans column by column, all rows of column 1 before column 2, and stops at the first
            // cell that either matches or is empty. With 2 rows and 3 columns, three new
            // recipients fill (row 1, col 1), (row 2, col 1), (row 1, col 2). A matching cell is
            // reached only if it lies before the first empty cell in this order.
            for (int c = 0; c < myDados.Columns.Count; c++)
            {
                for (int l = 0; l < myDados.Rows.Count; l++)
                {
                    if (!myDados.Rows[l][c].Equals(DBNull.Value))
                    {
                        _Apontamento = (myDados.Rows[l][c] as clsApontamento);

                        string sID = string.Empty;
                        if (_Apontamento.Motorista != null)
                            sID = _Apontamento.Motorista.ID;

                        // Recipients compare case-insensitively; driver IDs compare exactly, with
                        // driverless cells counting as an empty ID.
                        if (_Apontamento.Destinatario.ToUpper() == sDestinatario.ToUpper()
                            && sID == sID_Motorista)
                        {
                            // Only the record is added; the new text lines are ignored, and the
                            // existing cell keeps its original text.
                            _Apontamento.Registros.Add(Registro);
                            bCadastrado = true;
                        }
                    }
                    else
                    {
                        _Apontamento = new clsApontamento(_Motorista);
                        _Apontamento.Destinatario = sDestinatario;
                        _Apontamento.Texto_Linha_1 = sTexto_Linha_1;
                        _Apontamento.Texto_Linha_2 = sTexto_Linha_2;
                        _Apontamento.Texto_Linha_3 = sTexto_Linha_3;
                        _Apontamento.Texto_Linha_4 = sTexto_Linha_4;
                        _Apontamento.Texto_Linha_5 = sTexto_Linha_5;
                        _Apontamento.Registros.Add(Registro);

                        bCadastrado = true;
                    }

                    if (bCadastrado)
                    {
                        // Writing the object back to the cell stores a newly created appointment
                        // in the table; the grid is then refreshed before listeners are told.
                        myDados.Rows[l][c] = _Apontamento;
                        gridControl_Agenda.RefreshDataSource();
                        bSucess = true;

                        var e = new CALTARIX_Apontar_Sucesso_EventArgs();
                        e.Apontamento = _Apontamento;
                        CALTARIX_Apontar_Sucesso?.Invoke(this, e);

                        break;
                    }
                }

                if (bSucess)
                {
                    break;
                }
            }

            // Reached only when no cell matched and none was empty. The table then grows past
            // CALTARIX_Num_Maximo_Entregas by one row, with the appointment in the first driver column.
            // CALTARIX_Apontar_Sucesso is not raised on this path.
            if (!bSucess)
            {
                _Apontamento = new clsApontamento(_Motorista);
                _Apontamento.Destinatario = sDestinatario;
                _Apontamento.Texto_Linha_1 = sTexto_Linha_1;
                _Apontamento.Texto_Linha_2 = sTexto_Linha_2;
                _Apontamento.Texto_Linha_3 = sTexto_Linha_3;
                _Apontamento.Texto_Linha_4 = sTexto_Linha_4;
                _Apontamento.Texto_Linha_5 = sTexto_Linha_5;
                _Apontamento.Registros.Add(Registro);

                // Column 0 is the first driver column; the rest of the new row stays DBNull and
                // later counts as free cells in the scan.
                DataRow dt = myDados.NewRow();
                dt[0] = _Apontamento;

                myDados.Rows.Add(dt);
                gridControl_Agenda.RefreshDataSource();
            }
        }
    }

    /// <summary>
    /// Builds the empty agenda table used by the control.
    /// </summary>
    public static class UtilAgenda
    {
        internal static void Criar_Dataset(ref DataTable dtDados, int iLinhas, int iColunas)
        {
            // Replaces the caller's reference, so the previous table is not reused.
            dtDados = new DataTable();

            for (int i = 0; i < iColunas; i++)
            {
                var col = new DataColumn();
                // Columns are named by position: three columns give "1", "2", "3", shown as the
                // grid headers.
                col.Caption = $"{i + 1}";
                col.ColumnName = col.Caption;
                col.DataType = typeof(clsApontamento);

                dtDados.Columns.Add(col);
            }

            // Rows are added with every cell DBNull, which CALTARIX_Adicionar_Apontamento treats
            // as a free slot. A count of zero or less adds nothing.
            for (int i = 0; i < iLinhas; i++)
            {
                DataRow dtRow = dtDados.NewRow();

                dtDados.Rows.Add(dtRow);
            }
        }
    }

    public class clsMotorista
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string TAG { get; set; } = string.Empty;
        /// <summary>
        /// Used as the background of every cell assigned to this driver.
        /// </summary>
        public Color Cor { get; set; }
    }

    /// <summary>
    /// The value of one grid cell: a recipient, up to five display lines, and the records collected
    /// for it.
    /// </summary>
    public class clsApontamento
    {
        public string Destinatario { get; set; } = string.Empty;
        public string Texto_Linha_1 { get; set; } = string.Empty;
        public string Texto_Linha_2 { get; set; } = string.Empty;
        public string Texto_Linha_3 { get; set; } = string.Empty;
        public string Texto_Linha_4 { get; set; } = string.Empty;
        public string Texto_Linha_5 { get; set; } = string.Empty;

        /// <summary>
        /// Gets one entry per CALTARIX_Adicionar_Apontamento call that created or matched this
        /// cell.
        /// </summary>
        public List<clsRegistro> Registros { get; } = new List<clsRegistro>();

        public clsApontamento(clsMotorista objRecurso)
        {
            Motorista = objRecurso;
        }

        public clsApontamento()
        {
            Motorista = null;
        }

        /// <summary>
        /// Opaque payload; the control stores these records but never reads their values.
        /// </summary>
        public class clsRegistro
        {
            public object Info_1 { get; set; }
            public object Info_2 { get; set; }
            public object Info_3 { get; set; }
            public object Info_4 { get; set; }
            public object Info_5 { get; set; }
        }

        /// <summary>
        /// Set only by the constructors, so a cell's driver cannot change after creation.
        /// </summary>
        public clsMotorista Motorista { get; private set; }

        public override string ToString()
        {
            string s = Texto_Linha_1;
            if (!Texto_Linha_2.IsNullOrWhiteSpace()) s += "\r\n" + Texto_Linha_2;
            if (!Texto_Linha_3.IsNullOrWhiteSpace()) s += "\r\n" + Texto_Linha_3;
            if (!Texto_Linha_4.IsNullOrWhiteSpace()) s += "\r\n" + Texto_Linha_4;
            if (!Texto_Linha_5.IsNullOrWhiteSpace()) s += "\r\n" + Texto_Linha_5;

            return s;
        }
    }
}
