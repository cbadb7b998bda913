/*
 * Builds DevExpress SVG image collections and turns SVG resources into raster images. One method
 * fills a collection with file-type icons keyed by uppercase extension names, with several
 * extensions sharing one icon, all drawn at a size the caller chooses. The other two methods put a
 * single SvgImage into a new, short-lived collection so it can be drawn at a given width and
 * height. One of them then passes the result to Imagens.Converter to get bytes in the requested
 * ImageFormat. Nothing is kept between calls, so each call builds its own collection.
 */
using CALTARIX.Funcoes;
using CALTARIX.Resources;
using DevExpress.Utils.Svg;
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace BriveVan.Componentes.Util
{
    public static class Imagem
    {


        /// <summary>
        /// Returns a new collection on every call, so callers that want different icon sizes get
        /// separate collections and none are shared.
        /// </summary>
        public static DevExpress.Utils.SvgImageCollection Criar_SvgImageCollection_FileTypes(int iLargura, int iAltura)
        {


            DevExpress.Utils.SvgImageCollection svgImageCollection1 = new DevExpress.Utils.SvgImageCollection();
            // Every image drawn from this collection uses this size unless a call gives its own
            // size; for example, 16 and 16 draws each icon at 16x16 pixels.
            svgImageCollection1.ImageSize = new System.Drawing.Size(iLargura, iAltura);

            // Keys are extension names in uppercase without the leading dot. Anyone looking up an
            // icon must turn a file extension into this same form first.
            svgImageCollection1.Add("3DS", Icones_Svg_FileTypes._3DS);
            svgImageCollection1.Add("AI", Icones_Svg_FileTypes.AI);
            svgImageCollection1.Add("ASP", Icones_Svg_FileTypes.ASP);
            svgImageCollection1.Add("AVI", Icones_Svg_FileTypes.AVI);
            svgImageCollection1.Add("BIN", Icones_Svg_FileTypes.BIN);
            // Aliases point extra keys at an icon that is already used, so BAK and DAT draw the
            // same picture as BIN. DOCX, HTML, JPEG, PPTX and XLSX reuse icons the same way.
            svgImageCollection1.Add("BAK", Icones_Svg_FileTypes.BIN);
            svgImageCollection1.Add("DAT", Icones_Svg_FileTypes.BIN);
            svgImageCollection1.Add("COM", Icones_Svg_FileTypes.COM);
            svgImageCollection1.Add("CSS", Icones_Svg_FileTypes.CSS);
            svgImageCollection1.Add("CSV", Icones_Svg_FileTypes.CSV);
            svgImageCollection1.Add("DBF", Icones_Svg_FileTypes.DBF);
            svgImageCollection1.Add("DLL", Icones_Svg_FileTypes.DLL);
            svgImageCollection1.Add("DOC", Icones_Svg_FileTypes.DOC);
            svgImageCollection1.Add("DOCX", Icones_Svg_FileTypes.DOC);
            svgImageCollection1.Add("DOC", Icones_Svg_FileTypes.DOC_2);
            svgImageCollection1.Add("DWG", Icones_Svg_FileTypes.DWG);
            svgImageCollection1.Add("EML", Icones_Svg_FileTypes.EML);
            svgImageCollection1.Add("EPS", Icones_Svg_FileTypes.EPS);
            svgImageCollection1.Add("EXE", Icones_Svg_FileTypes.EXE);
            svgImageCollection1.Add("FLA", Icones_Svg_FileTypes.FLA);
            // This key and the DESCONHECIDO and GENERICO_TEXTO keys are descriptive names, not
            // extensions, so no file extension produces them directly.
            svgImageCollection1.Add("GENERICO_COMPACTADO", Icones_Svg_FileTypes.GENERICO_COMPACTADO);
            // RAR, 7Z, ARJ and CAB all share the generic compressed-file icon, while ZIP has its
            // own icon further down.
            svgImageCollection1.Add("RAR", Icones_Svg_FileTypes.GENERICO_COMPACTADO);
            svgImageCollection1.Add("7Z", Icones_Svg_FileTypes.GENERICO_COMPACTADO);
            svgImageCollection1.Add("ARJ", Icones_Svg_FileTypes.GENERICO_COMPACTADO);
            svgImageCollection1.Add("CAB", Icones_Svg_FileTypes.GENERICO_COMPACTADO);
            svgImageCollection1.Add("DESCONHECIDO", Icones_Svg_FileTypes.GENERICO_DESCONHECIDO);
            svgImageCollection1.Add("GENERICO_TEXTO", Icones_Svg_FileTypes.GENERICO_TEXTO);
            svgImageCollection1.Add("GIF", Icones_Svg_FileTypes.GIF);
            svgImageCollection1.Add("HTM", Icones_Svg_FileTypes.HTM);
            svgImageCollection1.Add("HTML", Icones_Svg_FileTypes.HTM); 
            svgImageCollection1.Add("ICO", Icones_Svg_FileTypes.ICO);
            svgImageCollection1.Add("INI", Icones_Svg_FileTypes.INI);
            svgImageCollection1.Add("ISO", Icones_Svg_FileTypes.ISO);
            svgImageCollection1.Add("JAR", Icones_Svg_FileTypes.JAR);
            svgImageCollection1.Add("JPG", Icones_Svg_FileTypes.JPG);
            svgImageCollection1.Add("JPEG", Icones_Svg_FileTypes.JPG);
            svgImageCollection1.Add("JS", Icones_Svg_FileTypes.JS);
            svgImageCollection1.Add("MKV", Icones_Svg_FileTypes.MKV);
            svgImageCollection1.Add("MOV", Icones_Svg_FileTypes.MOV);
            svgImageCollection1.Add("MP3", Icones_Svg_FileTypes.MP3);
            svgImageCollection1.Add("MP4", Icones_Svg_FileTypes.MP4);
            svgImageCollection1.Add("NFO", Icones_Svg_FileTypes.NFO);
            svgImageCollection1.Add("OBJ", Icones_Svg_FileTypes.OBJ);
            svgImageCollection1.Add("OTF", Icones_Svg_FileTypes.OTF);
            svgImageCollection1.Add("PDF", Icones_Svg_FileTypes.PDF);
            svgImageCollection1.Add("PKG", Icones_Svg_FileTypes.PKG);
            svgImageCollection1.Add("PNG", Icones_Svg_FileTypes.PNG);
            svgImageCollection1.Add("PPT", Icones_Svg_FileTypes.PPT);
            svgImageCollection1.Add("PPTX", Icones_Svg_FileTypes.PPT);
            svgImageCollection1.Add("PSD", Icones_Svg_FileTypes.PSD);
            svgImageCollection1.Add("RTF", Icones_Svg_FileTypes.RTF);
            svgImageCollection1.Add("SVG", Icones_Svg_FileTypes.SVG);
            svgImageCollection1.Add("TTF", Icones_Svg_FileTypes.TTF);
            svgImageCollection1.Add("TXT", Icones_Svg_FileTypes.TXT);
            svgImageCollection1.Add("VCF", Icones_Svg_FileTypes.VCF);
            svgImageCollection1.Add("WAV", Icones_Svg_FileTypes.WAV);
            svgImageCollection1.Add("WMV", Icones_Svg_FileTypes.WMV);
            svgImageCollection1.Add("XLS", Icones_Svg_FileTypes.XLS);
            svgImageCollection1.Add("XLSX", Icones_Svg_FileTypes.XLS);
            svgImageCollection1.Add("XML", Icones_Svg_FileTypes.XML);
            svgImageCollection1.Add("ZIP", Icones_Svg_FileTypes.ZIP);

            return svgImageCollection1;
          
          
        }


        /// <summary>
        /// Returns a raster Image of the SVG at iLargura by iAltura pixels. The SVG is wrapped in a
        /// collection because the rendering call used here, GetImage, belongs to the collection and
        /// not to SvgImage.
        /// </summary>
        public static Image Get_Image_From_SVG_Resource(DevExpress.Utils.Svg.SvgImage svgImage, int iLargura, int iAltura)
        {          
            DevExpress.Utils.SvgImageCollection svgImageCollection = new DevExpress.Utils.SvgImageCollection();            
            svgImageCollection.Add(svgImage);
            // The SVG is the only item, so it sits at index 0. The explicit Size overrides the
            // collection's default ImageSize.
            Image image = svgImageCollection.GetImage(0, new Size(iLargura, iAltura));
            return image;
        }


        /// <summary>
        /// Follows the same rendering steps as Get_Image_From_SVG_Resource, then encodes the bitmap
        /// in the given ImageFormat, such as PNG, and returns the encoded bytes.
        /// </summary>
        public static byte[] Get_Bytes_From_SVG_Resource(DevExpress.Utils.Svg.SvgImage svgImage, int iLargura, int iAltura, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            DevExpress.Utils.SvgImageCollection svgImageCollection = new DevExpress.Utils.SvgImageCollection();
            svgImageCollection.Add(svgImage);
            Image image = svgImageCollection.GetImage(0, new Size(iLargura, iAltura));
            // The encoding is done entirely by Imagens.Converter, so this method returns whatever
            // that call produces for the image and format it is given.
            return Imagens.Converter(image, imageFormat);
            
        }


      


    }
}
