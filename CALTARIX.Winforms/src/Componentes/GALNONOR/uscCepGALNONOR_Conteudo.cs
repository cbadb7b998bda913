// Written from its caller (frmCepGALNONOR): the result panel of the CEP lookup, beside uscCepGALNONOR_Aguarde; it shows
// the fields the form sets, read only.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CALTARIX.Winforms.Componentes.GALNONOR
{
    [ToolboxItem(false)]
    public partial class uscCepGALNONOR_Conteudo : UserControl
    {
        private readonly TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel();

        public uscCepGALNONOR_Conteudo()
        {
            this.Dock = DockStyle.Fill;
            this.tableLayoutPanel_Campos.Dock = DockStyle.Fill;
            this.tableLayoutPanel_Campos.ColumnCount = 2;
            this.tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Controls.Add(this.tableLayoutPanel_Campos);
        }

        private TextEdit Campo(string sRotulo)
        {
            foreach (Control control in this.tableLayoutPanel_Campos.Controls)
                if (control is TextEdit campo && (string)campo.Tag == sRotulo)
                    return campo;
            TextEdit novo = new TextEdit { Tag = sRotulo, Dock = DockStyle.Fill };
            novo.Properties.ReadOnly = true;
            this.tableLayoutPanel_Campos.Controls.Add(new LabelControl { Text = sRotulo, Dock = DockStyle.Fill });
            this.tableLayoutPanel_Campos.Controls.Add(novo);
            return novo;
        }

        public string CEP { get => Campo("CEP").Text; set => Campo("CEP").Text = value; }
        public string Latitude { get => Campo("Latitude").Text; set => Campo("Latitude").Text = value; }
        public string Longitude { get => Campo("Longitude").Text; set => Campo("Longitude").Text = value; }
        public string IBGE { get => Campo("IBGE").Text; set => Campo("IBGE").Text = value; }
        public string Endereco_Tipo_Logradouro { get => Campo("Tipo de logradouro").Text; set => Campo("Tipo de logradouro").Text = value; }
        public string Endereco_Logradouro { get => Campo("Logradouro").Text; set => Campo("Logradouro").Text = value; }
        public string Endereco_Municipio { get => Campo("Município").Text; set => Campo("Município").Text = value; }
        public string Endereco_Bairro { get => Campo("Bairro").Text; set => Campo("Bairro").Text = value; }
        public string Endereco_UF { get => Campo("UF").Text; set => Campo("UF").Text = value; }
    }
}
