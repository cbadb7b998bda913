/*
 * Loads and saves the chosen tool, colour and thickness level under HKEY_CURRENT_USER, in one
 * subkey per logged-on user ID. Carregar starts from the defaults and replaces only values that
 * read back valid, while Gravar writes all three. Both swallow any exception, so a missing or
 * unreadable key leaves the defaults and a failed save is silent.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXMarcar_Imagem
{
    // Preferencias da tela de edicao (ferramenta, cor e espessura),
    // guardadas por usuario no registro do Windows.
    public class Preferencias_Marcar_Imagem
    {
        const string CHAVE = @"Software\CALTARIX Sistemas\BriveVan\Marcar_Imagem";

        public Ferramenta_Marcacao Ferramenta { get; set; } = Ferramenta_Marcacao.Seta;
        public Color Cor { get; set; } = Color.FromArgb(220, 30, 30);
        public int Nivel_Espessura { get; set; } = 2;

        static string _Chave_Usuario()
        {
            // "0" is used when the user ID can't be read, so all such sessions share one subkey.
            string sUsuario = "0";
            try { sUsuario = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID.ToString().Trim(); } catch { }
            return CHAVE + @"\" + sUsuario;
        }

        public static Preferencias_Marcar_Imagem Carregar()
        {
            Preferencias_Marcar_Imagem p = new Preferencias_Marcar_Imagem();
            try
            {
                using (Microsoft.Win32.RegistryKey r = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_Chave_Usuario()))
                {
                    if (r == null) return p;
                    Ferramenta_Marcacao f;
                    // The tool is stored by enum name. An unknown name, or Recortar, keeps the
                    // default.
                    if (Enum.TryParse(Convert.ToString(r.GetValue("Ferramenta", "")), out f) && f != Ferramenta_Marcacao.Recortar)
                        p.Ferramenta = f;
                    object o = r.GetValue("Cor");
                    // Alpha is forced to 255, so a stored colour always loads opaque.
                    if (o is int) p.Cor = Color.FromArgb(255, Color.FromArgb((int)o));
                    object oEsp = r.GetValue("Espessura");
                    // Only levels 1 to 3 are accepted; anything else keeps 2.
                    if (oEsp is int && (int)oEsp >= 1 && (int)oEsp <= 3) p.Nivel_Espessura = (int)oEsp;
                }
            }
            catch { }
            return p;
        }

        public void Gravar()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey r = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_Chave_Usuario()))
                {
                    // Recortar is saved as Seta, matching Carregar's refusal to restore it.
                    r.SetValue("Ferramenta", Ferramenta == Ferramenta_Marcacao.Recortar ? Ferramenta_Marcacao.Seta.ToString() : Ferramenta.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    r.SetValue("Cor", Cor.ToArgb(), Microsoft.Win32.RegistryValueKind.DWord);
                    r.SetValue("Espessura", Nivel_Espessura, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
            catch { }
        }
    }
}
