/*
 * Wraps a generic search lookup editor so the user can pick one fiscal note from a list, which the
 * inner control loads from the name given to it in the constructor, and exposes that pick in two
 * typed forms. The edit value is a string: its first letter marks the kind ("P" or "T") and the
 * rest is the numeric ID. The two typed properties read and write that string, and each returns an
 * object only when the prefix matches its kind. Whenever the edit value changes, a handler copies
 * the matching data source row into the read-only CALTARIX_ fields, or resets them to their
 * defaults when the value is null. Hosts call CALTARIX_Carregar with a connection to fill the list
 * and CALTARIX_Limpar to reset it.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;
using BriveVan.Componentes.Util;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Inner control that owns the real editor; every public member of this class delegates to
        /// it or to its editor.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        private IContainer components;
        
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            // The constructor adds columns and the EditValueChanged handler through this property,
            // so it must only be read after the inner control has been created.
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
        }

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Objetos.clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            // Example: an edit value of "P42" gives a new object whose only set field is ID 42,
            // while "T42" gives null. At design time it returns null without looking at the
            // prefix.
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;

                if (!DesignTimeHelper.IsInDesignMode(this))
                {
                    if (CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().StartsWith("P"))
                    {
                        // Substring(1) drops the one-letter prefix before the number is parsed.
                        return new Objetos.clsNota_Fiscal_Propria(Global.GlobalUtil.Sessao.Sessao_Atual) { ID = Convert.ToInt32(CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().Substring(1)) };
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            // Example: a value with ID 42 is written as "P42". Null clears the editor, and because
            // both typed properties share one edit value, this also clears a "T" selection.
            set
            {
                if (value == null)
                {
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                }
                else
                {
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = String.Format("P{0}", value.ID);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Objetos.clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            // Mirrors Nota_Fiscal_Propria with the "T" prefix; "T7" gives an object with ID 7, and
            // a "P" value gives null.
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;

                if (!DesignTimeHelper.IsInDesignMode(this))
                {
                    if (CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().StartsWith("T"))
                    {
                        return new Objetos.clsNota_Fiscal_Terceiros(Global.GlobalUtil.Sessao.Sessao_Atual) { ID = Convert.ToInt32(CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().Substring(1)) };
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            // Example: ID 7 is written as "T7". Null clears the shared edit value whichever kind
            // was selected.
            set
            {
                if (value == null)
                {
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                }
                else
                {
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = String.Format("T{0}", value.ID);
                }
            }
        }

        /// <summary>
        /// These fields are set only by _Preencher_Campos. The initial values (empty strings,
        /// Int32.MinValue, DateTime.MinValue, 0) mean that nothing is selected, and the reset
        /// branch restores exactly these values.
        /// </summary>
        public string CALTARIX_Pkey { get; private set; } = string.Empty;
        public int CALTARIX_ID { get; private set; } = Int32.MinValue;
        public string CALTARIX_Numero { get; private set; } = string.Empty;
        public string CALTARIX_Tipo { get; private set; } = string.Empty;
        public string CALTARIX_Serie { get; private set; } = string.Empty;
        public DateTime CALTARIX_Emissao { get; private set; } = DateTime.MinValue;
        public string CALTARIX_Emitente_Destinatario { get; private set; } = string.Empty;
        public double CALTARIX_Total { get; private set; }

        public CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit()
        {
            InitializeComponent();

            // Each column pairs a caption with a field name. The field names must match the ones
            // _Preencher_Campos reads from the selected row.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit);
            // The columns are added in display order, and each field name is the row key that
            // _Preencher_Campos later reads.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Tipo", "Tipo", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Série", "Serie", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Emissão", "Emissao", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Número", "Numero", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Destinatário / Emitente", "Destinatario_Emitente", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Total", "Total", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Pkey", "Pkey", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");

            // Pkey is added as a column so its value can be read from the selected row, then hidden
            // from the user. This must come after the column is added, because it is looked up by
            // name.
            CALTARIX_Controle_SearchLookUpEdit.Properties.View.Columns["Pkey"].Visible = false;

            // Runs on every change, including the changes made by the typed setters, so the
            // CALTARIX_ fields follow the property that was set.
            CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    _Preencher_Campos(null);
                else
                    _Preencher_Campos(CALTARIX_Controle_SearchLookUpEdit.Properties.View);
            };

            // Fills this control, so resizing the host resizes the editor.
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Must be called before selections can show rows; until the list holds a row with the
        /// matching key, _Preencher_Campos finds no row.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        /// <summary>
        /// View is used only as a null flag to choose between filling and resetting; the row itself
        /// is looked up by key, not taken from the view.
        /// </summary>
        private void _Preencher_Campos(GridView View)
        {
            if (View != null)
            {
                // The ID comes from the edit value itself, so it is set even when no row matches.
                // Example: "T7" gives 7.
                CALTARIX_ID = Convert.ToInt32(CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().Substring(1));
                // The other fields come from the data source row whose key matches the edit value,
                // so they hold whether or not the popup was ever opened.
                System.Data.DataRowView myLinha = CALTARIX_Controle_SearchLookUpEdit.Properties.GetRowByKeyValue(CALTARIX_Controle_SearchLookUpEdit.EditValue) as System.Data.DataRowView;
                // When no row matches, myLinha is null and each indexer yields null. Convert then
                // turns this into String.Empty for the strings, DateTime.MinValue for Emissao and
                // 0 for Total.
                CALTARIX_Pkey = Convert.ToString(myLinha?["Pkey"]);
                CALTARIX_Numero = Convert.ToString(myLinha?["Numero"]);
                CALTARIX_Tipo = Convert.ToString(myLinha?["Tipo"]);
                CALTARIX_Serie = Convert.ToString(myLinha?["Serie"]);
                CALTARIX_Emissao = Convert.ToDateTime(myLinha?["Emissao"]);
                CALTARIX_Emitente_Destinatario = Convert.ToString(myLinha?["Destinatario_Emitente"]);
                CALTARIX_Total = Convert.ToDouble(myLinha?["Total"]);
            }
            else
            {
                // Restores the same defaults as the field initializers, so a cleared selection
                // looks exactly like a fresh control.
                CALTARIX_ID = Int32.MinValue;
                CALTARIX_Pkey = String.Empty;
                CALTARIX_Numero = String.Empty;
                CALTARIX_Tipo = String.Empty;
                CALTARIX_Serie = String.Empty;
                CALTARIX_Emissao = DateTime.MinValue;
                CALTARIX_Emitente_Destinatario = String.Empty;
                CALTARIX_Total = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Margin = new Padding(2);
            this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            this.Size = new Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
