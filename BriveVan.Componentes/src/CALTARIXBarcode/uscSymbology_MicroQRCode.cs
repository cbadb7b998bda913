/*
 * Offers the Micro QR Code settings: three combo boxes filled from Barcode_Setup lists, plus a
 * check box, each in a title-and-editor row of a two-column table. Each public property is a
 * direct view of one editor. The combo properties read and write the selected item's key, and each
 * option is added with the same string as both values, so the key is the option name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXBarcode
{
    /// <summary>The Micro QR Code options of the bar code screen: compaction, error correction, version and quiet zone.</summary>
    public class uscSymbology_MicroQRCode : XtraUserControl
    {
        private readonly TableLayoutPanel tableLayoutPanel_Opcoes = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Name = "tableLayoutPanel_Opcoes" };
        private readonly ComboBoxEdit comboBoxEdit_MicroQRCode_CompactionMode = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "comboBoxEdit_MicroQRCode_CompactionMode" };
        private readonly ComboBoxEdit comboBoxEdit_MicroQRCode_ErrorCorrectionLevel = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "comboBoxEdit_MicroQRCode_ErrorCorrectionLevel" };
        private readonly ComboBoxEdit comboBoxEdit_MicroQRCode_Version = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "comboBoxEdit_MicroQRCode_Version" };
        /// <summary>
        /// The check box carries its own text, so it is added with a null title and its row's label
        /// stays empty.
        /// </summary>
        private readonly CheckEdit checkEdit_MicroQRCode_IncludeQuietZone = new CheckEdit { Dock = DockStyle.Fill, Name = "checkEdit_MicroQRCode_IncludeQuietZone", Text = "Margem de silêncio" };

        public string MicroQRCode_CompactionMode
        {
            // Like the other combo properties, this returns an empty string when nothing is
            // selected.
            get => comboBoxEdit_MicroQRCode_CompactionMode.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
            set => comboBoxEdit_MicroQRCode_CompactionMode.CALTARIX_Posicionar_Item(value);
        }

        public string MicroQRCode_ErrorCorrectionLevel
        {
            get => comboBoxEdit_MicroQRCode_ErrorCorrectionLevel.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
            set => comboBoxEdit_MicroQRCode_ErrorCorrectionLevel.CALTARIX_Posicionar_Item(value);
        }

        public string MicroQRCode_Version
        {
            get => comboBoxEdit_MicroQRCode_Version.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
            set => comboBoxEdit_MicroQRCode_Version.CALTARIX_Posicionar_Item(value);
        }

        /// <summary>
        /// Reads and writes the check box directly, with no conversion.
        /// </summary>
        public bool MicroQRCode_IncludeQuietZone
        {
            get => checkEdit_MicroQRCode_IncludeQuietZone.Checked;
            set => checkEdit_MicroQRCode_IncludeQuietZone.Checked = value;
        }

        public uscSymbology_MicroQRCode()
        {
            // The order of the Adicionar calls below sets the top-to-bottom order of the rows.
            Barcode_Setup objSetup = new Barcode_Setup();
            Adicionar("Compactação", comboBoxEdit_MicroQRCode_CompactionMode, objSetup.listMicroQRCode_CompactionMode);
            Adicionar("Correção de erros", comboBoxEdit_MicroQRCode_ErrorCorrectionLevel, objSetup.listMicroQRCode_ErrorCorrectionLevel);
            Adicionar("Versão", comboBoxEdit_MicroQRCode_Version, objSetup.listMicroQRCode_Version);
            // The null options list is never read, because a CheckEdit is not a ComboBoxEdit.
            Adicionar(null, checkEdit_MicroQRCode_IncludeQuietZone, null);
            Controls.Add(tableLayoutPanel_Opcoes);
        }

        /// <summary>One option per row: its title, then its editor (a combo gets the option names).</summary>
        private void Adicionar(string sTitulo, Control objControle, List<string> listOpcoes)
        {
            // Only combo editors get items, so listOpcoes may be null for any other editor.
            if (objControle is ComboBoxEdit objCombo)
            {
                foreach (string sOpcao in listOpcoes) { objCombo.CALTARIX_Adicionar_Item(sOpcao, sOpcao); }
            }
            // A null title becomes an empty label, which keeps the label-then-editor pairing, and
            // so the two-column rows, aligned.
            tableLayoutPanel_Opcoes.Controls.Add(new LabelControl { Text = sTitulo ?? string.Empty, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Opcoes.Controls.Add(objControle);
        }
    }
}
