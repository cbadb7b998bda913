using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.BarCode;
using BriveVan.Componentes.CALTARIXEditor_Imagem;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXBarcode
{
    /// <summary>Bar code pictures made from a Barcode_Setup, and the option lists of the bar code screens.</summary>
    public static class UtilBarcode
    {
        public enum eTipoCombo
        {
            Orientation,
            Symbology,
            Origem // the column of CALTARIX_Etiquetas_Dados a label's bar code reads its text from; the first item is "none"
        }

        /// <summary>Fills the combo with the options Barcode_Setup knows for that setting (the value and the text are the option's name).</summary>
        public static void Carregar_Combo(ComboBoxEdit objCombo, eTipoCombo Tipo)
        {
            Barcode_Setup objSetup = new Barcode_Setup();
            List<string> listOpcoes = Tipo == eTipoCombo.Orientation ? objSetup.listOrientation : objSetup.listBarCodeSymbology;
            if (Tipo == eTipoCombo.Origem)
            {
                // The label data's columns, as the label dictionary lists them
                listOpcoes = new List<string> { string.Empty };
                foreach (var tipo in new[] { ("varchar", 20), ("numeric", 10), ("int", 10), ("datetime", 10) })
                    for (int i = 1; i <= tipo.Item2; i++) listOpcoes.Add($"cetqd_{tipo.Item1}_{i:D2}");
            }

            objCombo.Properties.Items.Clear();
            foreach (string sOpcao in listOpcoes)
            {
                objCombo.CALTARIX_Adicionar_Item(sOpcao, sOpcao);
            }
        }

        /// <summary>
        /// The bar code of setup.Text in the setup's symbology and options, Width x Height pixels, turned as the
        /// orientation says and, when asked, with its white borders cut off.
        /// </summary>
        public static Image Gerar_Imagem(Barcode_Setup setup)
        {
            BarCodeGeneratorBase objGerador;
            switch (setup.BarCodeSymbology)
            {
                case "QRCode":
                    objGerador = new QRCodeGenerator { CompactionMode = setup.QRCode_CompactionMode, ErrorCorrectionLevel = setup.QRCode_ErrorCorrectionLevel,
                                                       Version = setup.QRCode_Version, IncludeQuietZone = setup.IncludeQuietZone };
                    break;
                case "MicroQRCode":
                    objGerador = new MicroQRCodeGenerator { CompactionMode = setup.MicroQRCode_CompactionMode, ErrorCorrectionLevel = setup.MicroQRCode_ErrorCorrectionLevel,
                                                            Version = setup.MicroQRCode_Version, IncludeQuietZone = setup.IncludeQuietZone };
                    break;
                default:
                    objGerador = new Code128Generator { CharacterSet = setup.Code128_CharacterSet };
                    break;
            }

            Bitmap objImagem;
            using (BarCodeControl objBarcode = new BarCodeControl { Symbology = objGerador, Text = setup.Text, ShowText = setup.ShowText, AutoModule = true,
                                                                    Size = new Size(setup.Width, setup.Height), BackColor = Color.White })
            using (Image objGerada = objBarcode.ExportToImage())
            {
                objImagem = new Bitmap(objGerada);
            }

            switch (setup.Orientation)
            {
                case BarCodeOrientation.UpsideDown: objImagem.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case BarCodeOrientation.RotateLeft: objImagem.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
                case BarCodeOrientation.RotateRight: objImagem.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
            }

            if (setup.Cortar_Bordas_Brancas)
            {
                Rectangle objMiolo = CALTARIXEditor_Imagem_Operacoes.Pegar_Area_Sem_Bordas(objImagem);
                if (objMiolo.Width > 0 && objMiolo.Height > 0 && objMiolo.Size != objImagem.Size)
                {
                    Bitmap objCortada = CALTARIXEditor_Imagem_Operacoes.Cortar(objImagem, objMiolo);
                    objImagem.Dispose();
                    objImagem = objCortada;
                }
            }
            return objImagem;
        }
    }
}
