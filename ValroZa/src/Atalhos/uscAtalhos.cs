using DevExpress.XtraEditors;

namespace ValroZa.Atalhos
{
    /// <summary>
    /// Missing from the first commit: the Atalhos panel of frmPrincipal, whose menu entry is hidden
    /// as deprecated ("estes itens são deprecados"). Nothing else names what it held: a blank panel.
    /// </summary>
    public class uscAtalhos : XtraUserControl
    {
    }
}
