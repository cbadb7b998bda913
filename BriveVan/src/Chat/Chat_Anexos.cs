using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Negocios.Chat;

namespace BriveVan.Chat
{
    /// <summary>
    /// The chat's attachments on this machine: pasted pictures kept in a temporary folder until sent, the thumbnail
    /// sent with a picture, the balloon's picture and texts, and the download of an attachment (through
    /// Negocios.Chat.Chat_Arquivos.Baixar) to open it or save it under another name.
    /// </summary>
    internal static class Chat_Anexos
    {
        /// <summary>Largest side of a thumbnail, in pixels.</summary>
        private const int cntMiniatura_Lado = 240;

        /// <summary>Folder of the pasted pictures; only files in it are deleted by Apagar_Temporario.</summary>
        private static string Pasta_Temporaria => Path.Combine(Path.GetTempPath(), "BriveVan_Chat");

        /// <summary>Saves a picture pasted from the clipboard as a PNG file in the temporary folder; its path.</summary>
        internal static string Salvar_Imagem_Colada(Image objImagem)
        {
            Directory.CreateDirectory(Pasta_Temporaria);
            string sArquivo = Path.Combine(Pasta_Temporaria, "Imagem_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".png");
            objImagem.Save(sArquivo, ImageFormat.Png);
            return sArquivo;
        }

        /// <summary>Deletes a file of the temporary folder (a pasted picture); any other file is left alone.</summary>
        internal static void Apagar_Temporario(string sArquivo)
        {
            if (string.IsNullOrWhiteSpace(sArquivo)) return;
            string sPasta = Path.GetFullPath(Pasta_Temporaria) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(sArquivo).StartsWith(sPasta, StringComparison.OrdinalIgnoreCase)) return;
            try
            {
                if (File.Exists(sArquivo)) File.Delete(sArquivo);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// PNG thumbnail of a picture file (largest side cntMiniatura_Lado) and the picture's size; false when the
        /// file is no picture that can be read.
        /// </summary>
        internal static bool Gerar_Miniatura(string sArquivo, out byte[] lstBytes, out int iLargura, out int iAltura)
        {
            lstBytes = null;
            iLargura = iAltura = 0;
            try
            {
                using (Image objImagem = Image.FromFile(sArquivo))
                {
                    iLargura = objImagem.Width;
                    iAltura = objImagem.Height;
                    double dEscala = Math.Min(1.0, (double)cntMiniatura_Lado / Math.Max(iLargura, iAltura));
                    int iL = Math.Max(1, (int)(iLargura * dEscala)), iA = Math.Max(1, (int)(iAltura * dEscala));
                    using (Bitmap objMiniatura = new Bitmap(objImagem, iL, iA))
                    using (MemoryStream objStream = new MemoryStream())
                    {
                        objMiniatura.Save(objStream, ImageFormat.Png);
                        lstBytes = objStream.ToArray();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                iLargura = iAltura = 0;
                return false;
            }
        }

        /// <summary>The picture a balloon shows for an attached picture: its thumbnail, or none.</summary>
        internal static Image Imagem_Balao(Chat_Anexo objAnexo)
        {
            if (objAnexo?.Miniatura == null || objAnexo.Miniatura.Length == 0) return null;
            try
            {
                using (MemoryStream objStream = new MemoryStream(objAnexo.Miniatura))
                using (Image objImagem = Image.FromStream(objStream))
                    return new Bitmap(objImagem);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>The file's extension in capitals without the dot ("PDF"), as the balloon's file badge shows it.</summary>
        internal static string Extensao_Texto(string sNome)
        {
            return (Path.GetExtension(sNome ?? string.Empty) ?? string.Empty).TrimStart('.').ToUpperInvariant();
        }

        /// <summary>A size in bytes as text: B, KB or MB.</summary>
        internal static string Tamanho_Texto(long lBytes)
        {
            if (lBytes < 1024) return lBytes + " B";
            if (lBytes < 1024 * 1024) return (lBytes / 1024.0).ToString("0.#") + " KB";
            return (lBytes / (1024.0 * 1024.0)).ToString("0.#") + " MB";
        }

        /// <summary>Downloads the attachment to the temporary folder and opens it with its program; the error, if any.</summary>
        internal static Task<Exception> Abrir(Chat_Anexo_Local objLocal)
        {
            return Task.Run(() =>
            {
                Directory.CreateDirectory(Pasta_Temporaria);
                Exception ex = Chat_Arquivos.Baixar(objLocal, Pasta_Temporaria, out string sArquivo);
                if (ex != null) return ex;
                try
                {
                    Process.Start(new ProcessStartInfo(sArquivo) { UseShellExecute = true });
                    return null;
                }
                catch (Exception exAbrir)
                {
                    return exAbrir;
                }
            });
        }

        /// <summary>Asks where to save the attachment, downloads it and copies it there; the error, if any.</summary>
        internal static async Task<Exception> Salvar_Como(IWin32Window objDono, Chat_Anexo_Local objLocal)
        {
            string sDestino;
            using (SaveFileDialog objDialogo = new SaveFileDialog { FileName = objLocal.Nome })
            {
                if (objDialogo.ShowDialog(objDono) != DialogResult.OK) return null;
                sDestino = objDialogo.FileName;
            }
            return await Task.Run(() =>
            {
                Directory.CreateDirectory(Pasta_Temporaria);
                Exception ex = Chat_Arquivos.Baixar(objLocal, Pasta_Temporaria, out string sArquivo);
                if (ex != null) return ex;
                try
                {
                    File.Copy(sArquivo, sDestino, true);
                    File.Delete(sArquivo);
                    return null;
                }
                catch (Exception exCopia)
                {
                    return exCopia;
                }
            });
        }
    }
}
