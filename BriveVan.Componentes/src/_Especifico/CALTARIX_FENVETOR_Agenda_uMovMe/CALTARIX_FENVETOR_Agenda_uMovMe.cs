/*
 * A WinForms user control that shows a schedule grid with one column per resource and a fixed
 * number of numbered slot rows, where each cell holds a clsApontamento. Callers add resources with
 * CALTARIX_Adicionar_Recurso, build the table with CALTARIX_Inicializar_Agenda, and then place
 * entries through the CALTARIX_Adicionar_Apontamento overloads, which narrow down to the
 * positional one that writes the cell. Entries sharing a group merge into one cell's Registros
 * list. A different group in the chosen cell raises the collision event, and finding no slot
 * raises the unavailability event. The RowCellStyle handler sizes the font by line count and
 * colours each cell from its resource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPivotGrid.Data;

namespace BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe {
    public partial class CALTARIX_FENVETOR_Agenda_uMovMe : UserControl {


        /// <summary>
        /// Default caption, also the designer default for CALTARIX_Titulo.
        /// </summary>
        const string cntCALTARIX_Titulo_Default = "Titulo";
        const int cntCALTARIX_Num_Maximo_Entregas_Default = 1;
        /// <summary>
        /// Bold cell font sizes chosen by how many text lines an apontamento has, with more lines
        /// getting a smaller font.
        /// </summary>
        const int cntFontSize_1_Linha = 14;
        const int cntFontSize_2_Linha = 12;
        const int cntFontSize_3_Linha = 10;

        /// <summary>
        /// Sucesso is raised before a new or merged entry is written, Colisao when the target cell
        /// holds another group, and Indisponibilidade by the search overload when no slot is found.
        /// </summary>
        public event EventHandler<CALTARIX_Apontar_Sucesso_EventArgs> CALTARIX_Apontar_Sucesso;
        public event EventHandler<CALTARIX_Apontar_Colisao_EventArgs> CALTARIX_Apontar_Colisao;
        public event EventHandler<CALTARIX_Apontar_Indisponibilidade_EventArgs> CALTARIX_Apontar_Indisponibilidade;

        [Browsable(true)]
        [Description("Título exibido no topo do componente.")]
        [Category("CALTARIX")]
        [DefaultValue(cntCALTARIX_Titulo_Default)]
        public string CALTARIX_Titulo {

            get { return gridView_Agenda.ViewCaption.ToString(); }
            set {

                // A null or blank title hides the caption bar while still storing the text.
                gridView_Agenda.OptionsView.ShowViewCaption = value.IsNullOrWhiteSpace() == false;
                gridView_Agenda.ViewCaption = value;
            }

        }

        [Browsable(true)]
        [Description("Indica quantas entregas podem ser feitas no máximo nesta agenda. Define quantas linhas a agenda terá.")]
        [Category("CALTARIX")]
        [DefaultValue(1)]
        public int CALTARIX_Num_Maximo_Entregas {

            // Set this before CALTARIX_Inicializar_Agenda. The row count is fixed when the table
            // is built, but the range check in the positional overload reads the current value.
            get { return myCALTARIX_Num_Maximo_Horarios; }
            set { myCALTARIX_Num_Maximo_Horarios = value; }

        }

        [Browsable(true)]
        [Description("Indica quantas entregas podem ser feitas no máximo nesta agenda. Define quantas linhas a agenda terá.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Cabecalho_Colunas {

            // Shows or hides the grid's column header row.
            get { return gridView_Agenda.OptionsView.ShowColumnHeaders; }
            set { gridView_Agenda.OptionsView.ShowColumnHeaders = value; }

        }



        /// <summary>
        /// Null until CALTARIX_Resetar or CALTARIX_Inicializar_Agenda runs, and the apontamento and
        /// limpar methods need it set.
        /// </summary>
        DataTable myDados;


        /// <summary>
        /// Colours used for cells whose resource colour is Color.Black.
        /// </summary>
        Color cntCor_Sem_Recurso_Backcolor = Color.Black;
        Color cntCor_Sem_Recurso_Forecolor = Color.White;
        /// <summary>
        /// Backing field for CALTARIX_Num_Maximo_Entregas. It sets the row count and the upper
        /// bound of valid slot positions.
        /// </summary>
        int myCALTARIX_Num_Maximo_Horarios = 1;
        /// <summary>
        /// Resources keyed by ID. The same ID is the DataTable column name, so dictionary lookups
        /// and column lookups agree.
        /// </summary>
        Dictionary<string, clsRecurso> myRecursos = new Dictionary<string, clsRecurso>();


        public CALTARIX_FENVETOR_Agenda_uMovMe() {
            // The designer must create the grid before Inicializar_Componentes configures it.
            InitializeComponent();
            Inicializar_Componentes();

            gridView_Agenda.RowCellStyle += GridView_Agenda_RowCellStyle;
        }

        private void GridView_Agenda_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {

            if ((e.CellValue != null) && (e.CellValue.ToString().IsNullOrWhiteSpace() == false) && (e.CellValue is clsApontamento)) {

                var obj = (clsApontamento)e.CellValue;

                if (obj.Texto_Linha_3.IsNullOrWhiteSpace() == false) {

                    e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_3_Linha, FontStyle.Bold);

                } else {

                    if (obj.Texto_Linha_2.IsNullOrWhiteSpace() == false) {

                        e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_2_Linha, FontStyle.Bold);

                    } else {

                        e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_1_Linha, FontStyle.Bold);
                    }
                }

                // A resource coloured Color.Black is drawn with the fallback black background and
                // white text. Any other colour becomes the background, with black text.
                if (obj.Recurso.Cor != Color.Black) {

                    e.Appearance.BackColor = obj.Recurso.Cor;
                    e.Appearance.ForeColor = Color.Black;

                } else {

                    e.Appearance.BackColor = cntCor_Sem_Recurso_Backcolor;
                    e.Appearance.ForeColor = cntCor_Sem_Recurso_Forecolor;
                }
            }
        }


        private void Inicializar_Componentes() {


            #region Auto UI

            // Configures a read-only grid with wrapped rows and headers, grid lines, and no filter
            // row, footer, grouping panel or search panel.
            var myAtributos = new ExtGridView.GridView_Atributos() {

                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false

            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Agenda, myAtributos);

            gridView_Agenda.RowHeight = 50;
            // Focus shows only as a row rectangle, with no focused row or cell highlight painted
            // over the resource colours.
            gridView_Agenda.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView_Agenda.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView_Agenda.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView_Agenda.Appearance.ViewCaption.Font = new Font(gridView_Agenda.Appearance.ViewCaption.Font.FontFamily, 14, FontStyle.Bold);
            gridView_Agenda.Appearance.HeaderPanel.Font = new Font(gridView_Agenda.Appearance.ViewCaption.Font.FontFamily, 14, FontStyle.Regular);

            // With sorting and column moving turned off, displayed rows stay in slot order.
            gridView_Agenda.OptionsCustomization.AllowSort = false;
            gridView_Agenda.OptionsCustomization.AllowFilter = false;
            gridView_Agenda.OptionsCustomization.AllowColumnMoving = false;
            gridView_Agenda.OptionsCustomization.AllowColumnResizing = false;

            #endregion



            // Goes through the property so the caption bar is shown along with the text.
            CALTARIX_Titulo = cntCALTARIX_Titulo_Default;

        }

        /// <summary>
        /// Drops resources, columns and data. Add resources and call CALTARIX_Inicializar_Agenda
        /// again before placing anything.
        /// </summary>
        public void CALTARIX_Resetar() {

            // Also replaces myDados with an empty table, so CALTARIX_Limpar_Apontamentos then has
            // no rows to clear.
            myRecursos.Clear();
            myDados = new DataTable();

            gridView_Agenda.Columns.Clear();

            gridControl_Agenda.DataSource = null;
            gridControl_Agenda.RefreshDataSource();

        }


        public void CALTARIX_Limpar_Apontamentos() {

            // Keeps the resources, columns and row count, and blanks every cell so all slots
            // become free again.
            foreach (DataRow dtRow in myDados.Rows) {

                for (int i = 0; i < myDados.Columns.Count; i++) {

                    dtRow[i] = null;
                }
            }

            gridControl_Agenda.RefreshDataSource();
        }


        /// <summary>
        /// A duplicate ID throws. A resource added after CALTARIX_Inicializar_Agenda has no column
        /// until that method runs again, and that rebuild discards all apontamentos.
        /// </summary>
        public void CALTARIX_Adicionar_Recurso(string sID, string sNome, string sTAG, Color Cor) {


            if (myRecursos.ContainsKey(sID)) {

                throw new Exception("O ID " + sID + " já foi adicionado.");
            }

            // Colour is stored as given, and Color.Black makes the cell use the fallback colours.
            var Recurso = new clsRecurso();
            Recurso.ID = sID;
            Recurso.Nome = sNome;
            Recurso.TAG = sTAG;
            Recurso.Cor = Cor;

            myRecursos.Add(Recurso.ID, Recurso);
        }


        public void CALTARIX_Inicializar_Agenda() {

            // Replaces myDados with a new table built from the current resources and slot count,
            // which drops every placed apontamento.
            UtilAgenda.Criar_Dataset(ref myDados, myCALTARIX_Num_Maximo_Horarios, myRecursos);

            // Old editors are cleared before each column gets a new memo editor, so repeated
            // initialisation does not pile up repository items.
            gridControl_Agenda.RepositoryItems.Clear();
            gridControl_Agenda.DataSource = myDados;
            gridControl_Agenda.RefreshDataSource();

            foreach (GridColumn oColumn in gridView_Agenda.Columns) {

                oColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                oColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

                // A word-wrapping memo editor lets the CRLF-separated lines from
                // clsApontamento.ToString show on separate lines.
                var ct = new RepositoryItemMemoEdit();
                ct.WordWrap = true;
                ct.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                oColumn.ColumnEdit = ct;
            }


        }



        /// <summary>
        /// Passes an empty resource ID, so the search in the next overload tries every resource.
        /// </summary>
        public void CALTARIX_Adicionar_Apontamento(clsApontamento.clsRegistro Registro, string sGrupo, string sTexto_Linha_1, string sTexto_Linha_2, string sTexto_Linha_3) {

            CALTARIX_Adicionar_Apontamento(Registro, sGrupo, string.Empty, sTexto_Linha_1, sTexto_Linha_2, sTexto_Linha_3);

        }


        public void CALTARIX_Adicionar_Apontamento(clsApontamento.clsRegistro Registro, string sGrupo, string sID_Recurso, string sTexto_Linha_1, string sTexto_Linha_2, string sTexto_Linha_3) {

            int iPosicao_Horario_Disponivel = -1;
            string sID_Recurso_Disponivel = string.Empty;

            // With a resource ID, only that resource's column is searched. Otherwise resources are
            // tried in dictionary enumeration order, and the first one with a free or same-group
            // slot wins.
            if (sID_Recurso.IsNullOrWhiteSpace() == false) {

                if (myRecursos.ContainsKey(sID_Recurso) == false) {

                    throw new Exception("O recurso ID " + sID_Recurso + " não foi encontrado.");
                }

                sID_Recurso_Disponivel = sID_Recurso;
                iPosicao_Horario_Disponivel = _Pegar_Posicao_Disponivel(sID_Recurso, sGrupo);

            } else {

                foreach (var item in myRecursos) {

                    sID_Recurso_Disponivel = item.Key;

                    iPosicao_Horario_Disponivel = _Pegar_Posicao_Disponivel(sID_Recurso_Disponivel, sGrupo);

                    if (iPosicao_Horario_Disponivel > -1) {

                        break;
                    }
                }
            }

            // Example: with resource A full of other groups and resource B's slot 1 free, the
            // search yields B at position 1, and the positional overload places the entry there.
            if (iPosicao_Horario_Disponivel > -1) {

                CALTARIX_Adicionar_Apontamento(Registro, sGrupo, sID_Recurso_Disponivel, iPosicao_Horario_Disponivel, sTexto_Linha_1, sTexto_Linha_2, sTexto_Linha_3);

            } else {

                var myParam = new CALTARIX_Apontar_Indisponibilidade_EventArgs();
                myParam.Grupo = sGrupo;
                // This is the requested ID, which is empty when the search covered all resources.
                // With no resources added, the loop never runs and this event is raised.
                myParam.ID_Recurso = sID_Recurso;
                myParam.Texto_Linha_1 = sTexto_Linha_1;
                myParam.Texto_Linha_2 = sTexto_Linha_2;
                myParam.Texto_Linha_3 = sTexto_Linha_3;
                myParam.Registro = Registro;

                CALTARIX_Apontar_Indisponibilidade?.Invoke(this, myParam);
            }
        }

        public void CALTARIX_Adicionar_Apontamento(clsApontamento.clsRegistro Registro, string sGrupo, string sID_Recurso, int iPosicao_Horario, string sTexto_Linha_1, string sTexto_Linha_2, string sTexto_Linha_3) {

            // Positions are 1-based, and the row index is the position minus one. Example: with a
            // maximum of 3, position 3 writes row 2 and position 4 throws.
            if (iPosicao_Horario < 1 || iPosicao_Horario > myCALTARIX_Num_Maximo_Horarios) {

                throw new Exception(string.Format("Posição de entrega inválida. Ela deve estar entre 1 e {0}", myCALTARIX_Num_Maximo_Horarios));
            }

            if (myRecursos.ContainsKey(sID_Recurso) == false) {

                throw new Exception("O recurso ID " + sID_Recurso + " não foi encontrado.");
            }

            var bApontar = false;
            clsApontamento Apontamento;

            // An empty cell holds DBNull.Value, which is what this check looks for.
            if (myDados.Rows[iPosicao_Horario - 1][sID_Recurso].Equals(DBNull.Value) == false) {

                Apontamento = myDados.Rows[iPosicao_Horario - 1][sID_Recurso] as clsApontamento;

                // On a matching group, the registro joins the existing entry and that entry's text
                // lines are left unchanged.
                if (Apontamento.Grupo == sGrupo) {

                    Apontamento.Registros.Add(Registro);

                    bApontar = true;

                } else {

                    // A different group is a collision: nothing is written and no success event
                    // fires.
                    bApontar = false;

                    var myParam = new CALTARIX_Apontar_Colisao_EventArgs();
                    myParam.Grupo = sGrupo;
                    myParam.ID_Recurso = sID_Recurso;
                    myParam.Posicao_Horario = iPosicao_Horario;
                    myParam.Texto_Linha_1 = sTexto_Linha_1;
                    myParam.Texto_Linha_2 = sTexto_Linha_2;
                    myParam.Texto_Linha_3 = sTexto_Linha_3;
                    myParam.Registro = Registro;

                    CALTARIX_Apontar_Colisao?.Invoke(this, myParam);
                }

            } else {

                // A new entry keeps the resource object itself, which the style handler reads for
                // the colour.
                Apontamento = new clsApontamento(myRecursos[sID_Recurso]);
                Apontamento.Grupo = sGrupo;
                Apontamento.Texto_Linha_1 = sTexto_Linha_1;
                Apontamento.Texto_Linha_2 = sTexto_Linha_2;
                Apontamento.Texto_Linha_3 = sTexto_Linha_3;

                Apontamento.Registros.Add(Registro);

                bApontar = true;
            }

            if (bApontar) {

                // Success fires for both new and merged entries. A handler that throws stops the
                // cell write and the refresh.
                var myParam = new CALTARIX_Apontar_Sucesso_EventArgs();
                myParam.Apontamento = Apontamento;

                CALTARIX_Apontar_Sucesso?.Invoke(this, myParam);

                // Isso tem que ficar depois do evento.
                myDados.Rows[iPosicao_Horario - 1][Apontamento.Recurso.ID] = Apontamento;

                gridControl_Agenda.RefreshDataSource();
            }
        }


        /// <summary>
        /// Returns the 1-based first row whose cell in the resource's column is either empty or,
        /// for a non-blank group, already holds that group, and -1 when there is none. A blank
        /// group never shares an occupied cell. Example: rows holding X, empty, Y with group Y
        /// return 2, because the empty row comes first.
        /// </summary>
        private int _Pegar_Posicao_Disponivel(string sID_Recurso, string sGrupo) {

            int iPosicaoHoraio = -1;

            for (int i = 0; i < myDados.Rows.Count; i++) {

                if (myDados.Rows[i][myRecursos[sID_Recurso].ID].Equals(DBNull.Value)) {

                    iPosicaoHoraio = i + 1;
                    break;

                } else {

                    if ((sGrupo.IsNullOrWhiteSpace() == false) && ((myDados.Rows[i][myRecursos[sID_Recurso].ID] as clsApontamento).Grupo == sGrupo)) {

                        iPosicaoHoraio = i + 1;
                        break;
                    }
                }
            }

            return iPosicaoHoraio;
        }

        /// <summary>
        /// Content of one cell: its resource, a group, up to three display lines, and every
        /// registro merged into the cell.
        /// </summary>
        public class clsApontamento {

            public clsApontamento(clsRecurso objRecurso) {

                Recurso = objRecurso;
            }

            public string Grupo { get; set; } = string.Empty;

            public clsRecurso Recurso { get; private set; }

            public string Texto_Linha_1 { get; set; } = string.Empty;

            public string Texto_Linha_2 { get; set; } = string.Empty;

            public string Texto_Linha_3 { get; set; } = string.Empty;

            public List<clsRegistro> Registros { get; } = new List<clsRegistro>();


            public override string ToString() {

                var sTexto = Texto_Linha_1;

                if (Texto_Linha_2.IsNullOrWhiteSpace() == false) {
                    sTexto += "\r\n" + Texto_Linha_2;
                }

                if (Texto_Linha_3.IsNullOrWhiteSpace() == false) {
                    sTexto += "\r\n" + Texto_Linha_3;
                }

                return sTexto;
            }

            /// <summary>
            /// Caller payload carried through the agenda and its events, which this control never
            /// reads.
            /// </summary>
            public class clsRegistro {

                public object Info_1 { get; set; }

                public object Info_2 { get; set; }

                public object Info_3 { get; set; }

                public object Info_4 { get; set; }

                public object Info_5 { get; set; }

            }

        }

        /// <summary>
        /// Sent before the cell is written, holding the new or merged entry.
        /// </summary>
        public class CALTARIX_Apontar_Sucesso_EventArgs : EventArgs {

            public clsApontamento Apontamento { get; set; }


        }

        /// <summary>
        /// Describes an entry that found no slot, with its texts and registro.
        /// </summary>
        public class CALTARIX_Apontar_Indisponibilidade_EventArgs : EventArgs {

            public string Grupo { get; set; }

            public string ID_Recurso { get; set; }

            public string Texto_Linha_1 { get; set; }

            public string Texto_Linha_2 { get; set; }

            public string Texto_Linha_3 { get; set; }

            public clsApontamento.clsRegistro Registro { get; set; }

        }

        /// <summary>
        /// Describes an entry refused because the cell at Posicao_Horario holds a different group.
        /// </summary>
        public class CALTARIX_Apontar_Colisao_EventArgs : EventArgs {

            public string Grupo { get; set; }

            public string ID_Recurso { get; set; }

            public int Posicao_Horario { get; set; }

            public string Texto_Linha_1 { get; set; }

            public string Texto_Linha_2 { get; set; }

            public string Texto_Linha_3 { get; set; }

            public clsApontamento.clsRegistro Registro { get; set; }

        }
    }
}
