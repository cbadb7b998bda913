/*
 * A WinForms user control that shows a DevExpress grid as a delivery schedule. The expected call
 * order is: register resources with CALTARIX_Adicionar_Recurso, build and bind the slot table with
 * CALTARIX_Inicializar_Agenda (through UtilAgenda.Criar_Dataset), then place entries with the
 * CALTARIX_Adicionar_Apontamento overloads. An entry either goes to an explicit slot or is
 * searched for by _Pegar_Posicao_Disponivel, and each outcome is reported through one of three
 * events: Sucesso, Colisao or Indisponibilidade. The RowCellStyle handler sizes each occupied
 * cell's font by how many text lines it has and paints the cell with its resource's color.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;




namespace BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe
{
    /// <summary>
    /// One row per delivery slot (CALTARIX_Num_Maximo_Entregas rows) and one column per resource, named
    /// by the resource ID. Each cell holds a clsApontamento, or DBNull when the slot is free.
    /// </summary>
    public class CALTARIX_FENVETOR_Agenda_uMovMe : UserControl
    {
        /// <summary>
        /// Used both as the caption set in InitializeComponent and as the title applied at the end
        /// of Inicializar_Componentes.
        /// </summary>
        private const string cntCALTARIX_Titulo_Default = "Titulo";
        private const int cntCALTARIX_Num_Maximo_Entregas_Default = 1;
        /// <summary>
        /// The font shrinks as lines are added: 14pt for one line, 12pt for two, 10pt for three,
        /// all inside the 50-pixel row height set in Inicializar_Componentes.
        /// </summary>
        private const int cntFontSize_1_Linha = 14;
        private const int cntFontSize_2_Linha = 12;
        private const int cntFontSize_3_Linha = 10;
        /// <summary>
        /// Used when a resource's color is black, which the style handler treats as "no color".
        /// </summary>
        private Color cntCor_Sem_Recurso_Backcolor = Color.Black;
        private Color cntCor_Sem_Recurso_Forecolor = Color.White;


        public event EventHandler<CALTARIX_Apontar_Sucesso_EventArgs> CALTARIX_Apontar_Sucesso;
        public event EventHandler<CALTARIX_Apontar_Colisao_EventArgs> CALTARIX_Apontar_Colisao;
        public event EventHandler<CALTARIX_Apontar_Indisponibilidade_EventArgs> CALTARIX_Apontar_Indisponibilidade;


        #region Propriedades

        /// <summary>
        /// Backing field for CALTARIX_Num_Maximo_Entregas. A new value changes the row count only
        /// when CALTARIX_Inicializar_Agenda next runs, but the range check in the positional
        /// overload reads it immediately.
        /// </summary>
        private int myCALTARIX_Num_Maximo_Horarios = cntCALTARIX_Num_Maximo_Entregas_Default;

        [Browsable(true)]
        [Description("Título exibido no topo do componente.")]
        [Category("CALTARIX")]
        [DefaultValue(cntCALTARIX_Titulo_Default)]
        public string CALTARIX_Titulo
        {
            set
            {
                // A blank title hides the caption bar instead of showing an empty one.
                gridView_Agenda.OptionsView.ShowViewCaption = (!value.IsNullOrWhiteSpace());
                gridView_Agenda.ViewCaption = value;
            }

            // The title is stored only on the view; there is no separate field.
            get { return gridView_Agenda.ViewCaption.ToString(); }
        }


        [Browsable(true)]
        [Description("Indica quantas entregas podem ser feitas no máximo nesta agenda. Define quantas linhas a agenda terá.")]
        [Category("CALTARIX")]
        [DefaultValue(cntCALTARIX_Num_Maximo_Entregas_Default)]
        public int CALTARIX_Num_Maximo_Entregas
        {
            set { myCALTARIX_Num_Maximo_Horarios = value; }

            get { return myCALTARIX_Num_Maximo_Horarios; }
        }


        [Browsable(true)]
        [Description("Indica quantas entregas podem ser feitas no máximo nesta agenda. Define quantas linhas a agenda terá.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Cabecalho_Colunas
        {
            // Writes straight through to the view, so the getter always reflects the grid's
            // current setting.
            set { gridView_Agenda.OptionsView.ShowColumnHeaders = value; }

            get { return gridView_Agenda.OptionsView.ShowColumnHeaders; }
        }

        #endregion


        /// <summary>
        /// Keyed by resource ID. The enumeration order of this dictionary sets the column order in
        /// Criar_Dataset and the order in which resources are tried when no resource is given.
        /// </summary>
        Dictionary<string, clsRecurso> myRecursos = new Dictionary<string, clsRecurso>();
        /// <summary>
        /// The slot table bound to the grid. It is replaced by a new instance on every
        /// CALTARIX_Inicializar_Agenda or CALTARIX_Resetar call.
        /// </summary>
        System.Data.DataTable myDados;


        public CALTARIX_FENVETOR_Agenda_uMovMe()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it configures gridView_Agenda, which is
            // created there.
            Inicializar_Componentes();

            gridView_Agenda.RowCellStyle += GridView_Agenda_RowCellStyle;
        }


        private void GridView_Agenda_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Free cells hold DBNull, whose ToString is empty, so the next check skips them. An
            // entry whose first line is blank and whose other lines are also blank is skipped too.
            if (e.CellValue == null) return;

            if (e.CellValue.ToString().IsNullOrWhiteSpace()) return;

            // Columns are typed clsApontamento by Criar_Dataset, so any non-empty cell is an
            // entry.
            clsApontamento objApontamento = e.CellValue as clsApontamento;

            if (!objApontamento.Texto_Linha_3.IsNullOrWhiteSpace()) e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_3_Linha, FontStyle.Bold);
            else if (!objApontamento.Texto_Linha_2.IsNullOrWhiteSpace()) e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_2_Linha, FontStyle.Bold);
            else e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, cntFontSize_1_Linha, FontStyle.Bold);

            // A colored resource gets black text on its own color; a black resource gets the fixed
            // white-on-black pair.
            if (objApontamento.Recurso.Cor != Color.Black)
            {
                e.Appearance.BackColor = objApontamento.Recurso.Cor;
                e.Appearance.ForeColor = Color.Black;
            }
            else
            {
                e.Appearance.BackColor = cntCor_Sem_Recurso_Backcolor;
                e.Appearance.ForeColor = cntCor_Sem_Recurso_Forecolor;
            }
        }


        private ExtGridView.GridView_Atributos myGrid01_Atributos;
        private System.ComponentModel.IContainer components = null;

        private void Inicializar_Componentes()
        {
            // The shared grid settings are applied first. The lines after CALTARIX_Ajustar_UI then
            // override row height, focus, fonts and customization for this control.
            myGrid01_Atributos = new ExtGridView.GridView_Atributos()
            {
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

            gridView_Agenda.CALTARIX_Ajustar_UI(myGrid01_Atributos);
            gridView_Agenda.RowHeight = 50;

            gridView_Agenda.FocusRectStyle = DrawFocusRectStyle.CellFocus;

            // With focused-row and focused-cell appearance off, focus shows only as a cell
            // rectangle, and the colors from RowCellStyle remain visible on the focused cell.
            gridView_Agenda.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView_Agenda.OptionsSelection.EnableAppearanceFocusedCell = false;

            gridView_Agenda.Appearance.ViewCaption.Font = new Font(gridView_Agenda.Appearance.ViewCaption.Font.FontFamily, 14, FontStyle.Bold);
            // Takes its font family from the caption font, so the headers and caption share a
            // typeface.
            gridView_Agenda.Appearance.HeaderPanel.Font = new Font(gridView_Agenda.Appearance.ViewCaption.Font.FontFamily, 14, FontStyle.Regular);

            // Users cannot sort, filter, move or resize, so the rows stay in slot order and the
            // columns stay in resource order.
            gridView_Agenda.OptionsCustomization.AllowSort = false;
            gridView_Agenda.OptionsCustomization.AllowFilter = false;
            gridView_Agenda.OptionsCustomization.AllowColumnMoving = false;
            gridView_Agenda.OptionsCustomization.AllowColumnResizing = false;

            // Goes through the property setter, so the caption is both set and shown.
            CALTARIX_Titulo = cntCALTARIX_Titulo_Default;
        }


        /// <summary>
        /// This leaves an empty table with no columns or rows. Add resources and call
        /// CALTARIX_Inicializar_Agenda again before adding entries.
        /// </summary>
        public void CALTARIX_Resetar()
        {
            myRecursos.Clear();
            myDados = new DataTable();

            gridView_Agenda.Columns.Clear();

            // Unbinding before the refresh makes the grid drop the old rows right away.
            gridControl_Agenda.DataSource = null;
            gridControl_Agenda.RefreshDataSource();
        }


        /// <summary>
        /// Rows and columns are kept, and only the cell contents are cleared. The table must
        /// already exist, through CALTARIX_Inicializar_Agenda or CALTARIX_Resetar.
        /// </summary>
        public void CALTARIX_Limpar_Apontamentos()
        {
            // Every cell of every existing row is cleared; resources and the row count stay as
            // they were.
            foreach (DataRow dr in myDados.Rows)
            {
                for (int i = 0; i < myDados.Columns.Count; i++)
                {
                    dr[i] = null;
                }
            }

            gridControl_Agenda.RefreshDataSource();
        }


        /// <summary>
        /// The ID becomes a column name, so it must be unique. A duplicate throws. Resources added
        /// after CALTARIX_Inicializar_Agenda get no column until it runs again.
        /// </summary>
        public void CALTARIX_Adicionar_Recurso(string sID, string sNome, string sTAG, Color Cor)
        {
            // The check runs before any assignment, so a rejected duplicate leaves the dictionary
            // unchanged.
            if (myRecursos.ContainsKey(sID)) throw new Exception("O ID " + sID + " já foi adicionado.");

            clsRecurso objRecurso = new clsRecurso();

            objRecurso.ID = sID;
            objRecurso.Nome = sNome;
            objRecurso.TAG = sTAG;
            objRecurso.Cor = Cor;

            myRecursos.Add(objRecurso.ID, objRecurso);
        }


        public void CALTARIX_Inicializar_Agenda()
        {
            // Builds a brand-new table, so existing entries are lost. With
            // CALTARIX_Num_Maximo_Entregas at 0 there are no rows: every search then returns -1,
            // and every explicit position fails the range check.
            UtilAgenda.Criar_Dataset(ref myDados, myCALTARIX_Num_Maximo_Horarios, myRecursos);

            // DataSource precisa vir antes
            gridControl_Agenda.RepositoryItems.Clear();
            gridControl_Agenda.DataSource = myDados;
            gridControl_Agenda.RefreshDataSource();

            // Styles the columns the view holds after binding. Cell contents are centered both
            // ways.
            foreach (GridColumn column in gridView_Agenda.Columns)
            {
                column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                column.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

                // The memo editor wraps the text, so the "\r\n"-separated text from
                // clsApontamento.ToString shows on separate lines.
                var mi = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                mi.WordWrap = true;
                mi.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                column.ColumnEdit = mi;
            }
        }


        public void CALTARIX_Adicionar_Apontamento(clsApontamento.clsRegistro Registro, string sGrupo, string sTexto_Linha_1, string sTexto_Linha_2, string sTexto_Linha_3)
        {
            CALTARIX_Adicionar_Apontamento(Registro, sGrupo, string.Empty, sTexto_Linha_1, sTexto_Linha_2, sTexto_Linha_3);
        }

        public void CALTARIX_Adicionar_Apontamento(clsApontamento.clsRegistro Registro, string sGrupo, string sID_Recurso, string sTexto_Linha_1, string sTexto_Linha_2, string sTexto_Linha_3)
        {
            // -1 means no usable slot was found. It stays -1 if there are no resources or no rows.
            int iPosicao_Horario = -1;
            string sDefinitiva_ID_Recurso = string.Empty;

            if (!sID_Recurso.IsNullOrWhiteSpace())
            {
                if (!myRecursos.ContainsKey(sID_Recurso)) throw new Exception("O recurso ID " + sID_Recurso + " não foi encontrado.");

                sDefinitiva_ID_Recurso = sID_Recurso;

                // Recurso motorista informado explicitamente.
                // Aplicar entrega para ele na primeira linha que encontrar disponivel.
                iPosicao_Horario = _Pegar_Posicao_Disponivel(sID_Recurso, sGrupo);
            }
            else
            {
                // Recurso motorista não foi informado. 
                // Aplicar entrega no primeiro motorista na primeira linha disponivel que encontrar
                foreach (var item in myRecursos)
                {
                    sDefinitiva_ID_Recurso = item.Key;

                    iPosicao_Horario = _Pegar_Posicao_Disponivel(sDefinitiva_ID_Recurso, sGrupo);
                    if (iPosicao_Horario > -1)
                    {
                        break;
                    }
                }
            }

            if (iPosicao_Horario > -1)
            {
                // The found slot is either empty or holds the same group, so the positional
                // overload creates a new entry or appends to the existing one, and never raises
                // Colisao here.
                CALTARIX_Adicionar_Apontamento(Registro, sGrupo, sDefinitiva_ID_Recurso, iPosicao_Horario, sTexto_Linha_1, sTexto_Linha_2, sTexto_Linha_3);
            }
            else
            {
                CALTARIX_Apontar_Indisponibilidade_EventArgs _args = new CALTARIX_Apontar_Indisponibilidade_EventArgs();

                _args.Grupo = sGrupo;
                // This is the ID the caller passed, not the last resource tried, so it is empty
                // when the resource was chosen automatically.
                _args.ID_Recurso = sID_Recurso;
                _args.Texto_Linha_1 = sTexto_Linha_1;
                _args.Texto_Linha_2 = sTexto_Linha_2;
                _args.Texto_Linha_3 = sTexto_Linha_3;
                _args.Registro = Registro;

                CALTARIX_Apontar_Indisponibilidade?.Invoke(this, _args);
            }
        }

        /// <summary>
        /// The position is 1-based, from 1 to CALTARIX_Num_Maximo_Entregas. An empty cell gets a new
        /// entry. A cell with the same group gets the record appended, and its existing texts are
        /// kept. Any other group raises Colisao and leaves the cell unchanged.
        /// </summary>
        public void CALTARIX_Adicionar_Apontamento(clsApontamento.clsRegistro Registro, string sGrupo, string sID_Recurso, int iPosicao_Horario, string sTexto_Linha_1, string sTexto_Linha_2, string sTexto_Linha_3)
        {
            // The range is checked against the current CALTARIX_Num_Maximo_Entregas value, and
            // position n maps to row index n-1.
            if (iPosicao_Horario < 1 || iPosicao_Horario > myCALTARIX_Num_Maximo_Horarios) throw new Exception($"Posição de entrega inválida. Ela deve estar entre 1 e {myCALTARIX_Num_Maximo_Horarios}");
            if (!myRecursos.ContainsKey(sID_Recurso)) throw new Exception("O recurso ID " + sID_Recurso + " não foi encontrado.");

            bool _applied = false;

            // Adicionar apontamento no dataset
            clsApontamento newApontamento;

            // An occupied cell holds a clsApontamento, and a free one holds DBNull.
            if (!myDados.Rows[iPosicao_Horario - 1][sID_Recurso].Equals(DBNull.Value))
            {
                newApontamento = myDados.Rows[iPosicao_Horario - 1][sID_Recurso] as clsApontamento;

                // Grouping compares group strings exactly. A matching group adds the record to the
                // existing entry without touching its texts.
                if (newApontamento.Grupo == sGrupo)
                {
                    newApontamento.Registros.Add(Registro);
                    _applied = true;
                }
                else
                {
                    // A different group is rejected. Only Colisao is raised: no Sucesso is raised,
                    // and nothing is written.
                    _applied = false;

                    CALTARIX_Apontar_Colisao_EventArgs _args = new CALTARIX_Apontar_Colisao_EventArgs();

                    _args.Grupo = sGrupo;
                    _args.ID_Recurso = sID_Recurso;
                    _args.Posicao_Horario = iPosicao_Horario;
                    _args.Texto_Linha_1 = sTexto_Linha_1;
                    _args.Texto_Linha_2 = sTexto_Linha_2;
                    _args.Texto_Linha_3 = sTexto_Linha_3;
                    _args.Registro = Registro;

                    CALTARIX_Apontar_Colisao?.Invoke(this, _args);
                }
            }
            else
            {
                // The new entry is bound to the resource object registered under this ID, and that
                // object later provides its color.
                newApontamento = new clsApontamento(myRecursos[sID_Recurso]);
                newApontamento.Grupo = sGrupo;
                newApontamento.Texto_Linha_1 = sTexto_Linha_1;
                newApontamento.Texto_Linha_2 = sTexto_Linha_2;
                newApontamento.Texto_Linha_3 = sTexto_Linha_3;
                newApontamento.Registros.Add(Registro);
                _applied = true;
            }

            if (_applied)
            {
                // Sucesso is raised before the cell is written and the grid refreshed, so a
                // handler sees the entry before the grid shows it. In the append case the entry is
                // the same instance that is already in the cell.
                CALTARIX_Apontar_Sucesso_EventArgs _args = new CALTARIX_Apontar_Sucesso_EventArgs();
                _args.Apontamento = newApontamento;
                CALTARIX_Apontar_Sucesso?.Invoke(this, _args);

                myDados.Rows[iPosicao_Horario - 1][newApontamento.Recurso.ID] = newApontamento;

                gridControl_Agenda.RefreshDataSource();
            }
        }


        /// <summary>
        /// Scans one resource's column from the top and returns the 1-based position of the first
        /// row that is empty or holds the same group, or -1 if there is none. With rows [G1, empty,
        /// G2] and group G2, the result is 2, because the empty row comes first.
        /// </summary>
        private int _Pegar_Posicao_Disponivel(string sID_Recurso, string sGrupo)
        {
            int iPosicao_Horario = -1;

            for (int i = 0; i < myDados.Rows.Count; i++)
            {
                // Indexing myRecursos throws for an unknown ID. Both callers pass IDs that are
                // already registered.
                if (myDados.Rows[i][myRecursos[sID_Recurso].ID].Equals(DBNull.Value))
                {
                    iPosicao_Horario = i + 1;
                    break;
                }
                else
                {
                    // A blank group never matches an occupied cell, so entries without a group
                    // only fill empty rows.
                    if (!sGrupo.IsNullOrWhiteSpace())
                    {
                        if ((myDados.Rows[i][myRecursos[sID_Recurso].ID] as clsApontamento).Grupo == sGrupo)
                        {
                            // Caso seja apenas um apontamento por coluna, não buscar a próxima linha "i" livre.
                            iPosicao_Horario = i + 1;
                            break;
                        }
                    }
                }
            }

            return iPosicao_Horario;
        }
        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private DevExpress.XtraGrid.GridControl gridControl_Agenda;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Agenda;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Agenda = new DevExpress.XtraGrid.GridControl();
            gridView_Agenda = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)gridControl_Agenda).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Agenda).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Agenda
            // 
            gridControl_Agenda.Dock = DockStyle.Fill;
            gridControl_Agenda.Location = new Point(0, 0);
            gridControl_Agenda.MainView = gridView_Agenda;
            gridControl_Agenda.Name = "gridControl_Agenda";
            gridControl_Agenda.Size = new Size(514, 386);
            gridControl_Agenda.TabIndex = 0;
            gridControl_Agenda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Agenda });
            // 
            // gridView_Agenda
            // 
            gridView_Agenda.GridControl = gridControl_Agenda;
            gridView_Agenda.Name = "gridView_Agenda";
            gridView_Agenda.OptionsView.ShowViewCaption = true;
            gridView_Agenda.ViewCaption = cntCALTARIX_Titulo_Default;
            // 
            // CALTARIX_FENVETOR_Agenda_uMovMe
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Agenda);
            Name = "CALTARIX_FENVETOR_Agenda_uMovMe";
            Size = new Size(514, 386);
            ((System.ComponentModel.ISupportInitialize)gridControl_Agenda).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Agenda).EndInit();
            ResumeLayout(false);

        }

        #endregion
        #endregion

        #region UML Generated Events

        /// <summary>
        /// Carries the entry that was created or appended to.
        /// </summary>
        public class CALTARIX_Apontar_Sucesso_EventArgs : EventArgs
        {
            public clsApontamento Apontamento
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Carries the rejected request, including the explicit position that was already taken by
        /// another group.
        /// </summary>
        public class CALTARIX_Apontar_Colisao_EventArgs : EventArgs
        {
            public string Grupo
            {
                get;
                set;
            }

            public string ID_Recurso
            {
                get;
                set;
            }

            public int Posicao_Horario
            {
                get;
                set;
            }

            public string Texto_Linha_1
            {
                get;
                set;
            }

            public string Texto_Linha_2
            {
                get;
                set;
            }

            public string Texto_Linha_3
            {
                get;
                set;
            }

            public clsApontamento.clsRegistro Registro
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Carries a request for which no empty or same-group slot was found.
        /// </summary>
        public class CALTARIX_Apontar_Indisponibilidade_EventArgs : EventArgs
        {
            public string Grupo
            {
                get;
                set;
            }

            public string ID_Recurso
            {
                get;
                set;
            }

            public string Texto_Linha_1
            {
                get;
                set;
            }

            public string Texto_Linha_2
            {
                get;
                set;
            }

            public string Texto_Linha_3
            {
                get;
                set;
            }

            public clsApontamento.clsRegistro Registro
            {
                get;
                set;
            }
        }

        #endregion Events



        #region UML Generated Classes

        /// <summary>
        /// The content of one grid cell. Every record whose group matched this entry's group is
        /// added to Registros, while the display texts stay as the first request set them.
        /// </summary>
        public class clsApontamento
        {
            public string Grupo { get; set; } = string.Empty;
            public string Texto_Linha_1 { get; set; } = string.Empty;
            public string Texto_Linha_2 { get; set; } = string.Empty;
            public string Texto_Linha_3 { get; set; } = string.Empty;

            /// <summary>
            /// Read-only reference: the list is created once per entry and only grows through Add.
            /// </summary>
            public List<clsRegistro> Registros { get; } = new List<clsRegistro>();

            /// <summary>
            /// The resource is fixed at construction because the setter is private.
            /// </summary>
            public clsApontamento(clsRecurso objRecurso)
            {
                Recurso = objRecurso;
            }

            public clsRecurso Recurso
            {
                get;
                private set;
            }

            #region Override Methods

            public override string ToString()
            {
                string sText = Texto_Linha_1;
                if (!Texto_Linha_2.IsNullOrWhiteSpace()) sText += "\r\n" + Texto_Linha_2;
                if (!Texto_Linha_3.IsNullOrWhiteSpace()) sText += "\r\n" + Texto_Linha_3;

                return sText;
            }

            #endregion Override Methods

            #region UML Generated Classes

            /// <summary>
            /// Five untyped slots for caller data; the control stores them but never reads them.
            /// </summary>
            public class clsRegistro
            {
                public object Info_1 { get; set; }
                public object Info_2 { get; set; }
                public object Info_3 { get; set; }
                public object Info_4 { get; set; }
                public object Info_5 { get; set; }
            }

            #endregion Classes
        }

        #endregion Classes
    }
}
