/*
 * Builds a two-column options panel for QR Code settings and exposes each setting as a property
 * that reads from and writes to its editor, so the control keeps no state of its own. The
 * constructor fills each combo from the lists of a new Barcode_Setup and adds one row per option
 * in a fixed order. The table joins the control's Controls only after all rows are in place.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXBarcode
{
    /// <summary>The QR Code options of the bar code screen: compaction, error correction, version and quiet zone.</summary>
    public class uscSymbology_QRCode : XtraUserControl
    {
        /// <summary>
        /// ColumnCount is fixed at 2 and Adicionar always adds controls in pairs, so each call
        /// fills one row; adding a single control anywhere would push every later title into the
        /// editor column.
        /// </summary>
        private readonly TableLayoutPanel tableLayoutPanel_Opcoes = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Name = "tableLayoutPanel_Opcoes" };
        private readonly ComboBoxEdit comboBoxEdit_QRCode_CompactionMode = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "comboBoxEdit_QRCode_CompactionMode" };
        private readonly ComboBoxEdit comboBoxEdit_QRCode_ErrorCorrectionLevel = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "comboBoxEdit_QRCode_ErrorCorrectionLevel" };
        private readonly ComboBoxEdit comboBoxEdit_QRCode_Version = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "comboBoxEdit_QRCode_Version" };
        private readonly CheckEdit checkEdit_QRCode_IncludeQuietZone = new CheckEdit { Dock = DockStyle.Fill, Name = "checkEdit_QRCode_IncludeQuietZone", Text = "Margem de silêncio" };

        public string QRCode_CompactionMode
        {
            // When CALTARIX_Pegar_Item yields null, the getter returns an empty string, so these
            // three string properties never return null.
            get => comboBoxEdit_QRCode_CompactionMode.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
            set => comboBoxEdit_QRCode_CompactionMode.CALTARIX_Posicionar_Item(value);
        }

        public string QRCode_ErrorCorrectionLevel
        {
            get => comboBoxEdit_QRCode_ErrorCorrectionLevel.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
            set => comboBoxEdit_QRCode_ErrorCorrectionLevel.CALTARIX_Posicionar_Item(value);
        }

        public string QRCode_Version
        {
            get => comboBoxEdit_QRCode_Version.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
            set => comboBoxEdit_QRCode_Version.CALTARIX_Posicionar_Item(value);
        }

        public bool QRCode_IncludeQuietZone
        {
            get => checkEdit_QRCode_IncludeQuietZone.Checked;
            set => checkEdit_QRCode_IncludeQuietZone.Checked = value;
        }

        public uscSymbology_QRCode()
        {
            Barcode_Setup objSetup = new Barcode_Setup();
            Adicionar("Compactação", comboBoxEdit_QRCode_CompactionMode, objSetup.listQRCode_CompactionMode);
            Adicionar("Correção de erros", comboBoxEdit_QRCode_ErrorCorrectionLevel, objSetup.listQRCode_ErrorCorrectionLevel);
            Adicionar("Versão", comboBoxEdit_QRCode_Version, objSetup.listQRCode_Version);
            // The check edit has no option list and a null title, which becomes an empty label so
            // the checkbox still lands in the editor column.
            Adicionar(null, checkEdit_QRCode_IncludeQuietZone, null);
            Controls.Add(tableLayoutPanel_Opcoes);
        }

        /// <summary>One option per row: its title, then its editor (a combo gets the option names).</summary>
        private void Adicionar(string sTitulo, Control objControle, List<string> listOpcoes)
        {
            // Only combos read listOpcoes, so a null list is fine for other editors but would
            // throw for a ComboBoxEdit once foreach enumerates it.
            if (objControle is ComboBoxEdit objCombo)
            {
                foreach (string sOpcao in listOpcoes) { objCombo.CALTARIX_Adicionar_Item(sOpcao, sOpcao); }
            }
            tableLayoutPanel_Opcoes.Controls.Add(new LabelControl { Text = sTitulo ?? string.Empty, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Opcoes.Controls.Add(objControle);
        }
    }
}
