/*
 * Runs the RenmeVik executable as a separate process and checks what it writes to disk and to
 * standard output. The shared launcher starts the executable in the test output folder, under Mono
 * when the tests run there, and returns the exit code with the captured output. One test resizes a
 * generated PNG into a larger JPEG and samples pixels to find the white padding. The other checks
 * that a database entry from databases.xml appears in the printed list.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace RenmeVik.Tests
{
    // RenmeVik is started by another software with the arguments of its protocol; started here the same way (under Mono
    // through the mono launcher), from the folder that holds its keys.xml and databases.xml.
    public class ProgramaTests
    {
        /// <summary>
        /// Returns the exit code and all standard output. Fails the calling test if the process has
        /// not ended within 60 seconds.
        /// </summary>
        private static (int Codigo, string Saida) Executar(string sArgumentos)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RenmeVik.exe");
            // This type only exists under Mono, so there the program runs as an argument to the
            // mono launcher, with its path quoted ahead of the other arguments.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + sArgumentos : sArgumentos)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            using (var processo = Process.Start(info))
            {
                // The output is read to the end before waiting. Waiting first could stall if the
                // child blocks on a full output pipe.
                string saida = processo.StandardOutput.ReadToEnd();
                Assert.True(processo.WaitForExit(60000));
                return (processo.ExitCode, saida);
            }
        }

        [Fact]
        public void IMG_RESIZE_Grava_A_Imagem_No_Tamanho_Pedido_Completada_De_Branco()
        {
            // A GUID-named folder keeps concurrent runs apart. The finally block deletes it with
            // everything inside.
            string pasta = Path.Combine(Path.GetTempPath(), "renmevik_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            try
            {
                string origem = Path.Combine(pasta, "origem.png"), destino = Path.Combine(pasta, "destino.jpg");
                using (var bmp = new Bitmap(40, 20))
                {
                    using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Black);
                    bmp.Save(origem, ImageFormat.Png);
                }

                // The quotes keep each /in: and /out: switch and its path as one argument even if
                // the temp path has spaces.
                var r = Executar("/msgid:IMG_RESIZE \"/in:" + origem + "\" \"/out:" + destino + "\" /largura:100 /altura:80");

                Assert.Equal(0, r.Codigo);
                using (var img = new Bitmap(destino))
                {
                    // 40x20 fits 100x50; the 30 rows left are white strips above and below.
                    Assert.Equal(new Size(100, 80), img.Size);
                    // The source was PNG, so this shows the program writes JPEG.
                    Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                    // Row 3 sits near the top edge and row 76 near the bottom, inside the white
                    // strips. Row 40 is the middle of the 80 rows, inside the 50-row image band.
                    // The loose brightness thresholds absorb JPEG's lossy colours.
                    Assert.True(img.GetPixel(50, 3).GetBrightness() > 0.9f);
                    Assert.True(img.GetPixel(50, 40).GetBrightness() < 0.1f);
                    Assert.True(img.GetPixel(50, 76).GetBrightness() > 0.9f);
                }
            }
            finally { Directory.Delete(pasta, true); }
        }

        [Fact]
        public void GET_DBS_Escreve_Os_Bancos_De_Databases_Xml()
        {
            var r = Executar("/msgid:GET_DBS_123098KLSDS9A8D908JKAD9890KLAJDLJAS");

            Assert.Equal(0, r.Codigo);
            // Contains, not Equal, so other databases may be listed too. The pipe-separated fields
            // come from databases.xml in the working folder.
            Assert.Contains("BriveVan (localhost)|localhost|BriveVan|sa||", r.Saida);
        }
    }
}
