/*
 * Offers the Code 128 character set as a combo box filled from
 * Barcode_Setup.listCode128_CharacterSet, in a two-column table of title and editor. The
 * Code128_CharacterSet property reads and writes the selected item's key; each option is added
 * with the same string as both of its values.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXBarcode
{
    /// <summary>The Code 128 options of the bar code screen: the character set.</summary>
    public class uscSymbology_Code128 : XtraUserControl
    {
        private readonly TableLayoutPanel tableLayoutPanel_Opcoes = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Name = "tableLayoutPanel_Opcoes" };
        private readonly ComboBoxEdit comboBoxEdit_Code128_CharacterSet = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "comboBoxEdit_Code128_CharacterSet" };

        public string Code128_CharacterSet
        {
            // Returns an empty string when no item is selected.
            get => comboBoxEdit_Code128_CharacterSet.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
            set => comboBoxEdit_Code128_CharacterSet.CALTARIX_Posicionar_Item(value);
        }

        public uscSymbology_Code128()
        {
            Barcode_Setup objSetup = new Barcode_Setup();
            Adicionar("Conjunto de caracteres", comboBoxEdit_Code128_CharacterSet, objSetup.listCode128_CharacterSet);
            Controls.Add(tableLayoutPanel_Opcoes);
        }

        /// <summary>One option per row: its title, then its editor (a combo gets the option names).</summary>
        private void Adicionar(string sTitulo, Control objControle, List<string> listOpcoes)
        {
            if (objControle is ComboBoxEdit objCombo)
            {
                // Only a combo box is filled, so the list is read only for combo editors.
                foreach (string sOpcao in listOpcoes) { objCombo.CALTARIX_Adicionar_Item(sOpcao, sOpcao); }
            }
            // The label is added before the editor, so with two columns each call fills one row,
            // title left and editor right.
            tableLayoutPanel_Opcoes.Controls.Add(new LabelControl { Text = sTitulo ?? string.Empty, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Opcoes.Controls.Add(objControle);
        }
    }
}
