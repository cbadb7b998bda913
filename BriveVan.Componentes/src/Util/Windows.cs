/*
 * Translates a WinForms DialogResult into Mensagem.WindowsDialogResult one member at a time,
 * comparing each value explicitly, so the result does not depend on the two enums sharing numeric
 * values.
 */
using static BriveVan.Global.GlobalUtil;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using static BriveVan.Global.GlobalUtil.Mensagem;

namespace BriveVan.Componentes.Util;

public static class Windows {
    /// <summary>
    /// Converte <see cref="DialogResult"/> em <see cref="WindowsDialogResult"/>.
    /// </summary>
    public static Mensagem.WindowsDialogResult CastDialogResult(DialogResult dialogResult) {
        var result = Mensagem.WindowsDialogResult.Cancel;

        // Each branch pairs a DialogResult member with the WindowsDialogResult member of the same
        // name, and the order of the checks does not matter because the tested values are
        // distinct.
        if (dialogResult == DialogResult.None) {
            result = Mensagem.WindowsDialogResult.None;
        } else if (dialogResult == DialogResult.OK) {
            result = Mensagem.WindowsDialogResult.OK;
        } else if (dialogResult == DialogResult.Cancel) {
            result = Mensagem.WindowsDialogResult.Cancel;
        } else if (dialogResult == DialogResult.Abort) {
            result = Mensagem.WindowsDialogResult.Abort;
        } else if (dialogResult == DialogResult.Retry) {
            result = Mensagem.WindowsDialogResult.Retry;
        } else if (dialogResult == DialogResult.Ignore) {
            result = Mensagem.WindowsDialogResult.Ignore;
        } else if (dialogResult == DialogResult.Yes) {
            result = Mensagem.WindowsDialogResult.Yes;
        } else if (dialogResult == DialogResult.No) {
            result = Mensagem.WindowsDialogResult.No;
        } else {
            // Any DialogResult not tested above maps to None rather than Cancel.
            result = Mensagem.WindowsDialogResult.None; // Default
        }

        return result;
    }
}
